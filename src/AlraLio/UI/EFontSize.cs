namespace AlraLio.UI
{
    /// <summary>
    /// Text sizes the designer code picks for the framework controls.
    /// </summary>
    public enum EFontSize
    {
        Default,
        Small,
        Medium,
        Large,
        Large_Normal,
        LargeSubHeading_Normal,
        Point_8,
        Point_10,
        Level5,
        Level6,
        EFT_Normal,
        FONT_ENUM_8,
        FONT_ENUM_9,
        FONT_ENUM_10
    }
}
