namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Gives an INI file kept in memory only, which starts empty and never touches the disk. For tests.
    /// </summary>
    public class TestingINIFileFactory : IINIFileFactory
    {
        private readonly MemoryINIFile m_iniFile = new MemoryINIFile();

        public IINIFile Create()
        {
            return m_iniFile;
        }
    }
}
