/*
 * Holds one patch's type, size in mm, position number, measure flag, and matching ink well and
 * tint arrays. The static Create methods fix the arrays for each kind: one well for solids and
 * tints, two for overprints, three for gray patches, and none for paper, not used, break and
 * MAGIC. The getters and Clone hand out copies of the arrays, so the colour code and deep-copied
 * segments can't change a patch's wells through them.
 */
using System;

namespace ColorBar
{
    /// <summary>
    /// One patch of a colour bar. Wells: K = 1, C = 2, M = 3, Y = 4, spot n = n + 5.
    /// Sizes are in mm. Patches are compared by reference.
    /// </summary>
    public class Patch : ICloneable
    {
        /// <summary>
        /// Defaults to SOLID (0) for a patch made by the protected constructor.
        /// </summary>
        private EPatchType m_type;
        private double m_dWidthMM;
        private double m_dHeightMM;
        /// <summary>
        /// ColorBarSegment.Renumber rewrites this to the list position after an insert, remove or
        /// reverse; Add leaves the number given at creation.
        /// </summary>
        private int m_iPatchNumber;
        private bool m_bMeasure;
        /// <summary>
        /// Parallel to m_tints: the tint at i belongs to the well at i. It is empty rather than
        /// null for patches without ink.
        /// </summary>
        private int[] m_inkWells = new int[0];
        private int[] m_tints = new int[0];

        protected Patch()
        {
        }

        /// <summary>
        /// Stores the arrays as given; the factories below pass fresh arrays, so no other object
        /// holds them.
        /// </summary>
        internal Patch(EPatchType type, double widthMM, double heightMM, bool measure, int patchNumber, int[] inkWells, int[] tints)
        {
            m_type = type;
            m_dWidthMM = widthMM;
            m_dHeightMM = heightMM;
            m_bMeasure = measure;
            m_iPatchNumber = patchNumber;
            m_inkWells = inkWells;
            m_tints = tints;
        }

        public static Patch CreateSolid(int inkWell, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            // A solid is a single well at 100 percent tint.
            return new Patch(EPatchType.SOLID, widthMM, heightMM, measure, patchNumber, new[] { inkWell }, new[] { 100 });
        }

        public static Patch CreateTint(int inkWell, int tintPercent, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return new Patch(EPatchType.TINT, widthMM, heightMM, measure, patchNumber, new[] { inkWell }, new[] { tintPercent });
        }

        public static Patch CreateOverPrint(int inkWell1, int inkWell2, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return new Patch(EPatchType.OVERPRINT, widthMM, heightMM, measure, patchNumber, new[] { inkWell1, inkWell2 }, new[] { 100, 100 });
        }

        public static Patch CreateGraySolid(int inkWell1, int inkWell2, int inkWell3, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return new Patch(EPatchType.GRAY_BALANCE_1, widthMM, heightMM, measure, patchNumber, new[] { inkWell1, inkWell2, inkWell3 }, new[] { 100, 100, 100 });
        }

        public static Patch CreateGrayTint(int inkWell1, int inkWell2, int inkWell3, int tint1, int tint2, int tint3, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return new Patch(EPatchType.GRAY_TINT, widthMM, heightMM, measure, patchNumber, new[] { inkWell1, inkWell2, inkWell3 }, new[] { tint1, tint2, tint3 });
        }

        public static Patch CreatePaper(double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return new Patch(EPatchType.PAPER, widthMM, heightMM, measure, patchNumber, new int[0], new int[0]);
        }

        public static Patch CreateNotUsed(double widthMM, double heightMM, int patchNumber)
        {
            // Unused and MAGIC patches are created with measure false whatever the caller wants.
            return new Patch(EPatchType.NOTUSED, widthMM, heightMM, false, patchNumber, new int[0], new int[0]);
        }

        public static Patch CreateBreak(double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return new Patch(EPatchType.BREAK, widthMM, heightMM, measure, patchNumber, new int[0], new int[0]);
        }

        /// <summary>The "insert here" placeholder at the end of a bar being edited; it is never stored.</summary>
        public static Patch CreateMagic(double widthMM, double heightMM, int patchNumber)
        {
            return new Patch(EPatchType.MAGIC, widthMM, heightMM, false, patchNumber, new int[0], new int[0]);
        }

        public EPatchType Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own width; ColorBarSegment's sums and checks read
        /// widths through this property.
        /// </summary>
        public virtual double WidthMM
        {
            get { return m_dWidthMM; }
            set { m_dWidthMM = value; }
        }

        public double HeightMM
        {
            get { return m_dHeightMM; }
            set { m_dHeightMM = value; }
        }

        public int PatchNumber
        {
            get { return m_iPatchNumber; }
            set { m_iPatchNumber = value; }
        }

        /// <summary>The flag the patch was created with (true for every patch the editor makes).</summary>
        public bool Measure
        {
            get { return m_bMeasure; }
        }

        /// <summary>The tints of the patch, one for each ink well in the order of <see cref="GetInkwellsForPatch"/>.</summary>
        public int[] GetTintsForPatch()
        {
            // Returns a copy, so changing it leaves the patch unchanged. PatchUtility clamps each
            // tint to 0–100 and treats a well without a tint as full coverage.
            return (int[])m_tints.Clone();
        }

        /// <summary>The ink wells the patch prints with, or null for a patch without ink.</summary>
        public int[] GetInkwellsForPatch()
        {
            // An empty array becomes null, which PatchUtility checks to colour ink-less patches
            // neutral grey.
            return m_inkWells.Length == 0 ? null : (int[])m_inkWells.Clone();
        }

        public object Clone()
        {
            // MemberwiseClone copies the number, size and flags but would share the arrays, so
            // they are copied next; ColorBarSegment.Clone relies on this for its deep copy.
            Patch patch = (Patch)MemberwiseClone();
            patch.m_inkWells = (int[])m_inkWells.Clone();
            patch.m_tints = (int[])m_tints.Clone();
            return patch;
        }
    }
}
