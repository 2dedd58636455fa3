/*
 * Edits an existing colour bar by replacing the selected patch in place. Choosing a patch type
 * records it on the model as the sticky type, and each later inkwell click builds a patch of that
 * type; paper, break and not-used types replace the patch at once instead. Overprint and three-ink
 * types need several inkwell clicks. Progress is counted through the inherited step fields and
 * remembered inkwells until the last click removes the selected patch, inserts the new one at the
 * selected index and moves on through SelectNextPatch. Selecting a patch reloads the model
 * information and syncs the type and tint selectors to that patch.
 */
using System;
using System.Collections;
using ColorBar;

namespace ColorBarEditor
{
   /// <summary>
   /// Base of the solid bar state, which overrides most of these handlers.
   /// </summary>
   public class ColorBarEditorModifyState : ColorBarEditorState
	{
		public ColorBarEditorModifyState( ColorBarEditorModel cbModel, FormColorBarEditor frmCbEditor ) : base(cbModel, frmCbEditor){ }

		public override EEditMode GetMode(){ return EEditMode.MODIFY; }

		/// <summary>
		/// Runs the base handling first, then reloads patch and bar information before
		/// UpdateSelectedPatch reads the selected patch. The enabled widgets are refreshed last so
		/// they reflect the synced sticky type.
		/// </summary>
		public override void PatchSelectedHandler( int patchIndex )
		{
			base.PatchSelectedHandler( patchIndex );
			ReloadPatchInformation();
			ReloadColorBarInformation();
			UpdateSelectedPatch();
			this.RefreshWidgetsEnabled();
		}

		/// <summary>
		/// Copies the selected patch's type, and for tint patches its first tint value, into both
		/// the form selectors and the model, so the next inkwell click rebuilds a patch of the same
		/// kind. Three-colour overprint, white, gray balance blend and paper break patches are
		/// skipped, so the selectors keep their previous values for them. Nothing happens when no
		/// patch is selected.
		/// </summary>
		protected virtual void UpdateSelectedPatch() 
		{
			if( m_cbModel.IsPatchSelected )
			{
				Patch patch = m_cbModel.SelectedPatch;
				if (   patch.Type != EPatchType.THREE_COLOR_OVERPRINT
					&& patch.Type != EPatchType.WHITE_PATCH
					&& patch.Type != EPatchType.GRAY_BALANCE_BLEND
					&& patch.Type != EPatchType.PAPER_BREAK
				)
				{
					EColorBarPatchType type = m_cbModel.GetColorBarPatchTypeMapper().ConvertToEColorPatchType( patch );

					m_frmCBEditor.SetSelectedColorBarPatchType( type );
					m_cbModel.SelectedStickyType = type;

					if (   patch.Type == EPatchType.TINT
						|| patch.Type == EPatchType.GRAY_BALANCE_TINT	
					  )
					{
						// Only the first tint of the patch is used; if reading it throws
						// ApplicationException, the form falls back to its Tint1 preset and the
						// model takes that preset's value.
						try
						{
							int tint = patch.GetTintsForPatch()[0];
							m_frmCBEditor.SetSelectedTintValue( tint );
							m_cbModel.CurrentTintValue = tint;
						}
						catch( ApplicationException )
						{
							m_frmCBEditor.SetSelectedTint( ETint.Tint1 );
							m_cbModel.CurrentTintValue = m_frmCBEditor.GetTintValue( ETint.Tint1 );
						}
					}

					this.RefreshWidgetsEnabled();
				}
			}
		}

