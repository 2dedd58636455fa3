using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.Ink
{
    /// <summary>
    /// A column of 16 ink-well buttons, numbered from 1 and drawn in their ink colours. A well is
    /// disabled until it gets a colour. Clicking an enabled well raises eInkWellSelectedEventHandler
    /// with its number; with sticky buttons the clicked well also stays marked.
    /// </summary>
    public class InkWellSelectionUserControl : ScalablePanel
    {
        #region members
        private const int INK_WELLS = 16;
        private const int WELL_MARGIN = 3;
        private static readonly System.Drawing.Color m_disabledWellColor = System.Drawing.Color.FromArgb(228, 228, 228);
        private static readonly System.Drawing.Color m_disabledTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
        private static readonly System.Drawing.Color m_frameColor = System.Drawing.Color.FromArgb(160, 160, 160);
        private static readonly System.Drawing.Color m_markColor = System.Drawing.Color.FromArgb(0, 114, 198);
        private readonly System.Drawing.Color?[] m_wellColors = new System.Drawing.Color?[INK_WELLS];
        private bool m_buttonsAreSticky;
        private int m_visibleInkWells = INK_WELLS;
        private int m_markedWell;
        #endregion

        /// <summary>
        /// Raised with the 1-based number of the well clicked.
        /// </summary>
        public event Action<int> eInkWellSelectedEventHandler;

        public InkWellSelectionUserControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override Size DefaultSize
        {
            get { return new Size(128, 672); }
        }

        /// <summary>
        /// Whether the clicked well stays marked until another is clicked.
        /// </summary>
        public bool ButtonsAreSticky
        {
            set
            {
                m_buttonsAreSticky = value;
                m_markedWell = 0;
                Invalidate();
            }
        }

        /// <summary>
        /// How many wells, from the first, are shown.
        /// </summary>
        public int VisibleInkWells
        {
            set
            {
                m_visibleInkWells = Math.Max(0, Math.Min(INK_WELLS, value));
                Invalidate();
            }
        }

        /// <summary>
        /// Disables a well (1-based) so that it cannot be clicked.
        /// </summary>
        public void DisableInkWell(int inkWell)
        {
            m_wellColors[inkWell - 1] = null;
            if (m_markedWell == inkWell)
            {
                m_markedWell = 0;
            }
            Invalidate();
        }

        /// <summary>
        /// Gives a well (1-based) its ink colour and enables it.
        /// </summary>
        public void SetInkWellColor(int inkWell, System.Drawing.Color color)
        {
            m_wellColors[inkWell - 1] = color;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < m_visibleInkWells; i++)
            {
                Rectangle bounds = GetWellBounds(i);
                System.Drawing.Color? inkColor = m_wellColors[i];
                System.Drawing.Color face = inkColor.HasValue ? (Enabled ? inkColor.Value : Blend(inkColor.Value)) : m_disabledWellColor;
                bool marked = m_markedWell == i + 1;
                using (GraphicsPath path = UiHelper.RoundedRectangle(bounds, 6))
                using (var brush = new SolidBrush(face))
                using (var pen = new Pen(marked ? m_markColor : m_frameColor, marked ? 3f : 1f))
                {
                    graphics.FillPath(brush, path);
                    graphics.DrawPath(pen, path);
                }

                System.Drawing.Color textColor = inkColor.HasValue && Enabled ? GetContrastColor(face) : m_disabledTextColor;
                TextRenderer.DrawText(graphics, (i + 1).ToString(CultureInfo.InvariantCulture), Font, bounds, textColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            SelectWellAt(e);
        }

        /// <summary>
        /// A quick second click counts as a click.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            SelectWellAt(e);
        }

        private void SelectWellAt(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            for (int i = 0; i < m_visibleInkWells; i++)
            {
                if (m_wellColors[i].HasValue && GetWellBounds(i).Contains(e.Location))
                {
                    if (m_buttonsAreSticky)
                    {
                        m_markedWell = i + 1;
                        Invalidate();
                    }
                    eInkWellSelectedEventHandler?.Invoke(i + 1);
                    return;
                }
            }
        }

        private Rectangle GetWellBounds(int index)
        {
            int rowHeight = Height / INK_WELLS;
            return new Rectangle(2 * WELL_MARGIN, index * rowHeight + WELL_MARGIN,
                                 Math.Max(0, Width - 4 * WELL_MARGIN - 1), Math.Max(0, rowHeight - 2 * WELL_MARGIN));
        }

        /// <summary>
        /// The colour half-way to white, for a disabled control.
        /// </summary>
        private static System.Drawing.Color Blend(System.Drawing.Color color)
        {
            return System.Drawing.Color.FromArgb((color.R + 255) / 2, (color.G + 255) / 2, (color.B + 255) / 2);
        }

        private static System.Drawing.Color GetContrastColor(System.Drawing.Color color)
        {
            return color.R * 299 + color.G * 587 + color.B * 114 > 128000 ? System.Drawing.Color.Black : System.Drawing.Color.White;
        }
    }
}
