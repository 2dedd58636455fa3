namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// Plain colour coordinate structures.
    /// </summary>
    public static class ColorStructs
    {
        /// <summary>A CIE L*a*b* colour.</summary>
        public struct CIELABCOORD
        {
            public double L;
            public double a;
            public double b;

            public CIELABCOORD(double l, double a, double b)
            {
                L = l;
                this.a = a;
                this.b = b;
            }
        }
    }
}
