/*
 * Runs the color bar editor window as a passive view: it lays out and configures child controls,
 * passes user actions out as events, and takes display state from outside through setters and
 * SetView calls. The constructor routes child control events into private handlers. Those handlers
 * re-raise them as this form's public events, but only when something is subscribed; buttons and
 * numeric boxes do the same through handlers wired in InitializeComponent. The caller decides what
 * is shown by setting visibility and enabled flags and by passing colors, tints and segments down
 * to the child controls. Range violations in the standard width and height boxes produce localized
 * popup messages through m_shower. InitializeComponent must run before anything else, because
 * every other step uses the controls it creates.
 */
using System;
using System.Windows.Forms;
using AlraLio.UI;
using ColorBar;
using ColorBar.UI;
using GenericGUI;
using System.Drawing;
using System.Drawing.Text;
using AlraLio.AtSii.ColorEngine;
using AlraLio.AtSii.ColorEngine.GrayBalance;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Buttons;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Description;
using AlraLio.Help.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.Ink.RowMajorInkSelection;
using AlraLio.UI.TigerStudio.Ink.SelectionMode;
using AlraLio.UI.TigerStudio.Ink.SelectionState;
using AlraLio.Utility;
using AlraLio.UI.TigerStudio.DefaultInkWellSelectionUserControl;
using AlraLio.UI.TigerStudio.Ink;
using ATSIICore.DefaultSettings;

namespace ColorBarEditor
{
    /// <summary>
    /// Holds no color bar data of its own. Each value the caller sets is written straight into a
    /// control, and most properties are write-only, so the caller keeps the model and pushes
    /// changes in. Because the members are virtual, a subclass can replace any of these operations.
    /// </summary>
    public class FormColorBarEditor : AlraLio.UI.TigerStudio.FrmTemplate
    {
        #region Delegates

        /// <summary>
        /// The parameterless delegates carry no data, so a subscriber has to read whatever state it
        /// needs on its own after the press.
        /// </summary>
        public delegate void AddRepeatEventHandler();

        public delegate void BarShiftedEventHandler(
            ColorBarViewsControl.EBarDirection direction
            );

        /// <summary>
        /// Sizes reach subscribers as decimal. The relay handlers cast the double reported by the
        /// numeric boxes, so 4.25 arrives as 4.25m, while NaN or infinity would make that cast
        /// throw OverflowException.
        /// </summary>
        public delegate void CBHeightChangedEventHandler(decimal newHeight);

        public delegate void CBStandardWidthChangedEventHandler(
            decimal newStandardWidth
            );

        public delegate void CancelButtonClickedEventHandler();

        public delegate void ChangeInksButtonClickedEventHandler();

        public delegate void ColorBarPatchTypeSelectedEventHandler(
            EColorBarPatchType type
            );

        public delegate void CreateRepeatEventHandler();

        public delegate void CurrentPatchWidthChangedEventHandler(
            decimal newWidth
            );

        public delegate void DeleteButtonClickedDelegate();

        public delegate void EditModeChangedEventHandler(
            ColorBarEditorState.EEditMode editMode
            );

        /// <summary>
        /// Receives the start and end indexes passed through unchanged from the views control.
        /// </summary>
        public delegate void FullViewSelectedEventHandler(int start, int end);

        public delegate void InkWellSelectedEventHandler(int inkWell);

        public delegate void InsertButtonClickedEventHandler();

        public delegate void PatchSelectedEventHandler(int patchIndex);

        public delegate void SaveButtonClickedEventHandler();

        public delegate void TintValueSelectedEventHandler(int tintValue);

        #endregion Delegates

        /// <summary>
        /// A private relay method raises each event after checking it for null, so an event with no
        /// subscriber turns the user action into a no-op.
        /// </summary>
        public event ColorBarPatchTypeSelectedEventHandler
            eColorBarPatchTypeSelectedEventHandler;

        public event InkWellSelectedEventHandler eInkWellSelectedEventHandler;

        public event PatchSelectedEventHandler ePatchSelectedEventHandler;

        public event CurrentPatchWidthChangedEventHandler
            eCurrentPatchWidthChangedEventHandler;

        public event CBStandardWidthChangedEventHandler
            eCBStandardWidthChangedEventHandler;

        public event CBHeightChangedEventHandler eCBHeightChangedEventHandler;

        public event InsertButtonClickedEventHandler
            eInsertButtonClickedEventHandler;

        public event SaveButtonClickedEventHandler eSaveButtonClickedEventHandler;

        public event DeleteButtonClickedDelegate eDeleteButtonClickedDelegate;

        public event BarShiftedEventHandler eBarShiftedEventHandler;

        public event FullViewSelectedEventHandler eFullViewSelectedEventHandler;

        public event TintValueSelectedEventHandler eTintValueSelectedEventHandler;

        public event CreateRepeatEventHandler eCreateRepeatEventHandler;

        public event AddRepeatEventHandler eAddRepeatEventHandler;

        public event ChangeInksButtonClickedEventHandler
            eChangeInksButtonClickedEventHandler;

        /// <summary>
        /// Tint picker. Its selection arrives through TintValueSelectedHandler, and enabling it
        /// through TintValueControlEnabled also refreshes the tint it shows as selected.
        /// </summary>
        private TintValueUserControl m_tintValueUserControl;
        private InkWellSelectionUserControl m_inkWellSelectionUserControl;

        /// <summary>
        /// Main bar view. Patch clicks, bar shifts and full-view selections come from it, and the
        /// SetView, UnSelect, AllowSelectPatches and InitColorBarViews calls all go to it.
        /// </summary>
        private ColorBarViewsControl m_cbViewsControl;
        /// <summary>
        /// Repeat preview. The constructor turns off its mouse-down handling, so it shows what
        /// LoadColorBarRepeat hands it. It also receives paper color and illuminant alongside the
        /// main view.
        /// </summary>
        private ColorBarViewSelection m_cbRepeat;
       
        /// <summary>
        /// Readonly and assigned only in the public constructor, after the controls exist; every
        /// popup message in this form goes through it.
        /// </summary>
        private readonly Shower m_shower;
       
        private PatchTypeUserControl m_patchTypeUserControl;

        private AlraLio.UI.Scalable.Control.ScalablePanel m_pnlSolidColorBar;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblSolidColorbarInstructions;
        private AlraLio.UI.Scalable.Control.ScalablePanel m_pnlSolidBarColor;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlPatchActions;
        private AlraLio.UI.TigerStudio.RoundedCornerPanel _pnlTan;
        private ColorBarEditor.View.BtnInsert m_btnInsert;
        private ColorBarEditor.View.BtnDelete m_btnDelete;
        private ColorBarEditor.View.BtnRepeate m_btnCreateRepeat;
        private ColorBarEditor.View.BtnRepeate m_btnAddRepeat;
        /// <summary>
        /// Works as the save button: its Click is wired to m_btnSave_Click, and SaveButtonEnabled
        /// reads and writes its Enabled flag.
        /// </summary>
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted btnActionHighlighted1;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnCancel;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblColorBar;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblCurrentPatch;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblPatchType;
        private AlraLio.UI.TigerStudio.Buttons.BtnEditBox _edtbxPatchType;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblName;
        private AlraLio.UI.TigerStudio.Buttons.BtnEditBox _edtbxColorBarName;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblPatchInk;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblXofN;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblPatchLocation;
        /// <summary>
        /// Given the text 5 at construction and later set through CurrentPatchLocation. No
        /// value-changed handler is attached to it, so edits here raise no event of this form.
        /// </summary>
        private AlraLio.UI.TigerStudio.NumericEditBox _edbxPatchLocation;
        /// <summary>
        /// Its NumericValueChanged feeds PatchWidthChangedHandler, and SetMinimumPatchWidthMM sets
        /// its lower bound.
        /// </summary>
        private AlraLio.UI.TigerStudio.NumericEditBox _edbxPatchWidth;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblPatchWidth;
        private AlraLio.UI.TigerStudio.VerticalDivider _dividerPatchInfo;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblColorBarParameters;
        /// <summary>
        /// Filled only through TotalWidth and, like the location box, has no change handler
        /// attached.
        /// </summary>
        private AlraLio.UI.TigerStudio.NumericEditBox _edbxTotalWidth;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblTotalWidth;
        /// <summary>
        /// The constructor bounds it to 2 through 20. A value outside that range raises a violation
        /// event that pops up a message, and an accepted change reaches OnColorBarHeightChanged.
        /// </summary>
        private AlraLio.UI.TigerStudio.NumericEditBox _edbxStandardHeight;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblStandardHeight;
        /// <summary>
        /// The constructor bounds it to 3 through 20, and SetMinimumStandardPatchWidth can later
        /// replace the lower bound. Out-of-range entries pop up a message, and accepted ones reach
        /// OnStandardWidthChangedHandler.
        /// </summary>
        private AlraLio.UI.TigerStudio.NumericEditBox _edbxStandardWidth;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblStandardWidth;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction m_btnChangeInks;
        private AlraLio.UI.TigerStudio.VerticalDivider _dividerTints;
        private AlraLio.UI.TigerStudio.VerticalDivider _dividerInks;
        private AlraLio.UI.TigerStudio.Buttons.BtnEditBox _edbxPatchInks;

