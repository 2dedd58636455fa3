namespace ATSIICore
{
    /// <summary>
    /// The calibration space of spectral measurements.
    /// </summary>
    public enum ECalSpaceType
    {
        /// <summary>The graphic arts inter-instrument calibration standard.</summary>
        Standard,

        /// <summary>An instrument's own, older calibration.</summary>
        Legacy
    }
}
