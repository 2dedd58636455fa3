namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Gives the INI file that the program's settings are read from and written to.
    /// </summary>
    public interface IINIFileFactory
    {
        /// <summary>The factory's INI file; every call returns the same file.</summary>
        IINIFile Create();
    }
}