        #region Constructor

        /// <summary>
        /// The steps run in a fixed order: create the controls, give them fixed sizes and
        /// positions, configure the template's chrome and help, and only then call
        /// AdjustFormToUsersResolution, so that call acts on the sizes just set.
        /// </summary>
        public FormColorBarEditor()
        {
            // Must come first, because every later line uses a control created here.
            InitializeComponent();
            // Overrides the sizes and locations that the resources applied inside
            // InitializeComponent.
            FixJapaneseLayout();
            // Starting text for the location box, shown until the caller sets
            // CurrentPatchLocation.
            _edbxPatchLocation.NumericTextValue = "5";
            CloseVisible = false;
            HelpVisible = true;

            CenterPanelVisible = false;
            InfoVisible = false;

            // Replaces the transparent background that InitializeComponent gave this panel.
            _pnlTan.BackColor = Color.FromArgb(242, 242, 242);

            // Builds the help hook for this form's page. HelpAction then shows the dialog when the
            // template raises it, and HelpVisible, set above, keeps that action available.
            var helpEvent =
                ATSIICore.Help.HelpHelper.CreateHelpEvent(this.GetType(), this, @"ColorBarEditor\CBE_Editor.htm");

            HelpAction += helpEvent.DisplayHelpDialog;
            
            AdjustFormToUsersResolution();

            // The main view is told not to draw its last patch, and the repeat preview stops
            // reacting to mouse presses. Both calls rely on the controls created above.
            m_cbViewsControl.DrawLastPatch(false);
            m_cbRepeat.SetMouseDownEnabled(false);
            // Created here rather than at its declaration, so it receives this form after the
            // layout has been set.
            m_shower = new Shower(this);

            // Ranges are in millimetres, matching the mm suffix on these boxes. For example, 25
            // typed into the height box is above 20, so the box reports it through its max
            // violation event, which OnMaximumStandardHeightViolated handles.
            _edbxStandardHeight.MinValue = 2.0;
            _edbxStandardHeight.MaxValue = 20.0;
            _edbxStandardWidth.MinValue = 3.0;
            _edbxStandardWidth.MaxValue = 20.0;

            // From here on, child control events are passed outward: each private handler forwards
            // its argument unchanged to the matching public event.
            m_patchTypeUserControl.eColorBarPatchTypeSelectedEventHandler +=
                ColorBarPatchTypeSelectedHandler;

            m_inkWellSelectionUserControl.eInkWellSelectedEventHandler +=
                InkWellSelectedHandler;

            m_cbViewsControl.ePatchSelectedEventHandler += PatchSelectedHandler;
            m_cbViewsControl.eBarShiftedEventHandler += BarShiftedHandler;
            m_cbViewsControl.eFullViewSelectedEventHandler += FullViewSelectedHandler;

            m_tintValueUserControl.eTintValueSelectedEventHandler +=
                TintValueSelectedHandler;
        }
        /// <summary>
        /// Gives the form and each laid-out control absolute pixel sizes and positions, replacing
        /// what the resources set. SetTitleTextSize and SetTitleTextLocation do the same for the
        /// template title. Because these are fixed numbers applied after the resources, moving a
        /// control means changing its row here.
        /// </summary>
        private void FixJapaneseLayout()
        {
            // The form is 1288 by 1000. The action buttons sit at x 1067 and are 186 wide, so they
            // end at 1253, inside that width.
            this.Size = new System.Drawing.Size(1288, 1000);
            _pnlPatchActions.Size = new System.Drawing.Size(1024, 780);
            m_patchTypeUserControl.Size = new System.Drawing.Size(246, 595);
            // Each divider is one pixel wide and 738 tall, starting at y 220, so it ends at y 958.
            _dividerInks.Size = new System.Drawing.Size(1, 738);
            SetTitleTextSize(new System.Drawing.Size(162, 27));
            _dividerPatchInfo.Size = new System.Drawing.Size(1, 738);
            _dividerTints.Size = new System.Drawing.Size(1, 738);
            _edbxPatchInks.Size = new System.Drawing.Size(212, 36);
            _edbxPatchLocation.Size = new System.Drawing.Size(151, 36);
            _edbxPatchWidth.Size = new System.Drawing.Size(151, 36);
            _edbxStandardHeight.Size = new System.Drawing.Size(151, 36);
            _edbxStandardWidth.Size = new System.Drawing.Size(151, 36);
            _edbxTotalWidth.Size = new System.Drawing.Size(151, 36);
            _edtbxColorBarName.Size = new System.Drawing.Size(258, 36);
            _edtbxPatchType.Size = new System.Drawing.Size(212, 36);
            _lblColorBarParameters.Size = new System.Drawing.Size(198, 49);
            _lblCurrentPatch.Size = new System.Drawing.Size(215, 23);
            _lblName.Size = new System.Drawing.Size(47, 17);
            _lblPatchInk.Size = new System.Drawing.Size(26, 17);
            _lblPatchLocation.Size = new System.Drawing.Size(63, 17);
            _lblPatchType.Size = new System.Drawing.Size(39, 17);
            _lblPatchWidth.Size = new System.Drawing.Size(46, 17);
            _lblStandardHeight.Size = new System.Drawing.Size(49, 17);
            _lblStandardWidth.Size = new System.Drawing.Size(76, 17);
            _lblTotalWidth.Size = new System.Drawing.Size(80, 17);
            _pnlTan.Size = new System.Drawing.Size(1004, 760);
            btnActionHighlighted1.Size = new System.Drawing.Size(186, 44);
            m_btnAddRepeat.Size = new System.Drawing.Size(186, 44);
            m_btnChangeInks.Size = new System.Drawing.Size(186, 44);
            m_btnCreateRepeat.Size = new System.Drawing.Size(186, 44);
            m_btnDelete.Size = new System.Drawing.Size(186, 44);
            m_btnInsert.Size = new System.Drawing.Size(186, 44);
            m_cbRepeat.Size = new System.Drawing.Size(178, 24);
            m_cbViewsControl.Size = new System.Drawing.Size(1000, 128);
            m_inkWellSelectionUserControl.Size = new System.Drawing.Size(128, 672);
            m_lblColorBar.Size = new System.Drawing.Size(215, 23);
            m_lblSolidColorbarInstructions.Size = new System.Drawing.Size(950, 62);
            m_lblXofN.Size = new System.Drawing.Size(94, 17);
            m_pnlSolidBarColor.Size = new System.Drawing.Size(777, 35);
            m_pnlSolidColorBar.Size = new System.Drawing.Size(946, 118);
            m_tintValueUserControl.Size = new System.Drawing.Size(128, 396);
            _btnCancel.Size = new System.Drawing.Size(186, 44);
            // Positions follow. They share the same pixel space as the sizes above, so changing a
            // size can make neighbouring controls overlap.
            _pnlPatchActions.Location = new System.Drawing.Point(16, 208);
            m_patchTypeUserControl.Location = new System.Drawing.Point(368, 243);
            _dividerInks.Location = new System.Drawing.Point(802, 220);
            SetTitleTextLocation(new System.Drawing.Point(20, 20));
            _dividerPatchInfo.Location = new System.Drawing.Point(348, 220);
            _dividerTints.Location = new System.Drawing.Point(634, 220);
            _edbxPatchInks.Location = new System.Drawing.Point(70, 568);
            _edbxPatchLocation.Location = new System.Drawing.Point(70, 644);
            _edbxPatchWidth.Location = new System.Drawing.Point(70, 717);
            _edbxStandardHeight.Location = new System.Drawing.Point(1092, 649);
            _edbxStandardWidth.Location = new System.Drawing.Point(1092, 577);
            _edbxTotalWidth.Location = new System.Drawing.Point(1092, 509);
            _edtbxColorBarName.Location = new System.Drawing.Point(70, 297);
            _edtbxPatchType.Location = new System.Drawing.Point(70, 498);
            _lblColorBarParameters.Location = new System.Drawing.Point(1067, 426);
            _lblCurrentPatch.Location = new System.Drawing.Point(47, 400);
            _lblName.Location = new System.Drawing.Point(61, 272);
            _lblPatchInk.Location = new System.Drawing.Point(61, 543);
            _lblPatchLocation.Location = new System.Drawing.Point(61, 619);
            _lblPatchType.Location = new System.Drawing.Point(61, 473);
            _lblPatchWidth.Location = new System.Drawing.Point(61, 692);
            _lblStandardHeight.Location = new System.Drawing.Point(1083, 624);
            _lblStandardWidth.Location = new System.Drawing.Point(1083, 552);
            _lblTotalWidth.Location = new System.Drawing.Point(1083, 484);
            _pnlTan.Location = new System.Drawing.Point(24, 218);
            btnActionHighlighted1.Location = new System.Drawing.Point(1067, 880);
            // The action buttons stack at x 1067, 64 pixels apart: insert at y 100, delete at 164,
            // create repeat at 228 and add repeat at 292. The repeat preview sits below them at y
            // 346.
            m_btnAddRepeat.Location = new System.Drawing.Point(1067, 292);
            m_btnChangeInks.Location = new System.Drawing.Point(822, 922);
            m_btnCreateRepeat.Location = new System.Drawing.Point(1067, 228);
            m_btnDelete.Location = new System.Drawing.Point(1067, 164);
            m_btnInsert.Location = new System.Drawing.Point(1067, 100);
            m_cbRepeat.Location = new System.Drawing.Point(1071, 346);
            m_cbViewsControl.Location = new System.Drawing.Point(16, 72);
            m_inkWellSelectionUserControl.Location = new System.Drawing.Point(851, 240);
            m_lblColorBar.Location = new System.Drawing.Point(47, 241);
            m_lblSolidColorbarInstructions.Location = new System.Drawing.Point(12, 76);
            m_lblXofN.Location = new System.Drawing.Point(61, 435);
            m_pnlSolidBarColor.Location = new System.Drawing.Point(98, 141);
            m_pnlSolidColorBar.Location = new System.Drawing.Point(16, 71);
            m_tintValueUserControl.Location = new System.Drawing.Point(654, 240);
            _btnCancel.Location = new System.Drawing.Point(1067, 944);

        }
        /// <summary>
        /// Skips InitializeComponent entirely, so every control field and m_shower stay null. On
        /// such an instance, only members that touch none of them can run; the flag only decides
        /// whether a console line is written.
        /// </summary>
        protected FormColorBarEditor(bool b)
        {
            if (b)
            {
                Console.WriteLine(@"Creating FormColorBarEditor test dlg");
            }
        }

