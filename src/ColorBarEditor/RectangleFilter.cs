/*
 * Finds the most frequent height or width among patches. It keeps only the patches whose height is
 * close to a given value and forces their height to exactly that value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ColorBarEditor
{
    public class RectangleFilter
    {
        private delegate float GetDimensionDelegate(RectangleF rect);

        public virtual ColorRectangle[] KeepRectanglesNearHeight(List<ColorRectangle> rectangles, float height)
        {
            var result = new List<ColorRectangle>();
            foreach (ColorRectangle rect in rectangles)
            {
                // Heights within 2.834645669291339 of the target pass. The kept objects are
                // changed in place, so the caller's list also sees the new height.
                if (Math.Abs(rect.Rectangle.Height - height) < 2.834645669291339) //1mm
                {
                    rect.Rectangle = new RectangleF(rect.Rectangle.X, rect.Rectangle.Y, rect.Rectangle.Width, height);
                    result.Add(rect);
                }
            }
            return result.ToArray();
        }

        public virtual float CommonHeight(List<ColorRectangle> rectangles)
        {
            return GetCommonValue(rectangles, r => r.Height);
        }

        public virtual double CommonWidth(ColorRectangle[] rectangles)
        {
            return GetCommonValue(rectangles, r => r.Width);
        }

        private static float GetCommonValue(IEnumerable<ColorRectangle> rectangles, GetDimensionDelegate getter)
        {
            var valueCounts = new Dictionary<float, int>();

            foreach (ColorRectangle rect in rectangles)
                if (valueCounts.ContainsKey(getter(rect.Rectangle)))
                    ++valueCounts[getter(rect.Rectangle)];
                else
                    valueCounts[getter(rect.Rectangle)] = 1;

            int maxCount = 0;
            float maxVal = 0;

            // Because the test is a strict >, on a tie the value enumerated first wins. Values
            // must match exactly to be counted together, and empty input yields 0; for example,
            // heights 5,5,6 give 5.
            foreach (KeyValuePair<float, int> kvp in valueCounts)
            {
                if (kvp.Value > maxCount)
                {
                    maxVal = kvp.Key;
                    maxCount = kvp.Value;
                }
            }

            return maxVal;
        }
    }
}
