using AlraLio.Containers;

namespace AlraLio.UI.TigerStudio.ListBox
{
    /// <summary>
    /// One row of a ScalableListBox, showing its container's name. Items compare by reference.
    /// </summary>
    public class ListBoxItem
    {
        #region members
        private readonly ITargetColorContainer m_container;
        #endregion

        /// <param name="container">The container shown; null gives an empty row.</param>
        public ListBoxItem(ITargetColorContainer container)
        {
            m_container = container;
        }

        /// <summary>
        /// Whether the row is drawn selected.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// The text of the row: the container's name, or empty.
        /// </summary>
        internal string DisplayName
        {
            get
            {
                var libraryContainer = m_container as LibraryContainer;
                return libraryContainer == null ? string.Empty : libraryContainer.Name ?? string.Empty;
            }
        }
    }
}
