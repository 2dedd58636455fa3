using System;
using System.Collections;
using System.Collections.Generic;

namespace ColorBar
{
    /// <summary>
    /// The patches of a colour bar, in order. BREAK patches split the bar into segments;
    /// widths are summed without the MAGIC placeholder.
    /// </summary>
    public class ColorBarSegment : ICloneable
    {
        private ArrayList m_patches = new ArrayList();

        public virtual ArrayList Patches
        {
            get { return m_patches; }
        }

        public int Count
        {
            get { return m_patches.Count; }
        }

        public virtual void Add(Patch patch)
        {
            m_patches.Add(patch);
        }

        /// <summary>Inserts the patch and renumbers the patches to their positions.</summary>
        public virtual void Insert(int index, Patch patch)
        {
            m_patches.Insert(index, patch);
            Renumber();
        }

        internal void Renumber()
        {
            for (int i = 0; i < m_patches.Count; i++)
            {
                ((Patch)m_patches[i]).PatchNumber = i;
            }
        }

        /// <summary>A new segment holding the patches from first to last, both included.</summary>
        public ColorBarSegment GetColorBarSegment(int first, int last)
        {
            ColorBarSegment segment = new ColorBarSegment();
            segment.m_patches.AddRange(m_patches.GetRange(first, last - first + 1));
            return segment;
        }

        /// <summary>A deep copy: the patches are cloned.</summary>
        public virtual object Clone()
        {
            ColorBarSegment segment = (ColorBarSegment)MemberwiseClone();
            segment.m_patches = new ArrayList();
            foreach (Patch patch in m_patches)
            {
                segment.m_patches.Add(patch.Clone());
            }
            return segment;
        }

        /// <summary>
        /// The segment (run between breaks) that holds the patch at index, sharing its patches.
        /// A break belongs to the segment before it; -1 gives the first segment.
        /// </summary>
        public ColorBarSegment GetColorBarSegmentForIndex(int index)
        {
            int[] range = GetRanges()[FindRange(index)];
            ColorBarSegment segment = new ColorBarSegment();
            segment.m_patches.AddRange(m_patches.GetRange(range[0], range[1] - range[0]));
            return segment;
        }

        /// <summary>The width of the first patch that is not a break, or 0.</summary>
        public double FirstPatchWidth
        {
            get
            {
                foreach (Patch patch in m_patches)
                {
                    if (HasWidth(patch))
                    {
                        return patch.WidthMM;
                    }
                }
                return 0;
            }
        }

        public double GetWidthOfWidestPatch()
        {
            double widest = 0;
            foreach (Patch patch in m_patches)
            {
                if (HasWidth(patch))
                {
                    widest = Math.Max(widest, patch.WidthMM);
                }
            }
            return widest;
        }

        public double GetSizeMMBeforeFirstBreakPatch()
        {
            int[] range = GetRanges()[0];
            return SumWidths(range[0], range[1]);
        }

        public double GetSizeMMOfSelectedSegment(int index)
        {
            int[] range = GetRanges()[FindRange(index)];
            return SumWidths(range[0], range[1]);
        }

        /// <summary>Where the patch at index starts, in mm from the last break before it.</summary>
        public double GetPatchPositionFromLastBreakMM(int index)
        {
            int[] range = GetRanges()[FindRange(index)];
            return SumWidths(range[0], Math.Min(index, range[1]));
        }

        public bool IsAnyColorbarSegmentTooLong(double maxLengthMM)
        {
            return TooLongSegmentNumber(maxLengthMM) > 0;
        }

        /// <summary>The 1-based number of the first patch that ends past the length limit, or 0.</summary>
        public int PatchNumberOfFirstPatchPastLengthLimit(double maxLengthMM)
        {
            foreach (int[] range in GetRanges())
            {
                double length = 0;
                for (int i = range[0]; i < range[1]; i++)
                {
                    length += WidthOf((Patch)m_patches[i]);
                    if (length > maxLengthMM)
                    {
                        return i + 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>The 1-based number of the first segment longer than the limit, or 0.</summary>
        public int TooLongSegmentNumber(double maxLengthMM)
        {
            List<int[]> ranges = GetRanges();
            for (int i = 0; i < ranges.Count; i++)
            {
                if (SumWidths(ranges[i][0], ranges[i][1]) > maxLengthMM)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>0, or the 1-based number of the first patch whose width differs from the first patch's.</summary>
        public int IsAnyPatchDifferentWidth()
        {
            double width = FirstPatchWidth;
            for (int i = 0; i < m_patches.Count; i++)
            {
                Patch patch = (Patch)m_patches[i];
                if (HasWidth(patch) && Math.Abs(patch.WidthMM - width) > 0.001)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>0, or the width of the first patch narrower than the minimum patch width.</summary>
        public double IsAnyPatchTooShort()
        {
            double minimum = ColorBarDefinition.GetMinimumPatchWidth(default(AlraLio.Utility.Application.EApplicationType));
            foreach (Patch patch in m_patches)
            {
                if (HasWidth(patch) && patch.WidthMM < minimum)
                {
                    return patch.WidthMM;
                }
            }
            return 0;
        }

        private static bool HasWidth(Patch patch)
        {
            return patch.Type != EPatchType.BREAK && patch.Type != EPatchType.MAGIC;
        }

        private static double WidthOf(Patch patch)
        {
            return patch.Type == EPatchType.MAGIC ? 0 : patch.WidthMM;
        }

        private double SumWidths(int start, int end)
        {
            double sum = 0;
            for (int i = start; i < end; i++)
            {
                sum += WidthOf((Patch)m_patches[i]);
            }
            return sum;
        }

        /// <summary>The runs between breaks as [start, end) index pairs; there is always at least one.</summary>
        private List<int[]> GetRanges()
        {
            List<int[]> ranges = new List<int[]>();
            int start = 0;
            for (int i = 0; i < m_patches.Count; i++)
            {
                if (((Patch)m_patches[i]).Type == EPatchType.BREAK)
                {
                    ranges.Add(new[] { start, i });
                    start = i + 1;
                }
            }
            ranges.Add(new[] { start, m_patches.Count });
            return ranges;
        }

        private int FindRange(int index)
        {
            List<int[]> ranges = GetRanges();
            for (int i = 0; i < ranges.Count; i++)
            {
                if (index <= ranges[i][1] && (index < ranges[i][1] || IsBreak(index)))
                {
                    return i;
                }
            }
            return index < 0 ? 0 : ranges.Count - 1;
        }

        private bool IsBreak(int index)
        {
            return index >= 0 && index < m_patches.Count && ((Patch)m_patches[index]).Type == EPatchType.BREAK;
        }
    }
}
