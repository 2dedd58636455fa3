namespace ColorBar
{
    /// <summary>
    /// The tier of a colour bar in a library that keeps more than one tier.
    /// </summary>
    public enum EColorBarTier
    {
        Primary,
        Secondary
    }
}
