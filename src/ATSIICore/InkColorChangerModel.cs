using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;

namespace ATSIICore
{
    /// <summary>
    /// The ink wells being given new colours in the ink chooser (a copy of the editor's, applied on OK).
    /// </summary>
    public class InkColorChangerModel
    {
        public InkColorChangerModel(InkWellsInterface inkWells, EIllumObs eIllumObs, EDensityStatus eDensityStatus, EApplicationType applicationType)
        {
            InkWells = inkWells;
            EIllumOBS = eIllumObs;
            EDensityStatus = eDensityStatus;
            ApplicationType = applicationType;
        }

        public InkWellsInterface InkWells { get; private set; }

        public EIllumObs EIllumOBS { get; private set; }

        public EDensityStatus EDensityStatus { get; private set; }

        public EApplicationType ApplicationType { get; private set; }
    }
}
