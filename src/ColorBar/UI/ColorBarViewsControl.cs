/*
 * Draws a horizontal strip of colour bar patches between two arrow buttons, with a number under
 * each patch and, optionally, a miniature of the whole bar below. It turns left-button presses
 * into events for shifting the view, selecting a patch and choosing a window. Every paint and
 * every hit test rebuild a StripLayout from ClientSize, the window m_iStart..m_iEnd and the
 * overview flag, so drawing and clicking agree on where each part lies. Patch colours come from
 * GetScreenColor and are cached per Patch until the segment, inks, paper or illuminant change. The
 * window changes only through SetView, UnSelect or InitColorBarViews; the mouse handlers only
 * raise events. LayoutRow, PaintPatch and GetScreenColor are static and also serve
 * ColorBarViewSelection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Inks;

namespace ColorBar.UI
{
    /// <summary>
    /// The patch strip of the colour bar editor: the patches of a window of the bar (start to end) side by side,
    /// each as wide as its width in proportion, with its number underneath; an arrow button at each end that
    /// shifts the window; and, when <see cref="ViewSelectionVisible"/> is set, an overview of the whole bar in
    /// miniature below, with the window framed, in which a click picks the window around the clicked patch.
    /// </summary>
    public class ColorBarViewsControl : AlraLio.UI.Scalable.Control.ScalablePanel
    {
        /// <summary>The direction in which an arrow button asks to shift the view.</summary>
        public enum EBarDirection { LEFT, RIGHT }

        /// <summary>What a point of the control is over.</summary>
        private enum EHitKind { NONE, LEFT_ARROW, RIGHT_ARROW, PATCH, OVERVIEW }

        /// <summary>The pixel sizes below are for the design height; they scale with the control's height.</summary>
        private const float DESIGN_HEIGHT = 128f;
        /// <summary>
        /// Each size constant is in pixels at a client height of 128 and passes through
        /// StripLayout.Px before use. For example, at a height of 64 the scale is 0.5, so
        /// ARROW_WIDTH becomes 16 and PADDING becomes 1.
        /// </summary>
        private const int PADDING = 2;
        private const int ARROW_WIDTH = 32;
        private const int ARROW_GAP = 6;
        private const int PATCH_GAP = 4;
        private const int BREAK_WIDTH = 14;
        private const int MIN_PATCH_WIDTH = 8;
        private const int NUMBER_HEIGHT = 14;
        private const int NUMBER_FONT_PIXELS = 11;
        private const int OVERVIEW_HEIGHT = 16;
        private const int OVERVIEW_GAP = 4;
        private const int FRAME_ROOM = 4;
        /// <summary>
        /// This is the window length used before any view is set and when the current window has no
        /// positive length. With it, m_iEnd starts at 9, so patches 0 to 9 fill ten slots.
        /// </summary>
        private const int DEFAULT_WINDOW = 10;

        private static readonly Color HIGHLIGHT_COLOR = Color.FromArgb(0, 102, 204);
        private static readonly Color TRACK_COLOR = Color.FromArgb(228, 228, 228);
        private static readonly Color TRACK_BORDER_COLOR = Color.FromArgb(200, 200, 200);
        private static readonly Color ARROW_COLOR = Color.FromArgb(212, 212, 212);
        private static readonly Color GLYPH_COLOR = Color.FromArgb(64, 64, 64);
        private static readonly Color GLYPH_DISABLED_COLOR = Color.FromArgb(170, 170, 170);
        private static readonly Color NUMBER_COLOR = Color.FromArgb(80, 80, 80);
        /// <summary>
        /// OUTLINE_COLOR and OVERVIEW_DIM_COLOR carry an alpha value, so they darken or fade what
        /// lies beneath them instead of covering it.
        /// </summary>
        private static readonly Color OUTLINE_COLOR = Color.FromArgb(100, 0, 0, 0);
        private static readonly Color BREAK_COLOR = Color.FromArgb(56, 56, 56);
        private static readonly Color MAGIC_FILL_COLOR = Color.FromArgb(248, 248, 248);
        private static readonly Color MAGIC_LINE_COLOR = Color.FromArgb(110, 110, 110);
        private static readonly Color NOTUSED_FORE_COLOR = Color.FromArgb(150, 150, 150);
        private static readonly Color NOTUSED_BACK_COLOR = Color.FromArgb(218, 218, 218);
        private static readonly Color UNKNOWN_COLOR = Color.FromArgb(190, 190, 190);
        private static readonly Color OVERVIEW_DIM_COLOR = Color.FromArgb(120, 240, 240, 240);
        private static readonly Color OVERVIEW_FRAME_COLOR = Color.FromArgb(32, 32, 32);

        private ColorBarSegment m_segment;
        private InkWellsInterface m_inks;
        private ColorData m_paperColor;
        private EIllumObs m_illumObs = EIllumObs.ILLUM_D50_OBS_2DEG;
        /// <summary>
        /// Null results are stored too, so a patch whose colour cannot be computed is not retried
        /// on every paint. Every setter that changes an input of GetScreenColor must clear this
        /// cache.
        /// </summary>
        private readonly Dictionary<Patch, Color?> m_colorCache = new Dictionary<Patch, Color?>();

        /// <summary>
        /// The window is inclusive at both ends, in patch indices. It may reach past the segment;
        /// layout clamps the drawn patches to the segment but keeps empty slots for the missing
        /// ones.
        /// </summary>
        private int m_iStart;
        private int m_iEnd = DEFAULT_WINDOW - 1;
        /// <summary>
        /// A start of -1 means nothing is selected. When a range is set, SetView keeps start less
        /// than or equal to end.
        /// </summary>
        private int m_iSelectionStart = -1;
        private int m_iSelectionEnd = -1;

        private bool m_bAllowSelectPatches;
        private bool m_bViewSelectionVisible;
        private bool m_bDrawLastPatch = true;

        /// <summary>
        /// These hold the part and patch index under the last left press that was not on an arrow.
        /// OnMouseUp acts only when the release lands on the same part and index.
        /// </summary>
        private EHitKind m_pressedKind = EHitKind.NONE;
        private int m_iPressedIndex = -1;

        /// <summary>
        /// UpdateFonts creates these at the paint scale, and Dispose releases them. They are null
        /// until the first paint.
        /// </summary>
        private Font m_numberFont;
        private Font m_numberBoldFont;

        /// <summary>A click on a patch, with the patch's index; raised only while <see cref="AllowSelectPatches"/> is set.</summary>
        public event Action<int> ePatchSelectedEventHandler;

        /// <summary>A press on an arrow button, with the direction to shift the view; raised only when the view can shift that way.</summary>
        public event Action<EBarDirection> eBarShiftedEventHandler;

        /// <summary>A click on the overview, with the window of the current length around the clicked patch.</summary>
        public event Action<int, int> eFullViewSelectedEventHandler;

        /// <summary>
        /// Creates an empty strip.
        /// </summary>
        public ColorBarViewsControl()
        {
            // Every position is derived from the client size. ResizeRedraw therefore repaints
            // everything on a resize, and double buffering hides the repaint.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            // Setting DoubleBuffered here matches the OptimizedDoubleBuffer style set above.
            DoubleBuffered = true;
        }

        /// <summary>Whether a click on a patch selects it and raises <see cref="ePatchSelectedEventHandler"/>.</summary>
        public bool AllowSelectPatches
        {
            set
            {
                // Only mouse handling reads this flag, so nothing needs to be repainted.
                m_bAllowSelectPatches = value;
            }
        }

        /// <summary>Whether the overview of the whole bar is shown under the patches.</summary>
        public bool ViewSelectionVisible
        {
            set
            {
                // When the overview is shown, it takes height from the patches and numbers.
                // Toggling it moves every part of the layout, so a change forces a repaint.
                if (m_bViewSelectionVisible != value)
                {
                    m_bViewSelectionVisible = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Whether a patch that does not fit wholly at the right end of the view is drawn, cut off at the edge
        /// (true), or left out (false). Only very narrow patches, widened to stay visible, can overflow the view.
        /// </summary>
        public void DrawLastPatch(bool draw)
        {
            // This flag also limits HitTest, so a patch that is not drawn cannot be clicked.
            m_bDrawLastPatch = draw;
            Invalidate();
        }

        /// <summary>
        /// Empties the view: no bar, no selection.
        /// </summary>
        public void InitColorBarViews()
        {
            m_segment = null;
            m_inks = null;
            m_iStart = 0;
            // The window goes back to its default length so the arrows and overview work sensibly
            // before the next SetView.
            m_iEnd = DEFAULT_WINDOW - 1;
            m_iSelectionStart = -1;
            m_iSelectionEnd = -1;
            // The cleared colours belonged to the segment and inks that were just dropped.
            m_colorCache.Clear();
            Invalidate();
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
        /// Shows the patches from start to end (inclusive) of the segment; the selection stays as it was.
        /// </summary>
        public void SetView(ColorBarSegment segment, InkWellsInterface inks, int start, int end)
        {
            m_segment = segment;
            m_inks = inks;
            // Start and end are stored unchecked. ComputeLayout and DrawOverview clamp them to the
            // segment where they use them, and CanShift compares them with its bounds.
            m_iStart = start;
            m_iEnd = end;
            // The new segment or inks can change the colour of a patch that is already in the
            // cache, so the cache is cleared.
            m_colorCache.Clear();
            Invalidate();
        }

        /// <summary>
        /// Shows the patches from start to end (inclusive) with the patch at current selected.
        /// </summary>
        public void SetView(ColorBarSegment segment, InkWellsInterface inks, int start, int end, int current)
        {
            // The selection is set before the call so that the single Invalidate inside SetView
            // covers both the new view and the new selection.
            m_iSelectionStart = current;
            m_iSelectionEnd = current;
            SetView(segment, inks, start, end);
        }

        /// <summary>
        /// Shows the patches from start to end (inclusive) with the patches from startSelection to endSelection selected.
        /// </summary>
        public void SetView(ColorBarSegment segment, InkWellsInterface inks, int start, int end, int startSelection, int endSelection)
        {
            // A reversed range is normalised; for example, (7, 3) is stored as 3 to 7.
            m_iSelectionStart = Math.Min(startSelection, endSelection);
            m_iSelectionEnd = Math.Max(startSelection, endSelection);
            SetView(segment, inks, start, end);
        }

        /// <summary>
        /// Shows the patches from start to end (inclusive) with nothing selected.
        /// </summary>
        public void UnSelect(ColorBarSegment segment, InkWellsInterface inks, int start, int end)
        {
            m_iSelectionStart = -1;
            m_iSelectionEnd = -1;
            SetView(segment, inks, start, end);
        }

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // A new layout is built on every paint, and HitTest builds its own the same way, so
            // clicks match what was last drawn at the current size.
            StripLayout layout = ComputeLayout();
            // The fonts must match the layout scale before DrawPatches measures any number.
            UpdateFonts(layout.Scale);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The track is drawn first so that the patches, numbers and selection frame lie on top
            // of it.
            FillRoundedRectangle(g, layout.Track, TRACK_COLOR, TRACK_BORDER_COLOR, layout.Px(6));
            DrawArrow(g, layout.LeftArrow, EBarDirection.LEFT, layout);
            DrawArrow(g, layout.RightArrow, EBarDirection.RIGHT, layout);

            // With no segment, only the empty track and the two arrows are drawn. CanShift returns
            // false in that case, so both arrows appear greyed.
            if (m_segment != null)
            {
                DrawPatches(g, layout);
                if (m_bViewSelectionVisible)
                {
                    DrawOverview(g, layout);
                }
            }
        }

        private void DrawPatches(Graphics g, StripLayout layout)
        {
            // Whatever reaches past the view (a cut-off last patch, its number) is clipped at its ends.
            Region oldClip = g.Clip;
            // The clip reaches FRAME_ROOM beyond the patch area on each side so the selection
            // frame around an edge patch stays visible. It uses the full control height so the
            // numbers below are not cut.
            g.SetClip(new Rectangle(layout.Patches.Left - layout.Px(FRAME_ROOM), 0,
                layout.Patches.Width + 2 * layout.Px(FRAME_ROOM), ClientSize.Height));

            Rectangle selection = Rectangle.Empty;
            for (int i = 0; i < layout.PatchRects.Length; i++)
            {
                int index = layout.FirstIndex + i;
                Rectangle rect = layout.PatchRects[i];
                // Rectangles only move further right along the row, so once one crosses the right
                // edge, every later one does too and the loop can stop.
                if (!m_bDrawLastPatch && rect.Right > layout.Patches.Right)
                {
                    break;
                }

                Patch patch = (Patch)m_segment.Patches[index];
                // Patches are drawn without antialiasing for crisp edges. DrawNumber switches
                // antialiasing back on, so the mode is set again on every pass of the loop.
                g.SmoothingMode = SmoothingMode.None;
                PaintPatch(g, rect, patch, GetColor(patch), true);

                bool selected = IsSelected(index);
                if (selected)
                {
                    // Selected patches are merged into one rectangle so that a contiguous run gets
                    // a single frame. Only the selected patches inside the view are merged.
                    selection = selection.IsEmpty ? rect : Rectangle.Union(selection, rect);
                }
                DrawNumber(g, index, rect, layout, selected);
            }

            if (!selection.IsEmpty)
            {
                // The frame is drawn after all patches so that no neighbouring patch paints over
                // it.
                DrawSelectionFrame(g, selection, layout.Px(3));
            }
            // Graphics.Clip returns a new Region, so the copy taken above is put back and then
            // disposed here.
            g.Clip = oldClip;
            oldClip.Dispose();
        }

        private void DrawNumber(Graphics g, int index, Rectangle patchRect, StripLayout layout, bool selected)
        {
            // Numbers are shown 1-based: the patch at index 0 is labelled "1".
            string text = (index + 1).ToString();
            Font font = selected ? m_numberBoldFont : m_numberFont;
            SizeF size = g.MeasureString(text, font);
            // An unselected number wider than its patch plus one gap is skipped so that narrow
            // patches do not get overlapping labels. The selected number is always drawn, in bold.
            if (!selected && size.Width > patchRect.Width + layout.Px(PATCH_GAP))
            {
                return;
            }

            // The text box extends one gap on each side of the patch and is centred on it, which
            // gives a number a little more room than the patch itself.
            RectangleF textRect = new RectangleF(patchRect.Left - layout.Px(PATCH_GAP), layout.Numbers.Top,
                patchRect.Width + 2 * layout.Px(PATCH_GAP), layout.Numbers.Height);
            using (StringFormat format = CreateCenteredFormat())
            using (Brush brush = new SolidBrush(selected ? HIGHLIGHT_COLOR : NUMBER_COLOR))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawString(text, font, brush, textRect, format);
            }
        }

        private void DrawOverview(Graphics g, StripLayout layout)
        {
            int count = m_segment.Count;
            // The overview track is drawn even for an empty segment, so the band does not vanish.
            FillRoundedRectangle(g, layout.Overview, TRACK_COLOR, TRACK_BORDER_COLOR, layout.Px(4));
            if (count == 0)
            {
                return;
            }

            // Cells are laid out inside the overview inset by 3 design pixels.
            Rectangle inner = OverviewCells(layout);
            g.SmoothingMode = SmoothingMode.None;
            for (int i = 0; i < count; i++)
            {
                Patch patch = (Patch)m_segment.Patches[i];
                // Every patch gets the same cell width whatever its WidthMM, so the whole bar
                // always fits. Cells of 6 pixels or more get a one-pixel gap.
                PaintPatch(g, OverviewCell(inner, count, i, true), patch, GetColor(patch), false);
            }

            // The window is clamped to the segment. For example, a start of -2 and an end of 40 on
            // 30 patches frame cells 0 to 29.
            int first = Math.Max(0, m_iStart);
            int last = Math.Min(m_iEnd, count - 1);
            if (first <= last)
            {
                // The gapless cells are used so that the frame spans whole cells without the
                // trailing gap pixel.
                Rectangle window = Rectangle.Union(OverviewCell(inner, count, first, false), OverviewCell(inner, count, last, false));
                using (Brush dim = new SolidBrush(OVERVIEW_DIM_COLOR))
                {
                    // The parts of the bar outside the window are faded with the translucent dim
                    // colour, so the framed window stands out.
                    if (window.Left > inner.Left)
                    {
                        g.FillRectangle(dim, inner.Left, inner.Top, window.Left - inner.Left, inner.Height);
                    }
                    if (window.Right < inner.Right)
                    {
                        g.FillRectangle(dim, window.Right, inner.Top, inner.Right - window.Right, inner.Height);
                    }
                }
                using (Pen pen = new Pen(OVERVIEW_FRAME_COLOR, 2))
                {
                    // The rectangle is inflated by one so that the 2-pixel pen lies around the
                    // cells rather than over their edges.
                    g.DrawRectangle(pen, Rectangle.Inflate(window, 1, 1));
                }
            }

            int selectionFirst = Math.Max(0, m_iSelectionStart);
            int selectionLast = Math.Min(m_iSelectionEnd, count - 1);
            // The explicit check on m_iSelectionStart keeps -1 meaning "no selection" after
            // clamping. The selection is shown as a highlight bar along the bottom of the cells.
            if (m_iSelectionStart >= 0 && selectionFirst <= selectionLast)
            {
                Rectangle selection = Rectangle.Union(OverviewCell(inner, count, selectionFirst, false),
                    OverviewCell(inner, count, selectionLast, false));
                using (Brush brush = new SolidBrush(HIGHLIGHT_COLOR))
                {
                    // The bar is one fifth of the cell height, but at least 2 pixels. For example,
                    // a 10-pixel-high inner area gives a 2-pixel bar.
                    int barHeight = Math.Max(2, inner.Height / 5);
                    // A width of at least 2 keeps a single selected cell visible even when cells
                    // are 1 pixel wide.
                    g.FillRectangle(brush, selection.Left, inner.Bottom - barHeight, Math.Max(2, selection.Width), barHeight);
                }
            }
        }

        private void DrawArrow(Graphics g, Rectangle rect, EBarDirection direction, StripLayout layout)
        {
            // An arrow that cannot shift is still drawn, but its glyph is greyed.
            bool enabled = CanShift(direction);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            FillRoundedRectangle(g, rect, ARROW_COLOR, TRACK_BORDER_COLOR, layout.Px(6));

            // The triangle's half-height is 22% of the button's smaller side. For a 32 by 100
            // button, half is about 7.0: the tip sits 7.0 from the centre and the base 4.9 back on
            // the opposite side.
            float half = Math.Min(rect.Width, rect.Height) * 0.22f;
            float cx = rect.Left + rect.Width / 2f;
            float cy = rect.Top + rect.Height / 2f;
            // The sign flips the x offsets so that the tip points in the arrow's direction.
            float sign = direction == EBarDirection.LEFT ? -1f : 1f;
            PointF[] triangle =
            {
                new PointF(cx + sign * half, cy),
                new PointF(cx - sign * half * 0.7f, cy - half),
                new PointF(cx - sign * half * 0.7f, cy + half)
            };
            using (Brush brush = new SolidBrush(enabled ? GLYPH_COLOR : GLYPH_DISABLED_COLOR))
            {
                g.FillPolygon(brush, triangle);
            }
        }

        private static void DrawSelectionFrame(Graphics g, Rectangle rect, int width)
        {
            g.SmoothingMode = SmoothingMode.None;
            using (Pen outer = new Pen(HIGHLIGHT_COLOR, width))
            using (Pen inner = new Pen(Color.White, 1))
            {
                outer.Alignment = PenAlignment.Center;
                // The pen is centred on the path. With this offset, its inner edge sits about one
                // pixel outside rect. For example, a width of 3 gives an offset of 3, so the
                // stroke covers 1.5 to 4.5 pixels outside.
                int offset = (width + 1) / 2 + 1;
                g.DrawRectangle(outer, Rectangle.Inflate(rect, offset, offset));
                // DrawRectangle covers Width+1 pixels, hence the -1. The white line runs along the
                // inside edge of the selection and separates the blue frame from the patch
                // colours.
                g.DrawRectangle(inner, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
            }
        }

        private static void FillRoundedRectangle(Graphics g, Rectangle rect, Color fill, Color border, int radius)
        {
            // Nothing is drawn for an empty or negative rectangle, so no arc path of zero size is
            // ever built.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = CreateRoundedRectangle(rect, radius))
            using (Brush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(border))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }

        private static GraphicsPath CreateRoundedRectangle(Rectangle rect, int radius)
        {
            // The diameter is at most twice the radius, at most one less than the smaller side,
            // and at least 1. For example, a radius of 6 on a 20 by 10 rectangle gives min(12, 9)
            // = 9.
            int diameter = Math.Max(1, Math.Min(2 * radius, Math.Min(rect.Width, rect.Height) - 1));
            // The path is shrunk by one pixel so that the border drawn by DrawPath stays inside
            // rect.
            Rectangle r = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
            GraphicsPath path = new GraphicsPath();
            // The four corner arcs are added clockwise from the top-left; CloseFigure joins them
            // with straight edges.
            path.AddArc(r.Left, r.Top, diameter, diameter, 180, 90);
            path.AddArc(r.Right - diameter, r.Top, diameter, diameter, 270, 90);
            path.AddArc(r.Right - diameter, r.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(r.Left, r.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        private static StringFormat CreateCenteredFormat()
        {
            // NoWrap and no trimming keep a number on one line even when it is wider than its box.
            // The clip set in DrawPatches limits how far it can spread.
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.None;
            return format;
        }

        private void UpdateFonts(float scale)
        {
            // The font size scales with the control but never falls below 6 pixels. For example, a
            // scale of 0.5 gives 5.5, which is raised to 6.
            float pixels = Math.Max(6f, NUMBER_FONT_PIXELS * scale);
            // The fonts are rebuilt only when the pixel size changes, so repeated paints at one
            // size reuse them.
            if (m_numberFont != null && Math.Abs(m_numberFont.Size - pixels) < 0.01f)
            {
                return;
            }
            DisposeFonts();
            // GraphicsUnit.Pixel makes the size follow the layout's pixel scale rather than the
            // font's point size.
            m_numberFont = new Font(FontFamily.GenericSansSerif, pixels, FontStyle.Regular, GraphicsUnit.Pixel);
            m_numberBoldFont = new Font(FontFamily.GenericSansSerif, pixels, FontStyle.Bold, GraphicsUnit.Pixel);
        }

        private void DisposeFonts()
        {
            if (m_numberFont != null)
            {
                m_numberFont.Dispose();
                m_numberFont = null;
            }
            if (m_numberBoldFont != null)
            {
                m_numberBoldFont.Dispose();
                m_numberBoldFont = null;
            }
        }

        private Color? GetColor(Patch patch)
        {
            Color? color;
            // The cache is keyed by the Patch object passed in, so each patch of the segment is
            // computed at most once between cache clears.
            if (!m_colorCache.TryGetValue(patch, out color))
            {
                color = GetScreenColor(patch, m_inks, m_paperColor, m_illumObs);
                m_colorCache[patch] = color;
            }
            return color;
        }

        #endregion

        #region Shared with ColorBarViewSelection

        /// <summary>
        /// The screen colour of a patch that prints (or of a paper patch), from <see cref="PatchUtility.GetPatchColor"/>;
        /// null for the patch types drawn without one (not used, break, insert place) and when it cannot be computed.
        /// </summary>
        internal static Color? GetScreenColor(Patch patch, InkWellsInterface inks, ColorData paper, EIllumObs illumObs)
        {
            // These types are drawn by PaintPatch without a colour, so no colour computation is
            // attempted for them.
            switch (patch.Type)
            {
                case EPatchType.NOTUSED:
                case EPatchType.BREAK:
                case EPatchType.MAGIC:
                    return null;
            }
            try
            {
                // The density status is taken from the paper when one is given; without paper,
                // E_STATUS_T is used.
                EDensityStatus status = paper != null ? paper.GetDensityStatus() : EDensityStatus.E_STATUS_T;
                return PatchUtility.GetPatchColor(patch, inks, paper, illumObs, status, ECalSpaceType.Standard);
            }
            catch (Exception)
            {
                // Painting must not fail on a patch whose colour cannot be computed; it is drawn as unknown.
                return null;
            }
        }

        /// <summary>
        /// Draws one patch in rect: in its colour with a thin outline; NOTUSED hatched grey; BREAK dark with a
        /// zigzag break mark; MAGIC (insert here) as a dashed outline with a "+"; a colour that could not be
        /// computed as grey with a cross. Marks are left out when not detailed or when rect is too small.
        /// </summary>
        internal static void PaintPatch(Graphics g, Rectangle rect, Patch patch, Color? color, bool detailed)
        {
            // Nothing is drawn for a rectangle without area, such as an overview cell squeezed to
            // nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // Rectangles smaller than 4 by 4 get no outline, so a tiny cell stays coloured instead
            // of being covered by its border.
            bool outline = rect.Width >= 4 && rect.Height >= 4;

            switch (patch.Type)
            {
                // Breaks return early, so they never get the common outline; the zigzag appears
                // only when detailed and at least 16 high and 6 wide.
                case EPatchType.BREAK:
                case EPatchType.PAPER_BREAK:
                    using (Brush brush = new SolidBrush(BREAK_COLOR))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    if (detailed && rect.Height >= 16 && rect.Width >= 6)
                    {
                        DrawBreakMark(g, rect);
                    }
                    return;

                // The insert place also returns early: its dashed outline from DrawInsertMark
                // takes the place of the common one.
                case EPatchType.MAGIC:
                    using (Brush brush = new SolidBrush(MAGIC_FILL_COLOR))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    if (outline)
                    {
                        DrawInsertMark(g, rect, detailed);
                    }
                    return;

                // Unlike breaks and the insert place, this case breaks out of the switch, so it
                // still receives the common outline below.
                case EPatchType.NOTUSED:
                    using (Brush brush = new HatchBrush(HatchStyle.WideUpwardDiagonal, NOTUSED_FORE_COLOR, NOTUSED_BACK_COLOR))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    break;

                default:
                    // A patch without a colour is filled with UNKNOWN_COLOR and, when detailed and
                    // large enough, crossed out.
                    using (Brush brush = new SolidBrush(color.HasValue ? color.Value : UNKNOWN_COLOR))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    if (!color.HasValue && detailed && outline)
                    {
                        using (Pen pen = new Pen(NOTUSED_FORE_COLOR))
                        {
                            // Right and Bottom lie one pixel past the rectangle, hence the -1,
                            // which keeps the diagonals inside it.
                            g.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Bottom - 1);
                            g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Top);
                        }
                    }
                    break;
            }

            if (outline)
            {
                using (Pen pen = new Pen(OUTLINE_COLOR))
                {
                    g.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                }
            }
        }

        private static void DrawBreakMark(Graphics g, Rectangle rect)
        {
            float cx = rect.Left + rect.Width / 2f;
            // The amplitude is half the width minus 2, kept between 1.5 and 4, and the step is 1.6
            // times the amplitude. For a 14 by 100 rectangle at the top, amplitude is 4 and step
            // 6.4, so y runs from 30 to 68.4 in 7 alternating points.
            float amplitude = Math.Max(1.5f, Math.Min(4f, rect.Width / 2f - 2f));
            float step = amplitude * 1.6f;
            float top = rect.Top + rect.Height * 0.3f;
            float bottom = rect.Bottom - rect.Height * 0.3f;
            List<PointF> points = new List<PointF>();
            int n = 0;
            for (float y = top; y <= bottom; y += step, n++)
            {
                points.Add(new PointF(cx + (n % 2 == 0 ? -amplitude : amplitude), y));
            }
            // DrawLines needs at least two points, so very short rectangles get no mark.
            if (points.Count < 2)
            {
                return;
            }
            // The caller's smoothing mode is saved and restored after drawing, so this mark does
            // not change it.
            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.White, 1.5f))
            {
                pen.LineJoin = LineJoin.Round;
                g.DrawLines(pen, points.ToArray());
            }
            g.SmoothingMode = oldMode;
        }

        private static void DrawInsertMark(Graphics g, Rectangle rect, bool detailed)
        {
            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The rectangle is inset by half the line width so that the dashed stroke stays inside
            // the patch.
            float lineWidth = detailed ? 1.5f : 1f;
            using (Pen dashed = new Pen(MAGIC_LINE_COLOR, lineWidth))
            {
                dashed.DashStyle = DashStyle.Dash;
                float inset = lineWidth;
                g.DrawRectangle(dashed, rect.Left + inset / 2f, rect.Top + inset / 2f, rect.Width - 1 - inset, rect.Height - 1 - inset);
            }

            // The plus sign spans 40% of the smaller side, capped at 28 when detailed, and is
            // skipped below 4 pixels. Its pen width is a seventh of its size, but at least 1.
            float size = Math.Min(rect.Width, rect.Height) * 0.4f;
            if (detailed)
            {
                size = Math.Min(size, 28f);
            }
            if (size >= 4f)
            {
                float cx = rect.Left + rect.Width / 2f;
                float cy = rect.Top + rect.Height / 2f;
                using (Pen pen = new Pen(MAGIC_LINE_COLOR, Math.Max(1f, size / 7f)))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    g.DrawLine(pen, cx - size / 2f, cy, cx + size / 2f, cy);
                    g.DrawLine(pen, cx, cy - size / 2f, cx, cy + size / 2f);
                }
            }
            g.SmoothingMode = oldMode;
        }

        /// <summary>
        /// Lays out the patches first to last of the segment from the left of area, slots patches wide: breaks
        /// get breakWidth, the others their width in proportion, scaled so that the patches fit the area, or
        /// so that a slot holds an average patch when they fill less. No patch is narrower than minWidth.
        /// The result holds one rectangle per patch, which may reach past the area's right edge.
        /// </summary>
        internal static Rectangle[] LayoutRow(ColorBarSegment segment, int first, int last, int slots,
            Rectangle area, int gap, int breakWidth, int minWidth)
        {
            // A null segment or a reversed range gives an empty array, so callers loop over
            // nothing.
            int n = last - first + 1;
            if (segment == null || n <= 0)
            {
                return new Rectangle[0];
            }
            // There are at least as many slots as patches to lay out.
            slots = Math.Max(slots, n);

            // The first pass counts breaks, averages the widths of ordinary patches as the
            // reference, and records the widest insert place as a fallback reference.
            int breaks = 0;
            double referenceSum = 0;
            int referenceCount = 0;
            double magicWidth = 0;
            for (int i = first; i <= last; i++)
            {
                Patch patch = (Patch)segment.Patches[i];
                if (IsBreak(patch))
                {
                    breaks++;
                }
                else if (patch.Type == EPatchType.MAGIC)
                {
                    magicWidth = Math.Max(magicWidth, patch.WidthMM);
                }
                else
                {
                    referenceSum += Math.Max(0, patch.WidthMM);
                    referenceCount++;
                }
            }
            double reference = referenceCount > 0 ? referenceSum / referenceCount : 0;
            // The reference falls back from the average of ordinary patches to the insert-place
            // width, then to the segment's FirstPatchWidth, then to 1. This guarantees a positive
            // width for empty slots and for the insert place.
            if (reference <= 0)
            {
                reference = magicWidth > 0 ? magicWidth : segment.FirstPatchWidth;
            }
            if (reference <= 0)
            {
                reference = 1;
            }

            // Breaks are left out of the sum because they take a fixed pixel width. The insert
            // place counts as at least the reference width.
            double sum = 0;
            for (int i = first; i <= last; i++)
            {
                Patch patch = (Patch)segment.Patches[i];
                if (!IsBreak(patch))
                {
                    sum += WidthMM(patch, reference);
                }
            }

            // The fixed break widths and the gaps between all slots, filled or not, are taken from
            // the area width first.
            double available = Math.Max(0, area.Width - breaks * breakWidth - (slots - 1) * gap);
            // Taking the larger value keeps a short row from being stretched. For example, 4
            // patches of 5 mm in 10 slots with a 500-pixel area and 4-pixel gaps: available is
            // 464, the denominator is max(20, 50) = 50, so each patch is 46.4 pixels and the row
            // ends well before the right edge.
            double denominator = Math.Max(sum, Math.Max(1, slots - breaks) * reference);
            double pixelsPerMM = denominator > 0 ? available / denominator : 0;

            Rectangle[] rects = new Rectangle[n];
            double x = area.Left;
            for (int i = 0; i < n; i++)
            {
                Patch patch = (Patch)segment.Patches[first + i];
                // Raising a patch to minWidth can push the row past the right edge of the area;
                // callers clip or drop the overflow.
                double width = IsBreak(patch) ? breakWidth : Math.Max(minWidth, WidthMM(patch, reference) * pixelsPerMM);
                // The running x is rounded, not each width, so rounding errors never add up to
                // more than a pixel anywhere along the row.
                int left = (int)Math.Round(x);
                int right = (int)Math.Round(x + width);
                rects[i] = new Rectangle(left, area.Top, Math.Max(1, right - left), area.Height);
                x += width + gap;
            }
            return rects;
        }

        private static bool IsBreak(Patch patch)
        {
            return patch.Type == EPatchType.BREAK || patch.Type == EPatchType.PAPER_BREAK;
        }

        /// <summary>The patch's width in mm; the insert place, which may be 0 wide, counts as at least the reference.</summary>
        private static double WidthMM(Patch patch, double reference)
        {
            // A negative width counts as 0.
            double width = Math.Max(0, patch.WidthMM);
            return patch.Type == EPatchType.MAGIC ? Math.Max(width, reference) : width;
        }

        #endregion

        #region Layout and hit testing

        /// <summary>Where the parts of the strip are, for the current size.</summary>
        private sealed class StripLayout
        {
            /// <summary>
            /// All rectangles are in client coordinates. PatchRects[i] belongs to the patch at
            /// index FirstIndex + i.
            /// </summary>
            public float Scale;
            public Rectangle LeftArrow;
            public Rectangle RightArrow;
            public Rectangle Track;
            public Rectangle Patches;
            public Rectangle Numbers;
            public Rectangle Overview;
            public int FirstIndex;
            public Rectangle[] PatchRects = new Rectangle[0];

            /// <summary>A design pixel size at the current scale.</summary>
            public int Px(int designPixels)
            {
                // The result is at least 1, so no gap, border or padding disappears at small
                // scales.
                return Math.Max(1, (int)Math.Round(designPixels * Scale));
            }
        }

        private StripLayout ComputeLayout()
        {
            StripLayout layout = new StripLayout();
            Size size = ClientSize;
            // The scale is the height over 128, but at least 0.25.
            layout.Scale = Math.Max(0.25f, size.Height / DESIGN_HEIGHT);

            int padding = layout.Px(PADDING);
            int arrowWidth = layout.Px(ARROW_WIDTH);
            // The patch area starts after the padding, the left arrow and the arrow gap, and
            // mirrors that on the right. For example, at 600 by 128, areaLeft is 2 + 32 + 6 = 40
            // and areaWidth is 520.
            int areaLeft = padding + arrowWidth + layout.Px(ARROW_GAP);
            int areaWidth = Math.Max(1, size.Width - 2 * areaLeft);

            int bottom = size.Height - padding;
            // When visible, the overview takes a band at the bottom, and every part above moves up
            // to end at its gap.
            if (m_bViewSelectionVisible)
            {
                int overviewHeight = layout.Px(OVERVIEW_HEIGHT);
                layout.Overview = new Rectangle(areaLeft - layout.Px(FRAME_ROOM), bottom - overviewHeight,
                    areaWidth + 2 * layout.Px(FRAME_ROOM), overviewHeight);
                bottom = layout.Overview.Top - layout.Px(OVERVIEW_GAP);
            }

            int numberHeight = layout.Px(NUMBER_HEIGHT);
            // The number band sits 2 design pixels above the bottom of the remaining space.
            layout.Numbers = new Rectangle(areaLeft, bottom - numberHeight - layout.Px(2), areaWidth, numberHeight);
            // FRAME_ROOM plus 2 above the patches leaves room for the selection frame that
            // DrawSelectionFrame draws outside them.
            int top = padding + layout.Px(FRAME_ROOM) + layout.Px(2);
            layout.Patches = new Rectangle(areaLeft, top, areaWidth,
                Math.Max(1, layout.Numbers.Top - layout.Px(FRAME_ROOM) - top));

            // The track surrounds the patches and numbers with FRAME_ROOM on each side and shares
            // its horizontal extent with the overview.
            layout.Track = Rectangle.FromLTRB(areaLeft - layout.Px(FRAME_ROOM), padding,
                areaLeft + areaWidth + layout.Px(FRAME_ROOM), bottom);
            // The arrows run from the top padding down to the bottom of the strip, above the
            // overview when it is shown.
            layout.LeftArrow = Rectangle.FromLTRB(padding, padding, padding + arrowWidth, bottom);
            layout.RightArrow = Rectangle.FromLTRB(size.Width - padding - arrowWidth, padding, size.Width - padding, bottom);

            if (m_segment != null && m_segment.Count > 0)
            {
                int first = Math.Max(0, m_iStart);
                int last = Math.Min(m_iEnd, m_segment.Count - 1);
                // Slots use the unclamped end, so a window beyond the segment keeps its patch
                // widths. For example, a window of 25 to 34 over 30 patches lays out 5 patches in
                // 10 slots.
                int slots = m_iEnd - first + 1;
                layout.FirstIndex = first;
                layout.PatchRects = LayoutRow(m_segment, first, last, slots, layout.Patches,
                    layout.Px(PATCH_GAP), layout.Px(BREAK_WIDTH), layout.Px(MIN_PATCH_WIDTH));
            }
            return layout;
        }

        private Rectangle OverviewCells(StripLayout layout)
        {
            return Rectangle.Inflate(layout.Overview, -layout.Px(3), -layout.Px(3));
        }

        private static Rectangle OverviewCell(Rectangle inner, int count, int index, bool withGap)
        {
            // Each cell edge is rounded from index times the cell width, so the cells tile the
            // inner area without gaps adding up. For example, 300 pixels over 30 patches gives
            // 10-pixel cells.
            float cell = inner.Width / (float)count;
            int left = inner.Left + (int)Math.Round(index * cell);
            int right = inner.Left + (int)Math.Round((index + 1) * cell);
            if (withGap && cell >= 6f)
            {
                // Cells of 6 pixels or more lose one pixel on the right to leave a visible gap.
                right--;
            }
            return new Rectangle(left, inner.Top, Math.Max(1, right - left), inner.Height);
        }

        private EHitKind HitTest(Point point, out int index)
        {
            index = -1;
            // The layout is built the same way OnPaint builds it, so a hit lands on what is drawn
            // at the current size.
            StripLayout layout = ComputeLayout();
            // The arrows are tested first. Patches, then the overview, come after them.
            if (layout.LeftArrow.Contains(point))
            {
                return EHitKind.LEFT_ARROW;
            }
            if (layout.RightArrow.Contains(point))
            {
                return EHitKind.RIGHT_ARROW;
            }
            if (m_segment == null)
            {
                return EHitKind.NONE;
            }

            for (int i = 0; i < layout.PatchRects.Length; i++)
            {
                Rectangle rect = layout.PatchRects[i];
                // This stop at the right edge matches DrawPatches, so a patch that is not drawn
                // cannot be hit.
                if (!m_bDrawLastPatch && rect.Right > layout.Patches.Right)
                {
                    break;
                }
                // The hit area reaches down to the bottom of the numbers, so clicking a number
                // picks its patch. It is cut at the patch area's right edge, and the gaps between
                // patches hit nothing.
                Rectangle hit = Rectangle.FromLTRB(rect.Left, rect.Top, Math.Min(rect.Right, layout.Patches.Right), layout.Numbers.Bottom);
                if (hit.Contains(point))
                {
                    index = layout.FirstIndex + i;
                    return EHitKind.PATCH;
                }
            }

            if (m_bViewSelectionVisible && m_segment.Count > 0 && layout.Overview.Contains(point))
            {
                Rectangle inner = OverviewCells(layout);
                float cell = inner.Width / (float)m_segment.Count;
                // The index is the x offset divided by the cell width, clamped to the segment. For
                // example, a 300-pixel inner area with 30 patches and x 155 pixels from its left
                // gives floor(15.5) = 15.
                index = Math.Max(0, Math.Min(m_segment.Count - 1, (int)Math.Floor((point.X - inner.Left) / cell)));
                return EHitKind.OVERVIEW;
            }
            return EHitKind.NONE;
        }

        private bool IsSelected(int index)
        {
            // The range is inclusive at both ends, and a start of -1 matches nothing.
            return m_iSelectionStart >= 0 && index >= m_iSelectionStart && index <= m_iSelectionEnd;
        }

        private bool CanShift(EBarDirection direction)
        {
            if (m_segment == null)
            {
                return false;
            }
            // Left is possible while the window starts after the first patch; right while it ends
            // before the last patch.
            return direction == EBarDirection.LEFT ? m_iStart > 0 : m_iEnd < m_segment.Count - 1;
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base call comes first so that MouseDown subscribers run before this control's
            // handling.
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int index;
            EHitKind kind = HitTest(e.Location, out index);
            switch (kind)
            {
                // The arrows act on the press itself; the other parts wait for a matching release
                // in OnMouseUp.
                case EHitKind.LEFT_ARROW:
                    RaiseBarShifted(EBarDirection.LEFT);
                    break;
                case EHitKind.RIGHT_ARROW:
                    RaiseBarShifted(EBarDirection.RIGHT);
                    break;
                default:
                    // Recording NONE as well means a press on empty space cancels any earlier
                    // press.
                    m_pressedKind = kind;
                    m_iPressedIndex = index;
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            EHitKind pressedKind = m_pressedKind;
            int pressedIndex = m_iPressedIndex;
            // The press is cleared before any return, so an old press can never match a later
            // release.
            m_pressedKind = EHitKind.NONE;
            m_iPressedIndex = -1;

            int index;
            EHitKind kind = HitTest(e.Location, out index);
            // A release on another part or another patch counts as no click. A drag from one patch
            // to the next therefore does nothing.
            if (kind != pressedKind || index != pressedIndex)
            {
                return;
            }

            if (kind == EHitKind.PATCH && m_bAllowSelectPatches)
            {
                // The control shows the new selection itself before raising the event; the window
                // does not move.
                m_iSelectionStart = index;
                m_iSelectionEnd = index;
                Invalidate();
                Action<int> handler = ePatchSelectedEventHandler;
                if (handler != null)
                {
                    handler(index);
                }
            }
            else if (kind == EHitKind.OVERVIEW)
            {
                // A click on the overview only raises an event; the window here changes only when
                // SetView is called.
                SelectViewAround(index);
            }
        }

        /// <summary>Raises the view selection for the window of the current length around the patch at index.</summary>
        private void SelectViewAround(int index)
        {
            int length = m_iEnd - m_iStart + 1;
            // Falling back to DEFAULT_WINDOW keeps an unset or reversed window from giving a
            // length of zero or less.
            if (length <= 0)
            {
                length = DEFAULT_WINDOW;
            }
            // The window is centred on the index, then moved back so it ends at the last patch,
            // then kept from starting before 0. For example, 30 patches, a length of 10 and index
            // 27 give 23, then 20, so the window is 20 to 29.
            int start = index - (length - 1) / 2;
            start = Math.Min(start, m_segment.Count - length);
            start = Math.Max(0, start);
            int end = start + length - 1;

            Action<int, int> handler = eFullViewSelectedEventHandler;
            if (handler != null)
            {
                handler(start, end);
            }
        }

        /// <summary>Raises the shift of the view in the direction, if there is somewhere to shift to.</summary>
        private void RaiseBarShifted(EBarDirection direction)
        {
            // This repeats the check behind the greyed arrow, so a press on a disabled arrow
            // raises nothing.
            if (!CanShift(direction))
            {
                return;
            }
            // The handler is copied to a local before the null check, so a handler removed between
            // the check and the call cannot lead to a call on null.
            Action<EBarDirection> handler = eBarShiftedEventHandler;
            if (handler != null)
            {
                handler(direction);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The two fonts are GDI+ objects that this control owns, so they are released with
                // it.
                DisposeFonts();
            }
            base.Dispose(disposing);
        }
    }
}
