using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    public static class TargetColorUtility
    {
        /// <summary>
        /// A solid target colour of the handheld measurement. The measurement keeps its own colour data (spectral data
        /// give their Lab under D50/2°); the illuminant/observer and status name the conditions the chooser works in.
        /// </summary>
        public static TargetColor CreateSolidFromHandheldData(string name, TemplateColorGroup group, ColorData measurement, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
        {
            return new TargetColor(name, group, measurement);
        }
    }
}
