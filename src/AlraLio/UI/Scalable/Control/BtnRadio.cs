/*
 * Draws a radio button entirely by itself on top of ScalableButton, without calling the base
 * painting. It draws a white ring, fills a dot inside it while the inherited Selected flag is set,
 * and writes Text to the right of the ring. The ring, dot and text all turn grey while the control
 * is disabled. The ring's size comes from the control's height or width, whichever is smaller, but
 * never goes beyond MAX_DIAMETER.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A radio button: a ring, filled with a dot while Selected, and its text to the right.
    /// A click selects it; the owner deselects the others of its group.
    /// </summary>
    public class BtnRadio : ScalableButton
    {
        #region members
        private const int MAX_DIAMETER = 24;
        private static readonly System.Drawing.Color m_ringColor = System.Drawing.Color.FromArgb(91, 91, 91);
        private static readonly System.Drawing.Color m_dotColor = System.Drawing.Color.FromArgb(0, 114, 198);
        private static readonly System.Drawing.Color m_disabledColor = System.Drawing.Color.FromArgb(170, 170, 170);
        #endregion

        public BtnRadio()
        {
            Init();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The diameter is the smaller side minus 2 pixels for the pen, capped at 24 and
            // floored at 0. For example, a 120×30 control gives min(28, 24) = 24, and a control 1
            // pixel high gives 0 instead of a negative value.
            int diameter = Math.Max(0, Math.Min(Math.Min(Width, Height) - 2, MAX_DIAMETER));
            // The ring starts at x = 1 and is centred vertically, so the 2-pixel pen stays inside
            // the control.
            var ring = new Rectangle(1, (Height - diameter) / 2, diameter, diameter);
            System.Drawing.Color ringColor = Enabled ? m_ringColor : m_disabledColor;

            graphics.FillEllipse(Brushes.White, ring);
            using (var pen = new Pen(ringColor, 2f))
            {
                graphics.DrawEllipse(pen, ring);
            }
            if (Selected)
            {
                using (var brush = new SolidBrush(Enabled ? m_dotColor : m_disabledColor))
                {
                    // Shrinking the ring by a quarter of its diameter on every side leaves a dot
                    // half as wide. A 24-pixel ring gives a 12-pixel dot inset by 6.
                    graphics.FillEllipse(brush, Rectangle.Inflate(ring, -diameter / 4, -diameter / 4));
                }
            }

            // The text starts 6 pixels right of the ring, and its width is clamped to 0 when the
            // control is narrower than that.
            var textBounds = new Rectangle(ring.Right + 6, 0, Math.Max(0, Width - ring.Right - 6), Height);
            TextRenderer.DrawText(graphics, Text, Font, textBounds, Enabled ? ForeColor : m_disabledColor,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
