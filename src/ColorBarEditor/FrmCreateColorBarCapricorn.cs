/*
 * A dialog that collects a colorbar name, a colorbar type and a standard patch width, and exposes
 * them through ICreateColorbarView. The constructor sets the title, the help topic, a starting
 * width and the I_1Under1Cut type, then calls UpdateColorbarTypeControls to bring the radios and
 * labels into line. The two radio click handlers change m_selectedColorbarType and call the same
 * method again. OnLoad labels the width with the system unit and caps it at 20 mm converted into
 * that unit. StdPatchWidth converts between millimetres and the system unit, and the Create button
 * closes the dialog with OK.
 */
#region Namespaces
using System;
using ColorBar;
using AlraLio.Help.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Control.Editor;
using AlraLio.UI.Scalable.DragAndDrop;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.Scalable.Menu;
using Util.Units;
using AlraLio.Utility;
using AlraLio.Localization;
using AlraLio.Utility.Units;
using ATSIICore.Help;
using AlraLio.UI;
using System.Reflection;
using LibraryUI;
using AlraLio.UI.Scalable;
#endregion


namespace ColorBarEditor
{
    public class FrmCreateColorBarCapricorn : DlgTemplate, ICreateColorbarView
    {
        #region Fields

        private AlraLio.UI.Scalable.Control.Editor.BtnEditorBlank m_btnCreate;
        private ATSIICore.UI.BtnNumeric m_btnWidth;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblWidthMM;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblWidth;
        private LibraryUI.NameUserControl m_colorBarNameUserControl;
        private AlraLio.UI.Scalable.Control.BtnRadio m_rdoNormalColorbar;
        private AlraLio.UI.Scalable.Control.BtnRadio m_rdoSolidColorbar;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSolidColorbar;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblNormalColorbar;
        private readonly System.ComponentModel.Container components;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox scalablePictureBox1;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox scalablePictureBox2;
        /// <summary>
        /// Holds the type the controls were last set to. ColorbarType does not read this field; it
        /// reads the radio state, which UpdateColorbarTypeControls derives from it.
        /// </summary>
        private EColorbarType m_selectedColorbarType;

        #endregion Fields

        #region Constructor

        public FrmCreateColorBarCapricorn()
        {
            InitializeComponent();
            TitleText = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("CreateColorBar.String");

            AdjustFormToUsersResolution();
            this.eOnHelpEvent += HelpHelper.CreateHelpEvent(this.GetType(), this, "CBE_02.htm").DisplayHelpDialog;

            // This value goes to the control as it stands, in whatever unit the control shows.
            // StdPatchWidth, by contrast, converts from millimetres first.
            this.m_btnWidth.SetValue(5.0f);

            // The constructor starts on the I_1Under1Cut type, so the width field begins enabled
            // and the normal radio begins selected.
            m_selectedColorbarType = EColorbarType.I_1Under1Cut;
            UpdateColorbarTypeControls();

            this.m_lblNormalColorbar.TextAlign = ContentAlignment.TopLeft;
            this.m_lblSolidColorbar.TextAlign = ContentAlignment.TopLeft;
        }

