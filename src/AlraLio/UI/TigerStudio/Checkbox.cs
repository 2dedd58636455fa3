/*
 * A check box on a ScalablePanel that draws itself: a white rounded square, and a tick while
 * IsChecked is true, both greyed while disabled. A click flips IsChecked before the Click event is
 * raised. A quick second click arrives as a double click, so it is sent through OnClick too and
 * flips the box again. Setting IsChecked only stores the value and repaints; it raises no change
 * event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A check box drawn as a rounded square with a tick while checked. A click flips it.
    /// </summary>
    public class Checkbox : ScalablePanel
    {
        #region members
        private const int MAX_BOX_SIZE = 28;
        private static readonly System.Drawing.Color m_frameColor = System.Drawing.Color.FromArgb(91, 91, 91);
        private static readonly System.Drawing.Color m_tickColor = System.Drawing.Color.FromArgb(0, 114, 198);
        private static readonly System.Drawing.Color m_disabledColor = System.Drawing.Color.FromArgb(170, 170, 170);
        private bool m_isChecked;
        #endregion

        public Checkbox()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// 32×32 leaves room for the largest 28-pixel box plus the 2-pixel margin that the painting
        /// subtracts.
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(32, 32); }
        }

        public bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                m_isChecked = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Enables or disables the check box.
        /// </summary>
        public bool IsEnabled
        {
            set { Enabled = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            // The value flips before base.OnClick raises Click, so Click handlers already read the
            // new state.
            IsChecked = !m_isChecked;
            base.OnClick(e);
        }

        /// <summary>
        /// A quick second click counts as a click.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            // WinForms reports a fast second click as DoubleClick, not as Click. Without this
            // call, quick clicks would flip the box only once.
            base.OnDoubleClick(e);
            OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // For a 32×32 control the size is min(30, 28) = 28, which puts the box at (1, 2). The
            // value is floored at 0 for very small controls.
            int size = Math.Max(0, Math.Min(Math.Min(Width, Height) - 2, MAX_BOX_SIZE));
            var box = new Rectangle(1, (Height - size) / 2, size, size);
            System.Drawing.Color frame = Enabled ? m_frameColor : m_disabledColor;

            using (GraphicsPath path = UiHelper.RoundedRectangle(box, 4))
            using (var pen = new Pen(frame, 2f))
            {
                graphics.FillPath(Brushes.White, path);
                graphics.DrawPath(pen, path);
            }
            if (m_isChecked)
            {
                using (var pen = new Pen(Enabled ? m_tickColor : m_disabledColor, 3f))
                {
                    // The three tick points are fractions of the box size, using integer division.
                    // With size 28 at (1, 2), they are (6, 16), (12, 23) and (23, 9).
                    graphics.DrawLines(pen, new[]
                    {
                        new Point(box.X + size / 5, box.Y + size / 2),
                        new Point(box.X + size * 2 / 5, box.Y + size * 3 / 4),
                        new Point(box.X + size * 4 / 5, box.Y + size / 4)
                    });
                }
            }
        }
    }
}
