/*
 * A panel that shows and edits colour bar settings: patch height, standard patch width and a total
 * width readout. Callers exchange lengths in millimetres, while the controls show them in the unit
 * from UnitSystem.GetSystemUnit(). Each property access converts between the two through Length.
 * OnLoad sets the height limits, the maximum width and the unit labels. A click on either numeric
 * button rewrites the value through its property and then raises the matching event with
 * millimetres.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

// XRite controls
using XRite.UI;
using XRite.UI.Scalable.Control;
using XRite.Utility;

// ATSII controls
using ATSIICore.UI;

// Units
using Util.Units;

namespace ColorBarEditor
{
    /// <summary>
    /// This user control displays the parameters relevant to color barcode. That is the height of colorbar patches, 
    /// minimum width of patches, etc.
    /// </summary>
    public class ColorBarParametersUserControl : ScalablePanel
    {
        private ScalableLabel m_lblTotalWidth;
        private ScalableTextBox m_tbTotalWidth;
        private ScalableGroupBox groupBox1;
        private ScalableLabel m_lblStdWidth;
        private ScalableLabel m_lblHeight;
        private ScalableLabel m_lblMM1;
        private ScalableLabel m_lblMM2;
        /// <summary>
        /// Numeric buttons hold their values in the current system unit, not millimetres.
        /// </summary>
        private BtnNumeric m_btnStdWidth;
        private BtnNumeric m_btnHeight;
        private ScalableLabel scalableLabel1;

        /// <summary>
        /// Both events pass millimetre values and are raised only by the click handlers below.
        /// </summary>
        public delegate void CBHeightChangedEventHandler(decimal newHeight);
        public delegate void CBStandardWidthChangedEventHandler(decimal newStandardWidth);

        public event CBStandardWidthChangedEventHandler eCBStandardWidthChangedEventHandler;
        public event CBHeightChangedEventHandler eCBHeightChangedEventHandler;
 
        public ColorBarParametersUserControl()
        {
            // Builds every child control; the fields stay null until this call returns.
            InitializeComponent();
        }


        /// <summary>
        /// Initialize metric and US labels for the user control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Set the label for the unit of measure ("mm" or "in")
            IUnit currentUnit = UnitSystem.GetSystemUnit();
            Length lowerLimit = new Length(2, Millimeter.self);  // Minimum swatch height is 2mm
            // The 2 mm floor is converted before it is set, e.g. about 0.0787 when the system unit
            // is inches.
            m_btnHeight.SetMinValue((float)lowerLimit.getValueAs(currentUnit));  // Set the minimum value based on the minimum swatch height
            m_lblMM1.Text = currentUnit.getShortLabel();

            Length maxheight = new Length(20, Millimeter.self);    // Maximum swatch height is 20mm
            m_btnHeight.SetMaxValue((float)maxheight.getValueAs(currentUnit));
            m_lblMM2.Text = currentUnit.getShortLabel();

            Length maxswatchwidth = new Length(20, Millimeter.self);    // Maximum swatch width is 20mm
            // Only the width maximum is set here; the minimum comes from
            // MinimumStandardPatchWidth.
            m_btnStdWidth.SetMaxValue((float)maxswatchwidth.getValueAs(currentUnit));

            base.OnLoad(e);
        }

		/// <summary>
		/// Sets  total width of barcode on barcode size bar per row.
		/// </summary>
        public double TotalWidth
        {
            set
            {
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                Length length = new Length(value, Millimeter.self);

                // The value is in millimetres and is shown in the system unit, e.g. 254 becomes 10
                // in inches; the setter is the only access.
                m_tbTotalWidth.Text = ColorBarEditorUtility.FormatDoubleString(length.getValueAs(currentUnit));
            }
        }

        /// <summary>
        /// Make the height selection visible. This is used to hide the height selection when in a noncolorbar mode e.g. pagemixr
        /// </summary>
        public bool HeightVisible
        {
            set
            {
                // The button, its label and its unit label are shown or hidden together.
                this.ExecuteOnCreateThread( delegate()
                    {
                        m_btnHeight.Visible = value;
                        m_lblHeight.Visible = value;
                        m_lblMM1.Visible = value; 
                    }
                );
            }
        }

        /// <summary>
        /// The Colorbar Height in millimeters
        /// </summary>
        public decimal CBHeight
        {
            get
            {
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                // The button's float value is read in the system unit and converted to
                // millimetres. A value outside the decimal range makes the decimal cast throw
                // OverflowException.
                Length lengthmetric = new Length((double)m_btnHeight.GetValue(), currentUnit);
                return (decimal)lengthmetric.getValueAs(Millimeter.self);
            }

            set
            {
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                Length lengthunit = new Length((double)value, Millimeter.self);
                // For example, 25.4 mm sets the button to 1.0 when the unit is inches.
                m_btnHeight.SetValue((float)lengthunit.getValueAs(currentUnit));
            }
        }

        /// <summary>
        /// The standard width of the patch in millimeters
        /// </summary>
        public decimal StandardWidth
        {
            get
            {
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                Length lengthmetric = new Length((double)m_btnStdWidth.GetValue(), currentUnit);
                return (decimal)lengthmetric.getValueAs(Millimeter.self);
            }
            set
            {
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                Length lengthunit = new Length((double)value, Millimeter.self);
                m_btnStdWidth.SetValue((float)lengthunit.getValueAs(currentUnit));
            }
        }

        /// <summary>
        /// The minimum width of standard patch in local units
        /// </summary>
        public float MinimumStandardPatchWidth
        {
            set
            {
                // Unlike the other properties, this value goes to the button unconverted, so the
                // caller must supply it in the system unit.
                this.m_btnStdWidth.SetMinValue(value);
            }
        }

        /// <summary>
        /// Layout, text and placement come from the control's resource file. The two numeric
        /// buttons get Click handlers and the text box gets a TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorBarParametersUserControl));
            this.groupBox1 = new XRite.UI.Scalable.Control.ScalableGroupBox();
            this.scalableLabel1 = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_btnStdWidth = new ATSIICore.UI.BtnNumeric();
            this.m_btnHeight = new ATSIICore.UI.BtnNumeric();
            this.m_lblMM2 = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_lblMM1 = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_lblStdWidth = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_lblHeight = new XRite.UI.Scalable.Control.ScalableLabel();
            this.m_tbTotalWidth = new XRite.UI.Scalable.Control.ScalableTextBox();
            this.m_lblTotalWidth = new XRite.UI.Scalable.Control.ScalableLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.scalableLabel1);
            this.groupBox1.Controls.Add(this.m_btnStdWidth);
            this.groupBox1.Controls.Add(this.m_btnHeight);
            this.groupBox1.Controls.Add(this.m_lblMM2);
            this.groupBox1.Controls.Add(this.m_lblMM1);
            this.groupBox1.Controls.Add(this.m_lblStdWidth);
            this.groupBox1.Controls.Add(this.m_lblHeight);
            this.groupBox1.Controls.Add(this.m_tbTotalWidth);
            this.groupBox1.Controls.Add(this.m_lblTotalWidth);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            this.groupBox1.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.groupBox1.XRiteFontType = XRite.UI.EFontType.Regular;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // scalableLabel1
            // 
            this.scalableLabel1.AccessibleDescription = resources.GetString("scalableLabel1.AccessibleDescription");
            this.scalableLabel1.AccessibleName = resources.GetString("scalableLabel1.AccessibleName");
            this.scalableLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("scalableLabel1.Anchor")));
            this.scalableLabel1.AutoSize = ((bool)(resources.GetObject("scalableLabel1.AutoSize")));
            this.scalableLabel1.BackColor = System.Drawing.Color.Transparent;
            this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
            this.scalableLabel1.CausesValidation = false;
            this.scalableLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("scalableLabel1.Dock")));
            this.scalableLabel1.Enabled = ((bool)(resources.GetObject("scalableLabel1.Enabled")));
            this.scalableLabel1.Font = ((System.Drawing.Font)(resources.GetObject("scalableLabel1.Font")));
            this.scalableLabel1.Image = ((System.Drawing.Image)(resources.GetObject("scalableLabel1.Image")));
            this.scalableLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("scalableLabel1.ImageAlign")));
            this.scalableLabel1.ImageIndex = ((int)(resources.GetObject("scalableLabel1.ImageIndex")));
            this.scalableLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("scalableLabel1.ImeMode")));
            this.scalableLabel1.Location = ((System.Drawing.Point)(resources.GetObject("scalableLabel1.Location")));
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("scalableLabel1.RightToLeft")));
            this.scalableLabel1.Size = ((System.Drawing.Size)(resources.GetObject("scalableLabel1.Size")));
            this.scalableLabel1.TabIndex = ((int)(resources.GetObject("scalableLabel1.TabIndex")));
            this.scalableLabel1.Text = resources.GetString("scalableLabel1.Text");
            this.scalableLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("scalableLabel1.TextAlign")));
            this.scalableLabel1.Visible = ((bool)(resources.GetObject("scalableLabel1.Visible")));
            this.scalableLabel1.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.scalableLabel1.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // m_btnStdWidth
            // 
            this.m_btnStdWidth.AccessibleDescription = resources.GetString("m_btnStdWidth.AccessibleDescription");
            this.m_btnStdWidth.AccessibleName = resources.GetString("m_btnStdWidth.AccessibleName");
            this.m_btnStdWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnStdWidth.Anchor")));
            this.m_btnStdWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_btnStdWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnStdWidth.BackgroundImage")));
            this.m_btnStdWidth.BorderColor = System.Drawing.Color.Red;
            this.m_btnStdWidth.DisplayValueAsInteger = false;
            this.m_btnStdWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnStdWidth.Dock")));
            this.m_btnStdWidth.Editable = true;
            this.m_btnStdWidth.Enabled = ((bool)(resources.GetObject("m_btnStdWidth.Enabled")));
            this.m_btnStdWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_btnStdWidth.Font")));
            this.m_btnStdWidth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnStdWidth.Icon = null;
            this.m_btnStdWidth.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnStdWidth.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnStdWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnStdWidth.ImeMode")));
            this.m_btnStdWidth.InActive = false;
            this.m_btnStdWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_btnStdWidth.Location")));
            this.m_btnStdWidth.Name = "m_btnStdWidth";
            this.m_btnStdWidth.NegativeMode = false;
            this.m_btnStdWidth.PaintBorder = false;
            this.m_btnStdWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnStdWidth.RightToLeft")));
            this.m_btnStdWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_btnStdWidth.Size")));
            this.m_btnStdWidth.TabIndex = ((int)(resources.GetObject("m_btnStdWidth.TabIndex")));
            this.m_btnStdWidth.Text = resources.GetString("m_btnStdWidth.Text");
            this.m_btnStdWidth.TextCentered = ((bool)(resources.GetObject("m_btnStdWidth.TextCentered")));
            this.m_btnStdWidth.TextXOffset = ((int)(resources.GetObject("m_btnStdWidth.TextXOffset")));
            this.m_btnStdWidth.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnStdWidth.Visible = ((bool)(resources.GetObject("m_btnStdWidth.Visible")));
            this.m_btnStdWidth.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_btnStdWidth.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.m_btnStdWidth.XRiteFontType = XRite.UI.EFontType.Regular;
            this.m_btnStdWidth.Click += new System.EventHandler(this.OnPatchStandardWidthChanged);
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
            this.m_btnHeight.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnHeight.Visible = ((bool)(resources.GetObject("m_btnHeight.Visible")));
            this.m_btnHeight.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_btnHeight.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.m_btnHeight.XRiteFontType = XRite.UI.EFontType.Regular;
            this.m_btnHeight.Click += new System.EventHandler(this.OnPatchHeightChanged);
            // 
            // m_lblMM2
            // 
            this.m_lblMM2.AccessibleDescription = resources.GetString("m_lblMM2.AccessibleDescription");
            this.m_lblMM2.AccessibleName = resources.GetString("m_lblMM2.AccessibleName");
            this.m_lblMM2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblMM2.Anchor")));
            this.m_lblMM2.AutoSize = ((bool)(resources.GetObject("m_lblMM2.AutoSize")));
            this.m_lblMM2.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMM2.BorderColor = System.Drawing.Color.Red;
            this.m_lblMM2.CausesValidation = false;
            this.m_lblMM2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblMM2.Dock")));
            this.m_lblMM2.Enabled = ((bool)(resources.GetObject("m_lblMM2.Enabled")));
            this.m_lblMM2.Font = ((System.Drawing.Font)(resources.GetObject("m_lblMM2.Font")));
            this.m_lblMM2.Image = ((System.Drawing.Image)(resources.GetObject("m_lblMM2.Image")));
            this.m_lblMM2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblMM2.ImageAlign")));
            this.m_lblMM2.ImageIndex = ((int)(resources.GetObject("m_lblMM2.ImageIndex")));
            this.m_lblMM2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblMM2.ImeMode")));
            this.m_lblMM2.Location = ((System.Drawing.Point)(resources.GetObject("m_lblMM2.Location")));
            this.m_lblMM2.Name = "m_lblMM2";
            this.m_lblMM2.PaintBorder = false;
            this.m_lblMM2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblMM2.RightToLeft")));
            this.m_lblMM2.Size = ((System.Drawing.Size)(resources.GetObject("m_lblMM2.Size")));
            this.m_lblMM2.TabIndex = ((int)(resources.GetObject("m_lblMM2.TabIndex")));
            this.m_lblMM2.Text = resources.GetString("m_lblMM2.Text");
            this.m_lblMM2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblMM2.TextAlign")));
            this.m_lblMM2.Visible = ((bool)(resources.GetObject("m_lblMM2.Visible")));
            this.m_lblMM2.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblMM2.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // m_lblMM1
            // 
            this.m_lblMM1.AccessibleDescription = resources.GetString("m_lblMM1.AccessibleDescription");
            this.m_lblMM1.AccessibleName = resources.GetString("m_lblMM1.AccessibleName");
            this.m_lblMM1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblMM1.Anchor")));
            this.m_lblMM1.AutoSize = ((bool)(resources.GetObject("m_lblMM1.AutoSize")));
            this.m_lblMM1.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMM1.BorderColor = System.Drawing.Color.Red;
            this.m_lblMM1.CausesValidation = false;
            this.m_lblMM1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblMM1.Dock")));
            this.m_lblMM1.Enabled = ((bool)(resources.GetObject("m_lblMM1.Enabled")));
            this.m_lblMM1.Font = ((System.Drawing.Font)(resources.GetObject("m_lblMM1.Font")));
            this.m_lblMM1.Image = ((System.Drawing.Image)(resources.GetObject("m_lblMM1.Image")));
            this.m_lblMM1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblMM1.ImageAlign")));
            this.m_lblMM1.ImageIndex = ((int)(resources.GetObject("m_lblMM1.ImageIndex")));
            this.m_lblMM1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblMM1.ImeMode")));
            this.m_lblMM1.Location = ((System.Drawing.Point)(resources.GetObject("m_lblMM1.Location")));
            this.m_lblMM1.Name = "m_lblMM1";
            this.m_lblMM1.PaintBorder = false;
            this.m_lblMM1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblMM1.RightToLeft")));
            this.m_lblMM1.Size = ((System.Drawing.Size)(resources.GetObject("m_lblMM1.Size")));
            this.m_lblMM1.TabIndex = ((int)(resources.GetObject("m_lblMM1.TabIndex")));
            this.m_lblMM1.Text = resources.GetString("m_lblMM1.Text");
            this.m_lblMM1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblMM1.TextAlign")));
            this.m_lblMM1.Visible = ((bool)(resources.GetObject("m_lblMM1.Visible")));
            this.m_lblMM1.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblMM1.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // m_lblStdWidth
            // 
            this.m_lblStdWidth.AccessibleDescription = resources.GetString("m_lblStdWidth.AccessibleDescription");
            this.m_lblStdWidth.AccessibleName = resources.GetString("m_lblStdWidth.AccessibleName");
            this.m_lblStdWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblStdWidth.Anchor")));
            this.m_lblStdWidth.AutoSize = ((bool)(resources.GetObject("m_lblStdWidth.AutoSize")));
            this.m_lblStdWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_lblStdWidth.BorderColor = System.Drawing.Color.Red;
            this.m_lblStdWidth.CausesValidation = false;
            this.m_lblStdWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblStdWidth.Dock")));
            this.m_lblStdWidth.Enabled = ((bool)(resources.GetObject("m_lblStdWidth.Enabled")));
            this.m_lblStdWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_lblStdWidth.Font")));
            this.m_lblStdWidth.ForeColor = System.Drawing.Color.Black;
            this.m_lblStdWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_lblStdWidth.Image")));
            this.m_lblStdWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblStdWidth.ImageAlign")));
            this.m_lblStdWidth.ImageIndex = ((int)(resources.GetObject("m_lblStdWidth.ImageIndex")));
            this.m_lblStdWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblStdWidth.ImeMode")));
            this.m_lblStdWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_lblStdWidth.Location")));
            this.m_lblStdWidth.Name = "m_lblStdWidth";
            this.m_lblStdWidth.PaintBorder = false;
            this.m_lblStdWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblStdWidth.RightToLeft")));
            this.m_lblStdWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_lblStdWidth.Size")));
            this.m_lblStdWidth.TabIndex = ((int)(resources.GetObject("m_lblStdWidth.TabIndex")));
            this.m_lblStdWidth.Text = resources.GetString("m_lblStdWidth.Text");
            this.m_lblStdWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblStdWidth.TextAlign")));
            this.m_lblStdWidth.Visible = ((bool)(resources.GetObject("m_lblStdWidth.Visible")));
            this.m_lblStdWidth.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblStdWidth.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // m_lblHeight
            // 
            this.m_lblHeight.AccessibleDescription = resources.GetString("m_lblHeight.AccessibleDescription");
            this.m_lblHeight.AccessibleName = resources.GetString("m_lblHeight.AccessibleName");
            this.m_lblHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblHeight.Anchor")));
            this.m_lblHeight.AutoSize = ((bool)(resources.GetObject("m_lblHeight.AutoSize")));
            this.m_lblHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_lblHeight.BorderColor = System.Drawing.Color.Red;
            this.m_lblHeight.CausesValidation = false;
            this.m_lblHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblHeight.Dock")));
            this.m_lblHeight.Enabled = ((bool)(resources.GetObject("m_lblHeight.Enabled")));
            this.m_lblHeight.Font = ((System.Drawing.Font)(resources.GetObject("m_lblHeight.Font")));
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
            this.m_lblHeight.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblHeight.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // m_tbTotalWidth
            // 
            this.m_tbTotalWidth.AccessibleDescription = resources.GetString("m_tbTotalWidth.AccessibleDescription");
            this.m_tbTotalWidth.AccessibleName = resources.GetString("m_tbTotalWidth.AccessibleName");
            this.m_tbTotalWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbTotalWidth.Anchor")));
            this.m_tbTotalWidth.AutoSize = ((bool)(resources.GetObject("m_tbTotalWidth.AutoSize")));
            this.m_tbTotalWidth.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_tbTotalWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbTotalWidth.BackgroundImage")));
            this.m_tbTotalWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbTotalWidth.Dock")));
            this.m_tbTotalWidth.Enabled = ((bool)(resources.GetObject("m_tbTotalWidth.Enabled")));
            this.m_tbTotalWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_tbTotalWidth.Font")));
            this.m_tbTotalWidth.ForeColor = System.Drawing.Color.White;
            this.m_tbTotalWidth.IgnoreClick = false;
            this.m_tbTotalWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbTotalWidth.ImeMode")));
            this.m_tbTotalWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_tbTotalWidth.Location")));
            this.m_tbTotalWidth.MaxLength = ((int)(resources.GetObject("m_tbTotalWidth.MaxLength")));
            this.m_tbTotalWidth.Multiline = ((bool)(resources.GetObject("m_tbTotalWidth.Multiline")));
            this.m_tbTotalWidth.Name = "m_tbTotalWidth";
            this.m_tbTotalWidth.PasswordChar = ((char)(resources.GetObject("m_tbTotalWidth.PasswordChar")));
            this.m_tbTotalWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbTotalWidth.RightToLeft")));
            this.m_tbTotalWidth.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbTotalWidth.ScrollBars")));
            this.m_tbTotalWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_tbTotalWidth.Size")));
            this.m_tbTotalWidth.TabIndex = ((int)(resources.GetObject("m_tbTotalWidth.TabIndex")));
            this.m_tbTotalWidth.Text = resources.GetString("m_tbTotalWidth.Text");
            this.m_tbTotalWidth.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbTotalWidth.TextAlign")));
            this.m_tbTotalWidth.Visible = ((bool)(resources.GetObject("m_tbTotalWidth.Visible")));
            this.m_tbTotalWidth.WordWrap = ((bool)(resources.GetObject("m_tbTotalWidth.WordWrap")));
            this.m_tbTotalWidth.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_tbTotalWidth.XRiteFontType = XRite.UI.EFontType.Regular;
            this.m_tbTotalWidth.TextChanged += new System.EventHandler(this.m_tbTotalWidth_TextChanged);
            // 
            // m_lblTotalWidth
            // 
            this.m_lblTotalWidth.AccessibleDescription = resources.GetString("m_lblTotalWidth.AccessibleDescription");
            this.m_lblTotalWidth.AccessibleName = resources.GetString("m_lblTotalWidth.AccessibleName");
            this.m_lblTotalWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblTotalWidth.Anchor")));
            this.m_lblTotalWidth.AutoSize = ((bool)(resources.GetObject("m_lblTotalWidth.AutoSize")));
            this.m_lblTotalWidth.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_lblTotalWidth.BorderColor = System.Drawing.Color.Red;
            this.m_lblTotalWidth.CausesValidation = false;
            this.m_lblTotalWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblTotalWidth.Dock")));
            this.m_lblTotalWidth.Enabled = ((bool)(resources.GetObject("m_lblTotalWidth.Enabled")));
            this.m_lblTotalWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_lblTotalWidth.Font")));
            this.m_lblTotalWidth.ForeColor = System.Drawing.Color.Black;
            this.m_lblTotalWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_lblTotalWidth.Image")));
            this.m_lblTotalWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblTotalWidth.ImageAlign")));
            this.m_lblTotalWidth.ImageIndex = ((int)(resources.GetObject("m_lblTotalWidth.ImageIndex")));
            this.m_lblTotalWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblTotalWidth.ImeMode")));
            this.m_lblTotalWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_lblTotalWidth.Location")));
            this.m_lblTotalWidth.Name = "m_lblTotalWidth";
            this.m_lblTotalWidth.PaintBorder = false;
            this.m_lblTotalWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblTotalWidth.RightToLeft")));
            this.m_lblTotalWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_lblTotalWidth.Size")));
            this.m_lblTotalWidth.TabIndex = ((int)(resources.GetObject("m_lblTotalWidth.TabIndex")));
            this.m_lblTotalWidth.Text = resources.GetString("m_lblTotalWidth.Text");
            this.m_lblTotalWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblTotalWidth.TextAlign")));
            this.m_lblTotalWidth.Visible = ((bool)(resources.GetObject("m_lblTotalWidth.Visible")));
            this.m_lblTotalWidth.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.m_lblTotalWidth.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // ColorBarParametersUserControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.groupBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ColorBarParametersUserControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Event that gets fired when the height button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPatchHeightChanged(object sender, EventArgs e)
        {
            // Set label to correct height
            CBHeight = CBHeight;

            // Tell anyone who cares that the height has changed
            if (eCBHeightChangedEventHandler != null)
            {
                // The height is sent after the round trip above, which converts the button value
                // to millimetres and back into the button. Listeners therefore get the value that
                // the button now holds.
                this.eCBHeightChangedEventHandler(CBHeight);
            }
        }

        /// <summary>
        /// Event that gets fired when the patch standard width button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPatchStandardWidthChanged(object sender, EventArgs e)
        {
            // Set label to correct patch standard width
            StandardWidth = StandardWidth;

            // Tell anyone who cares that the patch standard width has changed
            if (eCBStandardWidthChangedEventHandler != null)
            {
                // As with the height, the width passes through the millimetre round trip before
                // listeners receive it in millimetres.
                this.eCBStandardWidthChangedEventHandler(StandardWidth);
            }
        }

        private void m_tbTotalWidth_TextChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

    }
}
