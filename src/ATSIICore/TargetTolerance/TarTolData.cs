namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// The tolerances of a target patch.
    /// </summary>
    public class TarTolData
    {
    }
}
