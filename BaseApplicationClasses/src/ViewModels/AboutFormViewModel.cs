namespace BaseApplicationClasses.ViewModels
{
    /// <summary>
    /// The about window: the name given by the caller, the program and the developer's contacts.
    /// </summary>
    public class AboutFormViewModel
    {
        public string Name { get; private set; }
        public ProgramInfoViewModel ProgramInfo { get; private set; }
        public ContactInfoViewModel ContactInfo { get; private set; }

        public AboutFormViewModel(string name, bool isShowShortVersionNumber)
        {
            Name = name;
            ProgramInfo = new ProgramInfoViewModel(isShowShortVersionNumber);
            ContactInfo = new ContactInfoViewModel();
        }
    }
}
