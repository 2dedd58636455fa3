/*
 * Implements the editor's create mode, turning patch-type picks and inkwell clicks into new
 * patches inserted into the model's segment at the selected index, then redrawing the form. Paper,
 * not-used and break patches are inserted as soon as their type is picked. Solid and tint types
 * are stored as the model's sticky type and inserted on each inkwell click. Overprint,
 * three-colour overprint and gray balance types collect two or three inkwells across several
 * clicks, using the inherited step fields and m_iInkWell1/m_iInkWell2 as state shared between
 * calls. ColorBarPatchTypeSelectedHandler must run before InkWellSelectedHandler, because the
 * model's SelectedStickyType getter throws an ApplicationException while no type is selected.
 */
using System.Text;

using AlraLio.ColorEnumerations;
using ColorBar;

namespace ColorBarEditor
{
    /// <summary>
    /// ColorBarEditorCreateState
    /// State to create a color bar
    /// </summary>
    public class ColorBarEditorCreateState : ColorBarEditorState
    {
        /// <summary>
        /// Constructs the state given a model and form
        /// </summary>
        /// <param name="cbModel"></param>
        /// <param name="frmCbEditor"></param>
        public ColorBarEditorCreateState( ColorBarEditorModel cbModel, FormColorBarEditor frmCbEditor )
            :
			
            base( cbModel, frmCbEditor )
        {

        }

        /// <summary>
        /// Gets the state of this object
        /// </summary>
        /// <returns></returns>
        public override EEditMode GetMode()
        {
            return EEditMode.CREATE;
        }

        /// <summary>
        /// Inserts a patch in the edit deficition at the selected patch
        /// </summary>
        /// <param name="patch"></param>
        protected override void InsertPatch( Patch patch )
        {
            //
            // Update the minimum size
            //
            UpdateMinimumPatchWidth(patch);

            //
            // Insert the patch ,at the selcted patch
            //
			int iInsertIndex = m_cbModel.SelectedPatchIndex;
            // PatchNumber is overwritten with the insertion index, so the 0 passed to the Patch
            // factories does not survive insertion.
            patch.PatchNumber = iInsertIndex;
            m_cbModel.CBSegment.Insert(iInsertIndex, patch);
			// Reselecting the new patch refreshes the form's width and patch count through this
			// class's PatchSelectedHandler override. That override also reloads the bar
			// information and refreshes widget enablement.
			PatchSelectedHandler(iInsertIndex);
			
			//
			// Increment the view by the amount insert past the end of the current view
			//
			if (m_cbModel.SelectedPatchIndex > m_cbModel.EndIndex - 1)
			{
				// Scrolls the view by just enough to show the selection, treating EndIndex as
				// exclusive. Example: Start 0, End 10, selected 12 gives inc 2, so both move by 3
				// to Start 3, End 13, and index 12 becomes the last visible patch.
				int inc = m_cbModel.SelectedPatchIndex - m_cbModel.EndIndex;
				m_cbModel.EndIndex += (inc + 1);
				m_cbModel.StartIndex += (inc + 1);
			}

			// The selection moves to the last index rather than staying on the inserted patch. In
			// a normal bar that last patch is the magic patch appended by the model's Initialize,
			// so the next insert goes just before it.
			m_cbModel.SelectedPatchIndex = m_cbModel.CBSegment.Count - 1;
            // This overload also passes the selected index, unlike the calls at the end of the two
            // handlers.
            m_frmCBEditor.SetView( m_cbModel.CBSegment, 
                                   m_cbModel.InkWells,
                                   m_cbModel.StartIndex, 
                                   m_cbModel.EndIndex, 
                                   m_cbModel.SelectedPatchIndex );

            // #176 update width/height and x of n
            ReloadColorBarInformation();
        }

