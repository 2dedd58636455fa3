namespace ATSIICore
{
    /// <summary>
    /// The options measurements are taken with.
    /// </summary>
    public interface IMeasurementOptions
    {
    }
}
