namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The three gray balance patches the editor offers, by the colour space they are judged in.
    /// </summary>
    public enum EGrayBalanceType
    {
        D50_Lab,
        D65_Lab,
        Stat_E_Lab
    }
}
