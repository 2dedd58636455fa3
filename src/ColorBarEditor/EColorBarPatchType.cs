namespace ColorBarEditor
{
    /// <summary>
    /// This enum class is for patch's type of colorBar
    /// </summary>
    public enum EColorBarPatchType
    {
        /// <summary>
        /// Values are implicit and sequential from zero, so reordering or inserting members changes
        /// the number of every member after it.
        /// </summary>
        SOLID,

        TINT,
        OVERPRINT,
        THREE_COLOR_OVERPRINT,
        PAPER,
        GRAY_BALANCE_1,
        GRAY_BALANCE_2,
        GRAY_BALANCE_3,
        NOT_USED,
        BREAK
    }
}
