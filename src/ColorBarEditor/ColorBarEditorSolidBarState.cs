/*
 * Builds a solid bar by adding patches rather than replacing them: each patch made from an inkwell
 * click is inserted at index 0 with the model's standard width. It reuses the sticky type, step
 * fields and remembered inkwells of the modify state but has its own step handlers, which, unlike
 * the modify state's versions, remove nothing. Selection, width, deletion, shifting and reload
 * hooks are overridden as empty, so selecting a patch only restarts the inkwell sequence.
 * RefreshWidgetsEnabled also shows a text description of the selected patch's type and inks.
 */
using System;
using ColorBar;
using ColorBar.UI;
using ColorEnumerations;

namespace ColorBarEditor
{
	public class ColorBarEditorSolidBarState : ColorBarEditorModifyState
	{
		public ColorBarEditorSolidBarState( ColorBarEditorModel cbModel, FormColorBarEditor frmCbEditor ) : base( cbModel, frmCbEditor ){ }

		/// <summary>
		/// Only restarts a pending multi-click sequence and refreshes widgets; the clicked index is
		/// not used and nothing is reloaded.
		/// </summary>
		public override void PatchSelectedHandler( int patchIndex )
		{
			ResetSteps();
			this.RefreshWidgetsEnabled();
		}

		public override void InsertSegment( ColorBarSegment colorBarSegment )
		{
			//Do Nothing
		}		

		public override void ClearPatch( ){ }
		
		/// <summary>
		/// Unlike the modify state, there is no selected-patch check and no removal. Solid and tint
		/// patches are added at once, and multi-ink types go through the step handlers below. Any
		/// other sticky type makes clicks do nothing.
		/// </summary>
		public override void InkWellSelectedHandler( int inkWell )
		{
			switch( m_cbModel.SelectedStickyType )
			{
				case EColorBarPatchType.SOLID:
					// Inserting at 0 puts each new patch before the existing ones, so the newest
					// patch comes first.
					m_cbModel.CBSegment.Insert( 0, Patch.CreateSolid(inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0) );
					break;
				case EColorBarPatchType.TINT:
					m_cbModel.CBSegment.Insert( 0, Patch.CreateTint(inkWell, m_cbModel.CurrentTintValue, m_cbModel.StandardWidth, m_cbModel.Height, true, 0) );
					break;
				case EColorBarPatchType.OVERPRINT:
					HandleOverprintSelectedInkwell( inkWell );
					break;
				case EColorBarPatchType.THREE_COLOR_OVERPRINT:
					Handle3ColorOverprintSelectedInkwell( inkWell );
					break;
				case EColorBarPatchType.GRAY_BALANCE_1:
				case EColorBarPatchType.GRAY_BALANCE_2:
				case EColorBarPatchType.GRAY_BALANCE_3:
					HandleGrayTintSelectedInkwell( inkWell );
					break;
			}
		}

		/// <summary>
		/// Matches the modify state for solid, tint and multi-ink types, but paper, break and
		/// not-used have no case here. Choosing them only resets the steps and leaves the sticky
		/// type unchanged.
		/// </summary>
		public override void ColorBarPatchTypeSelectedHandler( EColorBarPatchType patchType )
		{
			ResetSteps();
			switch( patchType )
			{
				case EColorBarPatchType.SOLID:
					m_cbModel.SelectedStickyType = EColorBarPatchType.SOLID;
					break;
				case EColorBarPatchType.TINT:
					m_cbModel.SelectedStickyType = EColorBarPatchType.TINT;
					break;
				case EColorBarPatchType.OVERPRINT:
					m_overprintStep = EOverprintStep.SELECT_FIRST_INKWELL; 
					m_cbModel.SelectedStickyType = EColorBarPatchType.OVERPRINT;
					break;
				case EColorBarPatchType.THREE_COLOR_OVERPRINT:
					m_grayStep = EGrayStep.SELECT_FIRST_INKWELL; 
					m_cbModel.SelectedStickyType = EColorBarPatchType.THREE_COLOR_OVERPRINT;
					break;
				case EColorBarPatchType.GRAY_BALANCE_1:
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
			}
			RefreshWidgetsEnabled();
		}
		
