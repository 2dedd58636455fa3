/*
 * Draws a separator line by filling the control's whole client area with one fixed colour, so the
 * line's width and height are simply the control's size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A vertical separator line, one pixel wide.
    /// </summary>
    public class VerticalDivider : System.Windows.Forms.Control
    {
        #region members
        private static readonly System.Drawing.Color m_lineColor = System.Drawing.Color.FromArgb(196, 204, 210);
        #endregion

        public VerticalDivider()
        {
            // AllPaintingInWmPaint with UserPaint lets OnPaint draw everything with no separate
            // background erase, and ResizeRedraw repaints the whole line after each resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override Size DefaultSize
        {
            get { return new Size(1, 738); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(m_lineColor))
            {
                // A control wider than one pixel paints a solid bar this wide.
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