        /// <summary>
        /// Handles the selection of the patch
        /// </summary>
        /// <param name="patchIndex"></param>
        public override void PatchSelectedHandler( int patchIndex )
        {
            // The base handler runs first so the model's selection is current before SelectedPatch
            // is read. SelectedPatch throws NoPatchSelectedException when the index is -1 on a
            // non-solid bar.
            base.PatchSelectedHandler( patchIndex );
            m_frmCBEditor.CurrentPatchWidth = (decimal)m_cbModel.SelectedPatch.WidthMM;
            // The count skips break patches and stops at the magic patch if there is one. Example:
            // magic patch at index 5 with one break before it gives "Total Patches: 4".
            m_frmCBEditor.CurrentXofNString = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Total Patches:") + " " + 
                m_cbModel.NumberOfPatchesInThisSegmentNotIncludingBreakPatches;
            // Create mode shows no type or ink for the selected patch, so both fields are cleared.
            m_frmCBEditor.CurrentPatchType = "";
            m_frmCBEditor.CurrentPatchInk = "";
            
            // #176 update width/height and x of n
            ReloadColorBarInformation();
            // This runs the override below, which keeps delete and parameter editing disabled.
            RefreshWidgetsEnabled();

        }

        /// <summary>
        /// Handles the selection of a color bar patch type
        /// </summary>
        /// <param name="patchType"></param>
        public override void ColorBarPatchTypeSelectedHandler( EColorBarPatchType patchType )
        {
            // Clears any partly collected multi-inkwell choice, so inkwells clicked for a previous
            // type are not carried into the new one.
            ResetSteps();

            switch ( patchType )
            {
                case EColorBarPatchType.SOLID:

                    // Solid and tint only set the sticky type; each later inkwell click inserts
                    // one patch.
                    m_cbModel.SelectedStickyType = EColorBarPatchType.SOLID;
                    break;

                case EColorBarPatchType.TINT:

                    m_cbModel.SelectedStickyType = EColorBarPatchType.TINT;
                    break;

                case EColorBarPatchType.OVERPRINT:

                    // Overprint needs two distinct inkwells, so collection starts at the first.
                    m_overprintStep = EOverprintStep.SELECT_FIRST_INKWELL;
                    m_cbModel.SelectedStickyType = EColorBarPatchType.OVERPRINT;
                    break;

                case EColorBarPatchType.THREE_COLOR_OVERPRINT:

                    // Three-colour overprint collects three distinct inkwells through m_grayStep.
                    m_grayStep = EGrayStep.SELECT_FIRST_INKWELL;
                    m_cbModel.SelectedStickyType = EColorBarPatchType.THREE_COLOR_OVERPRINT;
                    break;

                case EColorBarPatchType.GRAY_BALANCE_1:

                    // All three gray balance types share m_grayTintStep; the sticky type set here
                    // later decides which tint percentages the mapper returns.
                    m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;
                    m_cbModel.SelectedStickyType = EColorBarPatchType.GRAY_BALANCE_1;
                    break;

                case EColorBarPatchType.GRAY_BALANCE_2:

                    m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;
                    m_cbModel.SelectedStickyType = EColorBarPatchType.GRAY_BALANCE_2;
                    break;

                case EColorBarPatchType.GRAY_BALANCE_3:

                    m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;
                    m_cbModel.SelectedStickyType = EColorBarPatchType.GRAY_BALANCE_3;
                    break;

                case EColorBarPatchType.PAPER:

                    // Paper, not-used and break patches need no inkwell and are inserted at once,
                    // without changing SelectedStickyType.
                    InsertPatch( Patch.CreatePaper( m_cbModel.StandardWidth,
                                                    m_cbModel.Height,
                                                    true, 0 ) );
                    break;

                case EColorBarPatchType.NOT_USED:

                    InsertPatch( Patch.CreateNotUsed( m_cbModel.StandardWidth,
                                                      m_cbModel.Height,
                                                      0 ) );
                    break;

                case EColorBarPatchType.BREAK:

                    // A break is four times the widest patch in the segment, e.g. a widest patch
                    // of 6 mm gives a 24 mm break. The model's calibration width setter uses the
                    // same rule.
                    InsertPatch( Patch.CreateBreak( m_cbModel.CBSegment.GetWidthOfWidestPatch() * 4,
                                                    m_cbModel.Height,
                                                    true, 0 ) );
                    break;
            }

            // Redraws after every pick, including picks that only set a sticky type and insert
            // nothing.
            m_frmCBEditor.SetView( m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex );

            RefreshWidgetsEnabled();
        }

