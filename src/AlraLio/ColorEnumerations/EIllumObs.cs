namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// An illuminant and standard observer for colorimetry. The numbers are stored in the INI file.
    /// </summary>
    public enum EIllumObs
    {
        ILLUM_D50_OBS_2DEG = 0,
        ILLUM_D50_OBS_10DEG = 1,
        ILLUM_D65_OBS_2DEG = 2,
        ILLUM_D65_OBS_10DEG = 3,
        ILLUM_A_OBS_2DEG = 4,
        ILLUM_A_OBS_10DEG = 5,
        ILLUM_C_OBS_2DEG = 6,
        ILLUM_C_OBS_10DEG = 7,
        ILLUM_F2_OBS_2DEG = 8,
        ILLUM_F2_OBS_10DEG = 9,
        ILLUM_F11_OBS_2DEG = 10,
        ILLUM_F11_OBS_10DEG = 11
    }
}
