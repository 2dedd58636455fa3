namespace ATSIICore
{
    /// <summary>
    /// Tells the calibration space the program works in.
    /// </summary>
    public interface IDefaultSystemCalSpaceType
    {
        ECalSpaceType GetDefaultSystemCalSpaceType();
    }
}
