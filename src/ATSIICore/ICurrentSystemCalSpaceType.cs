namespace ATSIICore
{
    /// <summary>
    /// Holds the calibration space the connected instrument measures in; handed to the handheld listener.
    /// </summary>
    public interface ICurrentSystemCalSpaceType
    {
    }
}
