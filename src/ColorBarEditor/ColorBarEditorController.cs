/*
 * Edits a color bar through a form by routing each form event to one of two editor states: a
 * modify state, and a create state that is used while the magic (insert) patch is selected. The
 * state classes are chosen once, by whether the model holds a normal or a solid bar, and the
 * form's controls are shown or hidden to match. Patch clicks also drive a two-click mode that cuts
 * a repeat segment out of the bar for later insertion. Saving validates the bar first, and inks
 * are edited on a clone that is adopted only when the dialog returns OK.
 */
using System;
using System.Text;
using ATSIICore;
using ATSIICore.Colors;
using ATSIICore.Devices;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.PatchAnalysis;
using ATSIICore.UI.ColorChooser;
using ATSIICore.UI.Facade;
using ATSIICore.Util;
using ColorBar;
using ColorBar.UI;
using GenericGUI;
using Util;
using AlraLio.Color;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.Conversions;
using AlraLio.Help;
using AlraLio.Localizations;
using AlraLio.OEMInterface;
using AlraLio.Utility;
using AlraLio.Utility.Application;

using ColorProfiles;

namespace ColorBarEditor
{
    public class ColorBarEditorController
    {
        /// <summary>
        /// Tracks which end of a repeat the next patch click supplies while create-repeat mode is
        /// on.
        /// </summary>
        public enum ECreateRepeatStep
        {
            SelectFirstPatch,
            SelectSecondPatch
        }

        /// <summary>
        /// Both states are built in Initialize. _currentState always points at one of them and
        /// receives the delegated form events.
        /// </summary>
        private ColorBarEditorState _modifyState;
        private ColorBarEditorState _createState;
        private ColorBarEditorState _currentState;

        private readonly ColorBarEditorModel _cbModel;
        private readonly FormColorBarEditor _frmCBEditor;
        private readonly IErrorShower _shower;

        /// <summary>
        /// Holds the patch index from the first click of create-repeat mode until the second click
        /// arrives.
        /// </summary>
        private int _firstIndex;
        private ECreateRepeatStep _createRepeatStep;
        private ATSIICore.ColorLibrary.ColorDataSourceFactory _colorFactory;
        private TypeConstructorFactoryCultureSpecific _typeConstructorFactoryInkColorChanger;
        private readonly InkColorChangerBuilder _inkColorChangerBuilder;
        /// <summary>
        /// These fields, like _inkColorChangerBuilder, are used only to build the ink color changer
        /// controller in ChangeInksButtonClickedHandler.
        /// </summary>
        private readonly ATS2IniFile _ats2INIFile;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;

        public ColorBarEditorController(ColorBarEditorModel cbModel, FormColorBarEditor frmCBEditor,
            InkColorChangerBuilder inkColorChangerBuilder, ATS2IniFile ats2IniFile,
            InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder,
            IErrorShower shower)
        {
            _frmCBEditor = frmCBEditor;
            _cbModel = cbModel;
            _inkColorChangerBuilder = inkColorChangerBuilder;
            _ats2INIFile = ats2IniFile;
            _instrumentOptions = instrumentOptions;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;
            _currentMeasurementConditionHolder = currentMeasurementConditionHolder;
            _shower = shower;
            // Repeat mode is cleared before Initialize, so the first patch click is treated as an
            // ordinary selection and not as a repeat end.
            this._cbModel.InCreateRepeatMode = false;
            Initialize(_cbModel, frmCBEditor);
        }

