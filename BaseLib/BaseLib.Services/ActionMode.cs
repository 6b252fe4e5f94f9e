namespace BaseLib.Services
{
    /// <summary>
    /// What a form (or a field of it) is doing: the form's action (Add, Edit, Change, View) or the display state (Reading, Editing).
    /// </summary>
    public enum ActionMode
    {
        None,
        Reading,
        Editing,
        Add,
        Edit,
        Change,
        View
    }
}
