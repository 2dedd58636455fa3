namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The tint percentages of the three inks (C, M, Y) of a gray balance patch.
    /// </summary>
    public struct GrayBalanceTintValues
    {
        private readonly int m_iTintPercentage1;
        private readonly int m_iTintPercentage2;
        private readonly int m_iTintPercentage3;

        public GrayBalanceTintValues(int tintPercentage1, int tintPercentage2, int tintPercentage3)
        {
            m_iTintPercentage1 = tintPercentage1;
            m_iTintPercentage2 = tintPercentage2;
            m_iTintPercentage3 = tintPercentage3;
        }

        public int ITintPercentage1
        {
            get { return m_iTintPercentage1; }
        }

        public int ITintPercentage2
        {
            get { return m_iTintPercentage2; }
        }

        public int ITintPercentage3
        {
            get { return m_iTintPercentage3; }
        }
    }
}
