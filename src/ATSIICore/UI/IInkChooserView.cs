using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ATSIICore.UI
{
    /// <summary>
    /// The window in which the user gives the ink wells new colours.
    /// </summary>
    public interface IInkChooserView : ISynchronizeInvoke, IWin32Window
    {
        event Action CloseAction;
    }
}
