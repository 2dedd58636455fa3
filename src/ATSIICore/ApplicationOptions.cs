using System;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;

namespace ATSIICore
{
    /// <summary>
    /// Options of the running program, from its INI file: <c>ApplicationType</c> in section [ColorBarEditor]
    /// names the application the program runs as (an <see cref="EApplicationType"/> name; ColorBarEditor when unset).
    /// </summary>
    public static class ApplicationOptions
    {
        private const string SECTION = "ColorBarEditor";
        private const string APPLICATION_TYPE_KEY = "ApplicationType";

        private static EApplicationType m_applicationType = EApplicationType.ColorBarEditor;

        /// <summary>The application the program runs as.</summary>
        public static EApplicationType ApplicationType
        {
            get { return m_applicationType; }
        }

        /// <summary>Reads the options; the program's start calls it once, before any window opens.</summary>
        public static void Load(IINIFileFactory iniFileFactory)
        {
            string type = iniFileFactory.Create().GetValue(SECTION, APPLICATION_TYPE_KEY);
            m_applicationType = string.IsNullOrEmpty(type)
                ? EApplicationType.ColorBarEditor
                : (EApplicationType)Enum.Parse(typeof(EApplicationType), type.Trim(), true);
        }
    }
}
