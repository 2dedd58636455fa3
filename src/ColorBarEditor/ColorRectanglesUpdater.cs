/*
 * Turns a list of color patches, ordered left to right, into the final bar layout. Gaps wider than
 * 0.5 between neighbours become extra blank patches, and spot color indices are renumbered densely
 * in the order they first appear. Gaps are collected in one pass and inserted after it, and the
 * renumbering runs after the insertion. Blank patches carry no spot and no placeholder flag, so
 * the renumbering passes over them unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ColorBarEditor
{
    public class ColorRectanglesUpdater
    {
        public virtual List<ColorRectangle> UpdateColorRectangles(ColorRectangle[] sortedRects)
        {
            List<ColorRectangle> rectangles = new List<ColorRectangle>(sortedRects);
            // Maps an original spot index to its new one; for example, spots 1,0,1,0 give 1→0 and
            // 0→1.
            Dictionary<int, int> spotSeen = new Dictionary<int, int>();
            var holeIndexToRectangle = new Dictionary<int, ColorRectangle>();
            int newSpotColorIndex = 0;
            for (int i = 0; i < rectangles.Count; i++)
            {
                // Holes are only recorded here, because inserting now would shift the neighbours
                // that later iterations compare.
                if (i > 0)
                    SearchForHole(rectangles, i, holeIndexToRectangle);
                if (rectangles[i].IsSpotColor && !spotSeen.ContainsKey(rectangles[i].SpotColor))
                {
                    spotSeen.Add(rectangles[i].SpotColor, newSpotColorIndex);
                    newSpotColorIndex++;
                }

            }
            AddHoles(holeIndexToRectangle, rectangles);
            for (int i = 0; i < rectangles.Count; i++)
            {
                if (rectangles[i].IsSpotColor)
                    rectangles[i].SpotColor = spotSeen[rectangles[i].SpotColor];
                else if (rectangles[i].IsSpotColorPlaceholder)
                {
                    // A placeholder takes index 0, which is the index given to the first spot
                    // color met.
                    rectangles[i].SpotColor = 0;
                    rectangles[i].IsSpotColorPlaceholder = false;
                }
            }

            return rectangles;
        }

        private static void AddHoles(Dictionary<int, ColorRectangle> indexToPaperPatch, List<ColorRectangle> rectangles)
        {
            List<int> indices = new List<int>(indexToPaperPatch.Keys);
            indices.Sort();
            // Inserting from the highest index down keeps the lower stored indices valid, since
            // they refer to the list before any insertion.
            for (int i = indices.Count - 1; i >= 0; i--)
            {
                int index = indices[i];
                ColorRectangle rect = indexToPaperPatch[index];
                rectangles.Insert(index, rect);
            }
        }

        private static void SearchForHole(List<ColorRectangle> colorRectangles, int index, Dictionary<int, ColorRectangle> indexToPaperPatch)
        {
            RectangleF r1 = colorRectangles[index - 1].Rectangle;
            RectangleF r2 = colorRectangles[index].Rectangle;
            float gapWidth = r2.X - (r1.X + r1.Width);
            if (gapWidth > 0.5)
                indexToPaperPatch.Add(index, new ColorRectangle(r1.X + r1.Width, r2.Y, gapWidth, r2.Height));
        }



    }
}