		/// <summary>
		/// Runs the three-click gray balance sequence, collecting distinct inkwells and their tint
		/// percentages from the mapper, then adds the patch at index 0 on the third click. The
		/// inkwells are sorted ascending across the six possible orderings while the tint values
		/// stay in step order. For example, clicks 2, 6, 4 take the m_iInkWell1 &lt; inkWell &lt;
		/// m_iInkWell2 branch and give inkwells 2, 4, 6.
		/// </summary>
		private void HandleGrayTintSelectedInkwell( int inkWell )
		{
			switch( GetGrayTintStep() )
			{
				case EGrayTintStep.SELECT_FIRST_INKWELL:
					m_iInkWell1 = inkWell;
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
					// A click on an inkwell already chosen is ignored, and the step stays at the
					// third.
					if(    inkWell != m_iInkWell1 
						&& inkWell != m_iInkWell2 ) 					
					{
						int tintValue3 = m_cbModel.GetColorBarPatchTypeMapper().GetGrayBalanceTintValuesFor( m_cbModel.SelectedStickyType ).ITintPercentage3;
						Patch newPatch = null;
						if( inkWell < m_iInkWell1 && m_iInkWell1 < m_iInkWell2 )
						{
							newPatch = Patch.CreateGrayTint(inkWell, m_iInkWell1, m_iInkWell2, m_iTintValue1, m_iTintValue2, tintValue3, m_cbModel.StandardWidth, m_cbModel.Height, true,0);
						}
						else
						if( inkWell < m_iInkWell2 && m_iInkWell2 < m_iInkWell1 )
						{
							newPatch = Patch.CreateGrayTint(inkWell, m_iInkWell2, m_iInkWell1, m_iTintValue1, m_iTintValue2, tintValue3, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
						}
						else
						if( m_iInkWell1 < m_iInkWell2 && m_iInkWell2 < inkWell )
						{
							newPatch = Patch.CreateGrayTint(m_iInkWell1, m_iInkWell2, inkWell, m_iTintValue1, m_iTintValue2, tintValue3, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
						}
						else
						if( m_iInkWell1 < inkWell && inkWell < m_iInkWell2 )
						{
							newPatch = Patch.CreateGrayTint(m_iInkWell1, inkWell, m_iInkWell2, m_iTintValue1, m_iTintValue2, tintValue3, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
						}
						else
						if( m_iInkWell2 < inkWell && inkWell < m_iInkWell1 )
						{
							newPatch = Patch.CreateGrayTint(m_iInkWell2, inkWell, m_iInkWell1, m_iTintValue1, m_iTintValue2, tintValue3, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
						}
						else
						if( m_iInkWell2 < m_iInkWell1 && m_iInkWell1 < inkWell )
						{
							newPatch = Patch.CreateGrayTint(m_iInkWell2, m_iInkWell1, inkWell, m_iTintValue1, m_iTintValue2, tintValue3, m_cbModel.StandardWidth, m_cbModel.Height, true, 0);
						}
											
						m_cbModel.CBSegment.Insert( 0, newPatch );
					}
					break;
			}						
		}

		/// <summary>
		/// Works like the gray balance sequence but without tint values: three distinct inkwells
		/// become a gray solid patch at index 0, in ascending inkwell order.
		/// </summary>
		private void Handle3ColorOverprintSelectedInkwell(int inkWell)
		{
			switch( GetGrayStep() )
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
				case EGrayStep.SELECT_THIRD_INKWELL:
					if(    inkWell != m_iInkWell1 
						&& inkWell != m_iInkWell2 ) 					
					{
						Patch newPatch = null;
						if( inkWell < m_iInkWell1 && m_iInkWell1 < m_iInkWell2 )
						{
							newPatch = Patch.CreateGraySolid( inkWell, m_iInkWell1, m_iInkWell2, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						else
						if( inkWell < m_iInkWell2 && m_iInkWell2 < m_iInkWell1 )
						{
							newPatch = Patch.CreateGraySolid( inkWell, m_iInkWell2, m_iInkWell1, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						else
						if( m_iInkWell1 < m_iInkWell2 && m_iInkWell2 < inkWell )
						{
							newPatch = Patch.CreateGraySolid( m_iInkWell1, m_iInkWell2, inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						else
						if( m_iInkWell1 < inkWell && inkWell < m_iInkWell2 )
						{
							newPatch = Patch.CreateGraySolid( m_iInkWell1, inkWell, m_iInkWell2, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						else
						if( m_iInkWell2 < inkWell && inkWell < m_iInkWell1 )
						{
							newPatch = Patch.CreateGraySolid( m_iInkWell2, inkWell, m_iInkWell1, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						else
						if( m_iInkWell2 < m_iInkWell1 && m_iInkWell1 < inkWell )
						{
							newPatch = Patch.CreateGraySolid( m_iInkWell2, m_iInkWell1, inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
								
						m_cbModel.CBSegment.Insert( 0, newPatch );
					}
					break;
			}						
		}

		/// <summary>
		/// Two distinct inkwells give an overprint patch with the lower number first. Repeating the
		/// first inkwell at the second click is ignored.
		/// </summary>
		private void HandleOverprintSelectedInkwell( int inkWell )
		{
			switch( GetOverprintStep() )
			{
				case EOverprintStep.SELECT_FIRST_INKWELL:
					m_iInkWell1 = inkWell;
					m_overprintStep = EOverprintStep.SELECT_SECOND_INKWELL;
					break;
				case EOverprintStep.SELECT_SECOND_INKWELL:
					if( inkWell != m_iInkWell1 )
					{
						Patch newPatch = null;
						if( inkWell > m_iInkWell1 )
						{
							newPatch = Patch.CreateOverPrint( m_iInkWell1, inkWell, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						else
						{
							newPatch = Patch.CreateOverPrint( inkWell, m_iInkWell1, m_cbModel.StandardWidth, m_cbModel.Height, true, 0 );
						}
						m_cbModel.CBSegment.Insert( 0, newPatch );
					}
					break;
			}
		}

		/// <summary>
		/// Enables the save, patch type, parameter and inkwell controls unconditionally. The tint
		/// value control is on only for TINT, and for sticky types with no case it keeps its
		/// previous state. The description labels are filled from the selected patch when the bar
		/// has any patches and cleared otherwise.
		/// </summary>
		public override void RefreshWidgetsEnabled() 
		{
			m_frmCBEditor.SaveButtonEnabled = true;
			m_frmCBEditor.PatchTypeControlEnabled = true;
			m_frmCBEditor.PatchParametersControlEnabled = true;
			m_frmCBEditor.InkWellSelectionControlEnabled = true;
			switch( m_cbModel.SelectedStickyType )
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
					m_frmCBEditor.InkWellSelectionControlEnabled = true;
					m_frmCBEditor.TintValueControlEnabled = false;
					break;
				case EColorBarPatchType.THREE_COLOR_OVERPRINT:
					m_frmCBEditor.InkWellSelectionControlEnabled = true;
					m_frmCBEditor.TintValueControlEnabled = false;
					break;
				case EColorBarPatchType.GRAY_BALANCE_1:
					m_frmCBEditor.InkWellSelectionControlEnabled = true;
					m_frmCBEditor.TintValueControlEnabled = false;
					break;
				case EColorBarPatchType.GRAY_BALANCE_2:
					m_frmCBEditor.InkWellSelectionControlEnabled = true;
					m_frmCBEditor.TintValueControlEnabled = false;
					break;
				case EColorBarPatchType.GRAY_BALANCE_3:
					m_frmCBEditor.InkWellSelectionControlEnabled = true;
					m_frmCBEditor.TintValueControlEnabled = false;
					break;
			}
			if( m_cbModel.NumberPatches > 0 )
			{
				m_frmCBEditor.SolidBarPatchType = GetPatchTypeDescription( m_cbModel.SelectedPatch.Type, m_cbModel.SelectedPatch.GetTintsForPatch() );
				m_frmCBEditor.SolidBarPatchInk = GetPatchInkwellsDescription( m_cbModel.SelectedPatch.GetInkwellsForPatch() );
			}
			else
			{
				m_frmCBEditor.SolidBarPatchType = "";
				m_frmCBEditor.SolidBarPatchInk = "";
			}
		}

		/// <summary>
		/// These empty overrides turn off deletion, the insert button, width edits, bar shifting
		/// and minimum-width updates, so the bar grows only through inkwell clicks and InsertPatch.
		/// </summary>
		public override void DeleteButtonClicked(){ /*Not supported By solid bar editor*/ } 
		public override void InsertButtonClicked(){ /*Not supported By solid bar editor*/ }
		public override void CurrentPatchWidthChangedHandler( decimal newCurrentWidth ){ /*Not supported By solid bar editor*/ }
		public override void BarShiftedHandler( ColorBarViewsControl.EBarDirection direction ){ /*Not supported By solid bar editor*/ }
		protected override void UpdateMinimumPatchWidth( Patch patch ){ /*Not supported By solid bar editor*/ }
		protected override void SetMinimumStandardPatchWidth(){ /*Not supported By solid bar editor*/ }

		/// <summary>
		/// Adds the patch before all others, then runs this class's PatchSelectedHandler, which
		/// only resets steps and refreshes widgets; the refresh after it repeats that work.
		/// </summary>
		protected override void  InsertPatch(Patch patch)
		{
			m_cbModel.CBSegment.Insert( 0, patch );
			PatchSelectedHandler( 0 );
			RefreshWidgetsEnabled();
		}

		/// <summary>
		/// Reloading, next-patch selection, full view and selected-patch sync are empty, so calls
		/// that reach them from inherited modify-state code have no effect.
		/// </summary>
		protected override void ReloadPatchInformation(){ /*Not supported By solid bar editor*/ }
		protected override void ReloadColorBarInformation(){  /*Not supported By solid bar editor*/ }
		protected override void SelectNextPatch(){  /*Not supported By solid bar editor*/ }
		public override void FullViewSelectedHandler( int start, int end ){ /*Not supported By solid bar editor*/ }
		protected override void UpdateSelectedPatch(){ /*Not supported By solid bar editor*/ }
	}
}
