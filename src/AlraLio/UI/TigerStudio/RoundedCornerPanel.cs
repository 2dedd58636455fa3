using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A panel drawn as a rectangle with rounded corners in its BackColor, with an optional border.
    /// The corners show the sibling behind it (or the parent), so it can serve as a rounded background.
    /// </summary>
    public class RoundedCornerPanel : ScalablePanel
    {
        #region members
        private System.Drawing.Color m_borderColor = System.Drawing.Color.FromArgb(196, 204, 210);
        private bool m_drawBorder;
        private int m_roundCorners = 10;
        #endregion

        public RoundedCornerPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public System.Drawing.Color BorderColor
        {
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        public bool DrawBorder
        {
            set
            {
                m_drawBorder = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The corner radius in pixels.
        /// </summary>
        public int RoundCorners
        {
            set
            {
                m_roundCorners = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(GetCornerColor());
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UiHelper.RoundedRectangle(new Rectangle(0, 0, Width - 1, Height - 1), m_roundCorners))
            {
                if (BackColor.A > 0)
                {
                    using (var brush = new SolidBrush(BackColor))
                    {
                        graphics.FillPath(brush, path);
                    }
                }
                if (m_drawBorder)
                {
                    using (var pen = new Pen(m_borderColor))
                    {
                        graphics.DrawPath(pen, path);
                    }
                }
            }
        }

        /// <summary>
        /// The colour of the first visible opaque sibling behind this panel that covers it, else the parent's.
        /// </summary>
        private System.Drawing.Color GetCornerColor()
        {
            System.Windows.Forms.Control parent = Parent;
            if (parent == null)
            {
                return SystemColors.Control;
            }

            for (int i = parent.Controls.GetChildIndex(this) + 1; i < parent.Controls.Count; i++)
            {
                System.Windows.Forms.Control sibling = parent.Controls[i];
                if (sibling.Visible && sibling.BackColor.A == 255 && sibling.Bounds.Contains(Bounds))
                {
                    return sibling.BackColor;
                }
            }
            return parent.BackColor.A == 255 ? parent.BackColor : SystemColors.Control;
        }
    }
}
