/*
 * Passes each call unchanged to the matching Patch factory. The methods are virtual so that a
 * subclass can return other patches. Breaks and MAGIC placeholders have no method here.
 */
namespace ColorBar
{
    /// <summary>
    /// Creates patches; a seam for the PDF import's patch builder.
    /// </summary>
    public class PatchFactory
    {
        public virtual Patch CreatePaper(double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return Patch.CreatePaper(widthMM, heightMM, measure, patchNumber);
        }

        public virtual Patch CreateNotUsed(double widthMM, double heightMM, int patchNumber)
        {
            return Patch.CreateNotUsed(widthMM, heightMM, patchNumber);
        }

        /// <summary>
        /// Patch fixes the solid's tint at 100, so there is no tint parameter.
        /// </summary>
        public virtual Patch CreateSolid(int inkWell, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return Patch.CreateSolid(inkWell, widthMM, heightMM, measure, patchNumber);
        }

        public virtual Patch CreateTint(int inkWell, int tintPercent, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return Patch.CreateTint(inkWell, tintPercent, widthMM, heightMM, measure, patchNumber);
        }

        public virtual Patch CreateOverPrint(int inkWell1, int inkWell2, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return Patch.CreateOverPrint(inkWell1, inkWell2, widthMM, heightMM, measure, patchNumber);
        }

        /// <summary>
        /// The Grey spelling here maps to Patch's Gray factories: three wells, each at 100 percent.
        /// </summary>
        public virtual Patch CreateGreySolid(int inkWell1, int inkWell2, int inkWell3, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return Patch.CreateGraySolid(inkWell1, inkWell2, inkWell3, widthMM, heightMM, measure, patchNumber);
        }

        /// <summary>
        /// tint1 to tint3 pair with inkWell1 to inkWell3 in order.
        /// </summary>
        public virtual Patch CreateGreyTint(int inkWell1, int inkWell2, int inkWell3, int tint1, int tint2, int tint3, double widthMM, double heightMM, bool measure, int patchNumber)
        {
            return Patch.CreateGrayTint(inkWell1, inkWell2, inkWell3, tint1, tint2, tint3, widthMM, heightMM, measure, patchNumber);
        }
    }
}
