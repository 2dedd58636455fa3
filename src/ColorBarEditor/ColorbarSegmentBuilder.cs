using System;
using System.Collections.Generic;
using System.Linq;
using ColorBar;

namespace ColorBarEditor
{
    /// <summary>
    /// Builds the patch list of a colour bar from the rectangles of a PDF, and repeats it to fill the sheet.
    /// </summary>
    public class ColorbarSegmentBuilder
    {
        private readonly ColorBarSegmentFactory m_segmentFactory;
        private readonly PatchBuilder m_patchBuilder;
        private readonly ColorRectanglesUpdater m_updater;

        public ColorbarSegmentBuilder(ColorBarSegmentFactory segmentFactory, PatchBuilder patchBuilder, ColorRectanglesUpdater updater)
        {
            m_segmentFactory = segmentFactory;
            m_patchBuilder = patchBuilder;
            m_updater = updater;
        }

        protected ColorbarSegmentBuilder()
        {
        }

        /// <param name="rects">The rectangles of the bar; sorted here from left to right.</param>
        /// <param name="sheetSize">The sheet size in mm; the patches repeat while the bar is not longer.</param>
        public virtual ColorBarSegment Build(ColorRectangle[] rects, double sheetSize)
        {
            ColorBarSegment segment = m_segmentFactory.Create();
            SortByX(rects);
            List<ColorRectangle> rectangles = m_updater.UpdateColorRectangles(rects);

            int built = 0;
            double total = 0;
            for (int i = 0; i < rectangles.Count; i++)
            {
                Patch patch = m_patchBuilder.Build(rectangles[i], i + 1);
                if (patch == null)
                {
                    continue;
                }
                segment.Add(patch);
                total += patch.WidthMM;
                built++;
            }

            // each pass adds the first pass's width again, so a bar of zero width is not repeated
            for (int k = 0; built > 0 && total > 0 && total <= sheetSize; k++)
            {
                Patch patch = (Patch)segment.Patches[k % built];
                segment.Add(patch);
                total += patch.WidthMM;
            }
            return segment;
        }

        /// <summary>A stable sort in place by the rectangles' left edge.</summary>
        private static void SortByX(ColorRectangle[] rects)
        {
            Array.Copy(rects.OrderBy(r => r.Rectangle.X).ToArray(), rects, rects.Length);
        }
    }
}
