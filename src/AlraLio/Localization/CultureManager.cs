using System.Globalization;
using System.Threading;

namespace AlraLio.Localization
{
    /// <summary>
    /// Holds the culture used for localized strings.
    /// </summary>
    public static class CultureManager
    {
        #region members
        private static CultureInfo m_culture;
        #endregion

        /// <summary>
        /// The culture last set, or the current thread's UI culture if none was set.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return m_culture ?? Thread.CurrentThread.CurrentUICulture; }
        }

        public static void SetCurrentCulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            m_culture = culture;
        }
    }
}
