namespace ATSIICore
{
    /// <summary>
    /// Constants shared by the program.
    /// </summary>
    public static class ATSIIConstants
    {
        /// <summary>The number of decimals shown for lengths and colour values.</summary>
        public const int NUM_SIG_DIGITS = 2;
    }
}
