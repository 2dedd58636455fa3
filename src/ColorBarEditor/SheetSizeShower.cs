/*
 * Shows a fresh sheet size dialog on each call, disposing the previous one, and reports whether it
 * closed with OK. SheetSize reads the last dialog, so Show must run first.
 */
using System.Windows.Forms;

using GenericGUI;

using LibraryUI;
using AlraLio.UI;

namespace ColorBarEditor
{
    public class SheetSizeShower : ISheetSizeShower
    {
        private DlgSheetSize m_dialog;

        public bool Show()
        {
            m_dialog?.Dispose();
            m_dialog = new DlgSheetSize();
            return m_dialog.ShowDialog() == DialogResult.OK;
        }
        public double SheetSize
        {
            get { return m_dialog.SheetSize; }
        }
    }
}
