using System;
using System.Drawing;
using System.Text;

using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using ColorBar;
using AlraLio.Utility.Application;

namespace ColorBarEditor
{
    /// <summary>
    /// ColorBarEditorModel
    /// Model that supports all the operations a color bar display will need in order to 
    /// perform its duties.
    /// </summary>
    public class ColorBarEditorModel : IColorBarParametersModel
    {
        #region Protected Attributes

        protected ColorBarDefinition m_cbDef;
		protected int m_iSelectedPatch;
        protected int m_iStartIndex;
        protected int m_iEndIndex;
        protected ColorBarDataSource m_cbDataSource;
        protected InkWellsInterface m_inkWells;
        protected EIllumObs m_eIllObs;
        protected bool m_bTypeSelected;
        protected EColorBarPatchType m_stickyType;
        protected int m_iCurrentTintValue;
        protected ColorBarSegment m_repeatCBSegment;
        protected bool m_bCreateRepeatMode;
        protected int[] m_arrITints;
        protected ColorBarPatchTypeMapper m_patchTypeMapper;
        protected EDensityStatus m_eDensityStatus;

        private readonly ColorData _paperColorData;
        private readonly EApplicationType _applicationType;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;

        public bool SaveButtonClicked = false;
	    private bool _colorbarSaved = false;

	    #endregion

        /// <summary>
        /// ColorBarEditorModel
        /// Params to create a new color bar editor model
        /// </summary>
        /// <param name="cbDataSource"></param>
        /// <param name="cbDef"></param>
        /// <param name="illObs"></param>
        /// <param name="inkWells"></param>
        /// <param name="paperColorData"></param>
        /// <param name="applicationType"></param>
        /// <param name="ats2INIFile"></param>
        /// <param name="defaultSystemCalSpace"></param>
        public ColorBarEditorModel( ColorBarDataSource cbDataSource,
                                    ColorBarDefinition cbDef, 
                                    ColorBarPatchTypeMapper mapper, 
                                    int[] arrITints, 
                                    InkWellsInterface inkWells, 
                                    EIllumObs illObs,
                                    EDensityStatus densityStatus,
                                    ColorData paperColorData,
                                    EApplicationType applicationType,
                                    ATS2IniFile ats2INIFile,
                                    IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            // Only these five arguments are checked. The remaining ones are stored as given.
            if ( cbDataSource == null )
            {
                throw new ArgumentNullException( "cbDataSource" );
            }
            if ( cbDef == null )
            {
                throw new ArgumentNullException( "cbDef" );
            }
            if ( mapper == null )
            {
                throw new ArgumentNullException( "mapper" );
            }
            if ( arrITints == null )
            {
                throw new ArgumentNullException( "arrITints" );
            }
            if ( inkWells == null )
            {
                throw new ArgumentNullException( "inkWells" );
            }

            m_cbDataSource = cbDataSource;
            m_cbDef = cbDef;
            m_patchTypeMapper = mapper;
            m_arrITints = arrITints;
            InkWells = inkWells;
            m_eIllObs = illObs;
            m_eDensityStatus = densityStatus;
            _paperColorData = paperColorData;
            _applicationType = applicationType;
            _ats2INIFile = ats2INIFile;
            _defaultSystemCalSpace = defaultSystemCalSpace;
            _colorbarSaved = false;

            // This runs last because Initialize reads m_cbDef, Height and StandardWidth, which
            // need the fields assigned above.
            Initialize();
        }

        /// <summary>
        /// Initialize the class
        /// </summary>
        public void Initialize()
        {
			if ( IsNormalColorBar() )
			{
				// A normal colorbar is edited with an extra Magic patch appended as its last
				// patch. Save removes it before storing. Each call to Initialize appends another
				// one, so it must run only once per definition.
				m_cbDef.InsertPatch( m_cbDef.PatchCount, Patch.CreateMagic( StandardWidth, Height, m_cbDef.PatchCount ) );
			}
        }

        /// <summary>
        /// Gets the selected patches computed color for display
        /// </summary>
        /// <returns>The selected patches computed display color</returns>
        public virtual Color GetSelectedPatchColor()
        {
            return ColorBar.PatchUtility.GetPatchColor(SelectedPatch,InkWells,PaperColorData,IllumObs,DensityStatus, _defaultSystemCalSpace.GetDefaultSystemCalSpaceType());
        }

