using System;
using System.Drawing;
using System.Windows.Forms;

namespace ATSIITools
{
    /// <summary>
    /// The frame of an editor's create dialog: the subclass adds its fields; Help, Cancel and Next stand along the bottom.
    /// The subclass decides what each button does (it closes the dialog itself).
    /// </summary>
    public class FrmEditorsCreate : Form
    {
        private readonly Button m_btnHelp;
        private readonly Button m_btnCancel;
        private readonly Button m_btnNext;

        public FrmEditorsCreate()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(196, 204, 210);
            m_btnHelp = AddButton("Help", AnchorStyles.Bottom | AnchorStyles.Left, (sender, e) => OnHelpClicked(sender, e));
            m_btnCancel = AddButton("Cancel", AnchorStyles.Bottom | AnchorStyles.Right, (sender, e) => OnCancelClicked(sender, e));
            m_btnNext = AddButton("Next", AnchorStyles.Bottom | AnchorStyles.Right, (sender, e) => OnNextClicked(sender, e));
            AcceptButton = m_btnNext;
        }

        protected virtual void OnHelpClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnCancelClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnNextClicked(object sender, EventArgs e)
        {
        }

        /// <summary>Places the buttons along the bottom of the size the subclass has set.</summary>
        public void AdjustFormToUsersResolution()
        {
            int y = ClientSize.Height - 50;
            m_btnHelp.Location = new Point(12, y);
            m_btnNext.Location = new Point(ClientSize.Width - 112, y);
            m_btnCancel.Location = new Point(ClientSize.Width - 224, y);
        }

        private Button AddButton(string text, AnchorStyles anchor, EventHandler clicked)
        {
            Button button = new Button { Text = text, Size = new Size(100, 36), Anchor = anchor, BackColor = Color.White };
            button.Click += clicked;
            Controls.Add(button);
            return button;
        }
    }
}
