using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ATSIICore.Inks;
using ATSIICore.Targets;

namespace ATSIICore.UI
{
    /// <summary>
    /// The window in which the user gives the ink wells new colours: the user picks a well, then a colour of the library.
    /// </summary>
    public interface IInkChooserView : ISynchronizeInvoke, IWin32Window
    {
        event Action CloseAction;

        /// <summary>Raised with the number (1–16) of the ink well the user picked.</summary>
        event Action<int> InkWellSelected;

        /// <summary>Raised with the library colour the user picked.</summary>
        event Action<TargetColor> TargetColorSelected;

        /// <summary>Shows the well (1–16) in the colour of its ink, or as empty when the ink is null.</summary>
        void ShowInkWell(int well, Ink ink);

        /// <summary>Lists the colours of the colour library.</summary>
        void ShowColorLibrary(IList<TargetColor> colors);
    }
}
