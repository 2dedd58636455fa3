/*
 * A fixed-size modal dialog built entirely in code, with a title label, one name edit box, Cancel
 * and OK. ItemName reads and writes the edit box text. Enter and Escape are caught in
 * ProcessDialogKey and set DialogResult just as the OK and Cancel buttons do. Setting DialogResult
 * is what ends ShowDialog, because none of these paths calls Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.Buttons;
using LibraryUI;

namespace AlraLio.UI.TigerStudio.Dialogs
{
    /// <summary>
    /// A small modal dialog asking for a name. OK (or Enter) closes it with DialogResult.OK,
    /// Cancel (or Escape) with DialogResult.Cancel.
    /// </summary>
    public class FrmEditName : System.Windows.Forms.Form, INameUserControl
    {
        #region members
        private readonly ScalableLabel m_lblTitle;
        private readonly BtnEditBox m_edtbxName;
        private readonly BtnAction m_btnCancel;
        private readonly BtnActionHighlighted m_btnOk;
        #endregion

        public FrmEditName()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            // All control positions below are in client coordinates and fit this 440×188 client
            // area.
            ClientSize = new Size(440, 188);

            m_lblTitle = new ScalableLabel
            {
                Location = new Point(24, 16),
                Size = new Size(392, 24),
                ForeColor = System.Drawing.Color.FromArgb(91, 91, 91),
                AlraLioFontSize = EFontSize.Medium,
                AlraLioFontStyle = EFontStyle.Bold
            };
            m_edtbxName = new BtnEditBox
            {
                Location = new Point(24, 52),
                Size = new Size(392, 36),
                ForeColor = System.Drawing.Color.FromArgb(91, 91, 91)
            };
            m_btnCancel = new BtnAction { Text = "Cancel", Location = new Point(24, 120), ForeColor = System.Drawing.Color.White };
            m_btnOk = new BtnActionHighlighted { Text = "OK", Location = new Point(230, 120), ForeColor = System.Drawing.Color.White };
            m_btnCancel.Click += OnCancelClicked;
            m_btnOk.Click += OnOkClicked;

            Controls.AddRange(new System.Windows.Forms.Control[] { m_lblTitle, m_edtbxName, m_btnCancel, m_btnOk });
        }

        /// <summary>
        /// The dialog's title, shown in it and as its caption.
        /// </summary>
        public string TitleText
        {
            set
            {
                Text = value;
                m_lblTitle.Text = value;
            }
        }

        public string ItemName
        {
            // The name lives only in the edit box's Text; the dialog keeps no copy of its own.
            get { return m_edtbxName.Text; }
            set { m_edtbxName.Text = value; }
        }

        /// <summary>
        /// Marks the name as invalid.
        /// </summary>
        public void HighlightName()
        {
            // The red border is never reset by this dialog, so it stays until the dialog is gone.
            m_edtbxName.BorderColor = System.Drawing.Color.Red;
        }

        public System.Windows.Forms.Form UserControlForm
        {
            // The dialog returns itself as the form that callers of the interface work with.
            get { return this; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // FireEditBoxClick is called once the dialog is first shown, so it acts on a visible
            // window rather than in the constructor.
            m_edtbxName.FireEditBoxClick();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a plain Enter or Escape matches, since keyData includes modifier keys;
            // Shift+Enter, for example, falls through to the base handling. Returning true stops
            // the key from reaching the focused control.
            if (keyData == Keys.Enter)
            {
                DialogResult = DialogResult.OK;
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            // Under ShowDialog, setting DialogResult closes the dialog. If the form were opened
            // with Show, it would stay open.
            DialogResult = DialogResult.OK;
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
