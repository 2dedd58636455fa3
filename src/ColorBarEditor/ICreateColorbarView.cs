using System;
using ColorBar;
using LibraryUI;

namespace ColorBarEditor
{
    public interface ICreateColorbarView
    {
        event EventHandler Load;

        /// <summary>
        /// Lets callers trigger the edit box click without the user clicking it.
        /// </summary>
        void FireEditBoxClick();

        /// <summary>
        /// Write-only and float, while the standard width and height on this view are decimal.
        /// </summary>
        float MinimumPatchWidth { set; }

        INameUserControl NameUserControl { get; }

        decimal StdPatchWidth { get; set; }

        /// <summary>
        /// 3410, 3737: Get colorbar height.
        /// </summary>
        decimal ColorBarHeight { get; set; }

        /// <summary>
        /// Get type of colorbar.
        /// </summary>
        EColorbarType ColorbarType { get; }
    }
}
