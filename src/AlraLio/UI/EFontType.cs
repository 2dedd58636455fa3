namespace AlraLio.UI
{
    /// <summary>
    /// Type faces the designer code picks for the framework controls.
    /// </summary>
    public enum EFontType
    {
        Normal,
        Basic,
        NormalWeb,
        Regular,
        Roboto_Medium,
        EFT_Ariel,
        FONT_TYPE_ENUM_HABANA_ROUNDED
    }
}