        void UpdateColorbarTypeControls()
        {
            // Runs the changes on the thread that created the form. This lets both the constructor
            // and the click handlers call the method.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // I_1Under1Cut selects the normal radio and enables the width field with its
                // label. Any other type selects the solid radio and disables both. The two
                // description labels are enabled the opposite way from each other.
                if (m_selectedColorbarType == EColorbarType.I_1Under1Cut)
                {
                    this.m_rdoNormalColorbar.Selected = true;
                    this.m_rdoSolidColorbar.Selected = false;

                    this.m_btnWidth.Enabled = true;
                    this.m_lblWidth.Enabled = true;
                    this.m_lblNormalColorbar.Enabled = true;
                    this.m_lblSolidColorbar.Enabled = false;
                }
                else
                {
                    this.m_rdoNormalColorbar.Selected = false;
                    this.m_rdoSolidColorbar.Selected = true;

                    this.m_btnWidth.Enabled = false;
                    this.m_lblWidth.Enabled = false;
                    this.m_lblNormalColorbar.Enabled = false;
                    this.m_lblSolidColorbar.Enabled = true;
                }
            });
        }
        #endregion Constructor

        #region Overloaded Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            IUnit unit = UnitSystem.GetSystemUnit();
            this.m_lblWidthMM.Text = unit.getShortLabel();

            // The limit is defined in millimetres and converted into the display unit. When the
            // system unit is millimetres, the maximum stays 20.
            Length maxWidthLength = new Length(20, Millimeter.Self);

            this.m_btnWidth.SetMaxValue((float)maxWidthLength.getValueAs(unit));

            // The base call comes after the unit label and the maximum are set. Load subscribers,
            // including those added through ICreateColorbarView.Load, therefore see the converted
            // limits.
            base.OnLoad(e);
        }

        #endregion Overloaded Protected Methods

        #region Private Methods
        private void m_btnCreate_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK. Cancel handling comes
            // from DlgTemplate.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion Private Methods
        public void FireEditBoxClick()
        {
            this.m_colorBarNameUserControl.FireEditBoxClick();
        }
        private void OnSolidColorbarRadioClicked(object sender, EventArgs e)
        {
            m_selectedColorbarType = EColorbarType.I_1Under1NCut;
            UpdateColorbarTypeControls();
        }

        private void OnNormalColorbarRadioClicked(object sender, EventArgs e)
        {
            m_selectedColorbarType = EColorbarType.I_1Under1Cut;
            UpdateColorbarTypeControls();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateColorBarCapricorn));
            this.m_btnCreate = new AlraLio.UI.Scalable.Control.Editor.BtnEditorBlank();
            this.m_btnWidth = new ATSIICore.UI.BtnNumeric();
            this.m_lblWidthMM = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_colorBarNameUserControl = new LibraryUI.NameUserControl();
            this.m_rdoNormalColorbar = new AlraLio.UI.Scalable.Control.BtnRadio();
            this.m_rdoSolidColorbar = new AlraLio.UI.Scalable.Control.BtnRadio();
            this.m_lblSolidColorbar = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblNormalColorbar = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.scalablePictureBox1 = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.scalablePictureBox2 = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.scalablePictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scalablePictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources(this.m_lblClose, "m_lblClose");
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_lblCancel
            // 
            resources.ApplyResources(this.m_lblCancel, "m_lblCancel");
            // 
            // m_btnCreate
            // 
            resources.ApplyResources(this.m_btnCreate, "m_btnCreate");
            this.m_btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCreate.Icon = null;
            this.m_btnCreate.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCreate.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCreate.InActive = false;
            this.m_btnCreate.Name = "m_btnCreate";
            this.m_btnCreate.Selected = false;
            this.m_btnCreate.TextVerticalCentered = true;
            this.m_btnCreate.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnCreate.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_8;
            this.m_btnCreate.AlraLioFontStyle = AlraLio.UI.EFontStyle.FONT_STYLE_ENUM_REGULAR;
            this.m_btnCreate.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            this.m_btnCreate.Click += new System.EventHandler(this.m_btnCreate_Click);
            // 
            // m_btnWidth
            // 
            resources.ApplyResources(this.m_btnWidth, "m_btnWidth");
            this.m_btnWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_btnWidth.BorderColor = System.Drawing.Color.Red;
            this.m_btnWidth.DisplayValueAsInteger = false;
            this.m_btnWidth.Editable = true;
            this.m_btnWidth.ForeColor = System.Drawing.Color.White;
            this.m_btnWidth.Icon = null;
            this.m_btnWidth.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnWidth.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnWidth.InActive = false;
            this.m_btnWidth.Name = "m_btnWidth";
            this.m_btnWidth.NegativeMode = false;
            this.m_btnWidth.Selected = false;
            this.m_btnWidth.PaintBorder = false;
            this.m_btnWidth.TextVerticalCentered = true;
            this.m_btnWidth.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnWidth.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_8;
            this.m_btnWidth.AlraLioFontStyle = AlraLio.UI.EFontStyle.FONT_STYLE_ENUM_REGULAR;
            this.m_btnWidth.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            // 
            // m_lblWidthMM
            // 
            resources.ApplyResources(this.m_lblWidthMM, "m_lblWidthMM");
            this.m_lblWidthMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblWidthMM.BorderColor = System.Drawing.Color.Red;
            this.m_lblWidthMM.CausesValidation = false;
            this.m_lblWidthMM.ForeColor = System.Drawing.Color.Black;
            this.m_lblWidthMM.Name = "m_lblWidthMM";
            this.m_lblWidthMM.PaintBorder = false;
            this.m_lblWidthMM.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_8;
            this.m_lblWidthMM.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            // 
            // m_lblWidth
            // 
            resources.ApplyResources(this.m_lblWidth, "m_lblWidth");
            this.m_lblWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblWidth.BorderColor = System.Drawing.Color.Red;
            this.m_lblWidth.CausesValidation = false;
            this.m_lblWidth.ForeColor = System.Drawing.Color.Black;
            this.m_lblWidth.Name = "m_lblWidth";
            this.m_lblWidth.PaintBorder = false;
            this.m_lblWidth.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_8;
            this.m_lblWidth.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            // 
            // m_colorBarNameUserControl
            // 
            resources.ApplyResources(this.m_colorBarNameUserControl, "m_colorBarNameUserControl");
            this.m_colorBarNameUserControl.BackColor = System.Drawing.Color.Transparent;
            this.m_colorBarNameUserControl.BackGroundImageSelected = null;
            this.m_colorBarNameUserControl.BackGroundImageUnSelected = null;
            this.m_colorBarNameUserControl.ItemName = "";
            this.m_colorBarNameUserControl.ItemNameTextBoxEnabled = true;
            this.m_colorBarNameUserControl.Name = "m_colorBarNameUserControl";
            this.m_colorBarNameUserControl.NameDescription = "Name";
            this.m_colorBarNameUserControl.Selected = false;
            // 
            // m_rdoNormalColorbar
            // 
            resources.ApplyResources(this.m_rdoNormalColorbar, "m_rdoNormalColorbar");
            this.m_rdoNormalColorbar.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoNormalColorbar.Icon = null;
            this.m_rdoNormalColorbar.IconLocation = new System.Drawing.Point(0, 0);
            this.m_rdoNormalColorbar.IconSize = new System.Drawing.Size(0, 0);
            this.m_rdoNormalColorbar.InActive = false;
            this.m_rdoNormalColorbar.Name = "m_rdoNormalColorbar";
            this.m_rdoNormalColorbar.Selected = false;
            this.m_rdoNormalColorbar.TextVerticalCentered = true;
            this.m_rdoNormalColorbar.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_rdoNormalColorbar.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_9;
            this.m_rdoNormalColorbar.AlraLioFontStyle = AlraLio.UI.EFontStyle.FONT_STYLE_ENUM_REGULAR;
            this.m_rdoNormalColorbar.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            this.m_rdoNormalColorbar.Click += new System.EventHandler(this.OnNormalColorbarRadioClicked);
            // 
            // m_rdoSolidColorbar
            // 
            resources.ApplyResources(this.m_rdoSolidColorbar, "m_rdoSolidColorbar");
            this.m_rdoSolidColorbar.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoSolidColorbar.Icon = null;
            this.m_rdoSolidColorbar.IconLocation = new System.Drawing.Point(0, 0);
            this.m_rdoSolidColorbar.IconSize = new System.Drawing.Size(0, 0);
            this.m_rdoSolidColorbar.InActive = false;
            this.m_rdoSolidColorbar.Name = "m_rdoSolidColorbar";
            this.m_rdoSolidColorbar.Selected = false;
            this.m_rdoSolidColorbar.TextVerticalCentered = true;
            this.m_rdoSolidColorbar.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_rdoSolidColorbar.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_9;
            this.m_rdoSolidColorbar.AlraLioFontStyle = AlraLio.UI.EFontStyle.FONT_STYLE_ENUM_REGULAR;
            this.m_rdoSolidColorbar.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            this.m_rdoSolidColorbar.Click += new System.EventHandler(this.OnSolidColorbarRadioClicked);
            // 
            // m_lblSolidColorbar
            // 
            resources.ApplyResources(this.m_lblSolidColorbar, "m_lblSolidColorbar");
            this.m_lblSolidColorbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblSolidColorbar.BorderColor = System.Drawing.Color.Red;
            this.m_lblSolidColorbar.CausesValidation = false;
            this.m_lblSolidColorbar.ForeColor = System.Drawing.Color.Black;
            this.m_lblSolidColorbar.Name = "m_lblSolidColorbar";
            this.m_lblSolidColorbar.PaintBorder = false;
            this.m_lblSolidColorbar.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_10;
            this.m_lblSolidColorbar.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            // 
            // m_lblNormalColorbar
            // 
            resources.ApplyResources(this.m_lblNormalColorbar, "m_lblNormalColorbar");
            this.m_lblNormalColorbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblNormalColorbar.BorderColor = System.Drawing.Color.Red;
            this.m_lblNormalColorbar.CausesValidation = false;
            this.m_lblNormalColorbar.ForeColor = System.Drawing.Color.Black;
            this.m_lblNormalColorbar.Name = "m_lblNormalColorbar";
            this.m_lblNormalColorbar.PaintBorder = false;
            this.m_lblNormalColorbar.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_ENUM_10;
            this.m_lblNormalColorbar.AlraLioFontType = AlraLio.UI.EFontType.FONT_TYPE_ENUM_HABANA_ROUNDED;
            // 
            // scalablePictureBox1
            // 
            resources.ApplyResources(this.scalablePictureBox1, "scalablePictureBox1");
            this.scalablePictureBox1.Name = "scalablePictureBox1";
            this.scalablePictureBox1.TabStop = false;
            this.scalablePictureBox1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // scalablePictureBox2
            // 
            resources.ApplyResources(this.scalablePictureBox2, "scalablePictureBox2");
            this.scalablePictureBox2.Name = "scalablePictureBox2";
            this.scalablePictureBox2.TabStop = false;
            this.scalablePictureBox2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // FrmCreateColorBarCapricorn
            // 
            this.CancelMode = true;
            resources.ApplyResources(this, "$this");
            this.CloseMode = false;
            this.ControlBox = false;
            this.Controls.Add(this.scalablePictureBox2);
            this.Controls.Add(this.scalablePictureBox1);
            this.Controls.Add(this.m_rdoNormalColorbar);
            this.Controls.Add(this.m_btnWidth);
            this.Controls.Add(this.m_rdoSolidColorbar);
            this.Controls.Add(this.m_colorBarNameUserControl);
            this.Controls.Add(this.m_lblWidthMM);
            this.Controls.Add(this.m_btnCreate);
            this.Controls.Add(this.m_lblSolidColorbar);
            this.Controls.Add(this.m_lblWidth);
            this.Controls.Add(this.m_lblNormalColorbar);
            this.Name = "FrmCreateColorBarCapricorn";
            this.ShowHelpButton = true;
            this.SizeOfDialog = new System.Drawing.Size(700, 576);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_lblNormalColorbar, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblWidth, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_lblSolidColorbar, 0);
            this.Controls.SetChildIndex(this.m_btnCreate, 0);
            this.Controls.SetChildIndex(this.m_lblWidthMM, 0);
            this.Controls.SetChildIndex(this.m_colorBarNameUserControl, 0);
            this.Controls.SetChildIndex(this.m_rdoSolidColorbar, 0);
            this.Controls.SetChildIndex(this.m_btnWidth, 0);
            this.Controls.SetChildIndex(this.m_rdoNormalColorbar, 0);
            this.Controls.SetChildIndex(this.scalablePictureBox1, 0);
            this.Controls.SetChildIndex(this.scalablePictureBox2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.scalablePictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scalablePictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #region Properties

        /// <summary>
        /// The value is passed to the control without conversion, so callers supply it in the
        /// system unit rather than in millimetres.
        /// </summary>
        public float MinimumPatchWidth
        {
            set
            {
                this.m_btnWidth.SetMinValue(value);
            }
        }
        public INameUserControl NameUserControl
        {
            get { return m_colorBarNameUserControl; }
        }

        /// <summary>
        /// The getter reads the control's value in the system unit and converts it to millimetres.
        /// The setter does the reverse. With millimetres as the system unit, a value of 5 passes
        /// through both directions unchanged.
        /// </summary>
        public decimal StdPatchWidth
        {
            get
            {
                IUnit unit = UnitSystem.GetSystemUnit();
                Length width = new Length(this.m_btnWidth.GetValue(), unit);

                return (decimal)width.getValueAs(Millimeter.Self);
            }
            set
            {
                IUnit unit = UnitSystem.GetSystemUnit();
                Length tempLength = new Length((double)value, Millimeter.Self);

                m_btnWidth.SetValue((float)tempLength.getValueAs(unit));
            }
        }

        public decimal ColorBarHeight
        {
            get
            {
                return new decimal(5.0);
            }

            set
            {
            }
        }

        /// <summary>
        /// Follows the solid radio's Selected state: when it is selected the type is I_1Under1NCut,
        /// otherwise I_1Under1Cut.
        /// </summary>
        public EColorbarType ColorbarType
        {
            get
            {
                if (this.m_rdoSolidColorbar.Selected == true)
                    return EColorbarType.I_1Under1NCut;
                else
                    return EColorbarType.I_1Under1Cut;
            }
        }


        /// <summary>
        /// Forwards the interface's Load event to the form's own Load event. That event is raised
        /// from base.OnLoad, after the width limits have been set.
        /// </summary>
        event EventHandler ICreateColorbarView.Load
        {
            add
            {
                base.Load += value;
            }
            remove
            {
                base.Load -= value;
            }
        }
        #endregion Properties

    }
}