        /// <summary>
        /// Gets the application type (color master/calibration/both) that is currently running
        /// </summary>
        /// <returns></returns>
        public EApplicationType GetApplicationType()
        {
            return _applicationType;
        }

        /// <summary>
        /// Determines whether the color bar edited is a solid colorbar
        /// </summary>
        /// <returns>TRUE if the colorbar is of type Solid, FALSE otherwise</returns>
        public virtual bool IsSolidColorBar()
        {
            return m_cbDef.ColorbarType == EColorbarType.Solid;
        }

        /// <summary>
        /// Determines whether the color bar edited is a normal colorbar
        /// </summary>
        /// <returns>TRUE if the colorbar is of type Normal, FALSE otherwise</returns>
        public virtual bool IsNormalColorBar()
        {
            return m_cbDef.ColorbarType == EColorbarType.Normal;
        }

        /// <summary>
        /// Determines whether the patch most recently added to the focused colorbar segment is a break
        /// </summary>
        /// <returns>TRUE if the patch most recently added is a break. FALSE otherwise</returns>
        public bool IsLastPatchBreak()
        {
            return m_cbDef.IsLastPatchBreak();
        }

        /// <summary>
        /// Determines whether the patch most recently added to the focused colorbar segment is a break
        /// </summary>
        /// <returns>TRUE if the patch most recently added is a break. FALSE otherwise</returns>
        public bool IsFirstPatchBreak()
        {
            return m_cbDef.IsFirstPatchBreak();
        }

		protected ColorBarEditorModel()
		{
		}

		/// <summary>
		/// Returns the create repeats flag
		/// </summary>
		public bool InCreateRepeatMode
		{
			set
			{
				m_bCreateRepeatMode = value;
			}
			get
			{
				return m_bCreateRepeatMode;
			}
		}

        /// <summary>
        /// Gets the tint percentages associated with the model
        /// </summary>
        public virtual int[] TintPercentages
        {
            get
            {
                return m_arrITints;
            }
        }

        /// <summary>
        /// GetColorBarPatchTypeMapper
        /// Gets a mapper between patches of different types
        /// </summary>
        /// <returns></returns>
        public virtual ColorBarPatchTypeMapper GetColorBarPatchTypeMapper()
        {
            return m_patchTypeMapper;
        }

        /// <summary>
        /// Gets/sets the repeatable color bar segment object
        /// </summary>
        public virtual ColorBarSegment RepeatSegment
        {
            set
            {
                m_repeatCBSegment = value;
            }

            get
            {
                // Getting the segment throws when none is loaded. Check IsRepeatSegmentActive
                // first to avoid the exception.
                if ( m_repeatCBSegment == null)
                {
                    throw new System.ApplicationException( ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("No repeat color bar segment is loaded") );
                }
                return m_repeatCBSegment;
            }
        }
        
        /// <summary>
        /// Gets the minimum patch width for the colorbars
        /// </summary>
        public virtual double ColorBarMinWidth
        {
            get
            {
                return ColorBarDefinition.GetMinimumPatchWidth( _applicationType );
            }
        }

        /// <summary>
        /// Gets the minimum patch width for the Not Used patch.
        /// </summary>
        public virtual double ColorBarMinNotUsedWidth
        {
            get
            {
                return 0.5;
            }
        }

        /// <summary>
        /// Gets the magic patch width limitations.
        /// </summary>
        public virtual double ColorBarMinMagicWidth
        {
            get
            {
                return 0.0;
            }
        }
        
        /// <summary>
        /// Determines if there is an active repeat segment.
        /// </summary>
        public virtual bool IsRepeatSegmentActive
        {
            get
            {
                return m_repeatCBSegment != null;
            }
        }

        /// <summary>
        /// Determines whether the patch at the specified index is a Magic patch.
        /// </summary>
        public virtual bool IsMagicPatch( int index )
        {
			// There is no range or null check here, so index must address an existing patch.
			return ( m_cbDef.GetPatch( index ).Type == EPatchType.Magic );
        }

        /// <summary>
        /// Determines whether the patch at a specified index is a break patch.
        /// </summary>
        /// <returns>True if the patch is a break, false if it is not or it does not exist.</returns>
        public virtual bool IsBreakPatch( int index )
        {
            Patch patch = m_cbDef.GetPatch( index );

            // A missing patch counts as not a break instead of throwing.
            return ( patch != null ) && ( patch.Type == EPatchType.Break );
        }

        /// <summary>
        /// Gets the height of the colorbar being managed by this class 
        /// </summary>
        /// <returns></returns>
        public decimal GetHeight()
        {
            return (decimal)Height;
        }

