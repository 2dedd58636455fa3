/*
 * A Label that builds its Font from a framework size and style pair through UiHelper.GetFont. When
 * disabled it paints its own grey text in place of Label's usual disabled look. It can also draw a
 * one-pixel border over either kind of text. Setting the size or the style rebuilds the font from
 * both stored values. Changing the enabled state forces a repaint, because OnPaint picks its
 * painting path from Enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A label with the framework's fonts, an optional border, and grey text when disabled.
    /// </summary>
    public class ScalableLabel : Label
    {
        #region members
        /// <summary>
        /// Each of these masks joins three ContentAlignment flags that share a column or a row. A
        /// single AND can then tell whether TextAlign is centred, right-aligned, vertically centred
        /// or bottom-aligned.
        /// </summary>
        private const ContentAlignment ANY_CENTER = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        private const ContentAlignment ANY_RIGHT = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        private const ContentAlignment ANY_MIDDLE = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;
        private const ContentAlignment ANY_BOTTOM = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        private static readonly System.Drawing.Color m_disabledTextColor = System.Drawing.Color.FromArgb(160, 160, 160);
        /// <summary>
        /// Red is only the starting value; the border is drawn only after PaintBorder is set to
        /// true.
        /// </summary>
        private System.Drawing.Color m_borderColor = System.Drawing.Color.Red;
        private bool m_paintBorder;
        /// <summary>
        /// Both halves of the font are kept, so a setter that changes one half can rebuild Font
        /// together with the other half.
        /// </summary>
        private EFontSize m_fontSize = EFontSize.Default;
        private EFontStyle m_fontStyle = EFontStyle.Regular;
        #endregion

        /// <summary>
        /// The colour of the border drawn when PaintBorder is set.
        /// </summary>
        public System.Drawing.Color BorderColor
        {
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether a one-pixel border is drawn around the label.
        /// </summary>
        public bool PaintBorder
        {
            set
            {
                m_paintBorder = value;
                Invalidate();
            }
        }

        public EFontSize AlraLioFontSize
        {
            set
            {
                m_fontSize = value;
                // When size and style are both set, the first setter builds a font with the other
                // half still at its default, and the second setter then replaces it.
                Font = UiHelper.GetFont(m_fontSize, m_fontStyle);
            }
        }

        public EFontStyle AlraLioFontStyle
        {
            set
            {
                m_fontStyle = value;
                Font = UiHelper.GetFont(m_fontSize, m_fontStyle);
            }
        }

        /// <summary>
        /// Accepted for the designer code; every type maps to the same sans-serif face.
        /// </summary>
        public EFontType AlraLioFontType
        {
            // Any value is accepted and thrown away, so this property never affects the font.
            set { }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                base.OnPaint(e);
            }
            else
            {
                // The disabled text is drawn with GDI+ DrawString in a fixed grey, with TextAlign
                // turned into StringFormat alignments.
                using (var format = new StringFormat())
                using (var brush = new SolidBrush(m_disabledTextColor))
                {
                    // For example, MiddleRight has no bit in ANY_CENTER but one in ANY_RIGHT, so
                    // Alignment is Far; it has a bit in ANY_MIDDLE, so LineAlignment is Center.
                    format.Alignment = GetAlignment(TextAlign, ANY_CENTER, ANY_RIGHT);
                    format.LineAlignment = GetAlignment(TextAlign, ANY_MIDDLE, ANY_BOTTOM);
                    e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
                }
            }

            if (m_paintBorder)
            {
                using (var pen = new Pen(m_borderColor))
                {
                    // DrawRectangle covers width + 1 by height + 1 pixels, so the -1 keeps the
                    // right and bottom edges visible.
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // This repaint is needed because OnPaint switches between base painting and the grey
            // path according to Enabled.
            Invalidate();
        }

        /// <summary>
        /// The centre flags are tested before the far flags, and anything that matches neither
        /// becomes Near.
        /// </summary>
        private static StringAlignment GetAlignment(ContentAlignment alignment, ContentAlignment center, ContentAlignment far)
        {
            if ((alignment & center) != 0)
            {
                return StringAlignment.Center;
            }
            return (alignment & far) != 0 ? StringAlignment.Far : StringAlignment.Near;
        }
    }
}
