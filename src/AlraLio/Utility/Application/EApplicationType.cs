namespace AlraLio.Utility.Application
{
    /// <summary>
    /// The application the editor runs as; it decides the create dialog and the patch rules.
    /// </summary>
    public enum EApplicationType
    {
        Calibration,
        GRAPHIC_ARTS,
        PRODUCTION,
        ColorBarEditor,
        CapricornColorBarEditor,
        XTiger,
        EATSApp,
        JobBuilder
    }
}
