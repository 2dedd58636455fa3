using System.Windows.Forms;

namespace LibraryUI
{
    /// <summary>
    /// Gives the form that holds a user control, to be shown as a dialog.
    /// </summary>
    public interface IUserControlFormProvider
    {
        Form UserControlForm { get; }
    }
}
