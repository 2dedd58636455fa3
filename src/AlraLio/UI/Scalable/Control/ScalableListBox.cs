/*
 * A scrollable list that draws its ListBoxItem rows itself, each ROW_HEIGHT pixels high, on an
 * auto-scrolling ScalablePanel. Items are held by reference in one list. Each add or clear resets
 * the scroll height to the item count times ROW_HEIGHT, and painting and hit-testing both place
 * rows from AutoScrollPosition.Y. A left click maps its Y position to an index, marks that item as
 * the only selected one, repaints and then raises ListBoxItemClicked. Scrolling and the mouse
 * wheel trigger a full repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio.ListBox;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A scrollable vertical list of ListBoxItem rows, each showing its container's name.
    /// Single-select: a click selects the clicked item, deselects the others and raises ListBoxItemClicked.
    /// </summary>
    public class ScalableListBox : ScalablePanel
    {
        #region members
        /// <summary>
        /// Painting, hit-testing and the scroll height all use this row height, so they only stay
        /// in step while they share it.
        /// </summary>
        private const int ROW_HEIGHT = 36;
        private const int TEXT_INDENT = 12;
        private static readonly System.Drawing.Color m_selectedRowColor = System.Drawing.Color.FromArgb(0, 114, 198);
        private static readonly System.Drawing.Color m_textColor = System.Drawing.Color.FromArgb(64, 64, 64);
        private static readonly System.Drawing.Color m_separatorColor = System.Drawing.Color.FromArgb(220, 220, 220);
        private readonly List<ListBoxItem> m_items = new List<ListBoxItem>();
        #endregion

        /// <summary>
        /// Raised with the item the user clicked, after it has been selected.
        /// </summary>
        public event Action<ListBoxItem> ListBoxItemClicked;

        public ScalableListBox()
        {
            // The panel has no child controls, so the scrollbar comes only from AutoScrollMinSize,
            // which UpdateScrollHeight sets.
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void ClearItems()
        {
            m_items.Clear();
            UpdateScrollHeight();
        }

        public void AddItem(ListBoxItem item)
        {
            // The list stores the caller's item objects themselves, so a Selected flag set on them
            // here is also seen by the caller.
            m_items.Add(item);
            UpdateScrollHeight();
        }

        public void AddItems(IList<ListBoxItem> items)
        {
            m_items.AddRange(items);
            UpdateScrollHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // AutoScrollPosition.Y is zero or negative, so once the list has scrolled, rows shift
            // up by the scrolled distance.
            int top = AutoScrollPosition.Y;
            int width = ClientSize.Width;
            for (int i = 0; i < m_items.Count; i++)
            {
                // For example, scrolled 72 pixels down, row 3 is at -72 + 3 × 36 = 36.
                var row = new Rectangle(0, top + i * ROW_HEIGHT, width, ROW_HEIGHT);
                // Rows outside the area being repainted are skipped, so a long list only draws the
                // rows that are visible.
                if (!row.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }

                ListBoxItem item = m_items[i];
                if (item.Selected)
                {
                    using (var brush = new SolidBrush(m_selectedRowColor))
                    {
                        e.Graphics.FillRectangle(brush, row);
                    }
                }
                // The text is indented 12 pixels on both sides and clipped with an ellipsis.
                // NoPrefix stops an ampersand in a name from being read as a mnemonic.
                var textBounds = new Rectangle(row.X + TEXT_INDENT, row.Y, Math.Max(0, row.Width - 2 * TEXT_INDENT), row.Height);
                TextRenderer.DrawText(e.Graphics, item.DisplayName, Font, textBounds, item.Selected ? System.Drawing.Color.White : m_textColor,
                                      TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                using (var pen = new Pen(m_separatorColor))
                {
                    // The separator sits on the last pixel row inside the row, so it is never
                    // drawn over the next row.
                    e.Graphics.DrawLine(pen, row.Left, row.Bottom - 1, row.Right, row.Bottom - 1);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Adding back the scroll offset turns the click into a list position; a click at Y =
            // 50 with 72 pixels scrolled hits (50 + 72) / 36 = index 3. Clicks below the last row
            // give an index past the end and are ignored.
            int index = (e.Y - AutoScrollPosition.Y) / ROW_HEIGHT;
            if (e.Button != MouseButtons.Left || index < 0 || index >= m_items.Count)
            {
                return;
            }

            ListBoxItem clicked = m_items[index];
            foreach (ListBoxItem item in m_items)
            {
                // Every other item is cleared, which keeps at most one item selected after any
                // click.
                item.Selected = ReferenceEquals(item, clicked);
            }
            Invalidate();
            // The event fires after the selection has changed, so a handler sees the clicked item
            // already selected.
            ListBoxItemClicked?.Invoke(clicked);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        private void UpdateScrollHeight()
        {
            // The width is 0, so no horizontal scrollbar is ever requested.
            AutoScrollMinSize = new Size(0, m_items.Count * ROW_HEIGHT);
            Invalidate();
        }
    }
}
