/*
 * Shows one color bar patch's location, width, type and ink, and lets the user edit the width
 * through a numeric button. Callers pass lengths in millimetres, and the setters convert them to
 * the current system unit for display. PatchWidthChanged converts the button's value back to
 * millimetres before raising ePatchWidthChangedEventHandler. The flag m_bResetValue is raised
 * around internal changes to the button's limits or value so those changes are not reported.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using Util.Units;

namespace ColorBarEditor
{
	public class PatchParametersUserControl : ScalablePanel
	{
		#region MEMBER VARIABLES
		private ScalableLabel m_lblPatchWidth;
		private ScalableLabel m_lblLocation;
		private ScalableGroupBox m_gbCurrentPatch;
		private ScalableTextBox m_tbLocation;
		private ScalableLabel m_lblLocationMM;
		private ScalableLabel m_lblXofN;
		private ScalableLabel m_lblWidthMM;
		/// <summary>
		/// While true, PatchWidthChanged raises no event; it is set only around internal
		/// SetMinValue/SetValue calls.
		/// </summary>
		private bool m_bResetValue;
		private ATSIICore.UI.BtnNumeric m_btnNumeric;

        private ScalableLabel m_lblType;
        private ScalableLabel m_lblInk;
        private ScalableTextBox m_tbInk;
        private ScalableTextBox m_tbType;
        /// <summary>
        /// Held in the system unit, not millimetres, so EnabledChangedHandler can restore it after
        /// disabling drops the minimum to 0.
        /// </summary>
        private decimal m_dMinPatchWidth;

        public delegate void PatchWidthChangedEventHandler(decimal newWidth);
        public event PatchWidthChangedEventHandler ePatchWidthChangedEventHandler;
		#endregion

		#region CONSTRUCTOR
        public PatchParametersUserControl()
        {
            this.InitializeComponent();

            // The width range is 0 to 100 mm, converted to the system unit; with inches, for
            // example, the maximum becomes about 3.937.
            Length minPatchWidth = new Length(0.0, Millimeter.self);
            Length maxValue = new Length(100.0, Millimeter.self);

            IUnit currentUnitValue = UnitSystem.GetSystemUnit();
            m_lblLocationMM.Text = currentUnitValue.getShortLabel();

            m_dMinPatchWidth = (decimal)minPatchWidth.getValueAs( currentUnitValue );

            m_btnNumeric.SetMinValue( (float)m_dMinPatchWidth );

            m_lblWidthMM.Text = currentUnitValue.getShortLabel();
            m_btnNumeric.SetMaxValue( (float)maxValue.getValueAs( currentUnitValue ) );

            m_bResetValue = false;
        }
		#endregion

		#region PUBLIC METHODS
        /// <summary>
        /// Takes millimetres, stores the converted minimum and applies it to the button without
        /// notifying listeners.
        /// </summary>
        public virtual void SetMinimumPatchWidthMM(double d)
        {
            m_bResetValue = true;
            IUnit currentUnit = UnitSystem.GetSystemUnit();
            m_dMinPatchWidth = (decimal)new Length(d, Millimeter.self).getValueAs(currentUnit);
            m_btnNumeric.SetMinValue((float)m_dMinPatchWidth);
            m_bResetValue = false;
        }
		#endregion

		#region PUBLIC PROPERTIES
		public Double PatchLocation
		{
			set
			{
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                // The value arrives in millimetres and is shown in the system unit, with the unit
                // label refreshed each time.
                Length val = new Length(value, Millimeter.self);
                m_lblLocationMM.Text = currentUnit.getShortLabel();
                m_tbLocation.Text = ColorBarEditorUtility.FormatDoubleString(val.getValueAs(currentUnit));
			}
		}

		public decimal PatchWidth
		{
			set
			{
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                Length val = new Length((double)value, Millimeter.self);
                // The event is then raised explicitly from the button's stored value, so setting
                // the width notifies listeners unless a reset is in progress.
                m_btnNumeric.SetValue((float)val.getValueAs(currentUnit));
                PatchWidthChanged(m_btnNumeric.GetValue());
			}
		}

		public String XofNString
		{
			set
			{
				m_lblXofN.Text = value;
			}
		}

        public String PatchType
        {
            set
            {
                m_tbType.Text = value;
            }
        }

        public String PatchInk
        {
            set
            {
                m_tbInk.Text = value;
            }
        }
		#endregion

		#region INITIALIZE COMPONENT CODE

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PatchParametersUserControl));
            this.m_gbCurrentPatch = new AlraLio.UI.Scalable.Control.ScalableGroupBox();
            this.m_tbInk = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_lblInk = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_tbType = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_lblType = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnNumeric = new ATSIICore.UI.BtnNumeric();
            this.m_lblXofN = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblLocationMM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_tbLocation = new AlraLio.UI.Scalable.Control.ScalableTextBox();
            this.m_lblLocation = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblPatchWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblWidthMM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_gbCurrentPatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbCurrentPatch
            // 
            this.m_gbCurrentPatch.AccessibleDescription = resources.GetString("m_gbCurrentPatch.AccessibleDescription");
            this.m_gbCurrentPatch.AccessibleName = resources.GetString("m_gbCurrentPatch.AccessibleName");
            this.m_gbCurrentPatch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gbCurrentPatch.Anchor")));
            this.m_gbCurrentPatch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_gbCurrentPatch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_gbCurrentPatch.BackgroundImage")));
            this.m_gbCurrentPatch.Controls.Add(this.m_tbInk);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblInk);
            this.m_gbCurrentPatch.Controls.Add(this.m_tbType);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblType);
            this.m_gbCurrentPatch.Controls.Add(this.m_btnNumeric);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblXofN);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblLocationMM);
            this.m_gbCurrentPatch.Controls.Add(this.m_tbLocation);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblLocation);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblPatchWidth);
            this.m_gbCurrentPatch.Controls.Add(this.m_lblWidthMM);
            this.m_gbCurrentPatch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_gbCurrentPatch.Dock")));
            this.m_gbCurrentPatch.Enabled = ((bool)(resources.GetObject("m_gbCurrentPatch.Enabled")));
            this.m_gbCurrentPatch.Font = ((System.Drawing.Font)(resources.GetObject("m_gbCurrentPatch.Font")));
            this.m_gbCurrentPatch.ForeColor = System.Drawing.Color.Black;
            this.m_gbCurrentPatch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gbCurrentPatch.ImeMode")));
            this.m_gbCurrentPatch.Location = ((System.Drawing.Point)(resources.GetObject("m_gbCurrentPatch.Location")));
            this.m_gbCurrentPatch.Name = "m_gbCurrentPatch";
            this.m_gbCurrentPatch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_gbCurrentPatch.RightToLeft")));
            this.m_gbCurrentPatch.Size = ((System.Drawing.Size)(resources.GetObject("m_gbCurrentPatch.Size")));
            this.m_gbCurrentPatch.TabIndex = ((int)(resources.GetObject("m_gbCurrentPatch.TabIndex")));
            this.m_gbCurrentPatch.TabStop = false;
            this.m_gbCurrentPatch.Text = resources.GetString("m_gbCurrentPatch.Text");
            this.m_gbCurrentPatch.Visible = ((bool)(resources.GetObject("m_gbCurrentPatch.Visible")));
            this.m_gbCurrentPatch.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_gbCurrentPatch.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_tbInk
            // 
            this.m_tbInk.AccessibleDescription = resources.GetString("m_tbInk.AccessibleDescription");
            this.m_tbInk.AccessibleName = resources.GetString("m_tbInk.AccessibleName");
            this.m_tbInk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbInk.Anchor")));
            this.m_tbInk.AutoSize = ((bool)(resources.GetObject("m_tbInk.AutoSize")));
            this.m_tbInk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_tbInk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbInk.BackgroundImage")));
            this.m_tbInk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbInk.Dock")));
            this.m_tbInk.Enabled = ((bool)(resources.GetObject("m_tbInk.Enabled")));
            this.m_tbInk.Font = ((System.Drawing.Font)(resources.GetObject("m_tbInk.Font")));
            this.m_tbInk.ForeColor = System.Drawing.Color.Black;
            this.m_tbInk.IgnoreClick = true;
            this.m_tbInk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbInk.ImeMode")));
            this.m_tbInk.Location = ((System.Drawing.Point)(resources.GetObject("m_tbInk.Location")));
            this.m_tbInk.MaxLength = ((int)(resources.GetObject("m_tbInk.MaxLength")));
            this.m_tbInk.Multiline = ((bool)(resources.GetObject("m_tbInk.Multiline")));
            this.m_tbInk.Name = "m_tbInk";
            this.m_tbInk.PasswordChar = ((char)(resources.GetObject("m_tbInk.PasswordChar")));
            this.m_tbInk.ReadOnly = true;
            this.m_tbInk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbInk.RightToLeft")));
            this.m_tbInk.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbInk.ScrollBars")));
            this.m_tbInk.Size = ((System.Drawing.Size)(resources.GetObject("m_tbInk.Size")));
            this.m_tbInk.TabIndex = ((int)(resources.GetObject("m_tbInk.TabIndex")));
            this.m_tbInk.Text = resources.GetString("m_tbInk.Text");
            this.m_tbInk.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbInk.TextAlign")));
            this.m_tbInk.Visible = ((bool)(resources.GetObject("m_tbInk.Visible")));
            this.m_tbInk.WordWrap = ((bool)(resources.GetObject("m_tbInk.WordWrap")));
            this.m_tbInk.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_tbInk.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_lblInk
            // 
            this.m_lblInk.AccessibleDescription = resources.GetString("m_lblInk.AccessibleDescription");
            this.m_lblInk.AccessibleName = resources.GetString("m_lblInk.AccessibleName");
            this.m_lblInk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblInk.Anchor")));
            this.m_lblInk.AutoSize = ((bool)(resources.GetObject("m_lblInk.AutoSize")));
            this.m_lblInk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblInk.CausesValidation = false;
            this.m_lblInk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblInk.Dock")));
            this.m_lblInk.Enabled = ((bool)(resources.GetObject("m_lblInk.Enabled")));
            this.m_lblInk.Font = ((System.Drawing.Font)(resources.GetObject("m_lblInk.Font")));
            this.m_lblInk.ForeColor = System.Drawing.Color.Black;
            this.m_lblInk.Image = ((System.Drawing.Image)(resources.GetObject("m_lblInk.Image")));
            this.m_lblInk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInk.ImageAlign")));
            this.m_lblInk.ImageIndex = ((int)(resources.GetObject("m_lblInk.ImageIndex")));
            this.m_lblInk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblInk.ImeMode")));
            this.m_lblInk.Location = ((System.Drawing.Point)(resources.GetObject("m_lblInk.Location")));
            this.m_lblInk.Name = "m_lblInk";
            this.m_lblInk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblInk.RightToLeft")));
            this.m_lblInk.Size = ((System.Drawing.Size)(resources.GetObject("m_lblInk.Size")));
            this.m_lblInk.TabIndex = ((int)(resources.GetObject("m_lblInk.TabIndex")));
            this.m_lblInk.Text = resources.GetString("m_lblInk.Text");
            this.m_lblInk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInk.TextAlign")));
            this.m_lblInk.Visible = ((bool)(resources.GetObject("m_lblInk.Visible")));
            this.m_lblInk.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblInk.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_tbType
            // 
            this.m_tbType.AccessibleDescription = resources.GetString("m_tbType.AccessibleDescription");
            this.m_tbType.AccessibleName = resources.GetString("m_tbType.AccessibleName");
            this.m_tbType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbType.Anchor")));
            this.m_tbType.AutoSize = ((bool)(resources.GetObject("m_tbType.AutoSize")));
            this.m_tbType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_tbType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbType.BackgroundImage")));
            this.m_tbType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbType.Dock")));
            this.m_tbType.Enabled = ((bool)(resources.GetObject("m_tbType.Enabled")));
            this.m_tbType.Font = ((System.Drawing.Font)(resources.GetObject("m_tbType.Font")));
            this.m_tbType.ForeColor = System.Drawing.Color.Black;
            this.m_tbType.IgnoreClick = true;
            this.m_tbType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbType.ImeMode")));
            this.m_tbType.Location = ((System.Drawing.Point)(resources.GetObject("m_tbType.Location")));
            this.m_tbType.MaxLength = ((int)(resources.GetObject("m_tbType.MaxLength")));
            this.m_tbType.Multiline = ((bool)(resources.GetObject("m_tbType.Multiline")));
            this.m_tbType.Name = "m_tbType";
            this.m_tbType.PasswordChar = ((char)(resources.GetObject("m_tbType.PasswordChar")));
            this.m_tbType.ReadOnly = true;
            this.m_tbType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbType.RightToLeft")));
            this.m_tbType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbType.ScrollBars")));
            this.m_tbType.Size = ((System.Drawing.Size)(resources.GetObject("m_tbType.Size")));
            this.m_tbType.TabIndex = ((int)(resources.GetObject("m_tbType.TabIndex")));
            this.m_tbType.Text = resources.GetString("m_tbType.Text");
            this.m_tbType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbType.TextAlign")));
            this.m_tbType.Visible = ((bool)(resources.GetObject("m_tbType.Visible")));
            this.m_tbType.WordWrap = ((bool)(resources.GetObject("m_tbType.WordWrap")));
            this.m_tbType.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_tbType.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_lblType
            // 
            this.m_lblType.AccessibleDescription = resources.GetString("m_lblType.AccessibleDescription");
            this.m_lblType.AccessibleName = resources.GetString("m_lblType.AccessibleName");
            this.m_lblType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblType.Anchor")));
            this.m_lblType.AutoSize = ((bool)(resources.GetObject("m_lblType.AutoSize")));
            this.m_lblType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblType.CausesValidation = false;
            this.m_lblType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblType.Dock")));
            this.m_lblType.Enabled = ((bool)(resources.GetObject("m_lblType.Enabled")));
            this.m_lblType.Font = ((System.Drawing.Font)(resources.GetObject("m_lblType.Font")));
            this.m_lblType.ForeColor = System.Drawing.Color.Black;
            this.m_lblType.Image = ((System.Drawing.Image)(resources.GetObject("m_lblType.Image")));
            this.m_lblType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblType.ImageAlign")));
            this.m_lblType.ImageIndex = ((int)(resources.GetObject("m_lblType.ImageIndex")));
            this.m_lblType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblType.ImeMode")));
            this.m_lblType.Location = ((System.Drawing.Point)(resources.GetObject("m_lblType.Location")));
            this.m_lblType.Name = "m_lblType";
            this.m_lblType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblType.RightToLeft")));
            this.m_lblType.Size = ((System.Drawing.Size)(resources.GetObject("m_lblType.Size")));
            this.m_lblType.TabIndex = ((int)(resources.GetObject("m_lblType.TabIndex")));
            this.m_lblType.Text = resources.GetString("m_lblType.Text");
            this.m_lblType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblType.TextAlign")));
            this.m_lblType.Visible = ((bool)(resources.GetObject("m_lblType.Visible")));
            this.m_lblType.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblType.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_btnNumeric
            // 
            this.m_btnNumeric.AccessibleDescription = resources.GetString("m_btnNumeric.AccessibleDescription");
            this.m_btnNumeric.AccessibleName = resources.GetString("m_btnNumeric.AccessibleName");
            this.m_btnNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnNumeric.Anchor")));
            this.m_btnNumeric.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_btnNumeric.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnNumeric.BackgroundImage")));
            this.m_btnNumeric.BorderColor = System.Drawing.Color.Red;
            this.m_btnNumeric.DisplayValueAsInteger = false;
            this.m_btnNumeric.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnNumeric.Dock")));
            this.m_btnNumeric.Editable = true;
            this.m_btnNumeric.Enabled = ((bool)(resources.GetObject("m_btnNumeric.Enabled")));
            this.m_btnNumeric.Font = ((System.Drawing.Font)(resources.GetObject("m_btnNumeric.Font")));
            this.m_btnNumeric.ForeColor = System.Drawing.Color.White;
            this.m_btnNumeric.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnNumeric.ImeMode")));
            this.m_btnNumeric.InActive = false;
            this.m_btnNumeric.Location = ((System.Drawing.Point)(resources.GetObject("m_btnNumeric.Location")));
            this.m_btnNumeric.Name = "m_btnNumeric";
            this.m_btnNumeric.PaintBorder = false;
            this.m_btnNumeric.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnNumeric.RightToLeft")));
            this.m_btnNumeric.Size = ((System.Drawing.Size)(resources.GetObject("m_btnNumeric.Size")));
            this.m_btnNumeric.TabIndex = ((int)(resources.GetObject("m_btnNumeric.TabIndex")));
            this.m_btnNumeric.Text = resources.GetString("m_btnNumeric.Text");
            this.m_btnNumeric.TextCentered = ((bool)(resources.GetObject("m_btnNumeric.TextCentered")));
            this.m_btnNumeric.TextXOffset = ((int)(resources.GetObject("m_btnNumeric.TextXOffset")));
            this.m_btnNumeric.Visible = ((bool)(resources.GetObject("m_btnNumeric.Visible")));
            this.m_btnNumeric.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_btnNumeric.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(0));
            this.m_btnNumeric.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            this.m_btnNumeric.eValueChanged += new AlraLio.UI.Scalable.Control.BtnNumericEditable.ValueChangedDelegate(this.PatchWidthChanged);
            // 
            // m_lblXofN
            // 
            this.m_lblXofN.AccessibleDescription = resources.GetString("m_lblXofN.AccessibleDescription");
            this.m_lblXofN.AccessibleName = resources.GetString("m_lblXofN.AccessibleName");
            this.m_lblXofN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblXofN.Anchor")));
            this.m_lblXofN.AutoSize = ((bool)(resources.GetObject("m_lblXofN.AutoSize")));
            this.m_lblXofN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblXofN.CausesValidation = false;
            this.m_lblXofN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblXofN.Dock")));
            this.m_lblXofN.Enabled = ((bool)(resources.GetObject("m_lblXofN.Enabled")));
            this.m_lblXofN.Font = ((System.Drawing.Font)(resources.GetObject("m_lblXofN.Font")));
            this.m_lblXofN.ForeColor = System.Drawing.Color.Black;
            this.m_lblXofN.Image = ((System.Drawing.Image)(resources.GetObject("m_lblXofN.Image")));
            this.m_lblXofN.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblXofN.ImageAlign")));
            this.m_lblXofN.ImageIndex = ((int)(resources.GetObject("m_lblXofN.ImageIndex")));
            this.m_lblXofN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblXofN.ImeMode")));
            this.m_lblXofN.Location = ((System.Drawing.Point)(resources.GetObject("m_lblXofN.Location")));
            this.m_lblXofN.Name = "m_lblXofN";
            this.m_lblXofN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblXofN.RightToLeft")));
            this.m_lblXofN.Size = ((System.Drawing.Size)(resources.GetObject("m_lblXofN.Size")));
            this.m_lblXofN.TabIndex = ((int)(resources.GetObject("m_lblXofN.TabIndex")));
            this.m_lblXofN.Text = resources.GetString("m_lblXofN.Text");
            this.m_lblXofN.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblXofN.TextAlign")));
            this.m_lblXofN.Visible = ((bool)(resources.GetObject("m_lblXofN.Visible")));
            this.m_lblXofN.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblXofN.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_lblLocationMM
            // 
            this.m_lblLocationMM.AccessibleDescription = resources.GetString("m_lblLocationMM.AccessibleDescription");
            this.m_lblLocationMM.AccessibleName = resources.GetString("m_lblLocationMM.AccessibleName");
            this.m_lblLocationMM.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblLocationMM.Anchor")));
            this.m_lblLocationMM.AutoSize = ((bool)(resources.GetObject("m_lblLocationMM.AutoSize")));
            this.m_lblLocationMM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblLocationMM.CausesValidation = false;
            this.m_lblLocationMM.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblLocationMM.Dock")));
            this.m_lblLocationMM.Enabled = ((bool)(resources.GetObject("m_lblLocationMM.Enabled")));
            this.m_lblLocationMM.Font = ((System.Drawing.Font)(resources.GetObject("m_lblLocationMM.Font")));
            this.m_lblLocationMM.ForeColor = System.Drawing.Color.Black;
            this.m_lblLocationMM.Image = ((System.Drawing.Image)(resources.GetObject("m_lblLocationMM.Image")));
            this.m_lblLocationMM.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblLocationMM.ImageAlign")));
            this.m_lblLocationMM.ImageIndex = ((int)(resources.GetObject("m_lblLocationMM.ImageIndex")));
            this.m_lblLocationMM.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblLocationMM.ImeMode")));
            this.m_lblLocationMM.Location = ((System.Drawing.Point)(resources.GetObject("m_lblLocationMM.Location")));
            this.m_lblLocationMM.Name = "m_lblLocationMM";
            this.m_lblLocationMM.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblLocationMM.RightToLeft")));
            this.m_lblLocationMM.Size = ((System.Drawing.Size)(resources.GetObject("m_lblLocationMM.Size")));
            this.m_lblLocationMM.TabIndex = ((int)(resources.GetObject("m_lblLocationMM.TabIndex")));
            this.m_lblLocationMM.Text = resources.GetString("m_lblLocationMM.Text");
            this.m_lblLocationMM.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblLocationMM.TextAlign")));
            this.m_lblLocationMM.Visible = ((bool)(resources.GetObject("m_lblLocationMM.Visible")));
            this.m_lblLocationMM.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblLocationMM.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_tbLocation
            // 
            this.m_tbLocation.AccessibleDescription = resources.GetString("m_tbLocation.AccessibleDescription");
            this.m_tbLocation.AccessibleName = resources.GetString("m_tbLocation.AccessibleName");
            this.m_tbLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tbLocation.Anchor")));
            this.m_tbLocation.AutoSize = ((bool)(resources.GetObject("m_tbLocation.AutoSize")));
            this.m_tbLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_tbLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tbLocation.BackgroundImage")));
            this.m_tbLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tbLocation.Dock")));
            this.m_tbLocation.Enabled = ((bool)(resources.GetObject("m_tbLocation.Enabled")));
            this.m_tbLocation.Font = ((System.Drawing.Font)(resources.GetObject("m_tbLocation.Font")));
            this.m_tbLocation.ForeColor = System.Drawing.Color.Black;
            this.m_tbLocation.IgnoreClick = true;
            this.m_tbLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tbLocation.ImeMode")));
            this.m_tbLocation.Location = ((System.Drawing.Point)(resources.GetObject("m_tbLocation.Location")));
            this.m_tbLocation.MaxLength = ((int)(resources.GetObject("m_tbLocation.MaxLength")));
            this.m_tbLocation.Multiline = ((bool)(resources.GetObject("m_tbLocation.Multiline")));
            this.m_tbLocation.Name = "m_tbLocation";
            this.m_tbLocation.PasswordChar = ((char)(resources.GetObject("m_tbLocation.PasswordChar")));
            this.m_tbLocation.ReadOnly = true;
            this.m_tbLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tbLocation.RightToLeft")));
            this.m_tbLocation.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_tbLocation.ScrollBars")));
            this.m_tbLocation.Size = ((System.Drawing.Size)(resources.GetObject("m_tbLocation.Size")));
            this.m_tbLocation.TabIndex = ((int)(resources.GetObject("m_tbLocation.TabIndex")));
            this.m_tbLocation.Text = resources.GetString("m_tbLocation.Text");
            this.m_tbLocation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_tbLocation.TextAlign")));
            this.m_tbLocation.Visible = ((bool)(resources.GetObject("m_tbLocation.Visible")));
            this.m_tbLocation.WordWrap = ((bool)(resources.GetObject("m_tbLocation.WordWrap")));
            this.m_tbLocation.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_tbLocation.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_lblLocation
            // 
            this.m_lblLocation.AccessibleDescription = resources.GetString("m_lblLocation.AccessibleDescription");
            this.m_lblLocation.AccessibleName = resources.GetString("m_lblLocation.AccessibleName");
            this.m_lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblLocation.Anchor")));
            this.m_lblLocation.AutoSize = ((bool)(resources.GetObject("m_lblLocation.AutoSize")));
            this.m_lblLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblLocation.CausesValidation = false;
            this.m_lblLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblLocation.Dock")));
            this.m_lblLocation.Enabled = ((bool)(resources.GetObject("m_lblLocation.Enabled")));
            this.m_lblLocation.Font = ((System.Drawing.Font)(resources.GetObject("m_lblLocation.Font")));
            this.m_lblLocation.ForeColor = System.Drawing.Color.Black;
            this.m_lblLocation.Image = ((System.Drawing.Image)(resources.GetObject("m_lblLocation.Image")));
            this.m_lblLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblLocation.ImageAlign")));
            this.m_lblLocation.ImageIndex = ((int)(resources.GetObject("m_lblLocation.ImageIndex")));
            this.m_lblLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblLocation.ImeMode")));
            this.m_lblLocation.Location = ((System.Drawing.Point)(resources.GetObject("m_lblLocation.Location")));
            this.m_lblLocation.Name = "m_lblLocation";
            this.m_lblLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblLocation.RightToLeft")));
            this.m_lblLocation.Size = ((System.Drawing.Size)(resources.GetObject("m_lblLocation.Size")));
            this.m_lblLocation.TabIndex = ((int)(resources.GetObject("m_lblLocation.TabIndex")));
            this.m_lblLocation.Text = resources.GetString("m_lblLocation.Text");
            this.m_lblLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblLocation.TextAlign")));
            this.m_lblLocation.Visible = ((bool)(resources.GetObject("m_lblLocation.Visible")));
            this.m_lblLocation.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblLocation.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_lblPatchWidth
            // 
            this.m_lblPatchWidth.AccessibleDescription = resources.GetString("m_lblPatchWidth.AccessibleDescription");
            this.m_lblPatchWidth.AccessibleName = resources.GetString("m_lblPatchWidth.AccessibleName");
            this.m_lblPatchWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPatchWidth.Anchor")));
            this.m_lblPatchWidth.AutoSize = ((bool)(resources.GetObject("m_lblPatchWidth.AutoSize")));
            this.m_lblPatchWidth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblPatchWidth.CausesValidation = false;
            this.m_lblPatchWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPatchWidth.Dock")));
            this.m_lblPatchWidth.Enabled = ((bool)(resources.GetObject("m_lblPatchWidth.Enabled")));
            this.m_lblPatchWidth.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPatchWidth.Font")));
            this.m_lblPatchWidth.ForeColor = System.Drawing.Color.Black;
            this.m_lblPatchWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPatchWidth.Image")));
            this.m_lblPatchWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPatchWidth.ImageAlign")));
            this.m_lblPatchWidth.ImageIndex = ((int)(resources.GetObject("m_lblPatchWidth.ImageIndex")));
            this.m_lblPatchWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPatchWidth.ImeMode")));
            this.m_lblPatchWidth.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPatchWidth.Location")));
            this.m_lblPatchWidth.Name = "m_lblPatchWidth";
            this.m_lblPatchWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPatchWidth.RightToLeft")));
            this.m_lblPatchWidth.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPatchWidth.Size")));
            this.m_lblPatchWidth.TabIndex = ((int)(resources.GetObject("m_lblPatchWidth.TabIndex")));
            this.m_lblPatchWidth.Text = resources.GetString("m_lblPatchWidth.Text");
            this.m_lblPatchWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPatchWidth.TextAlign")));
            this.m_lblPatchWidth.Visible = ((bool)(resources.GetObject("m_lblPatchWidth.Visible")));
            this.m_lblPatchWidth.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblPatchWidth.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // m_lblWidthMM
            // 
            this.m_lblWidthMM.AccessibleDescription = resources.GetString("m_lblWidthMM.AccessibleDescription");
            this.m_lblWidthMM.AccessibleName = resources.GetString("m_lblWidthMM.AccessibleName");
            this.m_lblWidthMM.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblWidthMM.Anchor")));
            this.m_lblWidthMM.AutoSize = ((bool)(resources.GetObject("m_lblWidthMM.AutoSize")));
            this.m_lblWidthMM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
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
            this.m_lblWidthMM.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblWidthMM.RightToLeft")));
            this.m_lblWidthMM.Size = ((System.Drawing.Size)(resources.GetObject("m_lblWidthMM.Size")));
            this.m_lblWidthMM.TabIndex = ((int)(resources.GetObject("m_lblWidthMM.TabIndex")));
            this.m_lblWidthMM.Text = resources.GetString("m_lblWidthMM.Text");
            this.m_lblWidthMM.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWidthMM.TextAlign")));
            this.m_lblWidthMM.Visible = ((bool)(resources.GetObject("m_lblWidthMM.Visible")));
            this.m_lblWidthMM.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblWidthMM.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // PatchParametersUserControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_gbCurrentPatch);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PatchParametersUserControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.EnabledChanged += new System.EventHandler(this.EnabledChangedHandler);
            this.m_gbCurrentPatch.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region PRIVATE METHODS
        private void EnabledChangedHandler(object sender, EventArgs e)
        {
            // Disabling blanks the location and zeroes both minimum and value; re-enabling
            // restores only the minimum, not the previous width.
            if (Enabled == false)
            {
                m_tbLocation.Text = "";

                m_bResetValue = true;
                m_btnNumeric.SetMinValue(0);
                m_btnNumeric.SetValue( 0 );
                m_bResetValue = false;
            }
            else
            {
                m_bResetValue = true;
                m_btnNumeric.SetMinValue( (float)m_dMinPatchWidth );
                m_bResetValue = false;
            }
        }

        /// <summary>
        /// fValue is ignored; the width is re-read from the button and converted from the system
        /// unit to millimetres, e.g. 0.5 inch is sent as 12.7.
        /// </summary>
        private void PatchWidthChanged(float fValue)
        {
            if (m_bResetValue == false && ePatchWidthChangedEventHandler != null)
            {
                IUnit currentUnit = UnitSystem.GetSystemUnit();
                Length val = new Length(m_btnNumeric.GetValue(), currentUnit);
                ePatchWidthChangedEventHandler((decimal)val.getValueAs(Millimeter.self));
            }
        }
        #endregion
    }
}
