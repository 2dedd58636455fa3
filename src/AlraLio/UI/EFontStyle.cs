namespace AlraLio.UI
{
    /// <summary>
    /// Text styles the designer code picks for the framework controls.
    /// </summary>
    public enum EFontStyle
    {
        Regular,
        Normal,
        Bold,
        Italic,
        EFS_Bold,
        FONT_STYLE_ENUM_REGULAR
    }
}