		/// <summary>
		/// Discards any half-done multi-click inkwell sequence before switching type, and does so
		/// even with no patch selected. Solid, tint, overprint and gray types only set the sticky
		/// type and restart their own step at the first inkwell. Paper, break and not-used replace
		/// the selected patch immediately and advance to the next one.
		/// </summary>
		public override void ColorBarPatchTypeSelectedHandler( EColorBarPatchType patchType )
		{
			ResetSteps();
			if( m_cbModel.IsPatchSelected )
			{
				double patchWidth = m_cbModel.SelectedPatch.WidthMM;
				if( patchWidth < m_cbModel.ColorBarMinWidth )
				{
					patchWidth = m_cbModel.StandardWidth;	
				}
				patchWidth = m_cbModel.StandardWidth;

				switch (patchType)
				{
					case (EColorBarPatchType.SOLID):
						m_cbModel.SelectedStickyType = EColorBarPatchType.SOLID;
						break;
					case (EColorBarPatchType.TINT):
						m_cbModel.SelectedStickyType = EColorBarPatchType.TINT;
						break;
					case (EColorBarPatchType.OVERPRINT):
						m_overprintStep = EOverprintStep.SELECT_FIRST_INKWELL; 
						m_cbModel.SelectedStickyType = EColorBarPatchType.OVERPRINT;
						break;
					case (EColorBarPatchType.THREE_COLOR_OVERPRINT):
						m_grayStep = EGrayStep.SELECT_FIRST_INKWELL; 
						m_cbModel.SelectedStickyType = EColorBarPatchType.THREE_COLOR_OVERPRINT;
						break;
					case (EColorBarPatchType.GRAY_BALANCE_1):
						m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;
						m_cbModel.SelectedStickyType = EColorBarPatchType.GRAY_BALANCE_1;
						break;
					case (EColorBarPatchType.GRAY_BALANCE_2):
						m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;
						m_cbModel.SelectedStickyType = EColorBarPatchType.GRAY_BALANCE_2;
						break;
					case (EColorBarPatchType.GRAY_BALANCE_3):
						m_grayTintStep = EGrayTintStep.SELECT_FIRST_INKWELL;
						m_cbModel.SelectedStickyType = EColorBarPatchType.GRAY_BALANCE_3;
						break;
					// Paper and break are built from the standard width, whatever the old patch's
					// width was.
					case (EColorBarPatchType.PAPER):
						m_cbModel.RemoveSelectedPatch();
						m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, Patch.CreatePaper(patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex) );
						this.SelectNextPatch();
						break;
					case (EColorBarPatchType.BREAK):
						m_cbModel.RemoveSelectedPatch();
						// A break is four standard widths wide, so a standard width of 5 gives 20.
						patchWidth = patchWidth * 4.0;
						m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, Patch.CreateBreak(patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex) );
						this.SelectNextPatch();	
						break;
					case (EColorBarPatchType.NOT_USED):
						// Not-used keeps the old patch's width unless it is below
						// ColorBarMinNotUsedWidth; with a minimum of 3, a width of 2 becomes the
						// standard width while 4 stays 4.
						patchWidth = m_cbModel.SelectedPatch.WidthMM;
						if( patchWidth < m_cbModel.ColorBarMinNotUsedWidth ) 
						{
							patchWidth = m_cbModel.StandardWidth;
						}
						m_cbModel.RemoveSelectedPatch();
						m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, Patch.CreateNotUsed(patchWidth, m_cbModel.Height, m_cbModel.SelectedPatchIndex) );
						this.SelectNextPatch();	
						break;
				}
	