        /// <summary>
        /// Gets the standard width of the patches inserted into the current colorbar
        /// </summary>
        /// <returns></returns>
        public decimal GetStandardWidth()
        {
            return (decimal)StandardWidth;
        }


        /// <summary>
        /// Save the data maintained by the model that is to be saved to the 
        /// color bar database
        /// </summary>
        public virtual void Save()
        {
			if ( IsNormalColorBar() )
			{
				// Initialize appended the Magic patch last, so only the final index is checked. A
				// definition without one is stored unchanged.
				Patch magicPatch = m_cbDef.GetPatch( m_cbDef.PatchCount - 1 );

                if (magicPatch.Type == EPatchType.Magic)
				{
					// The stored definition must not contain the editing-only Magic patch. It is
					// removed from m_cbDef itself, so after Save the model no longer holds one and
					// MagicPatchIndex throws.
					m_cbDef.RemovePatch( magicPatch );
				}
			}
            
            
            m_cbDataSource.StoreColorBarDefinition( m_cbDef );
            // This is set only after StoreColorBarDefinition returns. If storing throws, the flag
            // stays false.
            _colorbarSaved = true;
        }


        /// <summary>
        /// Saves the current ink wells
        /// </summary>
        public virtual void SaveInkWells()
        {
            // Wells are numbered from 1 through NUMBER_OF_WELLS inclusive. An empty well has its
            // stored colour removed, so an old colour does not remain for that well.
            for ( int inkwell = 1; inkwell <= ATSIICore.Inks.InkWells.NUMBER_OF_WELLS; inkwell++ )
            {
                Ink ink = InkWells.GetInk( inkwell );
                if ( ink != null )
                {
                    SetColorBarInkWellColor( inkwell, ink.GetInkColor() );
                }
                else
                {
                    RemoveColorBarInkWellColor( inkwell );
                }
            }
        }

        protected virtual void RemoveColorBarInkWellColor( int inkWell )
        {
            _ats2INIFile.RemoveColorBarInkWellColor( inkWell );
        }

        protected virtual void SetColorBarInkWellColor( int inkwell, ColorData colorData )
        {
            double[] reflectance;

            // Without reflectances, the colour is packed into the reflectance array. L, a and b
            // come first, then the illuminant/observer and density status enum values, and every
            // remaining slot is -1. NUM_REFLS must be at least 5 or the writes overrun the array.
            if ( !colorData.IsReflsAvailable() )
            {
                reflectance = new double[ColorData.NUM_REFLS];
                int index = 0;
                AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD lab = colorData.GetLab();
                reflectance[index++] = lab.L;
                reflectance[index++] = lab.a;
                reflectance[index++] = lab.b;
                reflectance[index++] = ( int )colorData.GetIllumObs();
                reflectance[index++] = ( int )colorData.GetDensityStatus();

                for ( ; index < ColorData.NUM_REFLS; index++ )
                {
                    reflectance[index] = -1;
                }
            }
            else
            {
                // Measured reflectances are passed through as returned by ColorData.
                reflectance = colorData.GetRefls();
            }
            _ats2INIFile.SetColorBarInkWellColor( inkwell, reflectance );
        }

        /// <summary>
        /// Remove the selected patch from the current colorbar definition
        /// </summary>
        public virtual void RemoveSelectedPatch()
		{
            if (!IsPatchSelected)
            {
                throw new NoPatchSelectedException();
            }

            // If it is a break patch, a new width must be calculated for the other unwanted break patches.
            bool isBreakPatch = (SelectedPatch.Type == EPatchType.Break);

			m_cbDef.RemovePatch( SelectedPatch );

			// After the removal, the index now holds the old next patch. If it and the patch
			// before are both breaks, one is dropped so two breaks never sit next to each other.
			if (SelectedPatchIndex > 0)
			{
				Patch patchBeforeRemoved = m_cbDef.GetPatch( SelectedPatchIndex - 1 );
			    Patch selectedPatch = m_cbDef.GetPatch( SelectedPatchIndex );
                
				if (patchBeforeRemoved != null && 
                    patchBeforeRemoved.Type == EPatchType.Break && 
                    selectedPatch != null &&
                    selectedPatch.Type == EPatchType.Break)
				{
					m_cbDef.RemovePatch( selectedPatch );
				}
			}

            if (isBreakPatch)
            {
                // Removing a break merges two segments. The merged segment's first patch width
                // becomes the standard width, and the setter then reapplies it to every patch in
                // that segment.
                StandardWidth = m_cbDef.ColorBarSegment.GetColorBarSegmentForIndex(SelectedPatchIndex).FirstPatchWidth;
            }
		}

