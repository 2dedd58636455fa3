namespace ATSIICore
{
    /// <summary>
    /// The calibration space holder of a program without a connected instrument.
    /// </summary>
    public class CurrentSystemCalSpaceType : ICurrentSystemCalSpaceType
    {
    }
}
