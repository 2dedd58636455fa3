namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// A densitometry status (ISO 5-3 spectral response). The numbers are stored in the INI file.
    /// </summary>
    public enum EDensityStatus
    {
        E_STATUS_T = 0,
        E_STATUS_E = 1,
        E_STATUS_I = 2,
        E_STATUS_A = 3
    }
}
