using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    public static class TargetColorUtility
    {
        /// <summary>A solid target colour made from a handheld measurement.</summary>
        public static TargetColor CreateSolidFromHandheldData(string name, TemplateColorGroup group, ColorData measurement, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
        {
            return new TargetColor(name, group, measurement);
        }
    }
}
