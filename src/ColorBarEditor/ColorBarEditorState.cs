/*
 * Provides the shared behaviour of the color bar editor's states, which sit between the editor
 * form and the editor model: they turn button clicks, patch selections, view shifts and width or
 * height changes into model updates, and then redraw the form and set which controls are enabled.
 * The model holds the patch segment, the selected patch index and a visible window from StartIndex
 * to EndIndex, and most handlers move that window so that the selection stays in view. The step
 * enums and the inkwell and tint fields track a selection that takes several clicks, and
 * ResetSteps clears them whenever a new patch is selected. Subclasses supply the mode, segment
 * insertion and the patch type and inkwell handlers. When the selection lands on the magic patch,
 * the edit mode changed event asks listeners to switch to CREATE mode.
 */
using System;


using ColorBar;
using ColorBar.UI;
using Shared.Ticket;
using TextStringCollectors;
using AlraLio.Localization;
using AlraLio.Help;

using System.ComponentModel;

namespace ColorBarEditor
{
	/// <summary>
	/// Base state of the color bar editor.
	/// </summary>
	public abstract class ColorBarEditorState
	{
		/// <summary>
		/// The two modes a concrete state reports through GetMode and announces through
		/// eEditModeChangedEventHandler.
		/// </summary>
		public enum EEditMode { MODIFY, CREATE };
		public delegate void EditModeChangedEventHandler(EEditMode editMode);

		/// <summary>
		/// Both references are set once by the public constructor, which rejects null; the
		/// parameterless protected constructor leaves them null.
		/// </summary>
		protected ColorBarEditorModel m_cbModel;
		protected FormColorBarEditor m_frmCBEditor;

		// enumerations for steps of the React-to-Click machine.
		protected EOverprintStep m_overprintStep; public enum EOverprintStep { SELECT_FIRST_INKWELL, SELECT_SECOND_INKWELL }
		protected EOverprintTintStep m_overprintTintStep; public enum EOverprintTintStep { SELECT_FIRST_INKWELL, SELECT_SECOND_INKWELL }
		/// <summary>
		/// The gray steps have a third inkwell stage, while the overprint steps stop after two.
		/// </summary>
		protected EGrayStep m_grayStep; public enum EGrayStep { SELECT_FIRST_INKWELL, SELECT_SECOND_INKWELL, SELECT_THIRD_INKWELL }
		protected EGrayTintStep m_grayTintStep; public enum EGrayTintStep { SELECT_FIRST_INKWELL, SELECT_SECOND_INKWELL, SELECT_THIRD_INKWELL }

		// members for the intermediate selections of the enumerated steps above
		protected int m_iInkWell1, m_iInkWell2;
		/// <summary>
		/// Partial selections made across clicks; ResetSteps sets all four to -1 to mean nothing
		/// has been chosen yet.
		/// </summary>
		protected int m_iTintValue1, m_iTintValue2;

        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="frmCbEditor">Color bar editor form object</param>
        /// <param name="cbModel">Color bar editor model</param>
        /// <exception cref="ArgumentNullException"> thrown if cbModel parameter is null</exception>
        /// <exception cref="ArgumentNullException"> thrown if frmCbEditor parameter is null</exception>
        public ColorBarEditorState(ColorBarEditorModel cbModel, FormColorBarEditor frmCbEditor)
        {
            // Both arguments are checked before anything is stored, so a rejected call leaves no
            // half-built state.
            if (cbModel == null)
            {
                throw new ArgumentNullException("cbModel");
            }

            if (frmCbEditor == null)
            {
                throw new ArgumentNullException("frmCbEditor");
            }

            m_cbModel = cbModel;
            m_frmCBEditor = frmCbEditor;

            // Starts every step machine at its first inkwell, with no inkwell or tint chosen yet.
            ResetSteps();
        }

        /// <summary>
        /// Called by Color Bar Editor form.  Sets the view, which patches
        /// are selectable.
        /// </summary>
        public void InitializeState()
        {
            // Sets up the form for a fresh state: patches become clickable, the tint and patch
            // type controls return to their defaults, and the minimum standard width is pushed to
            // the form.
            m_frmCBEditor.AllowSelectPatches = true;

            m_frmCBEditor.SetDefaultTintValue();
            m_frmCBEditor.SetDefaultPatchType();
            // With SOLID as the sticky type, RefreshWidgetsEnabled enables inkwell selection but
            // keeps the tint value control off.
            m_cbModel.SelectedStickyType = EColorBarPatchType.SOLID;

            SetMinimumStandardPatchWidth();
        }

