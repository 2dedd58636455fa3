/*
 * Supplies the localized strings of ColorBarEditor through one shared ResourceBundle, which takes
 * its resource location from RESX_LOCATION.
 */
using System.Resources;
using AlraLio.Localization;

namespace ColorBarEditor
{
    public class ResourceBundleColorBarEditor : ResourceBundle
    {
        #region members
        private static ResourceBundleColorBarEditor m_resourceBundle;

        private const string RESX_LOCATION = @"ColorBarEditor.LocalizedStrings";
        #endregion

        /// <summary>
        /// Private constructor
        /// </summary>
        private ResourceBundleColorBarEditor()
        {
        }

        internal static ResourceBundle GetResourceBundleColorBarEditor()
        {
            // The bundle is created on the first call and reused by every later call.
            if (m_resourceBundle == null)
                m_resourceBundle = new ResourceBundleColorBarEditor();
            return m_resourceBundle;
        }

        protected override string GetResXStringLocation()
        {
            return RESX_LOCATION;
        }
    }
}