        /// <summary>
        /// Gets the distance in millimeters from the last break patch to 
        /// the current patch.
        /// </summary>
        public virtual double SelectedPatchLocation 
        {
            get
            {
                if (!IsPatchSelected)
                {
                    throw new NoPatchSelectedException();
                }

                // The position is measured from the nearest preceding break, not from the start of
                // the bar.
                return m_cbDef.ColorBarSegment.GetPatchPositionFromLastBreakMM( SelectedPatchIndex );
            }
        }

        /// <summary>
        /// Gets a color bar segment based upon the currectly maintained color bar definition
        /// </summary>
        public virtual ColorBarSegment CBSegment
        {
            get
            {
                return m_cbDef.ColorBarSegment;
            } 
        }

        /// <summary>
        /// Gets the number of patches.
        /// </summary>
        public virtual int NumberOfPatchesInThisSegmentNotIncludingBreakPatches 
        { 
            get
            {
				int iNumber = 0;
				
				// If the last patch is on the "Magic" patch, that counts as another patch.
				try
				{
					// The Magic patch index equals the number of patches before it.
					// MagicPatchIndex throws when there is no Magic patch (for example on solid
					// bars or after Save), so the whole segment count is used instead.
					iNumber = MagicPatchIndex;
				}
				catch ( Exception )
				{
					iNumber = m_cbDef.ColorBarSegment.Count;
				}

				if (iNumber > 0)
				{
                    // For example, [A, Break, B, Magic] gives Magic index 3. One break lies before
                    // it, so the result is 2.
                    return iNumber - NumberOfBreakPatchesBeforeIndex( iNumber );
				}
				else
				{
					return 0;
				}
            }
        }


        /// <summary>
        /// Get whether the colorbar is going to be too long with the added patch size
        /// </summary>
        public virtual bool IsColorbarGoingToBeTooLong( double patchSizeBeingAdded )
        {
            // The 1200.0 limit applies only to Calibration, and the same value is repeated in the
            // methods below. For example, a 1190 segment plus a 15 patch gives 1205, which is too
            // long.
            return ( GetApplicationType() == EApplicationType.Calibration ) && ( ( ( patchSizeBeingAdded + TotalWidthOfSelectedSegment ) > 1200.0 ) );
        }

        /// <summary>
        /// Get whether the colorbar is going to be too long with the added patch size
        /// </summary>
        public virtual bool IsColorbarGoingToBeTooLong()
        {
            return IsColorbarGoingToBeTooLong( StandardWidth );
        }

        /// <summary>
        /// Get whether any of the segments are more than the max length.
        /// </summary>
        public virtual bool IsAnyColorbarSegmentTooLong()
        {
            return ( GetApplicationType() == EApplicationType.Calibration ) && 
                ( m_cbDef.ColorBarSegment.IsAnyColorbarSegmentTooLong( 1200.0 ) );
        }

        /// <summary>
        /// Gets the first patch that is past the length limit.
        /// </summary>
        public virtual int PatchNumberOfFirstPatchPastLengthLimit()
        {
            return m_cbDef.ColorBarSegment.PatchNumberOfFirstPatchPastLengthLimit( 1200.0 );
        }

        /// <summary>
        /// Gets the first segment that is past the length limit.
        /// </summary>
        public virtual int TooLongSegmentNumber()
        {
            return m_cbDef.ColorBarSegment.TooLongSegmentNumber( 1200.0 );
        }
        
        /// <summary>
        /// Gets or sets the standard patch width
        /// </summary>
        public virtual double StandardWidth
        {
            get
            {
                // In Calibration the width is taken from the first patch of the selected segment.
                // It falls back to the definition width when nothing is selected (-1) or the bar
                // has no patches.
                if (GetApplicationType() == EApplicationType.Calibration)
                {
                    if ( ( SelectedPatchIndex >= 0 ) && ( m_cbDef.ColorBarSegment.Patches.Count > 0 ) )
                    {
                        return m_cbDef.ColorBarSegment.GetColorBarSegmentForIndex( SelectedPatchIndex ).FirstPatchWidth;
                    }
                }

                return m_cbDef.StandardWidth;
            }
            set
            {
                SetStandardWidth(value);
            }
        }