        // Event raised by states when mode of color bar editor changes.
        public event EditModeChangedEventHandler eEditModeChangedEventHandler;

        /// <summary>
        /// Lets the form and callers ask a concrete state whether it modifies existing patches or
        /// creates new ones.
        /// </summary>
        public abstract EEditMode GetMode();


        /// <summary>
        /// For outside entities (the model) to insert editor elements.
        /// </summary>
        /// <param name="segment"></param>
        public abstract void InsertSegment(ColorBarSegment segment);

        /// <summary>
        /// Called by form when Patch type is selected.
        /// </summary>
        /// <param name="patchType">PatchType selected.</param>
        public abstract void ColorBarPatchTypeSelectedHandler(EColorBarPatchType patchType);

        /// <summary>
        /// Each subclass decides how an inkwell click moves the step fields forward for the current
        /// patch type.
        /// </summary>
        public abstract void InkWellSelectedHandler(int inkWell);


        /// <summary>
        /// Protected constructor for subclass State
        /// </summary>
        protected ColorBarEditorState()
        {
        }

        /// <summary>
        /// Default values for editor control variables.
        /// </summary>
        protected void ResetSteps()
        {
            // Every step machine goes back to its first stage, so a click sequence left half done
            // is dropped.
            m_overprintStep = EOverprintStep.SELECT_FIRST_INKWELL;
            m_overprintTintStep = EOverprintTintStep.SELECT_FIRST_INKWELL;
            m_grayStep = EGrayStep.SELECT_FIRST_INKWELL;
            m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;

            // -1 marks each inkwell and tint slot as empty.
            m_iInkWell1 = -1;
            m_iInkWell2 = -1;

            m_iTintValue1 = -1;
            m_iTintValue2 = -1;
        }

        /// <summary>
        /// Resets the click steps and selects the patch at the given index.
        /// </summary>
        /// <param name="patchIndex"></param>
        public virtual void PatchSelectedHandler(int patchIndex)
        {
            // Only negative indexes are rejected here; an index past the end of the segment is
            // passed on to the model unchanged.
            if (patchIndex < 0)
            {
                throw new ArgumentException(String.Format("Patch index cannot be negative [{0}]", patchIndex));
            }

            // Steps are reset before the selection moves, so an overprint or gray sequence started
            // on one patch never finishes on another.
            ResetSteps();

            m_cbModel.SelectedPatchIndex = patchIndex;
        }

        /// <summary>
        /// Deletes the selected patch unless it is the magic patch, then fixes up the view window
        /// and the selection so that both stay inside the shorter segment.
        /// </summary>
        public virtual void DeleteButtonClicked()
        {
            // Can't delete Magic Patch...
            if (m_cbModel.IsPatchSelected && !m_cbModel.IsMagicPatch(m_cbModel.SelectedPatchIndex))
            {
                m_cbModel.RemoveSelectedPatch();

                // If color bar is empty deselect the last patch and
                // clear the view
                if (m_cbModel.CBSegment.Count == 0)
                {
                    // An empty bar leaves nothing to select, so the views are rebuilt from scratch
                    // and the controls are refreshed for the no-selection case.
                    m_cbModel.DeselectPatch();
                    m_frmCBEditor.InitColorBarViews();
                    RefreshWidgetsEnabled();
                }
                else
                {   // backup view by one to maintin connection with front of color bar...
                    // When the window reached past the new end and can move left, it slides back
                    // by one. For example, with Count 10 after the delete, Start 3 and End 10
                    // become 2 and 9, and a selection at 10 moves to 9.
                    if (m_cbModel.EndIndex >= m_cbModel.CBSegment.Count &&
                        m_cbModel.StartIndex > 0)
                    {
                        m_cbModel.StartIndex--;
                        m_cbModel.EndIndex--;

                        if (m_cbModel.SelectedPatchIndex == m_cbModel.CBSegment.Count)
                        {
                            m_cbModel.SelectedPatchIndex--;
                        }
                    }
                    else if (m_cbModel.EndIndex >= m_cbModel.CBSegment.Count &&
                            m_cbModel.StartIndex <= 0 &&
                            m_cbModel.SelectedPatchIndex == m_cbModel.CBSegment.Count)
                    {
                        m_cbModel.SelectedPatchIndex--;
                    }
                    else
                    {
                        // Don't care, we're still in view.
                    }

                    // Selecting again resets the click steps and runs any subclass override for
                    // the adjusted index.
                    PatchSelectedHandler(m_cbModel.SelectedPatchIndex);

                    m_frmCBEditor.SetView(m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex, m_cbModel.SelectedPatchIndex);
                    // Deleting the last patch before the magic patch can leave the magic patch
                    // selected, which switches the editor into CREATE mode. The total-patches
                    // label is written only when the event has a subscriber.
                    if (m_cbModel.IsMagicPatch(m_cbModel.SelectedPatchIndex))
                    {
                        if (eEditModeChangedEventHandler != null)
                        {
                            eEditModeChangedEventHandler(EEditMode.CREATE);
                            m_frmCBEditor.CurrentXofNString = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Total Patches:") + " " + m_cbModel.NumberOfPatchesInThisSegmentNotIncludingBreakPatches;
                        }
                    }
                    else
                    {
                        RefreshWidgetsEnabled();
                    }
                }
            }

        }

