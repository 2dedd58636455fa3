namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The attribute of a patch that a target tolerance applies to.
    /// </summary>
    public enum EAttributeType
    {
        Density,
        Lab,
        DotGain,
        Trap,
        PrintContrast
    }
}
