namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Gives the INI file at a path on disk; the file is read on the first <see cref="Create"/>.
    /// </summary>
    public class INIFileFactory : IINIFileFactory
    {
        private readonly string m_strFilePath;
        private INIFile m_iniFile;

        public INIFileFactory(string filePath)
        {
            if (filePath == null)
            {
                throw new System.ArgumentNullException("filePath");
            }
            m_strFilePath = filePath;
        }

        /// <summary>The one <see cref="INIFile"/> of the path, so that every reader sees the others' changes.</summary>
        public IINIFile Create()
        {
            if (m_iniFile == null)
            {
                m_iniFile = new INIFile(m_strFilePath);
            }
            return m_iniFile;
        }
    }
}
