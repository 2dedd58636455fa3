/*
 * Builds a fixed-size modal dialog with a single numeric field and OK and Cancel buttons, and
 * after it has been shown, returns the entered value as a double in millimetres.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// Asks for the size of the sheet a PDF colour bar is printed on, in mm.
    /// </summary>
    public class DlgSheetSize : Form
    {
        private readonly NumericUpDown m_numSheetSize;

        public DlgSheetSize()
        {
            Text = "Sheet Size";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(340, 130);

            Label label = new Label { Text = "Sheet size (mm): the bar repeats while it is not longer.", Location = new Point(12, 14), Size = new Size(316, 20) };
            // Minimum stays at the NumericUpDown default of 0, so the user can enter values from 0
            // to 5000 with one decimal place, such as 450.5.
            m_numSheetSize = new NumericUpDown { Location = new Point(12, 42), Size = new Size(120, 24), Maximum = 5000, DecimalPlaces = 1 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(148, 88), Size = new Size(85, 30) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(243, 88), Size = new Size(85, 30) };
            Controls.AddRange(new Control[] { label, m_numSheetSize, ok, cancel });
            // Enter presses OK and Esc presses Cancel. Each button's DialogResult closes the
            // dialog and becomes the return value of ShowDialog, so SheetSize is only meaningful
            // after OK.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The sheet size entered, in mm.</summary>
        public double SheetSize
        {
            // Value is a decimal, and the cast keeps the single decimal place, so 450.5 becomes
            // 450.5.
            get { return (double)m_numSheetSize.Value; }
        }
    }
}
