using System.Windows.Forms;
using ATSIICore.UI;

namespace ColorBarEditor
{
    partial class ColorBarInformationUserControl
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorBarInformationUserControl));
            this.m_lblHeight = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_lblHeightMM = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_colorBarNameUserControl = new LibraryUI.NameUserControl();
            this.m_btnHeight = new ATSIICore.UI.BtnNumeric();
            this.m_btnWidth = new ATSIICore.UI.BtnNumeric();
            this.m_lblWidthMM = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_lblWidth = new XRite.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            //
            // m_lblHeight
            //
            this.m_lblHeight.AccessibleDescription = resources.GetString("m_lblHeight.AccessibleDescription");
            this.m_lblHeight.AccessibleName = resources.GetString("m_lblHeight.AccessibleName");
            this.m_lblHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblHeight.Anchor")));
            this.m_lblHeight.AutoSize = ((bool)(resources.GetObject("m_lblHeight.AutoSize")));
            this.m_lblHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblHeight.BorderColor = System.Drawing.Color.Red;
            this.m_lblHeight.CausesValidation = false;
            this.m_lblHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblHeight.Dock")));
            this.m_lblHeight.Enabled = ((bool)(resources.GetObject("m_lblHeight.Enabled")));
            this.m_lblHeight.Font = ((System.Drawing.Font)(resources.GetObject("m_lblHeight.Font")));
            this.m_lblHeight.ForeColor = System.Drawing.Color.Black;
            this.m_lblHeight.Image = ((System.Drawing.Image)(resources.GetObject("m_lblHeight.Image")));
            this.m_lblHeight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblHeight.ImageAlign")));
            this.m_lblHeight.ImageIndex = ((int)(resources.GetObject("m_lblHeight.ImageIndex")));
            this.m_lblHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblHeight.ImeMode")));
            this.m_lblHeight.Location = ((System.Drawing.Point)(resources.GetObject("m_lblHeight.Location")));
            this.m_lblHeight.Name = "m_lblHeight";
            this.m_lblHeight.PaintBorder = false;
            this.m_lblHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblHeight.RightToLeft")));
            this.m_lblHeight.Size = ((System.Drawing.Size)(resources.GetObject("m_lblHeight.Size")));
            this.m_lblHeight.TabIndex = ((int)(resources.GetObject("m_lblHeight.TabIndex")));
            this.m_lblHeight.Text = resources.GetString("m_lblHeight.Text");
            this.m_lblHeight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblHeight.TextAlign")));
            this.m_lblHeight.Visible = ((bool)(resources.GetObject("m_lblHeight.Visible")));
            this.m_lblHeight.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_lblHeight.XRiteFontType = XRite.UI.EFontType.Normal;
            //
            // m_lblHeightMM
            //
            this.m_lblHeightMM.AccessibleDescription = resources.GetString("m_lblHeightMM.AccessibleDescription");
            this.m_lblHeightMM.AccessibleName = resources.GetString("m_lblHeightMM.AccessibleName");
            this.m_lblHeightMM.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblHeightMM.Anchor")));
            this.m_lblHeightMM.AutoSize = ((bool)(resources.GetObject("m_lblHeightMM.AutoSize")));
            this.m_lblHeightMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblHeightMM.BorderColor = System.Drawing.Color.Red;
            this.m_lblHeightMM.CausesValidation = false;
            this.m_lblHeightMM.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblHeightMM.Dock")));
            this.m_lblHeightMM.Enabled = ((bool)(resources.GetObject("m_lblHeightMM.Enabled")));
            this.m_lblHeightMM.Font = ((System.Drawing.Font)(resources.GetObject("m_lblHeightMM.Font")));
            this.m_lblHeightMM.ForeColor = System.Drawing.Color.Black;
            this.m_lblHeightMM.Image = ((System.Drawing.Image)(resources.GetObject("m_lblHeightMM.Image")));
            this.m_lblHeightMM.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblHeightMM.ImageAlign")));
            this.m_lblHeightMM.ImageIndex = ((int)(resources.GetObject("m_lblHeightMM.ImageIndex")));
            this.m_lblHeightMM.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblHeightMM.ImeMode")));
            this.m_lblHeightMM.Location = ((System.Drawing.Point)(resources.GetObject("m_lblHeightMM.Location")));
            this.m_lblHeightMM.Name = "m_lblHeightMM";
            this.m_lblHeightMM.PaintBorder = false;
            this.m_lblHeightMM.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblHeightMM.RightToLeft")));
            this.m_lblHeightMM.Size = ((System.Drawing.Size)(resources.GetObject("m_lblHeightMM.Size")));
            this.m_lblHeightMM.TabIndex = ((int)(resources.GetObject("m_lblHeightMM.TabIndex")));
            this.m_lblHeightMM.Text = resources.GetString("m_lblHeightMM.Text");
            this.m_lblHeightMM.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblHeightMM.TextAlign")));
            this.m_lblHeightMM.Visible = ((bool)(resources.GetObject("m_lblHeightMM.Visible")));
            this.m_lblHeightMM.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_lblHeightMM.XRiteFontType = XRite.UI.EFontType.Normal;
            //
            // m_colorBarNameUserControl
            //
            this.m_colorBarNameUserControl.AccessibleDescription = resources.GetString("m_colorBarNameUserControl.AccessibleDescription");
            this.m_colorBarNameUserControl.AccessibleName = resources.GetString("m_colorBarNameUserControl.AccessibleName");
            this.m_colorBarNameUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_colorBarNameUserControl.Anchor")));
            this.m_colorBarNameUserControl.AutoScroll = ((bool)(resources.GetObject("m_colorBarNameUserControl.AutoScroll")));
            this.m_colorBarNameUserControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_colorBarNameUserControl.AutoScrollMargin")));
            this.m_colorBarNameUserControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_colorBarNameUserControl.AutoScrollMinSize")));
            this.m_colorBarNameUserControl.BackColor = System.Drawing.Color.Transparent;
            this.m_colorBarNameUserControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_colorBarNameUserControl.BackgroundImage")));
            this.m_colorBarNameUserControl.BackGroundImageSelected = null;
            this.m_colorBarNameUserControl.BackGroundImageUnSelected = null;
            this.m_colorBarNameUserControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_colorBarNameUserControl.Dock")));
            this.m_colorBarNameUserControl.Enabled = ((bool)(resources.GetObject("m_colorBarNameUserControl.Enabled")));
            this.m_colorBarNameUserControl.Font = ((System.Drawing.Font)(resources.GetObject("m_colorBarNameUserControl.Font")));
            this.m_colorBarNameUserControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_colorBarNameUserControl.ImeMode")));
            this.m_colorBarNameUserControl.ItemName = "";
            this.m_colorBarNameUserControl.ItemNameTextBoxEnabled = true;
            this.m_colorBarNameUserControl.Location = ((System.Drawing.Point)(resources.GetObject("m_colorBarNameUserControl.Location")));
            this.m_colorBarNameUserControl.Name = "m_colorBarNameUserControl";
            this.m_colorBarNameUserControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_colorBarNameUserControl.RightToLeft")));
            this.m_colorBarNameUserControl.Selected = false;
            this.m_colorBarNameUserControl.Size = ((System.Drawing.Size)(resources.GetObject("m_colorBarNameUserControl.Size")));
            this.m_colorBarNameUserControl.TabIndex = ((int)(resources.GetObject("m_colorBarNameUserControl.TabIndex")));
            this.m_colorBarNameUserControl.Visible = ((bool)(resources.GetObject("m_colorBarNameUserControl.Visible")));
            //
            // m_btnHeight
            //
            this.m_btnHeight.AccessibleDescription = resources.GetString("m_btnHeight.AccessibleDescription");
            this.m_btnHeight.AccessibleName = resources.GetString("m_btnHeight.AccessibleName");
            this.m_btnHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnHeight.Anchor")));
            this.m_btnHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_btnHeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnHeight.BackgroundImage")));
            this.m_btnHeight.BorderColor = System.Drawing.Color.Red;
            this.m_btnHeight.DisplayValueAsInteger = false;
            this.m_btnHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnHeight.Dock")));
            this.m_btnHeight.Editable = true;
            this.m_btnHeight.Enabled = ((bool)(resources.GetObject("m_btnHeight.Enabled")));
            this.m_btnHeight.Font = ((System.Drawing.Font)(resources.GetObject("m_btnHeight.Font")));
            this.m_btnHeight.ForeColor = System.Drawing.Color.White;
            this.m_btnHeight.Icon = null;
            this.m_btnHeight.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnHeight.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnHeight.ImeMode")));
            this.m_btnHeight.InActive = false;
            this.m_btnHeight.Location = ((System.Drawing.Point)(resources.GetObject("m_btnHeight.Location")));
            this.m_btnHeight.Name = "m_btnHeight";
            this.m_btnHeight.NegativeMode = false;
            this.m_btnHeight.PaintBorder = false;
            this.m_btnHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnHeight.RightToLeft")));
            this.m_btnHeight.Size = ((System.Drawing.Size)(resources.GetObject("m_btnHeight.Size")));
            this.m_btnHeight.TabIndex = ((int)(resources.GetObject("m_btnHeight.TabIndex")));
            this.m_btnHeight.Text = resources.GetString("m_btnHeight.Text");
            this.m_btnHeight.TextCentered = ((bool)(resources.GetObject("m_btnHeight.TextCentered")));
            this.m_btnHeight.TextXOffset = ((int)(resources.GetObject("m_btnHeight.TextXOffset")));
            this.m_btnHeight.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnHeight.Visible = ((bool)(resources.GetObject("m_btnHeight.Visible")));
            this.m_btnHeight.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_btnHeight.XRiteFontStyle = XRite.UI.EFontStyle.Normal;
            this.m_btnHeight.XRiteFontType = XRite.UI.EFontType.Normal;
            //
            // m_btnWidth
            //
            this.m_btnWidth.AccessibleDescription = resources.GetString("m_btnWidth.AccessibleDescription");
            this.m_btnWidth.AccessibleName = resources.GetString("m_btnWidth.AccessibleName");
            this.m_btnWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnWidth.Anchor")));
            this.m_btnWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_btnWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnWidth.BackgroundImage")));
            this.m_btnWidth.BorderColor = System.Drawing.Color.Red;
            this.m_btnWidth.DisplayValueAsInteger = false;
            this.m_btnWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnWidth.Dock")));
            this.m_btnWidth.Editable = true;
            this.m_btnWidth.Enabled = ((bool)(resources.GetObject("m_btnWidth.Enabled")));
            this.m_btnWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_btnWidth.Font")));
            this.m_btnWidth.ForeColor = System.Drawing.Color.White;
            this.m_btnWidth.Icon = null;
            this.m_btnWidth.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnWidth.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnWidth.ImeMode")));
            this.m_btnWidth.InActive = false;
            this.m_btnWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_btnWidth.Location")));
            this.m_btnWidth.Name = "m_btnWidth";
            this.m_btnWidth.NegativeMode = false;
            this.m_btnWidth.PaintBorder = false;
            this.m_btnWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnWidth.RightToLeft")));
            this.m_btnWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_btnWidth.Size")));
            this.m_btnWidth.TabIndex = ((int)(resources.GetObject("m_btnWidth.TabIndex")));
            this.m_btnWidth.Text = resources.GetString("m_btnWidth.Text");
            this.m_btnWidth.TextCentered = ((bool)(resources.GetObject("m_btnWidth.TextCentered")));
            this.m_btnWidth.TextXOffset = ((int)(resources.GetObject("m_btnWidth.TextXOffset")));
            this.m_btnWidth.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnWidth.Visible = ((bool)(resources.GetObject("m_btnWidth.Visible")));
            this.m_btnWidth.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_btnWidth.XRiteFontStyle = XRite.UI.EFontStyle.Normal;
            this.m_btnWidth.XRiteFontType = XRite.UI.EFontType.Normal;
            //
            // m_lblWidthMM
            //
            this.m_lblWidthMM.AccessibleDescription = resources.GetString("m_lblWidthMM.AccessibleDescription");
            this.m_lblWidthMM.AccessibleName = resources.GetString("m_lblWidthMM.AccessibleName");
            this.m_lblWidthMM.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblWidthMM.Anchor")));
            this.m_lblWidthMM.AutoSize = ((bool)(resources.GetObject("m_lblWidthMM.AutoSize")));
            this.m_lblWidthMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblWidthMM.BorderColor = System.Drawing.Color.Red;
            this.m_lblWidthMM.CausesValidation = false;
            this.m_lblWidthMM.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblWidthMM.Dock")));
            this.m_lblWidthMM.Enabled = ((bool)(resources.GetObject("m_lblWidthMM.Enabled")));
            this.m_lblWidthMM.Font = ((System.Drawing.Font)(resources.GetObject("m_lblWidthMM.Font")));
            this.m_lblWidthMM.ForeColor = System.Drawing.Color.Black;
            this.m_lblWidthMM.Image = ((System.Drawing.Image)(resources.GetObject("m_lblWidthMM.Image")));
            this.m_lblWidthMM.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWidthMM.ImageAlign")));
            this.m_lblWidthMM.ImageIndex = ((int)(resources.GetObject("m_lblWidthMM.ImageIndex")));
            this.m_lblWidthMM.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblWidthMM.ImeMode")));
            this.m_lblWidthMM.Location = ((System.Drawing.Point)(resources.GetObject("m_lblWidthMM.Location")));
            this.m_lblWidthMM.Name = "m_lblWidthMM";
            this.m_lblWidthMM.PaintBorder = false;
            this.m_lblWidthMM.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblWidthMM.RightToLeft")));
            this.m_lblWidthMM.Size = ((System.Drawing.Size)(resources.GetObject("m_lblWidthMM.Size")));
            this.m_lblWidthMM.TabIndex = ((int)(resources.GetObject("m_lblWidthMM.TabIndex")));
            this.m_lblWidthMM.Text = resources.GetString("m_lblWidthMM.Text");
            this.m_lblWidthMM.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWidthMM.TextAlign")));
            this.m_lblWidthMM.Visible = ((bool)(resources.GetObject("m_lblWidthMM.Visible")));
            this.m_lblWidthMM.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_lblWidthMM.XRiteFontType = XRite.UI.EFontType.Normal;
            //
            // m_lblWidth
            //
            this.m_lblWidth.AccessibleDescription = resources.GetString("m_lblWidth.AccessibleDescription");
            this.m_lblWidth.AccessibleName = resources.GetString("m_lblWidth.AccessibleName");
            this.m_lblWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblWidth.Anchor")));
            this.m_lblWidth.AutoSize = ((bool)(resources.GetObject("m_lblWidth.AutoSize")));
            this.m_lblWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblWidth.BorderColor = System.Drawing.Color.Red;
            this.m_lblWidth.CausesValidation = false;
            this.m_lblWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblWidth.Dock")));
            this.m_lblWidth.Enabled = ((bool)(resources.GetObject("m_lblWidth.Enabled")));
            this.m_lblWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_lblWidth.Font")));
            this.m_lblWidth.ForeColor = System.Drawing.Color.Black;
            this.m_lblWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_lblWidth.Image")));
            this.m_lblWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWidth.ImageAlign")));
            this.m_lblWidth.ImageIndex = ((int)(resources.GetObject("m_lblWidth.ImageIndex")));
            this.m_lblWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblWidth.ImeMode")));
            this.m_lblWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_lblWidth.Location")));
            this.m_lblWidth.Name = "m_lblWidth";
            this.m_lblWidth.PaintBorder = false;
            this.m_lblWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblWidth.RightToLeft")));
            this.m_lblWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_lblWidth.Size")));
            this.m_lblWidth.TabIndex = ((int)(resources.GetObject("m_lblWidth.TabIndex")));
            this.m_lblWidth.Text = resources.GetString("m_lblWidth.Text");
            this.m_lblWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWidth.TextAlign")));
            this.m_lblWidth.Visible = ((bool)(resources.GetObject("m_lblWidth.Visible")));
            this.m_lblWidth.XRiteFontSize = XRite.UI.EFontSize.Small;
            this.m_lblWidth.XRiteFontType = XRite.UI.EFontType.Normal;
            //
            // ColorBarInformationUserControl
            //
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_btnWidth);
            this.Controls.Add(this.m_lblWidthMM);
            this.Controls.Add(this.m_lblWidth);
            this.Controls.Add(this.m_btnHeight);
            this.Controls.Add(this.m_colorBarNameUserControl);
            this.Controls.Add(this.m_lblHeightMM);
            this.Controls.Add(this.m_lblHeight);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ColorBarInformationUserControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion

        private XRite.UI.Scalable.Control.ScalableLabel m_lblHeight;
        private XRite.UI.Scalable.Control.ScalableLabel m_lblHeightMM;
        private BtnNumeric m_btnHeight;
        private BtnNumeric m_btnWidth;
        private XRite.UI.Scalable.Control.ScalableLabel m_lblWidthMM;
        private XRite.UI.Scalable.Control.ScalableLabel m_lblWidth;
        private LibraryUI.NameUserControl m_colorBarNameUserControl;
    }
}
