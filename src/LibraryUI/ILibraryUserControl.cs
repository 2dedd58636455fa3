using System;
using System.Collections;

namespace LibraryUI
{
    /// <summary>
    /// The list of a library's items that the library controller fills and listens to.
    /// </summary>
    public interface ILibraryUserControl
    {
        event Action<int> SelectedIndexChanged;

        string Title { set; }

        void ReloadSelectionList(ArrayList names, int indexToSelect);
    }
}
