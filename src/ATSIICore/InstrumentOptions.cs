using System;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>
    /// The options of the measuring instrument, kept in the program's INI file.
    /// </summary>
    public class InstrumentOptions
    {
        private readonly IINIFile m_iniFile;

        public InstrumentOptions(IINIFileFactory iniFileFactory)
        {
            if (iniFileFactory == null)
            {
                throw new ArgumentNullException("iniFileFactory");
            }
            m_iniFile = iniFileFactory.Create();
        }
    }
}