        /// <summary>
        /// Handles the selction of an inkwell
        /// </summary>
        /// <param name="inkWell"></param>
        public override void InkWellSelectedHandler( int inkWell )
        {
            // Throws ApplicationException if no type has been picked or the model's
            // DeSelectStickyType has cleared it.
            switch ( m_cbModel.SelectedStickyType )
            {
                // Create a solid patch and inkwell and insert it the the color bar definition
                case EColorBarPatchType.SOLID:

                    // StandardWidth in calibration mode is the first patch width of the selected
                    // patch's segment; otherwise it is the definition's standard width.
                    InsertPatch( Patch.CreateSolid( inkWell,m_cbModel.StandardWidth,m_cbModel.Height, true, 0) );
                    break;

                // Create a tint patch the inkwell and the current tint selected and insert it into
                // the color bar definition
                case EColorBarPatchType.TINT:
                    
                    // CurrentTintValue is used as stored, because the model does no validation on
                    // it.
                    InsertPatch( Patch.CreateTint( inkWell, m_cbModel.CurrentTintValue, m_cbModel.StandardWidth, m_cbModel.Height, true, 0) );
                    break;

                // Wait until two inkwells have been seleted then make af two solid's gray overprint
                // and insert this into the color bar definition
                case EColorBarPatchType.OVERPRINT:
                    
                    switch (GetOverprintStep())
                    {
                        case EOverprintStep.SELECT_FIRST_INKWELL:

                            // The first click only records the inkwell and waits for the second.
                            m_iInkWell1 = inkWell;
                            m_overprintStep = EOverprintStep.SELECT_SECOND_INKWELL;
                            break;

                        case EOverprintStep.SELECT_SECOND_INKWELL:

                            // Clicking the same inkwell again is ignored, and the step stays at
                            // the second inkwell.
                            if (inkWell != m_iInkWell1)
                            {
								Patch patch;
								// The lower-numbered inkwell always goes first, so clicking 3 then
								// 1 builds the same patch as 1 then 3. The step is not changed
								// here, so each further click pairs with the stored first inkwell.
								if ( inkWell > m_iInkWell1 )
								{
	                                patch = Patch.CreateOverPrint( m_iInkWell1, inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
								}
								else
								{
	                                patch = Patch.CreateOverPrint( inkWell, m_iInkWell1, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
								}
                                InsertPatch( patch );
                            }
                            break;
                    }                    
                    break;
                // Wait until three inkwells have been selected then make a gray patch from
                // three solids and insert it into the color bar definition
                case EColorBarPatchType.THREE_COLOR_OVERPRINT:

                    switch (GetGrayStep())
                    {
                        case EGrayStep.SELECT_FIRST_INKWELL:

                            m_iInkWell1 = inkWell;
                            m_grayStep = EGrayStep.SELECT_SECOND_INKWELL;
                            break;

                        case EGrayStep.SELECT_SECOND_INKWELL:

                            // A repeated inkwell is ignored, and the state waits for a different
                            // one.
                            if (inkWell != m_iInkWell1)
                            {
                                m_iInkWell2 = inkWell;
                                m_grayStep = EGrayStep.SELECT_THIRD_INKWELL;
                            }
                            break;

                        case EGrayStep.SELECT_THIRD_INKWELL:

                            // The third inkwell must differ from both stored ones; otherwise
                            // nothing is inserted.
                            if (inkWell != m_iInkWell1 && inkWell != m_iInkWell2)
                            {
                                Patch patch = null;

                                // The six branches cover every order of three distinct values and
                                // pass them in ascending order, so one always matches and patch is
                                // never null here. Example: clicks 4, 1, 2 match m_iInkWell2 <
                                // inkWell < m_iInkWell1 and give CreateGraySolid(1, 2, 4).
                                if (inkWell < m_iInkWell1 && m_iInkWell1 < m_iInkWell2)
                                {
                                    patch = Patch.CreateGraySolid(inkWell, m_iInkWell1, m_iInkWell2, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
                                }
                                else if (inkWell < m_iInkWell2 && m_iInkWell2 < m_iInkWell1)
                                {
                                    patch = Patch.CreateGraySolid(inkWell, m_iInkWell2, m_iInkWell1, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
                                }
                                else if (m_iInkWell1 < m_iInkWell2 && m_iInkWell2 < inkWell)
                                {
                                    patch = Patch.CreateGraySolid(m_iInkWell1, m_iInkWell2, inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
                                }
                                else if (m_iInkWell1 < inkWell && inkWell < m_iInkWell2)
                                {
                                    patch = Patch.CreateGraySolid(m_iInkWell1, inkWell, m_iInkWell2, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
                                }
                                else if (m_iInkWell2 < inkWell && inkWell < m_iInkWell1)
                                {
                                    patch = Patch.CreateGraySolid(m_iInkWell2, inkWell, m_iInkWell1, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
                                }
                                else if (m_iInkWell2 < m_iInkWell1 && m_iInkWell1 < inkWell)
                                {
                                    patch = Patch.CreateGraySolid(m_iInkWell2, m_iInkWell1, inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
                                }
                                // The step stays at the third inkwell after insertion, so another
                                // click builds a new patch with the same first two inkwells.
                                InsertPatch( patch );
                            }
                            break;
                    }

                    break;

                case EColorBarPatchType.GRAY_BALANCE_1:
                case EColorBarPatchType.GRAY_BALANCE_2:
                case EColorBarPatchType.GRAY_BALANCE_3:

                    // Uses the same three-click, distinct-inkwell rules as the three-colour
                    // overprint, but also records tint percentages.
                    switch( GetGrayTintStep() )
                    {
                        case EGrayTintStep.SELECT_FIRST_INKWELL:

                            m_iInkWell1 = inkWell;
                            // Each tint percentage is read from the mapper for the current sticky
                            // type at the moment its inkwell is accepted.
                            m_iTintValue1 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor(
                                m_cbModel.SelectedStickyType).ITintPercentage1;
                            m_grayTintStep = EGrayTintStep.SELECT_SECOND_INKWELL;
                            break;

                        case EGrayTintStep.SELECT_SECOND_INKWELL:

                            if ( inkWell != m_iInkWell1 )
                            {
                                m_iInkWell2 = inkWell;
                                m_iTintValue2 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor(
                                    m_cbModel.SelectedStickyType).ITintPercentage2;
                                m_grayTintStep = EGrayTintStep.SELECT_THIRD_INKWELL;
                            }
                            break;

                        case EGrayTintStep.SELECT_THIRD_INKWELL:

                            if ( inkWell != m_iInkWell1 && inkWell != m_iInkWell2 )
                            {
                                // The third percentage is only fetched once all three inkwells are
                                // distinct.
                                int iGrayTintValue3 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor(
                                    m_cbModel.SelectedStickyType).ITintPercentage3;
                                Patch patch = null;

                                // The inkwells are ordered ascending with the same six-way test as
                                // the gray solid case above.
                                if ( inkWell < m_iInkWell1 && m_iInkWell1 < m_iInkWell2 )
                                {
                                    patch = Patch.CreateGrayTint( inkWell, 
                                                                  m_iInkWell1, 
                                                                  m_iInkWell2,
                                                                  m_iTintValue1,
                                                                  m_iTintValue2,
                                                                  iGrayTintValue3,
                                                                  m_cbModel.StandardWidth,
                                                                  m_cbModel.Height,
                                                                  true,
                                                                  0 );
                                }
                                else if ( inkWell < m_iInkWell2 && m_iInkWell2 < m_iInkWell1 )
                                {
                                    patch = Patch.CreateGrayTint( inkWell,
                                                                  m_iInkWell2,
                                                                  m_iInkWell1,
                                                                  m_iTintValue1,
                                                                  m_iTintValue2,
                                                                  iGrayTintValue3,
                                                                  m_cbModel.StandardWidth,
                                                                  m_cbModel.Height,
                                                                  true,
                                                                  0 );
                                }
                                else if ( m_iInkWell1 < m_iInkWell2 && m_iInkWell2 < inkWell )
                                {
                                    patch = Patch.CreateGrayTint( m_iInkWell1,
                                                                  m_iInkWell2,
                                                                  inkWell,
                                                                  m_iTintValue1,
                                                                  m_iTintValue2,
                                                                  iGrayTintValue3,
                                                                  m_cbModel.StandardWidth,
                                                                  m_cbModel.Height,
                                                                  true,
                                                                  0 );
                                }
                                else if ( m_iInkWell1 < inkWell && inkWell < m_iInkWell2 )
                                {
                                    patch = Patch.CreateGrayTint( m_iInkWell1,
                                                                  inkWell,
                                                                  m_iInkWell2,
                                                                  m_iTintValue1,
                                                                  m_iTintValue2,
                                                                  iGrayTintValue3,
                                                                  m_cbModel.StandardWidth,
                                                                  m_cbModel.Height,
                                                                  true,
                                                                  0 );

                                }
                                else if ( m_iInkWell2 < inkWell && inkWell < m_iInkWell1 )
                                {
                                    patch = Patch.CreateGrayTint( m_iInkWell2,
                                                                  inkWell,
                                                                  m_iInkWell1,
                                                                  m_iTintValue1,
                                                                  m_iTintValue2,
                                                                  iGrayTintValue3,
                                                                  m_cbModel.StandardWidth,
                                                                  m_cbModel.Height,
                                                                  true,
                                                                  0 );
                                }
                                else if ( m_iInkWell2 < m_iInkWell1 && m_iInkWell1 < inkWell )
                                {
                                    patch = Patch.CreateGrayTint( m_iInkWell2,
                                                                  m_iInkWell1,
                                                                  inkWell,
                                                                  m_iTintValue1,
                                                                  m_iTintValue2,
                                                                  iGrayTintValue3,
                                                                  m_cbModel.StandardWidth,
                                                                  m_cbModel.Height,
                                                                  true,
                                                                  0 );
                                }
                                // As with the gray solid, the step is left at the third inkwell
                                // after insertion.
                                InsertPatch( patch );
                            }
                            break;
                    }

                    break;
            }

            // Redraws even when the click only advanced a step without inserting a patch.
            m_frmCBEditor.SetView( m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex );

            RefreshWidgetsEnabled();

        }

        /// <summary>
        /// Refresh the enabled state of all the widgets for this state
        /// </summary>
        public override void RefreshWidgetsEnabled()
        {
            // The base enablement is applied first, and then create mode disables delete and patch
            // parameter editing on top of it.
            base.RefreshWidgetsEnabled();

            m_frmCBEditor.DeleteButtonEnabled = false;
            m_frmCBEditor.PatchParametersControlEnabled = false;
        }

        /// <summary>
        /// Insert a segment at the current location
        /// </summary>
        /// <param name="segment"></param>
        public override void InsertSegment( ColorBarSegment segment )
        {
            // Inserts the segment's own Patch objects, so each one's PatchNumber is overwritten
            // and its minimum width is checked on the way in.
            System.Collections.ArrayList patches = segment.Patches;

            // Each InsertPatch moves the selection to the segment's last index. After the first
            // patch, the rest therefore go in just before the last patch, in list order.
            for ( int i = 0; i < patches.Count; i++ ) 
            { 
                InsertPatch( ( Patch )patches[i] ); 
            }
        }
    }
}
