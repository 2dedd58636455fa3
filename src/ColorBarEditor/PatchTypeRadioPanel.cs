/*
 * Shows seven patch-type buttons as a single-choice panel and converts between the chosen button
 * and an EColorBarPatchType value. SelectControl goes from enum value to button: it finds that
 * button's position in Controls and passes the index to the inherited SetAsSelected. Each button's
 * Click is wired to the inherited OnControlClicked. OnControlClickedImpl goes the other way: it
 * reads the inherited m_iSelectedIndex, maps that child back to an enum value and raises
 * eColorBarPatchTypeSelectedEventHandler. Both directions depend on the Controls order set up in
 * InitializeComponent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;
using ColorBarEditor.UI;
using System.Resources;
namespace ColorBarEditor
{
    public class PatchTypeRadioPanel : ScalableRadioButtonPanel
    {
        /// <summary>
        /// Subscribers receive the patch type that OnControlClickedImpl resolves from the selected
        /// child.
        /// </summary>
        public delegate void ColorBarPatchTypeSelectedEventHandler(EColorBarPatchType eColorBarPatchType);
        public event ColorBarPatchTypeSelectedEventHandler eColorBarPatchTypeSelectedEventHandler;

        /// <summary>
        /// SelectControl and OnControlClickedImpl compare children by reference against these
        /// fields, so each field must hold the same instance that is added to Controls.
        /// </summary>
        private BtnPatchTypeSolid m_btnSolid;
        private BtnPatchTypeTint m_btnTint;
        private BtnPatchTypeOverprint m_btnOverprint;
        private BtnPatchTypeGrayBalance1 m_btnGrayBalance1;
        private BtnPatchType3ColorOverprint m_btn3ColorOverprint;
        private BtnPatchTypeGrayBalance3 m_btnGrayBalance3;
        private BtnPatchTypeGrayBalance2 m_btnGrayBalance2;
        /// <summary>
        /// For an enum value that has no button, this throws ApplicationException before the
        /// selection is touched.
        /// </summary>
        public void SelectControl(EColorBarPatchType cbPatchType)
        {
            Control controlToSelect = null;
            switch (cbPatchType)
            {
                case EColorBarPatchType.SOLID:
                    {
                        controlToSelect = m_btnSolid;
                        break;
                    }
                case EColorBarPatchType.TINT:
                    {
                        controlToSelect = m_btnTint;
                        break;
                    }
                case EColorBarPatchType.OVERPRINT:
                    {
                        controlToSelect = m_btnOverprint;
                        break;
                    }
                case EColorBarPatchType.THREE_COLOR_OVERPRINT:
                    {
                        controlToSelect = m_btn3ColorOverprint;
                        break;
                    }
                case EColorBarPatchType.GRAY_BALANCE_1:
                    {
                        controlToSelect = m_btnGrayBalance1;
                        break;
                    }
                case EColorBarPatchType.GRAY_BALANCE_2:
                    {
                        controlToSelect = m_btnGrayBalance2;
                        break;
                    }
                case EColorBarPatchType.GRAY_BALANCE_3:
                    {
                        controlToSelect = m_btnGrayBalance3;
                        break;
                    }
                default:
                    {
                        // The localized resource string is used as the format pattern, with the
                        // rejected value as {0}.
                        throw new ApplicationException(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Invalid Color Bar Patch Type [{0}]"), cbPatchType));
                    }
            }
            // Positions are counted in Controls order, which is the reverse of the Add calls.
            // GrayBalance3 is 0 and Solid is 6, so SOLID ends with SetAsSelected(6). Null children
            // still advance the count, which keeps iIndex aligned with Controls.
            int iIndex = 0;
            foreach (Control c in this.Controls)
            {
                if (c != null)
                {
                    if (c == controlToSelect)
                    {
                        break;
                    }
                }

                iIndex++;
            }
            SetAsSelected(iIndex);
        }
        public PatchTypeRadioPanel()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            ResourceManager resources = new System.Resources.ResourceManager(typeof(PatchTypeRadioPanel));
            this.m_btnSolid = new ColorBarEditor.UI.BtnPatchTypeSolid();
            this.m_btnTint = new ColorBarEditor.UI.BtnPatchTypeTint();
            this.m_btnOverprint = new ColorBarEditor.UI.BtnPatchTypeOverprint();
            this.m_btnGrayBalance1 = new ColorBarEditor.UI.BtnPatchTypeGrayBalance1();
            this.m_btn3ColorOverprint =new ColorBarEditor.UI.BtnPatchType3ColorOverprint();
            this.m_btnGrayBalance2 =new ColorBarEditor.UI.BtnPatchTypeGrayBalance2();
            this.m_btnGrayBalance3 = new ColorBarEditor.UI.BtnPatchTypeGrayBalance3();
            this.SuspendLayout();
            this.m_btnSolid.AccessibleDescription = ((string)(resources.GetString("m_btnSolid.AccessibleDescription")));
            this.m_btnSolid.AccessibleName = ((string)(resources.GetString("m_btnSolid.AccessibleName")));
            this.m_btnSolid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnSolid.Anchor")));
            this.m_btnSolid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnSolid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnSolid.BackgroundImage")));
            this.m_btnSolid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnSolid.Dock")));
            this.m_btnSolid.Enabled = ((bool)(resources.GetObject("m_btnSolid.Enabled")));
            this.m_btnSolid.Font = ((System.Drawing.Font)(resources.GetObject("m_btnSolid.Font")));
            this.m_btnSolid.ForeColor = System.Drawing.Color.White;
            this.m_btnSolid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnSolid.ImeMode")));
            this.m_btnSolid.InActive = false;
            this.m_btnSolid.Location = ((System.Drawing.Point)(resources.GetObject("m_btnSolid.Location")));
            this.m_btnSolid.Name = "m_btnSolid";
            this.m_btnSolid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnSolid.RightToLeft")));
            this.m_btnSolid.Selected = false;
            this.m_btnSolid.Size = ((System.Drawing.Size)(resources.GetObject("m_btnSolid.Size")));
            this.m_btnSolid.TabIndex = ((int)(resources.GetObject("m_btnSolid.TabIndex")));
            this.m_btnSolid.Text = resources.GetString("m_btnSolid.Text");
            this.m_btnSolid.TextCentered = ((bool)(resources.GetObject("m_btnSolid.TextCentered")));
            this.m_btnSolid.TextXOffset = ((int)(resources.GetObject("m_btnSolid.TextXOffset")));
            this.m_btnSolid.Visible = ((bool)(resources.GetObject("m_btnSolid.Visible")));
            this.m_btnSolid.XRiteFontSize = XRite.UI.EFontSize.NORMAL;
            this.m_btnSolid.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnSolid.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btnSolid.Click += new System.EventHandler(this.OnControlClicked);
            this.m_btnTint.AccessibleDescription = ((string)(resources.GetString("m_btnTint.AccessibleDescription")));
            this.m_btnTint.AccessibleName = ((string)(resources.GetString("m_btnTint.AccessibleName")));
            this.m_btnTint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnTint.Anchor")));
            this.m_btnTint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnTint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnTint.BackgroundImage")));
            this.m_btnTint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnTint.Dock")));
            this.m_btnTint.Enabled = ((bool)(resources.GetObject("m_btnTint.Enabled")));
            this.m_btnTint.Font = ((System.Drawing.Font)(resources.GetObject("m_btnTint.Font")));
            this.m_btnTint.ForeColor = System.Drawing.Color.White;
            this.m_btnTint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnTint.ImeMode")));
            this.m_btnTint.InActive = false;
            this.m_btnTint.Location = ((System.Drawing.Point)(resources.GetObject("m_btnTint.Location")));
            this.m_btnTint.Name = "m_btnTint";
            this.m_btnTint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnTint.RightToLeft")));
            this.m_btnTint.Selected = false;
            this.m_btnTint.Size = ((System.Drawing.Size)(resources.GetObject("m_btnTint.Size")));
            this.m_btnTint.TabIndex = ((int)(resources.GetObject("m_btnTint.TabIndex")));
            this.m_btnTint.Text = resources.GetString("m_btnTint.Text");
            this.m_btnTint.TextCentered = ((bool)(resources.GetObject("m_btnTint.TextCentered")));
            this.m_btnTint.TextXOffset = ((int)(resources.GetObject("m_btnTint.TextXOffset")));
            this.m_btnTint.Visible = ((bool)(resources.GetObject("m_btnTint.Visible")));
            this.m_btnTint.XRiteFontSize = XRite.UI.EFontSize.NORMAL;
            this.m_btnTint.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnTint.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btnTint.Click += new System.EventHandler(this.OnControlClicked);
            this.m_btnOverprint.AccessibleDescription = ((string)(resources.GetString("m_btnOverprint.AccessibleDescription")));
            this.m_btnOverprint.AccessibleName = ((string)(resources.GetString("m_btnOverprint.AccessibleName")));
            this.m_btnOverprint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnOverprint.Anchor")));
            this.m_btnOverprint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnOverprint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnOverprint.BackgroundImage")));
            this.m_btnOverprint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnOverprint.Dock")));
            this.m_btnOverprint.Enabled = ((bool)(resources.GetObject("m_btnOverprint.Enabled")));
            this.m_btnOverprint.Font = ((System.Drawing.Font)(resources.GetObject("m_btnOverprint.Font")));
            this.m_btnOverprint.ForeColor = System.Drawing.Color.White;
            this.m_btnOverprint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnOverprint.ImeMode")));
            this.m_btnOverprint.InActive = false;
            this.m_btnOverprint.Location = ((System.Drawing.Point)(resources.GetObject("m_btnOverprint.Location")));
            this.m_btnOverprint.Name = "m_btnOverprint";
            this.m_btnOverprint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnOverprint.RightToLeft")));
            this.m_btnOverprint.Selected = false;
            this.m_btnOverprint.Size = ((System.Drawing.Size)(resources.GetObject("m_btnOverprint.Size")));
            this.m_btnOverprint.TabIndex = ((int)(resources.GetObject("m_btnOverprint.TabIndex")));
            this.m_btnOverprint.Text = resources.GetString("m_btnOverprint.Text");
            this.m_btnOverprint.TextCentered = ((bool)(resources.GetObject("m_btnOverprint.TextCentered")));
            this.m_btnOverprint.TextXOffset = ((int)(resources.GetObject("m_btnOverprint.TextXOffset")));
            this.m_btnOverprint.Visible = ((bool)(resources.GetObject("m_btnOverprint.Visible")));
            this.m_btnOverprint.XRiteFontSize = XRite.UI.EFontSize.NORMAL;
            this.m_btnOverprint.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnOverprint.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btnOverprint.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnGrayBalance1
            //
            this.m_btnGrayBalance1.AccessibleDescription = ((string)(resources.GetString("m_btnGrayBalance1.AccessibleDescription")));
            this.m_btnGrayBalance1.AccessibleName = ((string)(resources.GetString("m_btnGrayBalance1.AccessibleName")));
            this.m_btnGrayBalance1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnGrayBalance1.Anchor")));
            this.m_btnGrayBalance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnGrayBalance1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnGrayBalance1.BackgroundImage")));
            this.m_btnGrayBalance1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnGrayBalance1.Dock")));
            this.m_btnGrayBalance1.Enabled = ((bool)(resources.GetObject("m_btnGrayBalance1.Enabled")));
            this.m_btnGrayBalance1.Font = ((System.Drawing.Font)(resources.GetObject("m_btnGrayBalance1.Font")));
            this.m_btnGrayBalance1.ForeColor = System.Drawing.Color.White;
            this.m_btnGrayBalance1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnGrayBalance1.ImeMode")));
            this.m_btnGrayBalance1.InActive = false;
            this.m_btnGrayBalance1.Location = ((System.Drawing.Point)(resources.GetObject("m_btnGrayBalance1.Location")));
            this.m_btnGrayBalance1.Name = "m_btnGrayBalance1";
            this.m_btnGrayBalance1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnGrayBalance1.RightToLeft")));
            this.m_btnGrayBalance1.Selected = false;
            this.m_btnGrayBalance1.Size = ((System.Drawing.Size)(resources.GetObject("m_btnGrayBalance1.Size")));
            this.m_btnGrayBalance1.TabIndex = ((int)(resources.GetObject("m_btnGrayBalance1.TabIndex")));
            this.m_btnGrayBalance1.Text = resources.GetString("m_btnGrayBalance1.Text");
            this.m_btnGrayBalance1.TextCentered = ((bool)(resources.GetObject("m_btnGrayBalance1.TextCentered")));
            this.m_btnGrayBalance1.TextXOffset = ((int)(resources.GetObject("m_btnGrayBalance1.TextXOffset")));
            this.m_btnGrayBalance1.Visible = ((bool)(resources.GetObject("m_btnGrayBalance1.Visible")));
            this.m_btnGrayBalance1.XRiteFontSize = XRite.UI.EFontSize.SMALL;
            this.m_btnGrayBalance1.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnGrayBalance1.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btnGrayBalance1.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btn3ColorOverprint
            //
            this.m_btn3ColorOverprint.AccessibleDescription = ((string)(resources.GetString("m_btn3ColorOverprint.AccessibleDescription")));
            this.m_btn3ColorOverprint.AccessibleName = ((string)(resources.GetString("m_btn3ColorOverprint.AccessibleName")));
            this.m_btn3ColorOverprint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btn3ColorOverprint.Anchor")));
            this.m_btn3ColorOverprint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btn3ColorOverprint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btn3ColorOverprint.BackgroundImage")));
            this.m_btn3ColorOverprint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btn3ColorOverprint.Dock")));
            this.m_btn3ColorOverprint.Enabled = ((bool)(resources.GetObject("m_btn3ColorOverprint.Enabled")));
            this.m_btn3ColorOverprint.Font = ((System.Drawing.Font)(resources.GetObject("m_btn3ColorOverprint.Font")));
            this.m_btn3ColorOverprint.ForeColor = System.Drawing.Color.White;
            this.m_btn3ColorOverprint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btn3ColorOverprint.ImeMode")));
            this.m_btn3ColorOverprint.InActive = false;
            this.m_btn3ColorOverprint.Location = ((System.Drawing.Point)(resources.GetObject("m_btn3ColorOverprint.Location")));
            this.m_btn3ColorOverprint.Name = "m_btn3ColorOverprint";
            this.m_btn3ColorOverprint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btn3ColorOverprint.RightToLeft")));
            this.m_btn3ColorOverprint.Selected = false;
            this.m_btn3ColorOverprint.Size = ((System.Drawing.Size)(resources.GetObject("m_btn3ColorOverprint.Size")));
            this.m_btn3ColorOverprint.TabIndex = ((int)(resources.GetObject("m_btn3ColorOverprint.TabIndex")));
            this.m_btn3ColorOverprint.Text = resources.GetString("m_btn3ColorOverprint.Text");
            this.m_btn3ColorOverprint.TextCentered = ((bool)(resources.GetObject("m_btn3ColorOverprint.TextCentered")));
            this.m_btn3ColorOverprint.TextXOffset = ((int)(resources.GetObject("m_btn3ColorOverprint.TextXOffset")));
            this.m_btn3ColorOverprint.Visible = ((bool)(resources.GetObject("m_btn3ColorOverprint.Visible")));
            this.m_btn3ColorOverprint.XRiteFontSize = XRite.UI.EFontSize.SMALL;
            this.m_btn3ColorOverprint.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btn3ColorOverprint.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btn3ColorOverprint.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnGrayBalance2
            //
            this.m_btnGrayBalance2.AccessibleDescription = ((string)(resources.GetString("m_btnGrayBalance2.AccessibleDescription")));
            this.m_btnGrayBalance2.AccessibleName = ((string)(resources.GetString("m_btnGrayBalance2.AccessibleName")));
            this.m_btnGrayBalance2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnGrayBalance2.Anchor")));
            this.m_btnGrayBalance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnGrayBalance2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnGrayBalance2.BackgroundImage")));
            this.m_btnGrayBalance2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnGrayBalance2.Dock")));
            this.m_btnGrayBalance2.Enabled = ((bool)(resources.GetObject("m_btnGrayBalance2.Enabled")));
            this.m_btnGrayBalance2.Font = ((System.Drawing.Font)(resources.GetObject("m_btnGrayBalance2.Font")));
            this.m_btnGrayBalance2.ForeColor = System.Drawing.Color.White;
            this.m_btnGrayBalance2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnGrayBalance2.ImeMode")));
            this.m_btnGrayBalance2.InActive = false;
            this.m_btnGrayBalance2.Location = ((System.Drawing.Point)(resources.GetObject("m_btnGrayBalance2.Location")));
            this.m_btnGrayBalance2.Name = "m_btnGrayBalance2";
            this.m_btnGrayBalance2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnGrayBalance2.RightToLeft")));
            this.m_btnGrayBalance2.Selected = false;
            this.m_btnGrayBalance2.Size = ((System.Drawing.Size)(resources.GetObject("m_btnGrayBalance2.Size")));
            this.m_btnGrayBalance2.TabIndex = ((int)(resources.GetObject("m_btnGrayBalance2.TabIndex")));
            this.m_btnGrayBalance2.Text = resources.GetString("m_btnGrayBalance2.Text");
            this.m_btnGrayBalance2.TextCentered = ((bool)(resources.GetObject("m_btnGrayBalance2.TextCentered")));
            this.m_btnGrayBalance2.TextXOffset = ((int)(resources.GetObject("m_btnGrayBalance2.TextXOffset")));
            this.m_btnGrayBalance2.Visible = ((bool)(resources.GetObject("m_btnGrayBalance2.Visible")));
            this.m_btnGrayBalance2.XRiteFontSize = XRite.UI.EFontSize.SMALL;
            this.m_btnGrayBalance2.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnGrayBalance2.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btnGrayBalance2.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnGrayBalance3
            //
            this.m_btnGrayBalance3.AccessibleDescription = ((string)(resources.GetString("m_btnGrayBalance3.AccessibleDescription")));
            this.m_btnGrayBalance3.AccessibleName = ((string)(resources.GetString("m_btnGrayBalance3.AccessibleName")));
            this.m_btnGrayBalance3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnGrayBalance3.Anchor")));
            this.m_btnGrayBalance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnGrayBalance3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnGrayBalance3.BackgroundImage")));
            this.m_btnGrayBalance3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnGrayBalance3.Dock")));
            this.m_btnGrayBalance3.Enabled = ((bool)(resources.GetObject("m_btnGrayBalance3.Enabled")));
            this.m_btnGrayBalance3.Font = ((System.Drawing.Font)(resources.GetObject("m_btnGrayBalance3.Font")));
            this.m_btnGrayBalance3.ForeColor = System.Drawing.Color.White;
            this.m_btnGrayBalance3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnGrayBalance3.ImeMode")));
            this.m_btnGrayBalance3.InActive = false;
            this.m_btnGrayBalance3.Location = ((System.Drawing.Point)(resources.GetObject("m_btnGrayBalance3.Location")));
            this.m_btnGrayBalance3.Name = "m_btnGrayBalance3";
            this.m_btnGrayBalance3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnGrayBalance3.RightToLeft")));
            this.m_btnGrayBalance3.Selected = false;
            this.m_btnGrayBalance3.Size = ((System.Drawing.Size)(resources.GetObject("m_btnGrayBalance3.Size")));
            this.m_btnGrayBalance3.TabIndex = ((int)(resources.GetObject("m_btnGrayBalance3.TabIndex")));
            this.m_btnGrayBalance3.Text = resources.GetString("m_btnGrayBalance3.Text");
            this.m_btnGrayBalance3.TextCentered = ((bool)(resources.GetObject("m_btnGrayBalance3.TextCentered")));
            this.m_btnGrayBalance3.TextXOffset = ((int)(resources.GetObject("m_btnGrayBalance3.TextXOffset")));
            this.m_btnGrayBalance3.Visible = ((bool)(resources.GetObject("m_btnGrayBalance3.Visible")));
            this.m_btnGrayBalance3.XRiteFontSize = XRite.UI.EFontSize.SMALL;
            this.m_btnGrayBalance3.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnGrayBalance3.XRiteFontType = XRite.UI.EFontType.STANDARD;
            this.m_btnGrayBalance3.Click += new System.EventHandler(this.OnControlClicked);
            //
            // PatchTypeRadioPanel
            //
            this.AccessibleDescription = ((string)(resources.GetString("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetString("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_btnGrayBalance3);
            this.Controls.Add(this.m_btnGrayBalance2);
            this.Controls.Add(this.m_btn3ColorOverprint);
            this.Controls.Add(this.m_btnGrayBalance1);
            this.Controls.Add(this.m_btnOverprint);
            this.Controls.Add(this.m_btnTint);
            this.Controls.Add(this.m_btnSolid);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PatchTypeRadioPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
        protected override void OnControlClickedImpl()
        {
            // m_iSelectedIndex is a Controls index, so the same reversed order applies here: index
            // 0 maps to GRAY_BALANCE_3 and index 6 maps to SOLID.
            Control cSelectedControl = Controls[m_iSelectedIndex];
            // This starting value is only a placeholder, because every branch below either
            // overwrites it or throws.
            EColorBarPatchType eColorBarPatchType = EColorBarPatchType.SOLID;
            if (cSelectedControl == m_btnSolid)
            {
                eColorBarPatchType = EColorBarPatchType.SOLID;
            }
            else if (cSelectedControl == m_btnTint)
            {
                eColorBarPatchType = EColorBarPatchType.TINT;
            }
            else if (cSelectedControl == m_btnOverprint)
            {
                eColorBarPatchType = EColorBarPatchType.OVERPRINT;
            }
            else if (cSelectedControl == m_btn3ColorOverprint)
            {
                eColorBarPatchType = EColorBarPatchType.THREE_COLOR_OVERPRINT;
            }
            else if (cSelectedControl == m_btnGrayBalance1)
            {
                eColorBarPatchType = EColorBarPatchType.GRAY_BALANCE_1;
            }
            else if (cSelectedControl == m_btnGrayBalance2)
            {
                eColorBarPatchType = EColorBarPatchType.GRAY_BALANCE_2;
            }
            else if (cSelectedControl == m_btnGrayBalance3)
            {
                eColorBarPatchType = EColorBarPatchType.GRAY_BALANCE_3;
            }
            else
            {
                throw new ApplicationException(string.Format("Invalid Selected Control Index [{0}]", m_iSelectedIndex));
            }

            // Copying the delegate to a local means the null check and the call use the same
            // delegate, even if a subscriber detaches in between.
            ColorBarPatchTypeSelectedEventHandler handler = eColorBarPatchTypeSelectedEventHandler;
            if (handler != null)
            {
                handler(eColorBarPatchType);
            }
        }
    }
}