        private void Initialize(ColorBarEditorModel cbModel, FormColorBarEditor frmCBEditor)
        {
            int [] arrayTints = cbModel.TintPercentages;
            // A model with no tint percentages is rejected with an ApplicationException before any
            // form handler is attached.
            if (arrayTints.Length == 0)
            {
                throw new ApplicationException(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("The system must have at least one tint value"));
            }
            frmCBEditor.InitializeTints(arrayTints);
            frmCBEditor.SetGrayBalanceTintValues1(cbModel.GetColorBarPatchTypeMapper().GrayBalanceTintValues1);
            frmCBEditor.SetGrayBalanceTintValues2(cbModel.GetColorBarPatchTypeMapper().GrayBalanceTintValues2);
            frmCBEditor.SetGrayBalanceTintValues3(cbModel.GetColorBarPatchTypeMapper().GrayBalanceTintValues3);
            this._colorFactory = new ATSIICore.ColorLibrary.ColorDataSourceFactory();
            // The ink chooser type factory is initialized once here and is asked for a new form
            // instance each time the inks are changed.
            _typeConstructorFactoryInkColorChanger = new TypeConstructorFactoryCultureSpecific(typeof(FrmInkChooser));
            _typeConstructorFactoryInkColorChanger.Initialize();

            // For a solid bar, both modes use ColorBarEditorSolidBarState, as two separate
            // instances.
            if (this._cbModel.IsNormalColorBar())
            {
                this._modifyState = new ColorBarEditorModifyState(cbModel, frmCBEditor);
                this._createState = new ColorBarEditorCreateState(cbModel, frmCBEditor);
            }
            else
            {
                this._modifyState = new ColorBarEditorSolidBarState(cbModel, frmCBEditor);
                this._createState = new ColorBarEditorSolidBarState(cbModel, frmCBEditor);
            }

            // Editing starts in modify mode with no patch selected and a view window over patch
            // indices 0 to 9, which is ten patches.
            this._currentState = this._modifyState;
            cbModel.DeselectPatch();
            cbModel.StartIndex = 0;
            cbModel.EndIndex = 9;
            UpdateInkWellSelectionColors();
            frmCBEditor.ColorBarName = cbModel.Name;
            // The height field is shown only for GRAPHIC_ARTS applications.
            frmCBEditor.HeightVisible = cbModel.GetApplicationType()==EApplicationType.GRAPHIC_ARTS;
            frmCBEditor.CBHeight = new decimal(cbModel.Height);
            frmCBEditor.StandardWidth = new decimal(cbModel.StandardWidth);
            frmCBEditor.TotalWidth = cbModel.TotalWidth;
            frmCBEditor.ePatchSelectedEventHandler += new FormColorBarEditor.PatchSelectedEventHandler(PatchSelectedHandler);
            frmCBEditor.eDeleteButtonClickedDelegate += new FormColorBarEditor.DeleteButtonClickedDelegate(DeleteButtonClicked);
            frmCBEditor.eSaveButtonClickedEventHandler += new FormColorBarEditor.SaveButtonClickedEventHandler(SaveButtonClicked);
            frmCBEditor.eInsertButtonClickedEventHandler += new FormColorBarEditor.InsertButtonClickedEventHandler(InsertButtonClicked);
            frmCBEditor.eColorBarPatchTypeSelectedEventHandler += new FormColorBarEditor.ColorBarPatchTypeSelectedEventHandler(ColorBarPatchTypeSelectedHandler);
            frmCBEditor.eCBHeightChangedEventHandler += new FormColorBarEditor.CBHeightChangedEventHandler(HeightChangedHandler);
            frmCBEditor.eCBStandardWidthChangedEventHandler += new FormColorBarEditor.CBStandardWidthChangedEventHandler(StandardWidthChangedHandler);
            frmCBEditor.eInkWellSelectedEventHandler += new FormColorBarEditor.InkWellSelectedEventHandler(InkWellSelectedHandler);
            frmCBEditor.eBarShiftedEventHandler += new FormColorBarEditor.BarShiftedEventHandler(BarShiftedHandler);
            frmCBEditor.eFullViewSelectedEventHandler += new FormColorBarEditor.FullViewSelectedEventHandler(FullViewSelectedHandler);
            frmCBEditor.eCurrentPatchWidthChangedEventHandler += new FormColorBarEditor.CurrentPatchWidthChangedEventHandler(CurrentPatchWidthChangedHandler);
            frmCBEditor.eTintValueSelectedEventHandler += new FormColorBarEditor.TintValueSelectedEventHandler(TintValueSelectedHandler); 
            // Mode-change requests are taken only from the modify state's event.
            this._modifyState.eEditModeChangedEventHandler += new ColorBarEditorState.EditModeChangedEventHandler(EditModeChangedHandler);
            frmCBEditor.eCreateRepeatEventHandler += new FormColorBarEditor.CreateRepeatEventHandler(CreateRepeatHandler);   
            frmCBEditor.eAddRepeatEventHandler += new FormColorBarEditor.AddRepeatEventHandler(this.AddRepeatHandler); 
            frmCBEditor.eChangeInksButtonClickedEventHandler += new FormColorBarEditor.ChangeInksButtonClickedEventHandler(this.ChangeInksButtonClickedHandler);
            UpdateViewForColorBarType(cbModel.IsNormalColorBar());
            this._currentState.InitializeState();
            // A normal bar is drawn as a patch strip over the current window, and a solid bar is
            // shown as a single color.
            if (cbModel.IsNormalColorBar())
            {
                frmCBEditor.SetView(cbModel.CBSegment, cbModel.InkWells, cbModel.StartIndex, cbModel.EndIndex);
            }
            else
            {
                UpdateSolidColorBarDisplay();

            }
            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// The normal-bar controls and the solid-bar color definition are shown in opposite ways,
        /// so exactly one layout is visible.
        /// </summary>
        private void UpdateViewForColorBarType(bool isNormalColorbar)
        {
            _frmCBEditor.CurrentPatchInfoVisible = isNormalColorbar;
            _frmCBEditor.SolidColorbarPatchDefinitionVisible = !isNormalColorbar;            
            _frmCBEditor.ColorBarParametersVisible = isNormalColorbar;
            _frmCBEditor.InsertButtonVisible = isNormalColorbar;
            _frmCBEditor.DeleteButtonVisible = isNormalColorbar;
            _frmCBEditor.CreateRepeatButtonVisible = isNormalColorbar;
            _frmCBEditor.AddRepeatButtonVisible = isNormalColorbar;

            _frmCBEditor.NormalColorbarViewVisible = isNormalColorbar;
            _frmCBEditor.SolidColorbarViewVisible = !isNormalColorbar;

            _frmCBEditor.PaperPatchTypeButtonVisible = isNormalColorbar;
            _frmCBEditor.NotUsedPatchTypeButtonVisible = isNormalColorbar;
            // The break patch button appears only on normal bars in PRODUCTION applications, and
            // this method always enables it.
            _frmCBEditor.BreakPatchTypeButtonVisible = isNormalColorbar && _cbModel.GetApplicationType() == EApplicationType.PRODUCTION;
            _frmCBEditor.BreakPatchTypeButtonEnabled = true;
        }

        /// <summary>
        /// Selects the magic patch and scrolls the view window right just far enough to include it,
        /// keeping the window's width. For example, StartIndex 0, EndIndex 9 and a magic patch at
        /// 14 give a delta of 5, so the window becomes 5 to 14. A patch at or before EndIndex
        /// leaves the window unchanged.
        /// </summary>
        public void SelectMagicPatch()
        {
            PatchSelectedHandler(this._cbModel.MagicPatchIndex);
            if (this._cbModel.SelectedPatchIndex > this._cbModel.EndIndex)
            {
                int delta = this._cbModel.SelectedPatchIndex - this._cbModel.EndIndex;
                this._cbModel.EndIndex += delta;
                this._cbModel.StartIndex += delta;
            }

            this._frmCBEditor.SetView(this._cbModel.CBSegment, this._cbModel.InkWells, this._cbModel.StartIndex, this._cbModel.EndIndex, this._cbModel.SelectedPatchIndex);
            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// Which widgets are enabled is decided entirely by the current state.
        /// </summary>
        public virtual void RefreshWidgetsEnabled()
        {
            this._currentState.RefreshWidgetsEnabled();
        }

        private void CreateRepeat(int index)
        {
            // The magic patch and break patches cannot end a repeat. Such a click is refused and
            // cleared without advancing the step, so the user can pick another patch.
            if (this._cbModel.IsMagicPatch(index) )
            {
                 _frmCBEditor.PopupMessageBox(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Insert Patch cannot be selected during the creation of a Color Bar Repeat"));
                 this._currentState.ClearPatch();
            }
            else if(this._cbModel.IsBreakPatch(index))
            {
                _frmCBEditor.PopupMessageBox(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("NoBreakPatchAtTheBeginningOrEndOfARepeat"));
                this._currentState.ClearPatch();
            }
            else
            {
                switch (this._createRepeatStep)
                {
                    case ECreateRepeatStep.SelectFirstPatch:
                        this._firstIndex = index;
                        _createRepeatStep = ECreateRepeatStep.SelectSecondPatch;
                        break;

                    // The two clicks may come in either order, and the smaller index is passed
                    // first. For example, clicking 7 and then 3 takes GetColorBarSegment(3, 7).
                    // Clicking the same patch twice reaches the else branch with both bounds
                    // equal.
                    case ECreateRepeatStep.SelectSecondPatch:
                        if (this._firstIndex < index)
                        {
                            // A Clone of the sub-segment is stored, not the sub-segment object
                            // returned by GetColorBarSegment.
                            this._cbModel.RepeatSegment = this._cbModel.CBSegment.GetColorBarSegment( this._firstIndex, index ).Clone() as ColorBarSegment;

                        }
                        else
                        {
                            this._cbModel.RepeatSegment = this._cbModel.CBSegment.GetColorBarSegment(index, this._firstIndex ).Clone() as ColorBarSegment;
                        }
                        // Completing the repeat ends the mode, resets the step for the next
                        // repeat, restores the cursor set by CreateRepeatHandler, and shows the
                        // new repeat with the current inks.
                        this._currentState.ClearPatch();
                        this._createRepeatStep = ECreateRepeatStep.SelectFirstPatch;
                        this._cbModel.InCreateRepeatMode = false;
                        this._frmCBEditor.Cursor = System.Windows.Forms.Cursors.Default;

                        this._frmCBEditor.LoadColorBarRepeat(this._cbModel.RepeatSegment, this._cbModel.InkWells);
                        break;
                    default:
                        break;
                }
            }
            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// In create-repeat mode every click goes to CreateRepeat and the edit mode is left
        /// unchanged. Otherwise the state is switched first, to CREATE for the magic patch and
        /// MODIFY for any other patch, so the state that receives the click matches it.
        /// </summary>
        private void PatchSelectedHandler(int patchIndex)
        {
            if (this._cbModel.InCreateRepeatMode)
            {
                CreateRepeat(patchIndex);
                return;
            }

            if (this._cbModel.IsMagicPatch(patchIndex))
            {
                this.EditModeChangedHandler(ColorBarEditorState.EEditMode.CREATE);
            }
            else
            {
                this.EditModeChangedHandler(ColorBarEditorState.EEditMode.MODIFY);
            }
            this._currentState.PatchSelectedHandler(patchIndex);
        }

        /// <summary>
        /// After the state deletes, the selection at the model's SelectedPatchIndex is replayed
        /// straight to the current state, bypassing the mode switch in PatchSelectedHandler.
        /// </summary>
        private void DeleteButtonClicked()
        {
            this._currentState.DeleteButtonClicked();
            this._currentState.PatchSelectedHandler(this._cbModel.SelectedPatchIndex);

        }

        /// <summary>
        /// The checks run in order, and the first failure shows a message and returns without
        /// saving: patch count, segment length, break patch first, break patch last. The model's
        /// SaveButtonClicked flag is set only after the state has saved.
        /// </summary>
        private void SaveButtonClicked()
        {
            // Because && binds tighter than ||, a normal bar with one or fewer entries, or a solid
            // bar with none, is rejected.
            if (this._cbModel.IsNormalColorBar() && this._cbModel.CBSegment.Count <= 1 || this._cbModel.IsSolidColorBar() && this._cbModel.CBSegment.Count < 1)
            {
                _frmCBEditor.PopupMessageBox(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("The Color Bar needs to contain at least one patch."));
                return;
            }
            if(_cbModel.IsAnyColorbarSegmentTooLong())
            {
                // The message is filled with the number of the first patch past the limit, the
                // segment number, and the fixed value 1200.
                this._frmCBEditor.PopupMessageBox(
                    string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("ColorBarIsTooLong"),_cbModel.PatchNumberOfFirstPatchPastLengthLimit(),_cbModel.TooLongSegmentNumber(),1200)
                );
                return;
            }
            // The break patch messages go through the error shower with a title, whereas the
            // earlier checks use the form's message box.
            if (this._cbModel.IsFirstPatchBreak())
            {
                _shower.PopupMessageBoxWithTitle(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("NoBreakPatchAtStartOfColorBar"), ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("COLOR BAR EDITOR"));
                return;
            }
            if (this._cbModel.IsLastPatchBreak())
            {
                _shower.PopupMessageBoxWithTitle(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("NoBreakPatchAtEndOfColorBar"),ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("COLOR BAR EDITOR"));
                return;
            }
            this._currentState.SaveButtonClicked();
            this._cbModel.SaveButtonClicked = true;
        }

        private void CancelButtonClicked()
        {
            _currentState.CancelButtonClicked();
        }

        private void InsertButtonClicked()
        {
            _currentState.InsertButtonClicked();
        }

        private void ColorBarPatchTypeSelectedHandler(EColorBarPatchType cbPatchType)
        {
            _currentState.ColorBarPatchTypeSelectedHandler(cbPatchType);
        }

        private void HeightChangedHandler(decimal newHeight)
        {
            _currentState.HeightChangedHandler(newHeight);
        }

        private void StandardWidthChangedHandler(decimal newStandardWidth)
        {
            _currentState.StandardWidthChangedHandler(newStandardWidth);
        }

        private void CurrentPatchWidthChangedHandler (decimal newCurrentWidth)
        {
            _currentState.CurrentPatchWidthChangedHandler(newCurrentWidth);
 
        }

        /// <summary>
        /// On a solid bar the chosen ink well sets the bar's color, so the display and the widgets
        /// are refreshed after the state handles the choice.
        /// </summary>
        private void InkWellSelectedHandler(int inkWell)
        {
            this._currentState.InkWellSelectedHandler(inkWell);
            if (_cbModel.IsSolidColorBar())
            {
                this.UpdateSolidColorBarDisplay();
                this.RefreshWidgetsEnabled();
            }

        }

        /// <summary>
        /// Nothing is done when the segment is empty, so the previously shown color stays.
        /// </summary>
        private void UpdateSolidColorBarDisplay()
        {
            if (_cbModel.CBSegment.Count > 0)
            {
                _frmCBEditor.SolidColorbarColor = _cbModel.GetSelectedPatchColor();
            }
        }

        private void BarShiftedHandler(ColorBarViewsControl.EBarDirection direction)
        {
            _currentState.BarShiftedHandler(direction);
        }

        /// <summary>
        /// Full view always switches to modify mode before the state handles the new window.
        /// </summary>
        private void FullViewSelectedHandler(int start, int end)
        {
            EditModeChangedHandler(ColorBarEditorState.EEditMode.MODIFY);
            _currentState.FullViewSelectedHandler(start, end);            
        }

        /// <summary>
        /// Does nothing when the requested mode is already current. Otherwise it points
        /// _currentState at the matching state and refreshes the widgets. A value other than MODIFY
        /// or CREATE leaves the state as it is but still refreshes.
        /// </summary>
        private void EditModeChangedHandler(ColorBarEditorState.EEditMode editMode)
        {
            if (editMode != this._currentState.GetMode())
            {
                switch (editMode)
                {
                    case ColorBarEditorState.EEditMode.MODIFY:
                        this._currentState = _modifyState;
                        break;
                    case ColorBarEditorState.EEditMode.CREATE:
                        this._currentState = _createState;
                        break;
                }
                RefreshWidgetsEnabled();
            }
        }

        private void TintValueSelectedHandler(int tintValue)
        {
            this._currentState.TintValueSelectedHandler(tintValue);
        }

        /// <summary>
        /// Starts create-repeat mode. It clears the selection, drops any earlier repeat, sets the
        /// step to expect the first patch, and shows a hand cursor until CreateRepeat completes.
        /// </summary>
        private void CreateRepeatHandler()
        {
            this._currentState.ClearPatch();
            
            this._cbModel.RepeatSegment = null;
            this._cbModel.InCreateRepeatMode = true;
            _createRepeatStep = ECreateRepeatStep.SelectFirstPatch;
            this._frmCBEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            RefreshWidgetsEnabled();
        }

        private void AddRepeatHandler()
        {
            // A fresh Clone of the stored repeat is inserted on each add, instead of the stored
            // RepeatSegment object itself.
            _currentState.InsertSegment(this._cbModel.RepeatSegment.Clone() as ColorBarSegment);
        }


        private void ChangeInksButtonClickedHandler()
        {
                FrmInkChooser inkColorChanger = (FrmInkChooser)this._typeConstructorFactoryInkColorChanger.GetCreatedType();
                // The dialog edits a clone of the ink wells, so cancelling leaves the model's inks
                // untouched.
                InkWellsInterface inks = (InkWellsInterface)_cbModel.InkWells.Clone();
                // The ink model is built with GRAPHIC_ARTS whatever the bar's own application type
                // is.
                InkColorChangerModel model = new InkColorChangerModel(inks, _cbModel.IllumObs, _cbModel.DensityStatus, EApplicationType.GRAPHIC_ARTS);

                this._inkColorChangerBuilder.BuildInkColorChangerController(inkColorChanger, model, this._colorFactory,
                    new ColorLibrary.UI.InkColorChangerConstructor(), this._ats2INIFile, _instrumentOptions, _currentSystemCalSpaceType, _currentMeasurementConditionHolder, _shower);
                inkColorChanger.InkInformationVisible(false);
                inkColorChanger.XRGALogoDisabled = true;
                inkColorChanger.XRGALogoVisible = false;

                // On OK, the edited inks replace the model's, then the selection colors are
                // updated, the inks are saved and the bar is redrawn. An active repeat is reloaded
                // so that it is drawn with the new inks too.
                if (_frmCBEditor.PopupDialogAndBlock(inkColorChanger) == System.Windows.Forms.DialogResult.OK)
                {
                    this._cbModel.InkWells = inks;
                    UpdateInkWellSelectionColors();
                    this._cbModel.SaveInkWells();
                    this._frmCBEditor.SetView(this._cbModel.CBSegment, this._cbModel.InkWells,
                        this._cbModel.StartIndex, this._cbModel.EndIndex);
                    if (this._cbModel.IsRepeatSegmentActive)
                    {
                    	this._frmCBEditor.LoadColorBarRepeat(this._cbModel.RepeatSegment, this._cbModel.InkWells);
                    }
                }
        }

        private void UpdateInkWellSelectionColors()
        {
            // Ink wells are numbered from 1 to NUMBER_OF_WELLS inclusive. A well with no ink is
            // disabled instead of colored.
            for (int i=1;i <= InkWells.NUMBER_OF_WELLS;i++) {

                Ink ink = this._cbModel.InkWells.GetInk(i);
                if(ink != null)
                {
                    this._frmCBEditor.SetInkWellSelectionColor(i, ColorUtility.GetDisplayColor(ink.GetInkColor()));
                }
                else
                {
                    this._frmCBEditor.DisableInkWell(i);
                }
            }
        }
    }
}