        /// <summary>
        /// Closing the editor goes through CancelButtonClicked, so an override of that method also
        /// changes what happens after a save.
        /// </summary>
        public virtual void SaveButtonClicked()
        {
            m_cbModel.Save();

            CancelButtonClicked();
        }

        /// <summary>
        /// Disposing the form ends the editing session; this state keeps its reference to the
        /// disposed form.
        /// </summary>
        public virtual void CancelButtonClicked()
        {
            // just dispose of the form object...
            m_frmCBEditor.Dispose();
        }

        public virtual void InsertButtonClicked()
        {
            // Inserts a NOTUSED patch sized from the model's standard width and height.
            // InsertPatch decides where it goes and selects it.
            InsertPatch(ColorBar.Patch.CreateNotUsed(m_cbModel.StandardWidth, m_cbModel.Height, 0));
        }

        protected virtual void UpdateMinimumPatchWidth(ColorBar.Patch patch)
        {
            // Magic and NOTUSED patches each have their own minimum width from the model; every
            // other type uses the general ColorBarMinWidth.
            if ((patch.Type == ColorBar.EPatchType.MAGIC) || (patch.Type == ColorBar.EPatchType.NOTUSED))
            {
                if (patch.Type == ColorBar.EPatchType.MAGIC)
                {
                    m_frmCBEditor.SetMinimumPatchWidthMM(m_cbModel.ColorBarMinMagicWidth);
                }
                else
                {
                    m_frmCBEditor.SetMinimumPatchWidthMM(m_cbModel.ColorBarMinNotUsedWidth);
                }
            }
            else
            {
                m_frmCBEditor.SetMinimumPatchWidthMM(m_cbModel.ColorBarMinWidth);
            }
        }

        protected virtual void SetMinimumStandardPatchWidth()
        {
            m_frmCBEditor.SetMinimumStandardPatchWidth(m_cbModel.ColorBarMinWidth);
        }

