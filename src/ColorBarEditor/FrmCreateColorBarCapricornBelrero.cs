/*
 * Dialog that collects a name and a patch width for a new color bar and closes with OK when Create
 * is pressed. The width box always shows values in the user's system length unit, while
 * StdPatchWidth gives and takes millimeters, converting on every get and set. Height is fixed at 5
 * and the strip type at NoStrips, so callers cannot change them through this view.
 */
using System;
using System.Windows.Forms;

using LibraryUI;

using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Control.Editor;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility.Units;

namespace ColorBarEditor
{
    public class FrmCreateColorBarCapricornBelrero : DlgTemplate, ICreateColorbarView
    {
        private ATSIICore.UI.BtnNumeric m_btnWidth;
        private ScalableLabel m_lblWidthMM;
        private ScalableLabel m_lblWidth;
        private BtnEditorBlank m_btnCreate;
        private LibraryUI.NameUserControl m_colorBarNameUserControl;


        private readonly System.ComponentModel.Container components = null;

        public FrmCreateColorBarCapricornBelrero()
        {
            InitializeComponent();

            base.TitleText = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("CreateColorBar.String");
            AdjustFormToUsersResolution();

            StartPosition = FormStartPosition.CenterParent;

            eOnHelpEvent += ATSIICore.Help.HelpHelper.CreateHelpEvent(GetType(), this, "CBE_02.htm").DisplayHelpDialog;

            // This 5 is set in the box's own unit, not converted from millimeters, and is set
            // before OnLoad applies the maximum.
            m_btnWidth.SetValue(5);
        }

        #region Properties

        public decimal ColorBarHeight
        {
            get { return 5M; }
            // The setter ignores its value, so ColorBarHeight always reads back as 5.
            set { }
        }

        public ColorBar.EColorbarType ColorbarType
        {
            get { return ColorBar.EColorbarType.NoStrips; }
        }

        public decimal StdPatchWidth
        {
            get
            {
                // Get value
                IUnit systemUnitType = Util.Units.UnitSystem.GetSystemUnit();
                // The box value is read as the system unit and turned into millimeters, e.g. 0.2
                // with inches as the system unit gives 5.08.
                Length width = new Length(m_btnWidth.GetValue(), systemUnitType);

                // Converted to millimeter
                return (decimal)width.getValueAs(Millimeter.Self);
            }
            set
            {
                // Get value
                IUnit systemUnitType = Util.Units.UnitSystem.GetSystemUnit();
                // Reverse conversion, e.g. 5 mm becomes about 0.197 with inches, then is narrowed
                // to float for the box.
                Length width = new Length((double)value, Millimeter.Self);

                // Converted to the system unit
                m_btnWidth.SetValue((float)width.getValueAs(systemUnitType));
            }
        }

        public float MinimumPatchWidth
        {
            // The value goes to the box unconverted, so it is read in the system unit, unlike
            // StdPatchWidth.
            set { m_btnWidth.SetMinValue(value); }
        }

        public LibraryUI.INameUserControl NameUserControl
        {
            get { return m_colorBarNameUserControl; }
        }

        #endregion

        #region Methods

        public void FireEditBoxClick()
        {
            m_colorBarNameUserControl.FireEditBoxClick();
        }

        #endregion


        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            // Show the value depending on the user's System unit and its range.
            IUnit systemUnitType = Util.Units.UnitSystem.GetSystemUnit();
            m_lblWidthMM.Text = systemUnitType.getShortLabel();
            Length maxWidthLength = new Length(20, Millimeter.Self);
            // The upper bound is 20 mm expressed in the system unit, e.g. about 0.787 when that
            // unit is inches.
            m_btnWidth.SetMaxValue((float)maxWidthLength.getValueAs(systemUnitType));


            // base.OnLoad raises Load, so listeners on ICreateColorbarView.Load run after the unit
            // label and maximum are set.
            base.OnLoad(e);
        }


