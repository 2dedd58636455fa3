namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// A colour difference formula.
    /// </summary>
    public enum EDeltaECalculation
    {
        CIE76,
        CIE94,
        CMC,
        CIE2000,
        DIN99
    }
}
