using System;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>
    /// The measurement options of the press tools, kept in the program's INI file.
    /// </summary>
    public class PressToolOptionsFromIniFile : IMeasurementOptions
    {
        private readonly IINIFile m_iniFile;

        public PressToolOptionsFromIniFile(IINIFileFactory iniFileFactory)
        {
            if (iniFileFactory == null)
            {
                throw new ArgumentNullException("iniFileFactory");
            }
            m_iniFile = iniFileFactory.Create();
        }
    }
}