        /// <summary>
        /// Before the patch is inserted, the width control's minimum is set for the new patch's
        /// type.
        /// </summary>
        protected virtual void InsertPatch(ColorBar.Patch patch)
        {
            // Set necessary constraints on the patch width.
            UpdateMinimumPatchWidth(patch);

            // Default action is to insert it at the end of the color bar...
            int patchInsertionIndex = m_cbModel.CBSegment.Count - 1;

            // If patch is selected, insert it into current index of color bar & increment selected patch...
            if (m_cbModel.IsPatchSelected)
            {
                // The new patch takes the selected slot and pushes the old selection one place
                // right, and the new patch becomes the selection.
                patchInsertionIndex = m_cbModel.SelectedPatchIndex;
                patch.PatchNumber = patchInsertionIndex;
                m_cbModel.CBSegment.Insert(patchInsertionIndex, patch);
                PatchSelectedHandler(patchInsertionIndex);

                // When the selection sits before StartIndex, both window bounds move back by one.
                if (m_cbModel.SelectedPatchIndex < m_cbModel.StartIndex)
                {
                    // Decrement start & end index
                    m_cbModel.StartIndex--;
                    m_cbModel.EndIndex--;
                }
            }
            else
            {   // Insert at end of color bar, repaint color bar...
                // With no selection the index is Count - 1, so the patch goes just before the
                // current last patch. For example, with 5 patches it lands at 4 and the old last
                // patch moves to 5.
                patch.PatchNumber = patchInsertionIndex;
                m_cbModel.CBSegment.Insert(patchInsertionIndex, patch);
                PatchSelectedHandler(patchInsertionIndex);

                if (m_cbModel.SelectedPatchIndex > m_cbModel.EndIndex)
                {
                    // Slides the window right just far enough to show the new patch at its right
                    // edge. For example, with End 7 and the selection at 9, diff is 2 and both
                    // bounds grow by 2.
                    int diff = m_cbModel.SelectedPatchIndex - m_cbModel.EndIndex;

                    m_cbModel.EndIndex += diff;
                    m_cbModel.StartIndex += diff;
                }
            }

            // Redraws with the selection highlighted, then updates the controls for the new patch.
            m_frmCBEditor.SetView(m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex, m_cbModel.SelectedPatchIndex);
            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// Stores the tint in the model; the subclasses' handlers are left to apply it to a patch.
        /// </summary>
        public virtual void TintValueSelectedHandler(int tintValue)
        {
            m_cbModel.CurrentTintValue = tintValue;
        }

        /// <summary>
        /// The decimal from the form is cast to double for the model. The selected patch's fields
        /// and the total width are then read back, because both can depend on the height.
        /// </summary>
        public virtual void HeightChangedHandler(decimal newHeight)
        {
            m_cbModel.Height = (double)newHeight;

            ReloadPatchInformation();
            ReloadColorBarInformation();
        }

        /// <summary>
        /// The standard width is cast to double, the views are redrawn without a selection
        /// argument, and the patch and bar readouts are reloaded.
        /// </summary>
        public virtual void StandardWidthChangedHandler(decimal newStandardWidth)
        {
            m_cbModel.StandardWidth = (double)newStandardWidth;

            // When the standard width is changed the the view for the front part of the
            // color bar may need to be updated as well, since the standard width effects
            // all patches...
            m_frmCBEditor.SetView(m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex);

            ReloadPatchInformation();
            ReloadColorBarInformation();
        }

        /// <summary>
        /// Writes the width straight into the selected patch in the segment, then redraws and
        /// updates only the total width. Nothing happens when no patch is selected.
        /// </summary>
        public virtual void CurrentPatchWidthChangedHandler(decimal newCurrentWidth)
        {

            if (m_cbModel.IsPatchSelected)
            {
                ((ColorBar.Patch)m_cbModel.CBSegment.Patches[m_cbModel.SelectedPatchIndex]).WidthMM = (double)newCurrentWidth;
                m_frmCBEditor.SetView(m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex);

                ReloadColorBarInformation();
            }
        }

        /// <summary>
        /// Builds a localized label for a patch type. Only TINT reads iTints, and only its first
        /// entry, so other types may pass an empty or null array. Types without a case, such as
        /// MAGIC, fall through to the NotUsed text. For example, TINT with {50} gives the Tint
        /// text, a space, 50 and the localized percent sign.
        /// </summary>
        protected string GetPatchTypeDescription(ColorBar.EPatchType selectedPatchType, int[] iTints)
        {
            var resourceBundle = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor();

            switch (selectedPatchType)
            {
                case ColorBar.EPatchType.SOLID:
                    return resourceBundle.GetString("Solid");

                case ColorBar.EPatchType.TINT:
                    return resourceBundle.GetString("Tint") + " " + iTints[0] + resourceBundle.GetString("%");

                case ColorBar.EPatchType.OVERPRINT:
                    return resourceBundle.GetString("Overprint");

                case ColorBar.EPatchType.GRAY_BALANCE_1:
                    return resourceBundle.GetString("Gray Solid");

                case ColorBar.EPatchType.GRAY_TINT:
                    return resourceBundle.GetString("Gray Tint");

                case ColorBar.EPatchType.PAPER:
                    return resourceBundle.GetString("Paper");

                case ColorBar.EPatchType.BREAK:
                    return resourceBundle.GetString("Break");
            }

            return resourceBundle.GetString("NotUsed");
        }

        /// <summary>
        /// Joins one to three inkwell numbers with the localized plus sign. For example, {1, 3}
        /// gives 1, plus, 3. A null array or any other length gives an empty string.
        /// </summary>
        protected string GetPatchInkwellsDescription(int[] inkWells)
        {
            if (inkWells != null)
            {
                var resourceBundle = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor();

                switch (inkWells.Length)
                {
                    case 1:
                        return inkWells[0].ToString();

                    case 2:
                        return inkWells[0] + resourceBundle.GetString("+") + inkWells[1];

                    case 3:
                        return inkWells[0] + resourceBundle.GetString("+") + inkWells[1] + resourceBundle.GetString("+") + inkWells[2];
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Fills the patch readouts (location, width limit, width, position, type and inks) only
        /// for a selected patch that is not the magic patch. Otherwise the previous values are left
        /// on the form.
        /// </summary>
        protected virtual void ReloadPatchInformation()
        {
            if ((m_cbModel.IsPatchSelected) && !m_cbModel.IsMagicPatch(m_cbModel.SelectedPatchIndex))
            {
                m_frmCBEditor.CurrentPatchLocation = m_cbModel.SelectedPatchLocation;
                
                UpdateMinimumPatchWidth(m_cbModel.SelectedPatch);

                m_frmCBEditor.CurrentPatchWidth = (decimal)m_cbModel.SelectedPatch.WidthMM;

                // Break patches show no position. Other patches show a 1-based position that skips
                // breaks; for example, the first non-break patch of 12 reads 1, of, 12.
                m_frmCBEditor.CurrentXofNString = m_cbModel.IsBreakPatch(m_cbModel.SelectedPatchIndex) ? "" :
                        m_cbModel.SelectedPatchIndexNotIncludingBreakPatches + 1 + " " + ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("of") + " " + m_cbModel.NumberOfPatchesInThisSegmentNotIncludingBreakPatches;

                m_frmCBEditor.CurrentPatchType = GetPatchTypeDescription(m_cbModel.SelectedPatch.Type, m_cbModel.SelectedPatch.GetTintsForPatch());
                m_frmCBEditor.CurrentPatchInk = GetPatchInkwellsDescription(m_cbModel.SelectedPatch.GetInkwellsForPatch());
            }
        }

        /// <summary>
        /// The total bar width is copied from the model as it is.
        /// </summary>
        protected virtual void ReloadColorBarInformation()
        {
            m_frmCBEditor.TotalWidth = m_cbModel.TotalWidth;
        }

        /// <summary>
        /// These getters let subclasses read each step machine's current stage.
        /// </summary>
        protected EOverprintStep GetOverprintStep()
        {
            return m_overprintStep;
        }

        protected EOverprintTintStep GetOverprintTintStep()
        {
            return m_overprintTintStep;
        }

        protected EGrayStep GetGrayStep()
        {
            return m_grayStep;
        }

        protected EGrayTintStep GetGrayTintStep()
        {
            return m_grayTintStep;
        }

        /// <summary>
        /// Sets the model and form editor to the correct state.  Like there's one (1)
        /// Magic Patch to start the color bar editor off with.  Also, which mode is the editor in.
        /// </summary>
        public virtual void RefreshWidgetsEnabled()
        {
            // When the bar holds only the starting magic patch there is nothing to repeat, so
            // Create Repeat is disabled. Otherwise it is enabled, and its pressed state follows
            // the model's create-repeat mode.
            if (m_cbModel.CBSegment.Count == 1 && m_cbModel.IsMagicPatch(0))
            {
                m_frmCBEditor.CreateRepeatButtonEnabled = false;
            }
            else
            {
                m_frmCBEditor.CreateRepeatButtonEnabled = true;
                m_frmCBEditor.CreateRepeatButtonSelected = m_cbModel.InCreateRepeatMode;
            }

            // Save is enabled in every case, including when nothing is selected.
            m_frmCBEditor.SaveButtonEnabled = true;

            // Inserting is blocked while create-repeat mode is on.
            if (m_cbModel.InCreateRepeatMode)
            {
                m_frmCBEditor.InsertButtonEnabled = false;
            }
            else
            {
                m_frmCBEditor.InsertButtonEnabled = true;
            }

            if (m_cbModel.IsPatchSelected)
            {
                m_frmCBEditor.PatchTypeControlEnabled = true;
                m_frmCBEditor.PatchParametersControlEnabled = true;
                m_frmCBEditor.DeleteButtonEnabled = true;

                // Break patches have no editable width.
                m_frmCBEditor.PatchWidthEnabled = !(m_cbModel.SelectedPatch.Type == ColorBar.EPatchType.BREAK);

                // Enabled/Disable Add Repeat button...
                if (m_cbModel.IsRepeatSegmentActive == true)
                {
                    m_frmCBEditor.AddRepeatButtonEnabled = true;
                }
                else
                {
                    m_frmCBEditor.AddRepeatButtonEnabled = false;
                }

                // A break cannot be first in the bar or sit next to another break. Each neighbour
                // returned by GetPatch is checked for null before its type is read.
                if (m_cbModel.SelectedPatchIndex == 0)
                {
                    m_frmCBEditor.BreakPatchTypeButtonEnabled = false;
                }
                else
                {
                    ColorBar.Patch prevPatch = m_cbModel.GetPatch(m_cbModel.SelectedPatchIndex - 1);
                    ColorBar.Patch nextPatch = m_cbModel.GetPatch(m_cbModel.SelectedPatchIndex + 1);

                    if ((prevPatch != null && prevPatch.Type == ColorBar.EPatchType.BREAK) ||
                         (nextPatch != null && nextPatch.Type == ColorBar.EPatchType.BREAK))
                    {
                        m_frmCBEditor.BreakPatchTypeButtonEnabled = false;
                    }
                    else
                    {
                        m_frmCBEditor.BreakPatchTypeButtonEnabled = true;
                    }
                }

                // The inkwell and tint controls follow the sticky patch type, not the selected
                // patch's type, and they stay unchanged when a break is selected. Only TINT turns
                // on the tint value control. Sticky types without a case leave both controls as
                // they were.
                if (m_cbModel.SelectedPatch == null ||
                    m_cbModel.SelectedPatch.Type != ColorBar.EPatchType.BREAK)
                {
                    try
                    {
                        switch (m_cbModel.SelectedStickyType)
                        {
                            case EColorBarPatchType.SOLID:
                                m_frmCBEditor.InkWellSelectionControlEnabled = true;
                                m_frmCBEditor.TintValueControlEnabled = false;
                                break;

                            case EColorBarPatchType.TINT:
                                m_frmCBEditor.InkWellSelectionControlEnabled = true;
                                m_frmCBEditor.TintValueControlEnabled = true;
                                break;

                            case EColorBarPatchType.OVERPRINT:
                            case EColorBarPatchType.THREE_COLOR_OVERPRINT:
                                m_frmCBEditor.InkWellSelectionControlEnabled = true;
                                m_frmCBEditor.TintValueControlEnabled = false;
                                break;

                            case EColorBarPatchType.GRAY_BALANCE_1:
                            case EColorBarPatchType.GRAY_BALANCE_2:
                            case EColorBarPatchType.GRAY_BALANCE_3:
                                m_frmCBEditor.InkWellSelectionControlEnabled = true;
                                m_frmCBEditor.TintValueControlEnabled = false;
                                break;
                        }
                    }
                    catch (System.ApplicationException)
                    {
                        // An ApplicationException raised while the sticky type is read turns off
                        // both the inkwell and the tint controls.
                        m_frmCBEditor.InkWellSelectionControlEnabled = false;
                        m_frmCBEditor.TintValueControlEnabled = false;
                    }
                }
            }
            else
            {
                // Without a selection every patch editing control is disabled, including Insert,
                // whatever the create-repeat mode.
                m_frmCBEditor.InkWellSelectionControlEnabled = false;
                m_frmCBEditor.TintValueControlEnabled = false;
                m_frmCBEditor.PatchTypeControlEnabled = false;
                m_frmCBEditor.PatchParametersControlEnabled = false;
                m_frmCBEditor.DeleteButtonEnabled = false;
                m_frmCBEditor.InsertButtonEnabled = false;
                m_frmCBEditor.AddRepeatButtonEnabled = false;
                m_frmCBEditor.PatchWidthEnabled = false;

            }
        }

        /// <summary>
        /// Moves the fixed-size window one patch left or right, stopping at index 0 and at the last
        /// patch, so its width never changes.
        /// </summary>
        public virtual void BarShiftedHandler(ColorBarViewsControl.EBarDirection direction)
        {
            switch (direction)
            {
                case ColorBarViewsControl.EBarDirection.LEFT:
                    if (m_cbModel.StartIndex > 0)
                    {
                        m_cbModel.StartIndex--;
                        m_cbModel.EndIndex--;
                    }
                    break;
                case ColorBarViewsControl.EBarDirection.RIGHT:
                    if (m_cbModel.EndIndex < m_cbModel.CBSegment.Count - 1)
                    {
                        m_cbModel.StartIndex++;
                        m_cbModel.EndIndex++;
                    }
                    break;
            } // end switch.

            // If the selection is still inside the window, the bar is redrawn. Otherwise the
            // selection is cleared, so no patch outside the window stays selected.
            if (m_cbModel.IsPatchSelected &&
                m_cbModel.SelectedPatchIndex >= m_cbModel.StartIndex && m_cbModel.SelectedPatchIndex <= m_cbModel.EndIndex)
            {
                m_frmCBEditor.SetView(m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex);
            }
            else
            {
                ClearPatch();
            }

            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// Moves the selection forward one patch when there is a next patch, and scrolls the window
        /// by one when the new selection falls past EndIndex.
        /// </summary>
        protected virtual void SelectNextPatch()
        {
            if (m_cbModel.IsPatchSelected &&
                m_cbModel.SelectedPatchIndex + 1 < m_cbModel.CBSegment.Count)
            {
                PatchSelectedHandler(m_cbModel.SelectedPatchIndex + 1);

                // was the selected patch previously not visible, and now it is.  The patch must be off the
                // right edge of the color bar, shift selection forward a patch
                if (m_cbModel.SelectedPatchIndex > m_cbModel.EndIndex)
                {
                    m_cbModel.StartIndex++;
                    m_cbModel.EndIndex++;
                }

                // paint color bar with new selected patch.
                m_frmCBEditor.SetView(m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex, m_cbModel.SelectedPatchIndex);

                // was the selected patch the end of the color bar, and magic patch, so
                // put editor into create mode...
                if (m_cbModel.IsMagicPatch(m_cbModel.SelectedPatchIndex))
                {
                    // Moving onto the magic patch hands control to CREATE mode, and the readout
                    // changes to the total patch count. Ordinary patches just refresh the
                    // controls.
                    if (eEditModeChangedEventHandler != null)
                    {
                        eEditModeChangedEventHandler(EEditMode.CREATE);
                        m_frmCBEditor.CurrentXofNString = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Total Patches:") + " " + m_cbModel.NumberOfPatchesInThisSegmentNotIncludingBreakPatches;
                    }
                }
                else
                {
                    RefreshWidgetsEnabled();
                }

            }
        }

        /// <summary>
        /// The full view may start and/or end with a repeat/magic patch.  If either the start or
        /// end index is less than zero of magic patch index, then set index to default, the start
        /// or end of the current view, respectively...
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public virtual void FullViewSelectedHandler(int start, int end)
        {
            // The requested range is used only when start is not negative and end does not pass
            // the magic patch index. Otherwise the window is kept, but the selection and steps are
            // still cleared.
            if (start >= 0 && end <= m_cbModel.MagicPatchIndex)
            {
                m_cbModel.StartIndex = start;
                m_cbModel.EndIndex = end;
            }

            ClearPatch();
            ResetSteps();
            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// Clears all the labels when no patch is selected
        /// </summary>
        public virtual void ClearPatch()
        {
            // The bar is redrawn unselected and the readouts are blanked before the model drops
            // the selection. Width and location fields are left as they were.
            m_frmCBEditor.UnSelect(m_cbModel.CBSegment, m_cbModel.InkWells,
                m_cbModel.StartIndex, m_cbModel.EndIndex);

            // Set X of N data...
            m_frmCBEditor.CurrentXofNString = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Total Patches:") + " " + m_cbModel.NumberOfPatchesInThisSegmentNotIncludingBreakPatches;

            m_frmCBEditor.CurrentPatchType = "";

            m_frmCBEditor.CurrentPatchInk = "";

            m_cbModel.DeselectPatch();
        }

    }
}
