/*
 * Describes one patch of a color bar: its rectangle, a map from color component names to integer
 * values, a spot color index and two flags. Each constructor chains to the four-float one, which
 * sets an empty color map and no spot.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ColorBarEditor
{
    public class ColorRectangle
    {
        public RectangleF Rectangle;
        public Dictionary<string, int> Color;
        public int SpotColor;
        private bool m_notUsed;
        private bool m_IsSpotColorPlaceholder;

        public ColorRectangle()
            : this(0f, 0f, 0f, 0f)
        {
        }

        public ColorRectangle(int height)
            : this(0f, height)
        {
        }

        public ColorRectangle(float width, float height)
            : this(0, 0, width, height)
        {
        }

        public ColorRectangle(float x, float y, float w, float h)
        {
            Rectangle = new RectangleF(x, y, w, h);
            Color = new Dictionary<string, int>();
            // -1 means no spot color, because IsSpotColor tests for 0 or more.
            SpotColor = -1;
            NotUsed = false;
        }

        public bool IsSpotColor => SpotColor >= 0;

        public bool NotUsed
        {
            get { return m_notUsed; }
            set { m_notUsed = value; }
        }

        public bool IsSpotColorPlaceholder
        {
            get { return m_IsSpotColorPlaceholder; }
            set { m_IsSpotColorPlaceholder = value; }
        }

    }
}