        #endregion Constructor

        #region Operations
        /// <summary>
        /// Paper color goes to both the main view and the repeat preview, keeping the two in step.
        /// </summary>
        public virtual void SetPaperColor( ATSIICore.ColorData cd )
        {
            m_cbViewsControl.SetPaperColor( cd );
            m_cbRepeat.SetPaperColor(cd);
        }
        /// <summary>
        /// Passes the same value to both views, like SetPaperColor.
        /// </summary>
        public  virtual void SetEIllumOBS(EIllumObs obs)
        {
            m_cbViewsControl.SetEIllumOBS(obs);
            m_cbRepeat.SetEIllumOBS(obs);
        }

        /// <summary>
        /// Hands the whole tint array to the tint picker, which the default-tint and selection
        /// calls below then work on.
        /// </summary>
        public virtual void InitializeTints( Int32[] iTints )
        {
            m_tintValueUserControl.Initialize( iTints );
        }
        public virtual void SetDefaultTintValue()
        {
            m_tintValueUserControl.SetDefaultTint();
        }

        public virtual void SetDefaultPatchType()
        {
            m_patchTypeUserControl.SetDefaultPatchType();
        }

        /// <summary>
        /// The three numbered setters feed three separate slots in the patch type control, and each
        /// forwards its argument unchanged.
        /// </summary>
        public virtual void SetGrayBalanceTintValues1( GrayBalanceTintValues gbTintValues)
        {
            m_patchTypeUserControl.SetGrayBalanceTintValues1( gbTintValues );
        }

        public virtual void SetGrayBalanceTintValues2( GrayBalanceTintValues gbTintValues)
        {
            m_patchTypeUserControl.SetGrayBalanceTintValues2( gbTintValues );
        }

        public virtual void SetGrayBalanceTintValues3( GrayBalanceTintValues gbTintValues)
        {
            m_patchTypeUserControl.SetGrayBalanceTintValues3( gbTintValues );
        }

        /// <summary>
        /// Write-only. The decimal is cast to double for the box, so 3.5m becomes 3.5.
        /// </summary>
        public virtual decimal CBHeight
        {
            set { _edbxStandardHeight.SetValue((Double)value); }
        }

        public virtual decimal StandardWidth
        {
            set { _edbxStandardWidth.SetValue((Double)value); }
        }

        /// <summary>
        /// Takes a double directly, so unlike CBHeight and StandardWidth it needs no cast.
        /// </summary>
        public virtual Double TotalWidth
        {
            set { _edbxTotalWidth.SetValue(value); }
        }

        /// <summary>
        /// Shows or hides only the height label and box; ColorBarParametersVisible covers these two
        /// along with the other parameter rows.
        /// </summary>
        public virtual bool HeightVisible
        {
            set
            {
                _lblStandardHeight.Visible = value;
                _edbxStandardHeight.Visible = value;
            }
        }

        public virtual Double CurrentPatchLocation
        {
            set { _edbxPatchLocation.SetValue(value); }
        }

        public virtual decimal CurrentPatchWidth
        {
            set { _edbxPatchWidth.SetValue((Double)value); }
        }

        public virtual string CurrentXofNString
        {
            set { m_lblXofN.Text = value; }
        }

        /// <summary>
        /// Assigns the text inline. SolidBarPatchType writes the same box through
        /// SynchronizedInvokeHelper instead.
        /// </summary>
        public virtual string CurrentPatchType
        {
            set
            {
                _edtbxPatchType.Text = value;
            }
        }

