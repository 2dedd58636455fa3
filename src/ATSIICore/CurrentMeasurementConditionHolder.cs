namespace ATSIICore
{
    /// <summary>
    /// The measurement condition holder of a program without a connected instrument.
    /// </summary>
    public class CurrentMeasurementConditionHolder : ICurrentMeasurementConditionHolder
    {
    }
}