        private void SetStandardWidth(double value)
        {
            if (GetApplicationType() == EApplicationType.Calibration)
            {
                // Calibration bars keep one width per segment. Every patch in the selected segment
                // is set first, so the widest-patch lookup below already sees the new value.
                foreach (Patch patch in m_cbDef.ColorBarSegment.GetColorBarSegmentForIndex(SelectedPatchIndex).Patches)
                {
                    patch.WidthMM = value;
                }

                foreach (Patch patch in m_cbDef.ColorBarSegment.Patches)
                {
                    if (patch.Type == EPatchType.Break)
                    {
                        // Every break across the whole bar gets four times the widest patch. For
                        // example, a widest patch of 5 mm gives breaks of 20 mm.
                        patch.WidthMM = m_cbDef.ColorBarSegment.GetWidthOfWidestPatch()*4; // follow the formula that is in ColorBarParameters for calibration
                    }
                }
            }

            // The definition width is updated for every application type. Only Calibration also
            // rewrites the patch widths.
            m_cbDef.StandardWidth = value;
        }

        /// <summary>
        /// Gets or sets the standard patch height
        /// </summary>
        public virtual double Height
        {
            get
            {
                return m_cbDef.Height;
            }
            set
            {
                m_cbDef.Height = value;
            }
        }
        
        /// <summary>
        /// Gets the current total width of the colorbar 
        /// </summary>
        public virtual double TotalWidth
        {
            get
            {
                // Only the width up to the first break is counted, which is the first segment, not
                // the whole bar.
                return m_cbDef.ColorBarSegment.GetSizeMMBeforeFirstBreakPatch();
            }
        }
        
        /// <summary>
        /// Gets the current total width of the segment that contains the currently
        /// selected patch.
        /// </summary>
        public virtual double TotalWidthOfSelectedSegment 
        {
            get
            {
                // This measures the segment that contains SelectedPatchIndex, which is why the
                // length checks above depend on the current selection.
                return m_cbDef.ColorBarSegment.GetSizeMMOfSelectedSegment( SelectedPatchIndex );
            }
        }

        /// <summary>
        /// Gets or sets the ink wells
        /// </summary>
        public virtual InkWellsInterface InkWells
		{
			get
			{
				return m_inkWells;
			}
			set
			{
				m_inkWells = value;
			}
		}

        /// <summary>
        /// Gets the paper color data
        /// </summary>
        public virtual ColorData PaperColorData
		{
			get
			{
				return _paperColorData;
			}
		}

        /// <summary>
        /// Gets the illuminent observer settings to be used
        /// </summary>
        public virtual EIllumObs IllumObs
		{
			get
			{
				return m_eIllObs;
			}
		}


        public virtual EDensityStatus DensityStatus
        {
            get
            {
                return m_eDensityStatus;
            }
        }

