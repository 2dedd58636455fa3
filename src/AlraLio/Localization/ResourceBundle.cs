using System.Resources;

namespace AlraLio.Localization
{
    /// <summary>
    /// Base class for string bundles stored in an embedded .resx.
    /// Unknown keys and missing resources fall back to the key itself.
    /// </summary>
    public abstract class ResourceBundle
    {
        #region members
        private ResourceManager m_resourceManager;
        #endregion

        protected ResourceBundle()
        {
        }

        /// <summary>
        /// Base name of the resources, e.g. "ColorBarEditor.LocalizedStrings".
        /// </summary>
        protected abstract string GetResXStringLocation();

        public string GetString(string key)
        {
            try
            {
                return ResourceManager.GetString(key, CultureManager.Culture) ?? key;
            }
            catch (MissingManifestResourceException)
            {
                return key;
            }
        }

        private ResourceManager ResourceManager
        {
            get
            {
                if (m_resourceManager == null)
                    m_resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);
                return m_resourceManager;
            }
        }
    }
}