        private void OnCreateButtonClicked(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the ShowDialog caller see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Dispose & Init
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Applies localized resources to the inherited close and cancel controls as well as the
        /// new ones, and wires Create's Click to OnCreateButtonClicked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateColorBarCapricornBelrero));
            m_lblWidthMM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            m_lblWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
            m_colorBarNameUserControl = new LibraryUI.NameUserControl();
            m_btnCreate = new AlraLio.UI.Scalable.Control.Editor.BtnEditorBlank();
            m_btnWidth = new ATSIICore.UI.BtnNumeric();
            SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources(m_lblClose, "m_lblClose");
            // 
            // m_btnClose
            // 
            resources.ApplyResources(m_btnClose, "m_btnClose");
            // 
            // btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            // 
            // lblCancel
            // 
            resources.ApplyResources(m_lblCancel, "m_lblCancel");
            // 
            // m_lblWidthMM
            // 
            resources.ApplyResources(m_lblWidthMM, "m_lblWidthMM");
            m_lblWidthMM.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            m_lblWidthMM.BorderColor = System.Drawing.Color.Red;
            m_lblWidthMM.CausesValidation = false;
            m_lblWidthMM.ForeColor = System.Drawing.Color.Black;
            m_lblWidthMM.Name = "m_lblWidthMM";
            m_lblWidthMM.PaintBorder = false;
            m_lblWidthMM.AlraLioFontSize = AlraLio.UI.EFontSize.Level6;
            m_lblWidthMM.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_lblWidth
            // 
            resources.ApplyResources(m_lblWidth, "m_lblWidth");
            m_lblWidth.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            m_lblWidth.BorderColor = System.Drawing.Color.Red;
            m_lblWidth.CausesValidation = false;
            m_lblWidth.ForeColor = System.Drawing.Color.Black;
            m_lblWidth.Name = "m_lblWidth";
            m_lblWidth.PaintBorder = false;
            m_lblWidth.AlraLioFontSize = AlraLio.UI.EFontSize.Level6;
            m_lblWidth.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_colorBarNameUserControl
            // 
            resources.ApplyResources(m_colorBarNameUserControl, "m_colorBarNameUserControl");
            m_colorBarNameUserControl.BackColor = System.Drawing.Color.Transparent;
            m_colorBarNameUserControl.BackGroundImageSelected = null;
            m_colorBarNameUserControl.BackGroundImageUnSelected = null;
            m_colorBarNameUserControl.ItemName = "";
            m_colorBarNameUserControl.ItemNameTextBoxEnabled = true;
            m_colorBarNameUserControl.Name = "m_colorBarNameUserControl";
            m_colorBarNameUserControl.Selected = false;
            // 
            // m_btnCreate
            // 
            resources.ApplyResources(m_btnCreate, "m_btnCreate");
            m_btnCreate.BackColor = System.Drawing.Color.Transparent;
            m_btnCreate.Icon = null;
            m_btnCreate.IconLocation = new System.Drawing.Point(0, 0);
            m_btnCreate.IconSize = new System.Drawing.Size(0, 0);
            m_btnCreate.InActive = false;
            m_btnCreate.Name = "m_btnCreate";
            m_btnCreate.Selected = false;
            m_btnCreate.TextVerticalCentered = true;
            m_btnCreate.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            m_btnCreate.AlraLioFontSize = AlraLio.UI.EFontSize.Level6;
            m_btnCreate.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            m_btnCreate.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            m_btnCreate.Click += new System.EventHandler(this.OnCreateButtonClicked);
            // 
            // m_btnWidth
            // 
            resources.ApplyResources(m_btnWidth, "m_btnWidth");
            m_btnWidth.BackColor = System.Drawing.Color.Transparent;
            m_btnWidth.BorderColor = System.Drawing.Color.Red;
            m_btnWidth.DisplayValueAsInteger = false;
            m_btnWidth.Editable = true;
            m_btnWidth.ForeColor = System.Drawing.Color.White;
            m_btnWidth.Icon = null;
            m_btnWidth.IconLocation = new System.Drawing.Point(0, 0);
            m_btnWidth.IconSize = new System.Drawing.Size(0, 0);
            m_btnWidth.InActive = false;
            m_btnWidth.Name = "m_btnWidth";
            m_btnWidth.NegativeMode = false;
            m_btnWidth.PaintBorder = false;
            m_btnWidth.Selected = false;
            m_btnWidth.TextVerticalCentered = true;
            m_btnWidth.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            m_btnWidth.AlraLioFontSize = AlraLio.UI.EFontSize.Level6;
            m_btnWidth.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            m_btnWidth.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // FrmCreateColorBarCapricornBelrero
            // 
            CancelMode = true;
            resources.ApplyResources(this, "$this");
            CloseMode = false;
            ControlBox = false;
            Controls.Add(m_btnCreate);
            Controls.Add(m_btnWidth);
            Controls.Add(m_lblWidthMM);
            Controls.Add(m_lblWidth);
            Controls.Add(m_colorBarNameUserControl);
            Name = "FrmCreateColorBarCapricornBelrero";
            ShowHelpButton = true;
            SizeOfDialog = new System.Drawing.Size(700, 576);
            Controls.SetChildIndex(m_btnClose, 0);
            Controls.SetChildIndex(m_lblClose, 0);
            Controls.SetChildIndex(m_btnCancel, 0);
            Controls.SetChildIndex(m_lblCancel, 0);
            Controls.SetChildIndex(m_colorBarNameUserControl, 0);
            Controls.SetChildIndex(m_lblWidth, 0);
            Controls.SetChildIndex(m_lblWidthMM, 0);
            Controls.SetChildIndex(m_btnWidth, 0);
            Controls.SetChildIndex(m_btnCreate, 0);
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Explicit interface event that forwards subscriptions to the form's own Load event.
        /// </summary>
        event EventHandler ICreateColorbarView.Load
        {
            add { base.Load += value; }
            remove { base.Load -= value; }
        }
        #endregion
    }
}
