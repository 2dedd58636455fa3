using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.Buttons;

namespace LibraryUI
{
    /// <summary>
    /// A "Name" label above a text box holding the name of a library item.
    /// </summary>
    public class NameUserControl : ScalablePanel, INameUserControl
    {
        #region members
        private const int LABEL_HEIGHT = 22;
        private readonly ScalableLabel m_lblName;
        private readonly BtnEditBox m_edtbxName;
        #endregion

        public NameUserControl()
        {
            m_lblName = new ScalableLabel
            {
                Text = "Name",
                Location = new Point(0, 0),
                Size = new Size(Width, LABEL_HEIGHT),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                ForeColor = Color.FromArgb(91, 91, 91)
            };
            m_edtbxName = new BtnEditBox
            {
                Location = new Point(0, LABEL_HEIGHT + 4),
                Size = new Size(Width, 36),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                ForeColor = Color.FromArgb(91, 91, 91)
            };
            Controls.Add(m_lblName);
            Controls.Add(m_edtbxName);
        }

        protected override Size DefaultSize
        {
            get { return new Size(300, 64); }
        }

        public string ItemName
        {
            get { return m_edtbxName.Text; }
            set { m_edtbxName.Text = value; }
        }

        public bool ItemNameTextBoxEnabled
        {
            set { m_edtbxName.Enabled = value; }
        }

        /// <summary>
        /// The text of the label above the box.
        /// </summary>
        public string NameDescription
        {
            set { m_lblName.Text = value; }
        }

        /// <summary>
        /// Puts the focus in the name box, ready for typing.
        /// </summary>
        public void FireEditBoxClick()
        {
            m_edtbxName.FireEditBoxClick();
        }

        /// <summary>
        /// Marks the name as invalid.
        /// </summary>
        public void HighlightName()
        {
            m_edtbxName.BorderColor = Color.Red;
        }

        public Form UserControlForm
        {
            get { return FindForm(); }
        }
    }
}
