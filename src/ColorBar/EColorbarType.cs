namespace ColorBar
{
    /// <summary>
    /// The kind of a colour bar: a bar of patches (normal) or a single solid swatch (solid).
    /// The other names are the ones the editors and readers use for the same two kinds.
    /// </summary>
    public enum EColorbarType
    {
        Normal = 0,
        Halftone = Normal,
        Standard = Normal,
        I_1Under1Cut = Normal,
        eIncreasingOneColor = Normal,
        BuiltFromPDF = Normal,
        Solid = 1,
        SOLIDCOLORBAR = Solid,
        I_1Under1NCut = Solid,
        NoStrips = 2
    }
}
