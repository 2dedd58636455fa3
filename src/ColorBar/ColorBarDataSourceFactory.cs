namespace ColorBar
{
    /// <summary>
    /// Opens colour bar stores: the program's library and .cbl files chosen for import and export.
    /// </summary>
    public class ColorBarDataSourceFactory
    {
        private readonly string m_strLibraryFile;

        /// <param name="libraryFile">The .cbl file that holds the program's colour bar library.</param>
        public ColorBarDataSourceFactory(string libraryFile)
        {
            m_strLibraryFile = libraryFile;
        }

        public ColorBarDataSourceFactory()
        {
        }

        /// <summary>The program's colour bar library.</summary>
        public virtual ColorBarDataSource CreateTemplateColorBarDataSource()
        {
            return CreateXMLColorBarDataSource(m_strLibraryFile);
        }

        public virtual XMLColorBarDataSource CreateXMLColorBarDataSource(string file)
        {
            return new XMLColorBarDataSource(file, null);
        }
    }
}
