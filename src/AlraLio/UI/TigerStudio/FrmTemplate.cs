using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// The framework's borderless window: a title bar area showing TitleText (or Text), a help button
    /// raising HelpAction, a close button that closes with DialogResult.Cancel, and an optional
    /// rounded centre panel behind the content. Every setter works before the handle exists.
    /// </summary>
    public class FrmTemplate : System.Windows.Forms.Form
    {
        #region members
        private const int TITLE_BAR_HEIGHT = 64;
        private const int PANEL_MARGIN = 16;
        private const int PANEL_RADIUS = 10;
        private const int BUTTON_SIZE = 40;
        private static readonly System.Drawing.Color m_centerPanelColor = System.Drawing.Color.FromArgb(196, 204, 210);
        private static readonly System.Drawing.Color m_frameColor = System.Drawing.Color.FromArgb(196, 204, 210);
        private static readonly System.Drawing.Color m_titleColor = System.Drawing.Color.FromArgb(91, 91, 91);

        private readonly ScalableLabel m_lblTitle;
        private readonly ScalableButton m_btnHelp;
        private readonly ScalableButton m_btnClose;
        private bool m_centerPanelVisible;
        private bool m_closeVisible = true;
        #endregion

        /// <summary>
        /// Raised when the help button is clicked.
        /// </summary>
        public event Action HelpAction;

        public FrmTemplate()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = System.Drawing.Color.White;
            ResizeRedraw = true;
            Size = new Size(700, 576);

            m_lblTitle = new ScalableLabel
            {
                Location = new Point(20, 20),
                AutoSize = true,
                ForeColor = m_titleColor,
                AlraLioFontSize = EFontSize.Medium,
                AlraLioFontStyle = EFontStyle.Bold
            };
            m_btnClose = CreateTitleButton("X");
            m_btnHelp = CreateTitleButton("?");
            m_btnClose.Click += OnCloseClicked;
            m_btnHelp.Click += OnHelpClicked;
            LayoutTitleButtons();

            Controls.AddRange(new System.Windows.Forms.Control[] { m_lblTitle, m_btnHelp, m_btnClose });
        }

        /// <summary>
        /// The title shown in the title bar area; it is also the form's Text.
        /// </summary>
        public string TitleText
        {
            set { Text = value; }
        }

        /// <summary>
        /// Whether a rounded panel is drawn behind the content, below the title bar area.
        /// </summary>
        public bool CenterPanelVisible
        {
            set
            {
                m_centerPanelVisible = value;
                Invalidate();
            }
        }

        public bool CloseVisible
        {
            set
            {
                m_closeVisible = value;
                m_btnClose.Visible = value;
                LayoutTitleButtons();
            }
        }

        public bool HelpVisible
        {
            set { m_btnHelp.Visible = value; }
        }

        /// <summary>
        /// Accepted for the callers; this program has no information page, so no info button is shown.
        /// </summary>
        public bool InfoVisible
        {
            set { }
        }

        /// <summary>
        /// Fits the window on the screen if it is larger than the screen.
        /// </summary>
        public void AdjustFormToUsersResolution()
        {
            UiHelper.FitToScreen(this);
        }

        public void SetTitleTextSize(Size size)
        {
            m_lblTitle.Size = size;
        }

        public void SetTitleTextLocation(Point location)
        {
            m_lblTitle.Location = location;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_lblTitle != null)
            {
                m_lblTitle.Text = Text;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!m_centerPanelVisible)
            {
                return;
            }

            var bounds = new Rectangle(PANEL_MARGIN, TITLE_BAR_HEIGHT, ClientSize.Width - 2 * PANEL_MARGIN,
                                       ClientSize.Height - TITLE_BAR_HEIGHT - PANEL_MARGIN);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UiHelper.RoundedRectangle(bounds, PANEL_RADIUS))
            using (var brush = new SolidBrush(m_centerPanelColor))
            {
                e.Graphics.FillPath(brush, path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(m_frameColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        /// <summary>
        /// A window disposed while it is shown modally is closed instead: Mono's modal loop, when the
        /// window's handle goes first, returns without giving input back to the window below.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal && Visible)
            {
                Close();
                return;
            }
            base.Dispose(disposing);
        }

        private static ScalableButton CreateTitleButton(string text)
        {
            return new ScalableButton
            {
                Text = text,
                Size = new Size(BUTTON_SIZE, BUTTON_SIZE),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                ForeColor = System.Drawing.Color.White,
                AlraLioFontSize = EFontSize.Large,
                AlraLioFontStyle = EFontStyle.Bold
            };
        }

        /// <summary>
        /// Close at the top right corner, help to its left (or in the corner when close is hidden).
        /// </summary>
        private void LayoutTitleButtons()
        {
            int right = ClientSize.Width - PANEL_MARGIN - BUTTON_SIZE;
            m_btnClose.Location = new Point(right, 12);
            m_btnHelp.Location = new Point(m_closeVisible ? right - BUTTON_SIZE - 8 : right, 12);
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            m_btnHelp.Selected = false;
            HelpAction?.Invoke();
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
