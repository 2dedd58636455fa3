namespace ATSIICore
{
    /// <summary>
    /// Holds the measurement condition (M0–M3) of the connected instrument; handed to the handheld listener.
    /// </summary>
    public interface ICurrentMeasurementConditionHolder
    {
    }
}
