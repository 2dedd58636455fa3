using System.Collections;

namespace ATSIICore.Library.Model
{
    /// <summary>
    /// The items of a library, by name, and the one selected in its list.
    /// </summary>
    public abstract class LibraryModel
    {
        private int m_iItemListIndex = -1;

        protected LibraryModel()
        {
        }

        /// <summary>The item names as last loaded by <see cref="ReloadItemNames"/>.</summary>
        public abstract ArrayList GetItemNames();

        public abstract void ReloadItemNames();

        /// <summary>The index of the selected item in <see cref="GetItemNames"/>, or -1.</summary>
        public virtual int ItemListIndex
        {
            get { return m_iItemListIndex; }
            set { m_iItemListIndex = value; }
        }

        public virtual bool IsItemSelectionListSelected
        {
            get { return ItemListIndex >= 0 && ItemListIndex < GetItemNames().Count; }
        }

        public void UnSelectListIndex()
        {
            ItemListIndex = -1;
        }

        /// <summary>The kind of item, for titles and messages.</summary>
        public abstract string GetLibraryType();

        public abstract string GetFileFilterString(bool forImport);

        public abstract void RemoveLibraryItem(string name);

        public abstract void RenameLibraryItem(string currentName, string newName);

        public abstract bool CanRemoveLibraryItem(string name);

        public virtual void RemoveSelectedItem()
        {
            RemoveLibraryItem(SelectedItemName);
            UnSelectListIndex();
        }

        public virtual bool CanRemoveSelectedItem()
        {
            return CanRemoveLibraryItem(SelectedItemName);
        }

        /// <summary>Whether the name cannot be given to an item: it is empty or already in the library.</summary>
        public virtual bool IsInvalidItemName(string name)
        {
            return string.IsNullOrEmpty(name) || GetItemNames().Contains(name);
        }

        private string SelectedItemName
        {
            get { return (string)GetItemNames()[ItemListIndex]; }
        }
    }
}
