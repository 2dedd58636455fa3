/*
 * A borderless dialog base class whose frame, title, help button and cancel and close buttons are
 * all built in code in the constructor. Their positions come from the starting 700×576 size, and
 * anchors keep each one in its corner when the dialog is resized. The cancel pair and the close
 * pair sit in the same spot, and every control in them closes the dialog with DialogResult.Cancel.
 * Only the cancel pair is visible at first. The help button clears its Selected state and raises
 * eOnHelpEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.Scalable.Form
{
    /// <summary>
    /// The framework's borderless dialog: a title, a help button raising eOnHelpEvent, and a cancel
    /// (or close) button with its label at the bottom left that closes the dialog with DialogResult.Cancel.
    /// The four cancel/close controls exist before the subclass's InitializeComponent runs.
    /// </summary>
    public class DlgTemplate : System.Windows.Forms.Form
    {
        #region members
        private static readonly System.Drawing.Color m_backColor = System.Drawing.Color.FromArgb(205, 205, 205);
        private static readonly System.Drawing.Color m_frameColor = System.Drawing.Color.FromArgb(128, 128, 128);
        private static readonly System.Drawing.Color m_titleColor = System.Drawing.Color.FromArgb(64, 64, 64);

        /// <summary>
        /// These four are protected so that derived dialogs can reach the cancel and close controls
        /// after this constructor has built them.
        /// </summary>
        protected ScalableLabel m_lblClose;
        protected ScalableButton m_btnClose;
        protected ScalableButton m_btnCancel;
        protected ScalableLabel m_lblCancel;

        private readonly ScalableLabel m_lblTitle;
        private readonly ScalableButton m_btnHelp;
        #endregion

        /// <summary>
        /// Raised when the help button is clicked.
        /// </summary>
        public event Action eOnHelpEvent;

        public DlgTemplate()
        {
            // The form has no system border, so OnPaint draws the grey frame itself.
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BackColor = m_backColor;
            // The size has to be set before the controls below are created, because their
            // positions are worked out from Width and Height.
            Size = new Size(700, 576);

            m_lblTitle = new ScalableLabel
            {
                Location = new Point(20, 16),
                Size = new Size(Width - 100, 36),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                ForeColor = m_titleColor,
                AlraLioFontSize = EFontSize.Large,
                AlraLioFontStyle = EFontStyle.Bold
            };
            // With the starting size, the help button lands at (636, 12) and the cancel button at
            // (20, 512), with its label at (72, 524).
            m_btnHelp = CreateRoundButton("?", new Point(Width - 64, 12), AnchorStyles.Top | AnchorStyles.Right);
            m_btnCancel = CreateRoundButton("X", new Point(20, Height - 64), AnchorStyles.Bottom | AnchorStyles.Left);
            m_lblCancel = CreateButtonLabel("Cancel", new Point(72, Height - 52));
            // The close button takes the same spot as the cancel button. CancelMode and CloseMode
            // are independent, so turning both on makes the two overlap.
            m_btnClose = CreateRoundButton("X", new Point(20, Height - 64), AnchorStyles.Bottom | AnchorStyles.Left);
            m_lblClose = CreateButtonLabel("Close", new Point(72, Height - 52));
            // Only the close pair is hidden here, so a new dialog shows the cancel pair.
            m_btnClose.Visible = false;
            m_lblClose.Visible = false;

            // All four cancel and close controls share one handler, so clicking a button or its
            // label has the same effect.
            m_btnHelp.Click += OnHelpClicked;
            m_btnCancel.Click += OnCancelClicked;
            m_lblCancel.Click += OnCancelClicked;
            m_btnClose.Click += OnCancelClicked;
            m_lblClose.Click += OnCancelClicked;

            Controls.AddRange(new System.Windows.Forms.Control[] { m_lblTitle, m_btnHelp, m_btnCancel, m_lblCancel, m_btnClose, m_lblClose });
        }

        /// <summary>
        /// The title shown at the top of the dialog.
        /// </summary>
        public string TitleText
        {
            set
            {
                m_lblTitle.Text = value;
                // Form.Text is set as well as the label, even though this borderless form has no
                // caption bar to show it.
                Text = value;
            }
        }

        /// <summary>
        /// Whether the cancel button and its label are shown.
        /// </summary>
        public bool CancelMode
        {
            set
            {
                m_btnCancel.Visible = value;
                m_lblCancel.Visible = value;
            }
        }

        /// <summary>
        /// Whether the close button and its label are shown.
        /// </summary>
        public bool CloseMode
        {
            set
            {
                m_btnClose.Visible = value;
                m_lblClose.Visible = value;
            }
        }

        public bool ShowHelpButton
        {
            set { m_btnHelp.Visible = value; }
        }

        public Size SizeOfDialog
        {
            // The children keep their anchored distances, so a new size moves the help, cancel and
            // close controls with the edges.
            set { Size = value; }
        }

        /// <summary>
        /// Fits the dialog on the screen if it is larger than the screen.
        /// </summary>
        public void AdjustFormToUsersResolution()
        {
            UiHelper.FitToScreen(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(m_frameColor))
            {
                // The -1 keeps the one-pixel frame's right and bottom edges inside the client
                // area.
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private static ScalableButton CreateRoundButton(string text, Point location, AnchorStyles anchor)
        {
            return new ScalableButton
            {
                Text = text,
                Location = location,
                Size = new Size(44, 44),
                Anchor = anchor,
                ForeColor = System.Drawing.Color.White,
                AlraLioFontSize = EFontSize.Large,
                AlraLioFontStyle = EFontStyle.Bold
            };
        }

        private static ScalableLabel CreateButtonLabel(string text, Point location)
        {
            return new ScalableLabel
            {
                Text = text,
                Location = location,
                Size = new Size(160, 20),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                ForeColor = m_titleColor
            };
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            // The help button's Selected state is cleared before the event is raised.
            m_btnHelp.Selected = false;
            eOnHelpEvent?.Invoke();
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            // Setting DialogResult ends a modal ShowDialog, and Close also closes a dialog that
            // was opened with Show.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
