using AlraLio.Utility.Application;

namespace ATSIICore
{
    /// <summary>
    /// Options of the running program.
    /// </summary>
    public static class ApplicationOptions
    {
        private static EApplicationType m_applicationType = EApplicationType.ColorBarEditor;

        /// <summary>The application the program runs as; ColorBarEditor unless the start said otherwise.</summary>
        public static EApplicationType ApplicationType
        {
            get { return m_applicationType; }
        }

        /// <summary>Sets the application type; the program's start calls it once, before any window opens.</summary>
        internal static void Initialize(EApplicationType type)
        {
            m_applicationType = type;
        }
    }
}