        /// <summary>
        /// Same target box as CurrentPatchType, but the assignment is passed as a lambda, with this
        /// form, to SynchronizedInvokeHelper.ExecuteOnCreateThread.
        /// </summary>
        public virtual string SolidBarPatchType
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _edtbxPatchType.Text = value);
            }
        }

        /// <summary>
        /// Pairs with CurrentPatchInk in the same way: same target box, but routed through the
        /// helper.
        /// </summary>
        public virtual string SolidBarPatchInk
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _edbxPatchInks.Text = value);
            }
        }

        public virtual string CurrentPatchInk
        {
            set
            {
                _edbxPatchInks.Text = value;
            }
        }


        /// <summary>
        /// The ink well index passes unchanged to the ink well control inside the helper call.
        /// </summary>
        public virtual void DisableInkWell(int inkWell)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                m_inkWellSelectionUserControl.DisableInkWell(inkWell);
            });
        }

        public virtual void SetInkWellSelectionColor
            (int inkWell,
             Color inkWellColor)
        {

            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                m_inkWellSelectionUserControl.SetInkWellColor(inkWell, inkWellColor);
            });
        }

        /// <summary>
        /// The getter reads Enabled directly, while the setter goes through the helper.
        /// </summary>
        public virtual bool InkWellSelectionControlEnabled
        {
            get { return m_inkWellSelectionUserControl.Enabled; }
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=> m_inkWellSelectionUserControl.Enabled = value);
            }
        }

        /// <summary>
        /// Enabling also asks the picker to refresh its selected tint; disabling only clears
        /// Enabled.
        /// </summary>
        public virtual bool TintValueControlEnabled
        {
            get { return m_tintValueUserControl.Enabled; }
            set
            {
                m_tintValueUserControl.Enabled = value;
                if (value)
                {
                     m_tintValueUserControl.RefreshSelectedTint();   
                }
            }
        }

        public virtual bool PatchTypeControlEnabled
        {
            get { return m_patchTypeUserControl.Enabled; }
            set { m_patchTypeUserControl.Enabled = value; }
        }

        /// <summary>
        /// The getter reports only the current patch label's flag. The setter toggles six labels
        /// and the patch width box, and leaves the location, type and ink boxes as they are.
        /// </summary>
        public virtual bool PatchParametersControlEnabled
        {
            get
            {
                return _lblCurrentPatch.Enabled;
            }
            set
            {
                _lblCurrentPatch.Enabled = value;
                m_lblXofN.Enabled = value;
                _lblPatchType.Enabled = value;
                _lblPatchInk.Enabled = value;
                _lblPatchLocation.Enabled = value;
                _lblPatchWidth.Enabled = value;
                _edbxPatchWidth.Enabled = value;
            }
        }

        public virtual bool DeleteButtonEnabled
        {
            get { return m_btnDelete.Enabled; }
            set { m_btnDelete.Enabled = value; }
        }

        public virtual bool InsertButtonEnabled
        {
            get { return m_btnInsert.Enabled; }
            set { m_btnInsert.Enabled = value; }
        }

        public virtual bool SaveButtonEnabled
        {
            get { return btnActionHighlighted1.Enabled; }
            set { btnActionHighlighted1.Enabled = value; }
        }

        public virtual bool CreateRepeatButtonEnabled
        {
            get { return m_btnCreateRepeat.Enabled; }
            set { m_btnCreateRepeat.Enabled = value; }
        }

        /// <summary>
        /// Write-only selection state for the create repeat button, kept separate from its Enabled
        /// flag.
        /// </summary>
        public virtual bool CreateRepeatButtonSelected { set { m_btnCreateRepeat.Selected = value; } }

        public virtual bool AddRepeatButtonEnabled
        {
            get { return m_btnAddRepeat.Enabled; }
            set { m_btnAddRepeat.Enabled = value; }
        }

        /// <summary>
        /// Works on the standard width box (_edbxStandardWidth). The current patch width box is
        /// switched by PatchParametersControlEnabled instead.
        /// </summary>
        public virtual bool PatchWidthEnabled
        {
            get { return _edbxStandardWidth.Enabled; }
            set { _edbxStandardWidth.Enabled = value; }
        }

        /// <summary>
        /// Hides or shows the position label and the location and width rows of the current patch
        /// panel; the type and ink rows are left alone.
        /// </summary>
        public virtual bool CurrentPatchInfoVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_lblXofN.Visible = value;
                    _lblPatchLocation.Visible = value;
                    _edbxPatchLocation.Visible = value;
                    _lblPatchWidth.Visible = value;
                    _edbxPatchWidth.Visible = value;
                });
            }
        }

        /// <summary>
        /// True switches the heading to the patch definition caption and fills the type box with
        /// the solid caption. False restores the current patch heading and empties the type box.
        /// Headings are upper-cased with ToUpper, which follows the current culture.
        /// </summary>
        public virtual bool SolidColorbarPatchDefinitionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    if (value)
                    {
                        _lblCurrentPatch.Text =
                           ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"PatchDefinition").ToUpper();
                        _edtbxPatchType.Text = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"Solid");
                    }
                    else
                    {
                        _lblCurrentPatch.Text =
                           ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"CurrentPatch").ToUpper();
                        _edtbxPatchType.Text = @"";
                    }
                });
            }
        }

        /// <summary>
        /// Switches the heading together with the total width, standard width and standard height
        /// rows.
        /// </summary>
        public virtual bool ColorBarParametersVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _lblColorBarParameters.Visible = value;
                    _lblTotalWidth.Visible = value;
                    _edbxTotalWidth.Visible = value;
                    _lblStandardWidth.Visible = value;
                    _edbxStandardWidth.Visible = value;
                    _lblStandardHeight.Visible = value;
                    _edbxStandardHeight.Visible = value;
                });
            }
        }

        public virtual bool InsertButtonVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnInsert.Visible = value;
                });
            }
        }

        public virtual bool DeleteButtonVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnDelete.Visible = value;
                });
            }
        }

        public virtual bool NormalColorbarViewVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_cbViewsControl.Visible = value;
                });
            }
        }

        /// <summary>
        /// The solid bar is made of three controls (panel, color swatch and instructions), shown or
        /// hidden together.
        /// </summary>
        public virtual bool SolidColorbarViewVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlSolidColorBar.Visible = value;
                    m_pnlSolidBarColor.Visible = value;
                    m_lblSolidColorbarInstructions.Visible = value;
                });
            }
        }

        /// <summary>
        /// Only the swatch panel changes color; the surrounding solid bar panel keeps its white
        /// background.
        /// </summary>
        public virtual Color SolidColorbarColor
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_pnlSolidBarColor.BackColor = value;
                });
            }
        }

        public virtual bool PaperPatchTypeButtonVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_patchTypeUserControl.PaperButtonVisible = value;
                });
            }
        }

        /// <summary>
        /// Unlike the paper and not-used setters, this one and the next check the patch type
        /// control for null inside the lambda, so they do nothing when that control was never
        /// created.
        /// </summary>
        public virtual bool BreakPatchTypeButtonVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    if( m_patchTypeUserControl != null )
                    {
                        m_patchTypeUserControl.BreakButtonVisible = value;
                    }

                });
            }
        }

        public virtual bool BreakPatchTypeButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    if( m_patchTypeUserControl != null )
                    {
                        m_patchTypeUserControl.BreakButtonEnabled = value;
                    }

                });
            }
        }

        public virtual bool NotUsedPatchTypeButtonVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_patchTypeUserControl.NotUsedButtonVisible = value;
                });
            }
        }

        public virtual bool CreateRepeatButtonVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnCreateRepeat.Visible = value;
                });
            }
        }

        public virtual bool AddRepeatButtonVisible
        {
            set {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    m_btnAddRepeat.Visible = value;
                });
            }
        }
        #endregion operations

        #region Auto-Generated Code

        /// <summary>
        /// Creates every control, applies its localized resources, then sets colors, fonts and
        /// event wiring. Save, cancel, insert, delete, both repeat buttons and change inks get
        /// Click handlers. The patch width and standard boxes get change handlers, and the standard
        /// boxes also get min and max violation handlers. Finally, each control is moved to child
        /// index 0 in turn, so _dividerInks, moved last, ends frontmost, and the large panels moved
        /// first end behind everything placed over them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormColorBarEditor));
            this.m_pnlSolidColorBar = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this.m_lblSolidColorbarInstructions = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlSolidBarColor = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this._pnlPatchActions = new AlraLio.UI.Scalable.Control.ScalablePanel();
            this._pnlTan = new AlraLio.UI.TigerStudio.RoundedCornerPanel();
            this.btnActionHighlighted1 = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_lblColorBar = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblCurrentPatch = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblPatchType = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edtbxPatchType = new AlraLio.UI.TigerStudio.Buttons.BtnEditBox();
            this._lblName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edtbxColorBarName = new AlraLio.UI.TigerStudio.Buttons.BtnEditBox();
            this._lblPatchInk = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edbxPatchInks = new AlraLio.UI.TigerStudio.Buttons.BtnEditBox();
            this.m_lblXofN = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblPatchLocation = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edbxPatchLocation = new AlraLio.UI.TigerStudio.NumericEditBox();
            this._edbxPatchWidth = new AlraLio.UI.TigerStudio.NumericEditBox();
            this._lblPatchWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._dividerPatchInfo = new AlraLio.UI.TigerStudio.VerticalDivider();
            this._lblColorBarParameters = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edbxTotalWidth = new AlraLio.UI.TigerStudio.NumericEditBox();
            this._lblTotalWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edbxStandardHeight = new AlraLio.UI.TigerStudio.NumericEditBox();
            this._lblStandardHeight = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edbxStandardWidth = new AlraLio.UI.TigerStudio.NumericEditBox();
            this._lblStandardWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnChangeInks = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this.m_inkWellSelectionUserControl = new InkWellSelectionUserControl();
            this.m_cbRepeat = new ColorBar.UI.ColorBarViewSelection();
            this.m_cbViewsControl = new ColorBar.UI.ColorBarViewsControl();
            this._dividerTints = new AlraLio.UI.TigerStudio.VerticalDivider();
            this._dividerInks = new AlraLio.UI.TigerStudio.VerticalDivider();
            this.m_btnAddRepeat = new ColorBarEditor.View.BtnRepeate();
            this.m_btnCreateRepeat = new ColorBarEditor.View.BtnRepeate();
            this.m_btnDelete = new ColorBarEditor.View.BtnDelete();
            this.m_btnInsert = new ColorBarEditor.View.BtnInsert();
            this.m_patchTypeUserControl = new PatchTypeUserControl();
            this.m_tintValueUserControl = new TintValueUserControl();
            this.SuspendLayout();
            // 
            // m_pnlSolidColorBar
            // 
            resources.ApplyResources(this.m_pnlSolidColorBar, "m_pnlSolidColorBar");
            this.m_pnlSolidColorBar.BackColor = System.Drawing.Color.White;
            this.m_pnlSolidColorBar.BackGroundImageSelected = null;
            this.m_pnlSolidColorBar.BackGroundImageUnSelected = null;
            this.m_pnlSolidColorBar.Name = "m_pnlSolidColorBar";
            this.m_pnlSolidColorBar.Selected = false;
            // 
            // m_lblSolidColorbarInstructions
            // 
            resources.ApplyResources(this.m_lblSolidColorbarInstructions, "m_lblSolidColorbarInstructions");
            this.m_lblSolidColorbarInstructions.BackColor = System.Drawing.Color.White;
            this.m_lblSolidColorbarInstructions.BorderColor = System.Drawing.Color.Red;
            this.m_lblSolidColorbarInstructions.CausesValidation = false;
            this.m_lblSolidColorbarInstructions.ForeColor = System.Drawing.Color.Black;
            this.m_lblSolidColorbarInstructions.Name = "m_lblSolidColorbarInstructions";
            this.m_lblSolidColorbarInstructions.PaintBorder = false;
            this.m_lblSolidColorbarInstructions.AlraLioFontSize = AlraLio.UI.EFontSize.Point_8;
            this.m_lblSolidColorbarInstructions.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_pnlSolidBarColor
            // 
            resources.ApplyResources(this.m_pnlSolidBarColor, "m_pnlSolidBarColor");
            this.m_pnlSolidBarColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.m_pnlSolidBarColor.BackGroundImageSelected = null;
            this.m_pnlSolidBarColor.BackGroundImageUnSelected = null;
            this.m_pnlSolidBarColor.Name = "m_pnlSolidBarColor";
            this.m_pnlSolidBarColor.Selected = false;
            // 
            // _pnlPatchActions
            // 
            resources.ApplyResources(this._pnlPatchActions, "_pnlPatchActions");
            this._pnlPatchActions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlPatchActions.BackGroundImageSelected = null;
            this._pnlPatchActions.BackGroundImageUnSelected = null;
            this._pnlPatchActions.Name = "_pnlPatchActions";
            this._pnlPatchActions.Selected = false;
            // 
            // _pnlTan
            // 
            resources.ApplyResources(this._pnlTan, "_pnlTan");
            this._pnlTan.BackColor = System.Drawing.Color.Transparent;
            this._pnlTan.BackGroundImageSelected = null;
            this._pnlTan.BackGroundImageUnSelected = null;
            this._pnlTan.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlTan.DrawBorder = false;
            this._pnlTan.Name = "_pnlTan";
            this._pnlTan.RoundCorners = 10;
            this._pnlTan.Selected = false;
            this._pnlTan.Load += new System.EventHandler(this._pnlTan_Load);
            // 
            // btnActionHighlighted1
            // 
            resources.ApplyResources(this.btnActionHighlighted1, "btnActionHighlighted1");
            this.btnActionHighlighted1.BackColor = System.Drawing.Color.White;
            this.btnActionHighlighted1.ForeColor = System.Drawing.Color.White;
            this.btnActionHighlighted1.Icon = null;
            this.btnActionHighlighted1.IconLocation = new System.Drawing.Point(0, 0);
            this.btnActionHighlighted1.IconSize = new System.Drawing.Size(0, 0);
            this.btnActionHighlighted1.InActive = false;
            this.btnActionHighlighted1.Name = "btnActionHighlighted1";
            this.btnActionHighlighted1.Selected = false;
            this.btnActionHighlighted1.TextVerticalCentered = true;
            this.btnActionHighlighted1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnActionHighlighted1.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.btnActionHighlighted1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.btnActionHighlighted1.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.btnActionHighlighted1.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnCancel.ForeColor = System.Drawing.Color.White;
            this._btnCancel.Icon = null;
            this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
            this._btnCancel.InActive = false;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Selected = false;
            this._btnCancel.TextVerticalCentered = true;
            this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this._btnCancel.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // m_lblColorBar
            // 
            resources.ApplyResources(this.m_lblColorBar, "m_lblColorBar");
            this.m_lblColorBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblColorBar.BorderColor = System.Drawing.Color.Red;
            this.m_lblColorBar.CausesValidation = false;
            this.m_lblColorBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblColorBar.Name = "m_lblColorBar";
            this.m_lblColorBar.PaintBorder = false;
            this.m_lblColorBar.AlraLioFontSize = AlraLio.UI.EFontSize.Point_8;
            this.m_lblColorBar.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _lblCurrentPatch
            // 
            resources.ApplyResources(this._lblCurrentPatch, "_lblCurrentPatch");
            this._lblCurrentPatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblCurrentPatch.BorderColor = System.Drawing.Color.Red;
            this._lblCurrentPatch.CausesValidation = false;
            this._lblCurrentPatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblCurrentPatch.Name = "_lblCurrentPatch";
            this._lblCurrentPatch.PaintBorder = false;
            this._lblCurrentPatch.AlraLioFontSize = AlraLio.UI.EFontSize.Point_8;
            this._lblCurrentPatch.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _lblPatchType
            // 
            resources.ApplyResources(this._lblPatchType, "_lblPatchType");
            this._lblPatchType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblPatchType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPatchType.CausesValidation = false;
            this._lblPatchType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblPatchType.Name = "_lblPatchType";
            this._lblPatchType.PaintBorder = false;
            this._lblPatchType.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblPatchType.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblPatchType.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edtbxPatchType
            // 
            resources.ApplyResources(this._edtbxPatchType, "_edtbxPatchType");
            this._edtbxPatchType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edtbxPatchType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edtbxPatchType.MaxKeyboardCharacters = 24;
            this._edtbxPatchType.Name = "_edtbxPatchType";
            this._edtbxPatchType.PasswordChar = '\0';
            this._edtbxPatchType.PreventKeyboard = false;
            this._edtbxPatchType.RoundCorners = 10;
            // 
            // _lblName
            // 
            resources.ApplyResources(this._lblName, "_lblName");
            this._lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblName.CausesValidation = false;
            this._lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblName.Name = "_lblName";
            this._lblName.PaintBorder = false;
            this._lblName.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblName.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblName.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edtbxColorBarName
            // 
            resources.ApplyResources(this._edtbxColorBarName, "_edtbxColorBarName");
            this._edtbxColorBarName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edtbxColorBarName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edtbxColorBarName.MaxKeyboardCharacters = 24;
            this._edtbxColorBarName.Name = "_edtbxColorBarName";
            this._edtbxColorBarName.PasswordChar = '\0';
            this._edtbxColorBarName.PreventKeyboard = false;
            this._edtbxColorBarName.RoundCorners = 10;
            // 
            // _lblPatchInk
            // 
            resources.ApplyResources(this._lblPatchInk, "_lblPatchInk");
            this._lblPatchInk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblPatchInk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPatchInk.CausesValidation = false;
            this._lblPatchInk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblPatchInk.Name = "_lblPatchInk";
            this._lblPatchInk.PaintBorder = false;
            this._lblPatchInk.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblPatchInk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblPatchInk.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edbxPatchInks
            // 
            resources.ApplyResources(this._edbxPatchInks, "_edbxPatchInks");
            this._edbxPatchInks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edbxPatchInks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edbxPatchInks.MaxKeyboardCharacters = 24;
            this._edbxPatchInks.Name = "_edbxPatchInks";
            this._edbxPatchInks.PasswordChar = '\0';
            this._edbxPatchInks.PreventKeyboard = false;
            this._edbxPatchInks.RoundCorners = 10;
            // 
            // m_lblXofN
            // 
            resources.ApplyResources(this.m_lblXofN, "m_lblXofN");
            this.m_lblXofN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblXofN.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblXofN.CausesValidation = false;
            this.m_lblXofN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblXofN.Name = "m_lblXofN";
            this.m_lblXofN.PaintBorder = false;
            this.m_lblXofN.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.m_lblXofN.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_lblXofN.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _lblPatchLocation
            // 
            resources.ApplyResources(this._lblPatchLocation, "_lblPatchLocation");
            this._lblPatchLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblPatchLocation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPatchLocation.CausesValidation = false;
            this._lblPatchLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblPatchLocation.Name = "_lblPatchLocation";
            this._lblPatchLocation.PaintBorder = false;
            this._lblPatchLocation.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblPatchLocation.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblPatchLocation.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edbxPatchLocation
            // 
            resources.ApplyResources(this._edbxPatchLocation, "_edbxPatchLocation");
            this._edbxPatchLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edbxPatchLocation.DisplayValueAsInteger = false;
            this._edbxPatchLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edbxPatchLocation.Name = "_edbxPatchLocation";
            this._edbxPatchLocation.RoundCorners = 10;
            this._edbxPatchLocation.Suffix = "mm";
            // 
            // _edbxPatchWidth
            // 
            resources.ApplyResources(this._edbxPatchWidth, "_edbxPatchWidth");
            this._edbxPatchWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edbxPatchWidth.DisplayValueAsInteger = false;
            this._edbxPatchWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edbxPatchWidth.Name = "_edbxPatchWidth";
            this._edbxPatchWidth.RoundCorners = 10;
            this._edbxPatchWidth.Suffix = "mm";
            this._edbxPatchWidth.NumericValueChanged += new System.Action<double>(this.PatchWidthChangedHandler);
            // 
            // _lblPatchWidth
            // 
            resources.ApplyResources(this._lblPatchWidth, "_lblPatchWidth");
            this._lblPatchWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblPatchWidth.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblPatchWidth.CausesValidation = false;
            this._lblPatchWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblPatchWidth.Name = "_lblPatchWidth";
            this._lblPatchWidth.PaintBorder = false;
            this._lblPatchWidth.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblPatchWidth.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblPatchWidth.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _dividerPatchInfo
            // 
            resources.ApplyResources(this._dividerPatchInfo, "_dividerPatchInfo");
            this._dividerPatchInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dividerPatchInfo.Name = "_dividerPatchInfo";
            // 
            // _lblColorBarParameters
            // 
            resources.ApplyResources(this._lblColorBarParameters, "_lblColorBarParameters");
            this._lblColorBarParameters.BackColor = System.Drawing.Color.White;
            this._lblColorBarParameters.BorderColor = System.Drawing.Color.Red;
            this._lblColorBarParameters.CausesValidation = false;
            this._lblColorBarParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblColorBarParameters.Name = "_lblColorBarParameters";
            this._lblColorBarParameters.PaintBorder = false;
            this._lblColorBarParameters.AlraLioFontSize = AlraLio.UI.EFontSize.Point_8;
            this._lblColorBarParameters.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edbxTotalWidth
            // 
            resources.ApplyResources(this._edbxTotalWidth, "_edbxTotalWidth");
            this._edbxTotalWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edbxTotalWidth.DisplayValueAsInteger = false;
            this._edbxTotalWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edbxTotalWidth.Name = "_edbxTotalWidth";
            this._edbxTotalWidth.RoundCorners = 10;
            this._edbxTotalWidth.Suffix = "mm";
            // 
            // _lblTotalWidth
            // 
            resources.ApplyResources(this._lblTotalWidth, "_lblTotalWidth");
            this._lblTotalWidth.BackColor = System.Drawing.Color.White;
            this._lblTotalWidth.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblTotalWidth.CausesValidation = false;
            this._lblTotalWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblTotalWidth.Name = "_lblTotalWidth";
            this._lblTotalWidth.PaintBorder = false;
            this._lblTotalWidth.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblTotalWidth.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblTotalWidth.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edbxStandardHeight
            // 
            resources.ApplyResources(this._edbxStandardHeight, "_edbxStandardHeight");
            this._edbxStandardHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edbxStandardHeight.DisplayValueAsInteger = false;
            this._edbxStandardHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edbxStandardHeight.Name = "_edbxStandardHeight";
            this._edbxStandardHeight.RoundCorners = 10;
            this._edbxStandardHeight.Suffix = "mm";
            this._edbxStandardHeight.MinValueViolationEvent += new System.Action<double>(this.OnMinimumStandardHeightViolated);
            this._edbxStandardHeight.MaxValueViolationEvent += new System.Action<double>(this.OnMaximumStandardHeightViolated);
            this._edbxStandardHeight.NumericValueChanged += new System.Action<double>(this.OnColorBarHeightChanged);
            // 
            // _lblStandardHeight
            // 
            resources.ApplyResources(this._lblStandardHeight, "_lblStandardHeight");
            this._lblStandardHeight.BackColor = System.Drawing.Color.White;
            this._lblStandardHeight.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblStandardHeight.CausesValidation = false;
            this._lblStandardHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblStandardHeight.Name = "_lblStandardHeight";
            this._lblStandardHeight.PaintBorder = false;
            this._lblStandardHeight.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblStandardHeight.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblStandardHeight.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // _edbxStandardWidth
            // 
            resources.ApplyResources(this._edbxStandardWidth, "_edbxStandardWidth");
            this._edbxStandardWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._edbxStandardWidth.DisplayValueAsInteger = false;
            this._edbxStandardWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._edbxStandardWidth.Name = "_edbxStandardWidth";
            this._edbxStandardWidth.RoundCorners = 10;
            this._edbxStandardWidth.Suffix = "mm";
            this._edbxStandardWidth.MinValueViolationEvent += new System.Action<double>(this.OnMinimumStandardWidthViolated);
            this._edbxStandardWidth.MaxValueViolationEvent += new System.Action<double>(this.OnMaximumStandardWidthViolated);
            this._edbxStandardWidth.NumericValueChanged += new System.Action<double>(this.OnStandardWidthChangedHandler);
            // 
            // _lblStandardWidth
            // 
            resources.ApplyResources(this._lblStandardWidth, "_lblStandardWidth");
            this._lblStandardWidth.BackColor = System.Drawing.Color.White;
            this._lblStandardWidth.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblStandardWidth.CausesValidation = false;
            this._lblStandardWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblStandardWidth.Name = "_lblStandardWidth";
            this._lblStandardWidth.PaintBorder = false;
            this._lblStandardWidth.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this._lblStandardWidth.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblStandardWidth.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            // 
            // m_btnChangeInks
            // 
            resources.ApplyResources(this.m_btnChangeInks, "m_btnChangeInks");
            this.m_btnChangeInks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnChangeInks.ForeColor = System.Drawing.Color.White;
            this.m_btnChangeInks.Icon = null;
            this.m_btnChangeInks.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnChangeInks.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnChangeInks.InActive = false;
            this.m_btnChangeInks.Name = "m_btnChangeInks";
            this.m_btnChangeInks.Selected = false;
            this.m_btnChangeInks.TextVerticalCentered = true;
            this.m_btnChangeInks.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnChangeInks.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.m_btnChangeInks.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnChangeInks.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnChangeInks.Click += new System.EventHandler(this.m_btnChangeInks_Click);
            // 
            // m_inkWellSelectionUserControl
            // 
            resources.ApplyResources(this.m_inkWellSelectionUserControl, "m_inkWellSelectionUserControl");
            this.m_inkWellSelectionUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_inkWellSelectionUserControl.BackGroundImageSelected = null;
            this.m_inkWellSelectionUserControl.BackGroundImageUnSelected = null;
            this.m_inkWellSelectionUserControl.ButtonsAreSticky = false;
            this.m_inkWellSelectionUserControl.Name = "m_inkWellSelectionUserControl";
            this.m_inkWellSelectionUserControl.Selected = false;
            this.m_inkWellSelectionUserControl.VisibleInkWells = 16;
            // 
            // m_cbRepeat
            // 
            resources.ApplyResources(this.m_cbRepeat, "m_cbRepeat");
            this.m_cbRepeat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cbRepeat.BackGroundImageSelected = null;
            this.m_cbRepeat.BackGroundImageUnSelected = null;
            this.m_cbRepeat.ForeColor = System.Drawing.Color.Black;
            this.m_cbRepeat.Name = "m_cbRepeat";
            this.m_cbRepeat.NumberOfPatches = 9;
            this.m_cbRepeat.Selected = false;
            // 
            // m_cbViewsControl
            // 
            resources.ApplyResources(this.m_cbViewsControl, "m_cbViewsControl");
            this.m_cbViewsControl.BackColor = System.Drawing.Color.Transparent;
            this.m_cbViewsControl.BackGroundImageSelected = null;
            this.m_cbViewsControl.BackGroundImageUnSelected = null;
            this.m_cbViewsControl.Name = "m_cbViewsControl";
            this.m_cbViewsControl.Selected = false;
            this.m_cbViewsControl.ViewSelectionVisible = true;
            // 
            // _dividerTints
            // 
            resources.ApplyResources(this._dividerTints, "_dividerTints");
            this._dividerTints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dividerTints.Name = "_dividerTints";
            // 
            // _dividerInks
            // 
            resources.ApplyResources(this._dividerInks, "_dividerInks");
            this._dividerInks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._dividerInks.Name = "_dividerInks";
            // 
            // m_btnAddRepeat
            // 
            resources.ApplyResources(this.m_btnAddRepeat, "m_btnAddRepeat");
            this.m_btnAddRepeat.BackColor = System.Drawing.Color.White;
            this.m_btnAddRepeat.ForeColor = System.Drawing.Color.White;
            this.m_btnAddRepeat.Icon = null;
            this.m_btnAddRepeat.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnAddRepeat.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnAddRepeat.InActive = false;
            this.m_btnAddRepeat.Name = "m_btnAddRepeat";
            this.m_btnAddRepeat.Selected = false;
            this.m_btnAddRepeat.TextVerticalCentered = true;
            this.m_btnAddRepeat.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnAddRepeat.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.m_btnAddRepeat.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnAddRepeat.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnAddRepeat.Click += new System.EventHandler(this.m_btnAddRepeat_Click);
            // 
            // m_btnCreateRepeat
            // 
            resources.ApplyResources(this.m_btnCreateRepeat, "m_btnCreateRepeat");
            this.m_btnCreateRepeat.BackColor = System.Drawing.Color.White;
            this.m_btnCreateRepeat.ForeColor = System.Drawing.Color.White;
            this.m_btnCreateRepeat.Icon = null;
            this.m_btnCreateRepeat.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCreateRepeat.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCreateRepeat.InActive = false;
            this.m_btnCreateRepeat.Name = "m_btnCreateRepeat";
            this.m_btnCreateRepeat.Selected = false;
            this.m_btnCreateRepeat.TextVerticalCentered = true;
            this.m_btnCreateRepeat.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnCreateRepeat.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.m_btnCreateRepeat.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnCreateRepeat.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnCreateRepeat.Click += new System.EventHandler(this.m_btnCreateRepeat_Click);
            // 
            // m_btnDelete
            // 
            resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
            this.m_btnDelete.BackColor = System.Drawing.Color.White;
            this.m_btnDelete.ForeColor = System.Drawing.Color.White;
            this.m_btnDelete.Icon = null;
            this.m_btnDelete.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnDelete.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnDelete.InActive = false;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Selected = false;
            this.m_btnDelete.TextVerticalCentered = true;
            this.m_btnDelete.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.m_btnDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnDelete.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // m_btnInsert
            // 
            resources.ApplyResources(this.m_btnInsert, "m_btnInsert");
            this.m_btnInsert.BackColor = System.Drawing.Color.White;
            this.m_btnInsert.ForeColor = System.Drawing.Color.White;
            this.m_btnInsert.Icon = null;
            this.m_btnInsert.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnInsert.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnInsert.InActive = false;
            this.m_btnInsert.Name = "m_btnInsert";
            this.m_btnInsert.Selected = false;
            this.m_btnInsert.TextVerticalCentered = true;
            this.m_btnInsert.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnInsert.AlraLioFontSize = AlraLio.UI.EFontSize.Point_10;
            this.m_btnInsert.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnInsert.AlraLioFontType = AlraLio.UI.EFontType.Roboto_Medium;
            this.m_btnInsert.Click += new System.EventHandler(this.m_btnInsert_Click);
            // 
            // m_patchTypeUserControl
            // 
            resources.ApplyResources(this.m_patchTypeUserControl, "m_patchTypeUserControl");
            this.m_patchTypeUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_patchTypeUserControl.BackGroundImageSelected = null;
            this.m_patchTypeUserControl.BackGroundImageUnSelected = null;
            this.m_patchTypeUserControl.Name = "m_patchTypeUserControl";
            this.m_patchTypeUserControl.Selected = false;
            // 
            // m_tintValueUserControl
            // 
            resources.ApplyResources(this.m_tintValueUserControl, "m_tintValueUserControl");
            this.m_tintValueUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_tintValueUserControl.BackGroundImageSelected = null;
            this.m_tintValueUserControl.BackGroundImageUnSelected = null;
            this.m_tintValueUserControl.Name = "m_tintValueUserControl";
            this.m_tintValueUserControl.Selected = false;
            // 
            // FormColorBarEditor
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this._dividerInks);
            this.Controls.Add(this._dividerTints);
            this.Controls.Add(this.m_cbViewsControl);
            this.Controls.Add(this.m_btnChangeInks);
            this.Controls.Add(this._edbxStandardWidth);
            this.Controls.Add(this._lblStandardWidth);
            this.Controls.Add(this._edbxStandardHeight);
            this.Controls.Add(this._lblStandardHeight);
            this.Controls.Add(this._edbxTotalWidth);
            this.Controls.Add(this._lblTotalWidth);
            this.Controls.Add(this._lblColorBarParameters);
            this.Controls.Add(this._dividerPatchInfo);
            this.Controls.Add(this._edbxPatchWidth);
            this.Controls.Add(this._lblPatchWidth);
            this.Controls.Add(this._edbxPatchLocation);
            this.Controls.Add(this._lblPatchLocation);
            this.Controls.Add(this.m_lblXofN);
            this.Controls.Add(this._lblPatchInk);
            this.Controls.Add(this._edbxPatchInks);
            this.Controls.Add(this._lblName);
            this.Controls.Add(this._edtbxColorBarName);
            this.Controls.Add(this._lblPatchType);
            this.Controls.Add(this._edtbxPatchType);
            this.Controls.Add(this._lblCurrentPatch);
            this.Controls.Add(this.m_lblColorBar);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this.btnActionHighlighted1);
            this.Controls.Add(this.m_btnAddRepeat);
            this.Controls.Add(this.m_btnCreateRepeat);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnInsert);
            this.Controls.Add(this.m_pnlSolidBarColor);
            this.Controls.Add(this.m_lblSolidColorbarInstructions);
            this.Controls.Add(this.m_inkWellSelectionUserControl);
            this.Controls.Add(this.m_patchTypeUserControl);
            this.Controls.Add(this.m_cbRepeat);
            this.Controls.Add(this.m_tintValueUserControl);
            this.Controls.Add(this._pnlTan);
            this.Controls.Add(this._pnlPatchActions);
            this.Controls.Add(this.m_pnlSolidColorBar);
            this.Name = "FormColorBarEditor";
            this.Load += new System.EventHandler(this.FormColorBarEditor_Load);
            this.Controls.SetChildIndex(this.m_pnlSolidColorBar, 0);
            this.Controls.SetChildIndex(this._pnlPatchActions, 0);
            this.Controls.SetChildIndex(this._pnlTan, 0);
            this.Controls.SetChildIndex(this.m_tintValueUserControl, 0);
            this.Controls.SetChildIndex(this.m_cbRepeat, 0);
            this.Controls.SetChildIndex(this.m_patchTypeUserControl, 0);
            this.Controls.SetChildIndex(this.m_inkWellSelectionUserControl, 0);
            this.Controls.SetChildIndex(this.m_lblSolidColorbarInstructions, 0);
            this.Controls.SetChildIndex(this.m_pnlSolidBarColor, 0);
            this.Controls.SetChildIndex(this.m_btnInsert, 0);
            this.Controls.SetChildIndex(this.m_btnDelete, 0);
            this.Controls.SetChildIndex(this.m_btnCreateRepeat, 0);
            this.Controls.SetChildIndex(this.m_btnAddRepeat, 0);
            this.Controls.SetChildIndex(this.btnActionHighlighted1, 0);
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblColorBar, 0);
            this.Controls.SetChildIndex(this._lblCurrentPatch, 0);
            this.Controls.SetChildIndex(this._edtbxPatchType, 0);
            this.Controls.SetChildIndex(this._lblPatchType, 0);
            this.Controls.SetChildIndex(this._edtbxColorBarName, 0);
            this.Controls.SetChildIndex(this._lblName, 0);
            this.Controls.SetChildIndex(this._edbxPatchInks, 0);
            this.Controls.SetChildIndex(this._lblPatchInk, 0);
            this.Controls.SetChildIndex(this.m_lblXofN, 0);
            this.Controls.SetChildIndex(this._lblPatchLocation, 0);
            this.Controls.SetChildIndex(this._edbxPatchLocation, 0);
            this.Controls.SetChildIndex(this._lblPatchWidth, 0);
            this.Controls.SetChildIndex(this._edbxPatchWidth, 0);
            this.Controls.SetChildIndex(this._dividerPatchInfo, 0);
            this.Controls.SetChildIndex(this._lblColorBarParameters, 0);
            this.Controls.SetChildIndex(this._lblTotalWidth, 0);
            this.Controls.SetChildIndex(this._edbxTotalWidth, 0);
            this.Controls.SetChildIndex(this._lblStandardHeight, 0);
            this.Controls.SetChildIndex(this._edbxStandardHeight, 0);
            this.Controls.SetChildIndex(this._lblStandardWidth, 0);
            this.Controls.SetChildIndex(this._edbxStandardWidth, 0);
            this.Controls.SetChildIndex(this.m_btnChangeInks, 0);
            this.Controls.SetChildIndex(this.m_cbViewsControl, 0);
            this.Controls.SetChildIndex(this._dividerTints, 0);
            this.Controls.SetChildIndex(this._dividerInks, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each button handler raises its event only when something has subscribed to it.
        /// </summary>
        private void m_btnInsert_Click(object sender, EventArgs e)
        {
            if (eInsertButtonClickedEventHandler != null)
            {
                eInsertButtonClickedEventHandler();
            }
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            if (eSaveButtonClickedEventHandler != null)
            {
                eSaveButtonClickedEventHandler();
            }
        }

        /// <summary>
        /// Selected is cleared only when a subscriber exists, and before the event is raised. With
        /// no subscriber the button keeps its current Selected state.
        /// </summary>
        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            if (eDeleteButtonClickedDelegate != null)
            {
                m_btnDelete.Selected = false;
                eDeleteButtonClickedDelegate();
            }
        }

        /// <summary>
        /// Patch type picks pass through unchanged from the patch type control.
        /// </summary>
        private void ColorBarPatchTypeSelectedHandler(EColorBarPatchType patchType)
        {
           if( eColorBarPatchTypeSelectedEventHandler != null)
           {
               eColorBarPatchTypeSelectedEventHandler(patchType);
           }
        }

        private void InkWellSelectedHandler(int inkWell)
        {
            if (eInkWellSelectedEventHandler != null)
            {
                eInkWellSelectedEventHandler(inkWell);
            }
        }

        private void PatchSelectedHandler(int patchNumber)
        {
            if (ePatchSelectedEventHandler != null)
            {
                ePatchSelectedEventHandler(patchNumber);
            }
        }

        /// <summary>
        /// The double from the box is cast to decimal for subscribers; 6.5 arrives as 6.5m.
        /// </summary>
        private void PatchWidthChangedHandler(Double newWidth)
        {
            if( eCurrentPatchWidthChangedEventHandler != null )
            {
                eCurrentPatchWidthChangedEventHandler( (decimal)newWidth );
            }
        }
 
        private void OnStandardWidthChangedHandler(Double newStandardWidth)
        {

            if( eCBStandardWidthChangedEventHandler != null )
            {
                eCBStandardWidthChangedEventHandler( (decimal)newStandardWidth );
            }
        }

        private void OnColorBarHeightChanged(Double newHeight)
        {
            if( eCBHeightChangedEventHandler != null )
            {
                eCBHeightChangedEventHandler( (decimal)newHeight );
            }
        }

        /// <summary>
        /// Shows patches start through end of the segment in the main view.
        /// </summary>
        public virtual void SetView
            ( ColorBarSegment segment, 
            ATSIICore.Inks.InkWellsInterface inkWells, 
            int start, 
            int end)
        {
            m_cbViewsControl.SetView( segment, inkWells, start, end );
        }

        /// <summary>
        /// Adds current, the patch index the main view is given along with the shown range.
        /// </summary>
        public virtual void SetView
            ( ColorBarSegment segment, 
            ATSIICore.Inks.InkWellsInterface inkWells, 
            int start, 
            int end,
            int current)
        {
            m_cbViewsControl.SetView( segment, inkWells, start, end, current);
        }

        /// <summary>
        /// Adds a selection range, startSelection through endSelection, on top of the shown range.
        /// </summary>
        public virtual void SetView
            ( ColorBarSegment segment,
              ATSIICore.Inks.InkWellsInterface inkWells,
              int start,
              int end,
              int startSelection,
              int endSelection
            )
        {
            m_cbViewsControl.SetView(segment, inkWells, start, end, startSelection, endSelection);
        }

        public virtual void InitColorBarViews()
        {
            m_cbViewsControl.InitColorBarViews();
        }

        /// <summary>
        /// Passes the same segment, inks and range arguments as SetView, so the view can clear the
        /// selection in that range.
        /// </summary>
        public virtual void UnSelect
            (ColorBarSegment segment, ATSIICore.Inks.InkWellsInterface inkWells, int start, int end)
        {
            m_cbViewsControl.UnSelect(segment, inkWells, start, end);
        }

        /// <summary>
        /// Loads the segment into the repeat preview only; the main view is unchanged.
        /// </summary>
        public virtual void LoadColorBarRepeat
            (ColorBarSegment segment, ATSIICore.Inks.InkWellsInterface inkWells)
        {
            m_cbRepeat.LoadColorBar(segment, inkWells);
        }

        #endregion

        /// <summary>
        /// Bar shift directions come from the main view and are forwarded as they are.
        /// </summary>
        private void BarShiftedHandler( ColorBarViewsControl.EBarDirection direction )
        {
            if (eBarShiftedEventHandler != null)
            {
                eBarShiftedEventHandler(direction);
            }
        }

        private void FullViewSelectedHandler(int start, int end)
        {
            if( eFullViewSelectedEventHandler != null)
            {
                eFullViewSelectedEventHandler(start, end);
            }
        }

        /// <summary>
        /// Works on the patch type control only; it does not fire ColorBarPatchTypeSelected by
        /// itself here.
        /// </summary>
        public virtual void DeselectStickyPatchType()
        {
            m_patchTypeUserControl.DeselectPatchType();
        }

        public virtual void SetSelectedColorBarPatchType( EColorBarPatchType type)
        {
            m_patchTypeUserControl.SetSelectedColorBarPatchType(type);
        }

        /// <summary>
        /// Tint picks from the picker are forwarded as they are.
        /// </summary>
        private void TintValueSelectedHandler( Int32 tintValue )
        {
            if( eTintValueSelectedEventHandler != null )
              {
                  eTintValueSelectedEventHandler( tintValue );
            }
        }

        private void m_btnCreateRepeat_Click(object sender, EventArgs e)
        {
            if( eCreateRepeatEventHandler != null )
            {
                eCreateRepeatEventHandler();
            }
        }

        /// <summary>
        /// Selected is cleared after the event on every press, whether or not anyone subscribed.
        /// </summary>
        private void m_btnAddRepeat_Click(object sender, EventArgs e)
        {
            if (eAddRepeatEventHandler != null)
            {
                eAddRepeatEventHandler();
            }

            m_btnAddRepeat.Selected = false;
            
        }

         public virtual bool AllowSelectPatches
        {
            set { m_cbViewsControl.AllowSelectPatches = value; }
        }

        /// <summary>
        /// Message display is delegated to m_shower; this method adds nothing else.
        /// </summary>
        public virtual void PopupMessageBox( string message )
        {
            m_shower.PopupMessageBox(message);
        }

        /// <summary>
        /// ShowDialog with this form as owner blocks the caller until the given form closes, then
        /// returns that form's DialogResult.
        /// </summary>
        public virtual DialogResult PopupDialogAndBlock( Form form )
        {
            return form.ShowDialog(this);
        }

        /// <summary>
        /// Same pattern as add repeat: the event first, then Selected is cleared on every press.
        /// </summary>
        private void m_btnChangeInks_Click(object sender, EventArgs e)
        {
            if( eChangeInksButtonClickedEventHandler != null)
            {
                eChangeInksButtonClickedEventHandler();
            }

            m_btnChangeInks.Selected = false;
        }

        public virtual string ColorBarName
        {
            set
            {
                _edtbxColorBarName.Text = value;
            }
        }

        public virtual void SetSelectedTint( ETint tint)
        {
            m_tintValueUserControl.SetSelectedTint(tint);
        }

        public virtual void SetSelectedTintValue(Int32 tintValue)
        {
            m_tintValueUserControl.SetSelectedTintValue(tintValue);
        }

        /// <summary>
        /// Reads back the value the picker holds for the given tint.
        /// </summary>
        public virtual Int32 GetTintValue( ETint tint )
        {
             return m_tintValueUserControl.GetTintValue(tint);
        }

        /// <summary>
        /// Replaces the MinValue of the current patch width box.
        /// </summary>
        public virtual void SetMinimumPatchWidthMM( double d)
        {
            this._edbxPatchWidth.MinValue = d;
        }

        /// <summary>
        /// Replaces the 3.0 lower bound that the constructor set on the standard width box; the
        /// upper bound of 20 stays.
        /// </summary>
        public virtual void SetMinimumStandardPatchWidth( double d )
        {
            this._edbxStandardWidth.MinValue = d;
        }

        /// <summary>
        /// Load runs before the form is first shown, after the constructor and any setters called
        /// beforehand. For the JobBuilder application type it therefore hides the height row and
        /// the patch width row even if HeightVisible had turned them on, and it also disables the
        /// patch width label.
        /// </summary>
        private void FormColorBarEditor_Load(object sender, EventArgs e)
        {
            if( ATSIICore.ApplicationOptions.ApplicationType == AlraLio.Utility.Application.EApplicationType.JobBuilder )
            {
               
               _lblStandardHeight.Visible = false;
               _edbxStandardHeight.Visible = false;
               _lblPatchWidth.Enabled = false;
               _edbxPatchWidth.Visible = false;
               _lblPatchWidth.Visible = false;
            }
        }

        /// <summary>
        /// Formats the resource message with the bound rounded by Math.Round to NUM_SIG_DIGITS
        /// fractional digits; with two digits, 3.14159 would show as 3.14.
        /// </summary>
        private void OnMinimumStandardWidthViolated(double minValue)
        {
            m_shower.PopupMessageBox( string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"MinPatchValueViolatedMessage"), Math.Round(minValue, ATSIICore.ATSIIConstants.NUM_SIG_DIGITS)));                
        }

        private void OnMaximumStandardWidthViolated(double maxValue)
        {
            m_shower.PopupMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"MaxPatchValueViolatedMessage"), Math.Round(maxValue, ATSIICore.ATSIIConstants.NUM_SIG_DIGITS)));                
        }

        /// <summary>
        /// The height messages use their own resource keys, separate from the width keys above,
        /// with the same rounding.
        /// </summary>
        private void OnMinimumStandardHeightViolated(double minValue)
        {
            m_shower.PopupMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"MinPatchHeightValueViolatedMessage"), Math.Round(minValue, ATSIICore.ATSIIConstants.NUM_SIG_DIGITS)));                
        }

        private void OnMaximumStandardHeightViolated(double maxValue)
        {
            m_shower.PopupMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString(@"MaxPatchValueHeightViolatedMessage"), Math.Round(maxValue, ATSIICore.ATSIIConstants.NUM_SIG_DIGITS)));                
        }



        /// <summary>
        /// Sets Cancel before closing, so a caller waiting in ShowDialog or PopupDialogAndBlock
        /// receives Cancel. No event of this form is raised for it.
        /// </summary>
        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _pnlTan_Load(object sender, EventArgs e)
        {

        }

    }
}
