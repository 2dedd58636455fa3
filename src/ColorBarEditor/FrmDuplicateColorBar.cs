/*
 * Dialog that wraps a DuplicateColorBarUserControl, exposed to callers through a property, with a
 * single Duplicate button that closes the form with OK. FireEditBoxClick forwards to the inner
 * control.
 */
using System.Windows.Forms;

using AlraLio.UI;

namespace ColorBarEditor
{
    public class FrmDuplicateColorBar : AlraLio.UI.TigerStudio.FrmTemplate
    {
        private DuplicateColorBarUserControl m_duplicateColorBarUserControl;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted m_btnDuplicate;

        public FrmDuplicateColorBar()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These visibility settings run after InitializeComponent, so they decide the final
            // state; help and info stay hidden.
            CenterPanelVisible = true;
            CloseVisible = true;
            HelpVisible = false;
            InfoVisible = false;

            AdjustFormToUsersResolution();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDuplicateColorBar));
            m_duplicateColorBarUserControl = new DuplicateColorBarUserControl();
            m_btnDuplicate = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            SuspendLayout();

            // 
            // m_duplicateColorBarUserControl
            // 
            m_duplicateColorBarUserControl.BackColor = System.Drawing.Color.Transparent;
            m_duplicateColorBarUserControl.BackGroundImageSelected = null;
            m_duplicateColorBarUserControl.BackGroundImageUnSelected = null;
            m_duplicateColorBarUserControl.FlopColorBar = false;
            resources.ApplyResources(m_duplicateColorBarUserControl, "m_duplicateColorBarUserControl");
            m_duplicateColorBarUserControl.Name = "m_duplicateColorBarUserControl";
            m_duplicateColorBarUserControl.Selected = false;

            // 
            // m_btnDuplicate
            // 
            resources.ApplyResources(m_btnDuplicate, "m_btnDuplicate");
            m_btnDuplicate.BackColor = System.Drawing.Color.White;
            m_btnDuplicate.ForeColor = System.Drawing.Color.White;
            m_btnDuplicate.Icon = null;
            m_btnDuplicate.IconLocation = new System.Drawing.Point(0, 0);
            m_btnDuplicate.IconSize = new System.Drawing.Size(0, 0);
            m_btnDuplicate.InActive = false;
            m_btnDuplicate.Name = "m_btnDuplicate";
            m_btnDuplicate.Selected = false;
            m_btnDuplicate.TextVerticalCentered = true;
            m_btnDuplicate.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            m_btnDuplicate.AlraLioFontSize = AlraLio.UI.EFontSize.Level5;
            m_btnDuplicate.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            m_btnDuplicate.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            m_btnDuplicate.Click += new System.EventHandler(m_btnDuplicate_Click);

            // 
            // FrmDuplicateColorBar
            // 
            CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            CloseVisible = true;
            ControlBox = false;
            Controls.Add(m_btnDuplicate);
            Controls.Add(m_duplicateColorBarUserControl);
            Name = "FrmDuplicateColorBar";
            Controls.SetChildIndex(m_duplicateColorBarUserControl, 0);
            Controls.SetChildIndex(m_btnDuplicate, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        public DuplicateColorBarUserControl DuplicateColorBarUserControl
        {
            get { return m_duplicateColorBarUserControl; }
        }

        private void m_btnDuplicate_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void FireEditBoxClick()
        {
            m_duplicateColorBarUserControl.FireEditBoxClick();
        }
    }
}
