namespace ATSIICore.Editors
{
    /// <summary>
    /// The kinds of library editors.
    /// </summary>
    public enum EEditorType
    {
        Colorbar
    }
}
