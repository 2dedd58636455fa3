namespace ColorBarEditor
{
    /// <summary>
    /// A Definition for a interface to read Colorbar files to strings (i.e. local, SSL url)
    /// </summary>
    public interface IColorbarReader
    {
        /// <summary>
        /// Returns an array because one file may hold several colorbar definitions.
        /// </summary>
        ColorBar.ColorBarDefinition[] FromFile(string file);
    }
}
