using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;

namespace ATSIICore
{
    /// <summary>
    /// The ink wells being given new colours in the ink chooser (a copy of the editor's, applied on OK) and the well picked.
    /// </summary>
    public class InkColorChangerModel
    {
        /// <summary>The value of SelectedInkWell while no well is picked.</summary>
        public const int NO_INK_WELL = 0;

        public InkColorChangerModel(InkWellsInterface inkWells, EIllumObs eIllumObs, EDensityStatus eDensityStatus, EApplicationType applicationType)
        {
            InkWells = inkWells;
            EIllumOBS = eIllumObs;
            EDensityStatus = eDensityStatus;
            ApplicationType = applicationType;
            SelectedInkWell = NO_INK_WELL;
        }

        public InkWellsInterface InkWells { get; private set; }

        /// <summary>The well (1–16) that a chosen colour goes to, or NO_INK_WELL.</summary>
        public int SelectedInkWell { get; set; }

        public EIllumObs EIllumOBS { get; private set; }

        public EDensityStatus EDensityStatus { get; private set; }

        public EApplicationType ApplicationType { get; private set; }
    }
}