				// Redraws the whole segment with the current inkwells, visible range and selection
				// after any replacement.
				m_frmCBEditor.SetView( m_cbModel.CBSegment, m_cbModel.InkWells, m_cbModel.StartIndex, m_cbModel.EndIndex, m_cbModel.SelectedPatchIndex );
				this.RefreshWidgetsEnabled();
			}
		}

		/// <summary>
		/// Builds a patch of the sticky type from the clicked inkwell and swaps it in for the
		/// selected patch. The width is the selected patch's own, or the standard width when it is
		/// below ColorBarMinWidth or the patch is a white patch. With no selected patch, clicks are
		/// ignored and no step advances.
		/// </summary>
		public override void InkWellSelectedHandler( int inkWell )
		{
			if( m_cbModel.IsPatchSelected )
			{
				double patchWidth = m_cbModel.SelectedPatch.WidthMM;
				if( ( patchWidth < m_cbModel.ColorBarMinWidth ) || m_cbModel.SelectedPatch.Type == EPatchType.WHITE_PATCH ) 
					patchWidth = m_cbModel.StandardWidth;	

				switch (m_cbModel.SelectedStickyType)
				{
					// Paper patches take no ink, so inkwell clicks do nothing for this sticky
					// type.
					case (EColorBarPatchType.PAPER):
						break;
					case (EColorBarPatchType.SOLID):
						// The old patch is removed first and the new one is inserted at
						// SelectedPatchIndex, so the number of patches does not grow.
						m_cbModel.RemoveSelectedPatch();
						m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, Patch.CreateSolid(inkWell, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex) );
						this.SelectNextPatch();
						break;
					case (EColorBarPatchType.TINT):
						m_cbModel.RemoveSelectedPatch();
						m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, Patch.CreateTint(inkWell, m_cbModel.CurrentTintValue, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex) );
						this.SelectNextPatch();
						break;
					case EColorBarPatchType.OVERPRINT:
						switch( this.GetOverprintStep() )
						{
							// The first click only remembers the inkwell. Clicking that same
							// inkwell again at the second step is ignored and the step does not
							// move.
							case EOverprintStep.SELECT_FIRST_INKWELL:
								m_iInkWell1 = inkWell;
								m_overprintStep = EOverprintStep.SELECT_SECOND_INKWELL;
								break;
							case EOverprintStep.SELECT_SECOND_INKWELL:
								if( inkWell != m_iInkWell1 )
								{
									m_cbModel.RemoveSelectedPatch();
									Patch newPatch = null;
									// Inkwell numbers are passed lower first, so clicks 4 then 2
									// give the same overprint as 2 then 4.
									if( inkWell > m_iInkWell1 )
									{
										newPatch = Patch.CreateOverPrint( m_iInkWell1, inkWell, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									else
									{
										newPatch = Patch.CreateOverPrint( inkWell, m_iInkWell1, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, newPatch );
									this.SelectNextPatch();
								}
								break;
						}						
						break;
					case EColorBarPatchType.THREE_COLOR_OVERPRINT:
						switch( this.GetGrayStep() )
						{
							case EGrayStep.SELECT_FIRST_INKWELL:
								m_iInkWell1 = inkWell;
								m_grayStep = EGrayStep.SELECT_SECOND_INKWELL;
								break;
							case EGrayStep.SELECT_SECOND_INKWELL:
								if( inkWell != m_iInkWell1 )
								{
									m_iInkWell2 = inkWell;
									m_grayStep = EGrayStep.SELECT_THIRD_INKWELL;
								}
								break;
							// All three inkwells are distinct here, because the second step
							// refuses the first inkwell and this step refuses both. Exactly one of
							// the six orderings below matches, and the patch gets the inkwells in
							// ascending order. For example, clicks 5, 1, 3 reach the m_iInkWell2 <
							// inkWell < m_iInkWell1 branch and give 1, 3, 5.
							case EGrayStep.SELECT_THIRD_INKWELL:
								if(    inkWell != m_iInkWell1 
									&& inkWell != m_iInkWell2 ) 					
								{
									m_cbModel.RemoveSelectedPatch();
									Patch newPatch = null;
									if( inkWell < m_iInkWell1 && m_iInkWell1 < m_iInkWell2 )
									{
										newPatch = Patch.CreateGraySolid( inkWell, m_iInkWell1, m_iInkWell2, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									else
									if( inkWell < m_iInkWell2 && m_iInkWell2 < m_iInkWell1 )
									{
										newPatch = Patch.CreateGraySolid( inkWell, m_iInkWell2, m_iInkWell1, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									else
									if( m_iInkWell1 < m_iInkWell2 && m_iInkWell2 < inkWell )
									{
										newPatch = Patch.CreateGraySolid( m_iInkWell1, m_iInkWell2, inkWell, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									else
									if( m_iInkWell1 < inkWell && inkWell < m_iInkWell2 )
									{
										newPatch = Patch.CreateGraySolid( m_iInkWell1, inkWell, m_iInkWell2, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									else
									if( m_iInkWell2 < inkWell && inkWell < m_iInkWell1 )
									{
										newPatch = Patch.CreateGraySolid( m_iInkWell2, inkWell, m_iInkWell1, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
									else
									if( m_iInkWell2 < m_iInkWell1 && m_iInkWell1 < inkWell )
									{
										newPatch = Patch.CreateGraySolid( m_iInkWell2, m_iInkWell1, inkWell, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex );
									}
											
									m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, newPatch );
									this.SelectNextPatch();
								}
								break;
						}						
						break;
					case EColorBarPatchType.GRAY_BALANCE_1:
					case EColorBarPatchType.GRAY_BALANCE_2:
					case EColorBarPatchType.GRAY_BALANCE_3:
						switch( this.GetGrayTintStep() )
						{
							case EGrayTintStep.SELECT_FIRST_INKWELL:
								m_iInkWell1 = inkWell;
								// Each tint percentage comes from the mapper's gray balance values
								// for the sticky type, read at the step where its inkwell is
								// chosen.
								m_iTintValue1 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor( m_cbModel.SelectedStickyType ).ITintPercentage1;
								m_grayTintStep = EGrayTintStep.SELECT_SECOND_INKWELL;
								break;
							case EGrayTintStep.SELECT_SECOND_INKWELL:
								if( inkWell != m_iInkWell1 )
								{
									m_iInkWell2 = inkWell;
									m_iTintValue2 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor( m_cbModel.SelectedStickyType ).ITintPercentage2;
									m_grayTintStep = EGrayTintStep.SELECT_THIRD_INKWELL;
								}
								break;
							case EGrayTintStep.SELECT_THIRD_INKWELL:
								if(    inkWell != m_iInkWell1 
									&& inkWell != m_iInkWell2 ) 					
								{
									// The inkwells below are sorted ascending as in the
									// three-colour overprint case. The three tint values, however,
									// are passed in step order 1, 2, 3, whichever branch matches.
									int tintValue3 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor( m_cbModel.SelectedStickyType ).ITintPercentage3;

									m_cbModel.RemoveSelectedPatch();

									Patch newPatch = null;
									if( inkWell < m_iInkWell1 && m_iInkWell1 < m_iInkWell2 )
									{
										newPatch = Patch.CreateGrayTint(inkWell, m_iInkWell1, m_iInkWell2, m_iTintValue1, m_iTintValue2, tintValue3, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex);
									}
									else
									if( inkWell < m_iInkWell2 && m_iInkWell2 < m_iInkWell1 )
									{
										newPatch = Patch.CreateGrayTint(inkWell, m_iInkWell2, m_iInkWell1, m_iTintValue1, m_iTintValue2, tintValue3, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex);
									}
									else
									if( m_iInkWell1 < m_iInkWell2 && m_iInkWell2 < inkWell )
									{
										newPatch = Patch.CreateGrayTint(m_iInkWell1, m_iInkWell2, inkWell, m_iTintValue1, m_iTintValue2, tintValue3, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex);
									}
									else
									if( m_iInkWell1 < inkWell && inkWell < m_iInkWell2 )
									{
										newPatch = Patch.CreateGrayTint(m_iInkWell1, inkWell, m_iInkWell2, m_iTintValue1, m_iTintValue2, tintValue3, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex);
									}
									else
									if( m_iInkWell2 < inkWell && inkWell < m_iInkWell1 )
									{
										newPatch = Patch.CreateGrayTint(m_iInkWell2, inkWell, m_iInkWell1, m_iTintValue1, m_iTintValue2, tintValue3, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex);
									}
									else
									if( m_iInkWell2 < m_iInkWell1 && m_iInkWell1 < inkWell )
									{
										newPatch = Patch.CreateGrayTint(m_iInkWell2, m_iInkWell1, inkWell, m_iTintValue1, m_iTintValue2, tintValue3, patchWidth, m_cbModel.Height, true, m_cbModel.SelectedPatchIndex);
									}
											
									m_cbModel.CBSegment.Insert( m_cbModel.SelectedPatchIndex, newPatch );
									this.SelectNextPatch();
								}
								break;
						}						
						break;
				}
			}
		}

		/// <summary>
		/// Hands the segment's patches to InsertPatch from last to first. When InsertPatch puts
		/// each one at the same position, as the solid bar state's does at index 0, the segment's
		/// original order is kept.
		/// </summary>
		public override void InsertSegment( ColorBarSegment segment )
		{
			ArrayList patches = segment.Patches;
			for(int i = (patches.Count - 1); i >= 0; i--) 
			{
				this.InsertPatch( (Patch) patches[i] );
			}
		}
	}
}