        /// <summary>
        /// Gets the currently selected patch index.
        /// </summary>
        public virtual int SelectedPatchIndex 
        {
            get
            {
                // Non-normal bars always report index 0. A value assigned to them, including -1
                // from DeselectPatch, is stored but ignored.
                if(IsNormalColorBar())
                {
                    return m_iSelectedPatch;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                m_iSelectedPatch = value;
            }
        }


        /// <summary>
        /// Gets the number of break patches before a ceratin index.
        /// </summary>
        public virtual int NumberOfBreakPatchesBeforeIndex( int index )
        {
            int iNumberOfBreakPatches = 0;

            // Patches at indices below index are counted, so the patch at index itself is
            // excluded.
            for ( int i = 0; i < index; i++ )
            {
                Patch currentPatch = GetPatch( i );

                if ( ( currentPatch != null ) && ( currentPatch.Type == EPatchType.Break ) )
                {
                    iNumberOfBreakPatches++;
                }
            }

            return iNumberOfBreakPatches;
        }


		/// <summary>
		/// Gets the currently selected patch index minus the number of break patches.
		/// </summary>
		public virtual int SelectedPatchIndexNotIncludingBreakPatches 
        { 
            get
            {
                // For example, index 4 with breaks at 1 and 3 gives 2. With no selection (-1) the
                // loop does not run and -1 is returned.
                return SelectedPatchIndex - NumberOfBreakPatchesBeforeIndex( SelectedPatchIndex );                
            }
        }

        /// <summary>
        /// Gets or sets the current tint value
        /// note that this does no validatation for input value
        /// </summary>
        public virtual int CurrentTintValue
        {
            get
            {
                return m_iCurrentTintValue;
            }
            set
            {
                m_iCurrentTintValue = value;
            }
        }

        /// <summary>
        /// Deselects the currently selecte patch if any
        /// </summary>
        public virtual void DeselectPatch()
		{
			SelectedPatchIndex = -1;
		}

		/// <summary>
		/// Gets a reference to a patch at the index specified.
		/// </summary>
		public virtual Patch GetPatch(int patchIndex)
        {
			// Out-of-range indices, including -1, return null instead of reaching the definition.
			// Callers such as NumberOfBreakPatchesBeforeIndex rely on that.
			if (patchIndex >= 0 && patchIndex < NumberPatches)
			{
				return m_cbDef.GetPatch(patchIndex);
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// Gets a reference to the selected patch if any patch is currently selected
        /// Throws NoPatchSelectedException when no patch is currently selected
        /// </summary>
        public virtual Patch SelectedPatch
		{
			get
			{
				if (IsPatchSelected == false)
				{
					throw new NoPatchSelectedException();
				}

				// For solid bars this is patch 0, because SelectedPatchIndex always reads 0 for
				// them.
				return m_cbDef.GetPatch( SelectedPatchIndex );
			}
		}

        /// <summary>
        /// Determines if the colorbar is solid, or if a patch is selected.
        /// </summary>
        public virtual bool IsPatchSelected
        {
            get
            {    
                // -1 means no selection. A solid bar always counts as selected because its index
                // reads as 0.
                return ( SelectedPatchIndex != -1 ) || IsSolidColorBar();
            }
        }

        /// <summary>
        /// Gets or sets the starting patch index 
        /// </summary>
        public virtual int StartIndex
        {
            get
			{
				return m_iStartIndex;
			}
			set
			{
				m_iStartIndex = value;
			}


        }

        /// <summary>
        /// Gets or sets the ending patch index 
        /// </summary>
        public virtual int EndIndex
        {
            get
			{
				return m_iEndIndex;
			}
			set
			{
				m_iEndIndex = value;
			}
        }

        /// <summary>
        /// Gets or sets the currently selected sticky
        /// type of patch 
        /// If no patch is selected this property will throw an ApplicationException
        /// </summary>
        public virtual EColorBarPatchType SelectedStickyType
        {
            get
            {
                // The getter throws until a type has been assigned. DeSelectStickyType only clears
                // the flag, so the old value comes back once the flag is set again.
                if ( m_bTypeSelected == false )
                {
                    throw new System.ApplicationException( ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("no patch type selected") );
                }
                return m_stickyType;
            }

            set
            {
                m_bTypeSelected = true;
                m_stickyType = value;
            }
        }

        /// <summary>
        /// Deselect the currently selected sticky type if any
        /// </summary>
        public void DeSelectStickyType()
        {
            m_bTypeSelected = false;
        }

        /// <summary>
        /// Gets or sets the comments for this color bar
        /// </summary>
        public string Comments
        {
            get
            {
                return m_cbDef.Comments;
            }
            set
            {
                m_cbDef.Comments = value;
            }
        }

        /// <summary>
        /// Gets the name of the colorbar
        /// </summary>
        public string Name
		{
			get
			{
				return m_cbDef.Name;
			}
		}

        /// <summary>
        /// Gets the number of patches currently stored in the color bar definition
        /// </summary>
        public int NumberPatches
        {
            get
            {
                // The protected parameterless constructor leaves m_cbDef null. This guard makes
                // the count 0 in that case.
                if (m_cbDef == null)
                {
                    return 0;
                }
                else
                {
                    return m_cbDef.PatchCount;
                }
            }
        }

		/// <summary>
		/// Returns the index of the magic patch.
		/// </summary>
		public virtual int MagicPatchIndex
		{
			get
			{
				// The search runs from the end because Initialize appends the Magic patch last. If
				// several are present, the highest index wins.
				for (int count = m_cbDef.PatchCount - 1; count >= 0; count--)
				{
					if (IsMagicPatch( count ))
					{
						return count;
					}
				}

				throw new ApplicationException( "No Magic patch was found" );
			}
		}


		/// <summary>
		/// Gets the magic patch width.
		/// </summary>
		protected virtual double MagicPatchWidth 
		{ 
			get
			{
				return m_cbDef.GetPatch( MagicPatchIndex ).WidthMM;
			}
		}
	}
}
