namespace ColorBarEditor
{
    /// <summary>
    /// Finds and shows the current sheetsize
    /// </summary>
    public interface ISheetSizeShower
    {
        /// <summary>
        /// Shows the dialog box
        /// </summary>
        /// <returns>true if the user clicked show</returns>
        bool Show();
        
        /// <summary>
        /// Returns the dialog box result
        /// </summary>
        double SheetSize { get; }
    }
}
