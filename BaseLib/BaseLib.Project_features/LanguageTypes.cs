namespace BaseLib.Project_features
{
    /// <summary>
    /// Languages of the programs. The number is what the setup leaves for the installed program, so each spelling of a
    /// language has the same value.
    /// </summary>
    public enum LanguageTypes
    {
        EN = 0,
        En = EN,
        Eng = EN,
        English = EN,

        RU = 1,
        Rus = RU,
        Russian = RU
    }
}
