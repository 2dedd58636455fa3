namespace ColorBar
{
    /// <summary>
    /// The kind of a patch. The values are stored in the colour bar library files.
    /// </summary>
    public enum EPatchType
    {
        SOLID = 0,
        TINT = 1,
        OVERPRINT = 2,
        THREE_COLOR_OVERPRINT = 3,
        GRAY_BALANCE_1 = 4,
        GRAY_TINT = 5,
        GRAY_BALANCE_TINT = GRAY_TINT,
        GRAY_BALANCE_BLEND = 6,
        PAPER = 7,
        PAPER_BREAK = 8,
        WHITE_PATCH = 9,
        NOTUSED = 10,
        BREAK = 11,
        Break = BREAK,
        MAGIC = 12,
        Magic = MAGIC
    }
}
