namespace ATSIICore.Inks
{
    /// <summary>
    /// The inks of the press's ink wells, numbered 1 to 16 (K = 1, C = 2, M = 3, Y = 4).
    /// </summary>
    public interface InkWellsInterface
    {
        /// <summary>The ink of the well (1–16), or null when the well is not used.</summary>
        Ink GetInk(int well);

        /// <summary>Puts the ink in the well (1–16); null leaves the well unused.</summary>
        void SetInk(int well, Ink ink);

        /// <summary>The number of wells that hold an ink.</summary>
        int GetNumberOfUsedInks();

        /// <summary>A deep copy: changing the copy's wells leaves these unchanged.</summary>
        object Clone();
    }
}
