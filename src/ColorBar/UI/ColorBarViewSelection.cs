using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Inks;

namespace ColorBar.UI
{
    /// <summary>
    /// A small preview of a colour bar segment (the repeat of the editor): its first
    /// <see cref="NumberOfPatches"/> patches side by side, in the colours of the patch strip.
    /// </summary>
    public class ColorBarViewSelection : AlraLio.UI.Scalable.Control.ScalablePanel
    {
        /// <summary>The pixel sizes below are for the design height; they scale with the control's height.</summary>
        private const float DESIGN_HEIGHT = 24f;
        private const int PADDING = 2;
        private const int PATCH_GAP = 1;
        private const int BREAK_WIDTH = 4;
        private const int MIN_PATCH_WIDTH = 2;
        private const int DEFAULT_NUMBER_OF_PATCHES = 9;

        private ColorBarSegment m_segment;
        private InkWellsInterface m_inks;
        private ColorData m_paperColor;
        private EIllumObs m_illumObs = EIllumObs.ILLUM_D50_OBS_2DEG;
        private int m_iNumberOfPatches = DEFAULT_NUMBER_OF_PATCHES;
        private bool m_bMouseDownEnabled = true;
        private readonly Dictionary<Patch, Color?> m_colorCache = new Dictionary<Patch, Color?>();

        /// <summary>
        /// Creates an empty preview.
        /// </summary>
        public ColorBarViewSelection()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
        }

        /// <summary>How many patches the preview shows, from the first; at least 1.</summary>
        public int NumberOfPatches
        {
            set
            {
                m_iNumberOfPatches = Math.Max(1, value);
                Invalidate();
            }
        }

        /// <summary>Whether mouse presses and clicks on the preview are passed on (raise MouseDown and Click).</summary>
        public void SetMouseDownEnabled(bool enabled)
        {
            m_bMouseDownEnabled = enabled;
        }

        /// <summary>
        /// Sets the paper colour (null: white), that paper patches show and tints are lightened toward.
        /// </summary>
        public void SetPaperColor(ColorData paperColor)
        {
            m_paperColor = paperColor;
            m_colorCache.Clear();
            Invalidate();
        }

        /// <summary>
        /// Sets the illuminant/observer the patch colours are computed for.
        /// </summary>
        public void SetEIllumOBS(EIllumObs illumObs)
        {
            m_illumObs = illumObs;
            m_colorCache.Clear();
            Invalidate();
        }

        /// <summary>
        /// Shows the first patches of the segment (null: none) with the inks of the wells.
        /// </summary>
        public void LoadColorBar(ColorBarSegment segment, InkWellsInterface inks)
        {
            m_segment = segment;
            m_inks = inks;
            m_colorCache.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_segment == null || m_segment.Count == 0)
            {
                return;
            }

            float scale = Math.Max(0.25f, ClientSize.Height / DESIGN_HEIGHT);
            int padding = Px(PADDING, scale);
            Rectangle area = Rectangle.Inflate(ClientRectangle, -padding, -padding);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }

            int last = Math.Min(m_segment.Count, m_iNumberOfPatches) - 1;
            Rectangle[] rects = ColorBarViewsControl.LayoutRow(m_segment, 0, last, m_iNumberOfPatches, area,
                Px(PATCH_GAP, scale), Px(BREAK_WIDTH, scale), Px(MIN_PATCH_WIDTH, scale));

            Graphics g = e.Graphics;
            Region oldClip = g.Clip;
            g.SetClip(area);
            for (int i = 0; i < rects.Length; i++)
            {
                Patch patch = (Patch)m_segment.Patches[i];
                ColorBarViewsControl.PaintPatch(g, rects[i], patch, GetColor(patch), rects[i].Height >= 16);
            }
            g.Clip = oldClip;
            oldClip.Dispose();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_bMouseDownEnabled)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (m_bMouseDownEnabled)
            {
                base.OnMouseClick(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (m_bMouseDownEnabled)
            {
                base.OnClick(e);
            }
        }

        private Color? GetColor(Patch patch)
        {
            Color? color;
            if (!m_colorCache.TryGetValue(patch, out color))
            {
                color = ColorBarViewsControl.GetScreenColor(patch, m_inks, m_paperColor, m_illumObs);
                m_colorCache[patch] = color;
            }
            return color;
        }

        private static int Px(int designPixels, float scale)
        {
            return Math.Max(1, (int)Math.Round(designPixels * scale));
        }
    }
}
