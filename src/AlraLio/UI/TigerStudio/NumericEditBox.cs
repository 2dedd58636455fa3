using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A rounded box holding a number the user can type, followed by a unit suffix.
    /// The typed value is committed with Enter or when the box loses focus: a valid value within
    /// [MinValue, MaxValue] raises NumericValueChanged; a value out of range raises the matching
    /// violation event with the limit, and the box goes back to the last good value.
    /// Numbers are read and shown in the current culture.
    /// </summary>
    public class NumericEditBox : UserControl
    {
        #region members
        private const int MIN_INSET = 8;
        private static readonly System.Drawing.Color m_frameColor = System.Drawing.Color.FromArgb(196, 204, 210);
        private static readonly System.Drawing.Color m_disabledTextColor = System.Drawing.Color.FromArgb(160, 160, 160);
        private readonly TextBox m_textBox;
        private double m_value;
        private double m_minValue;
        private double m_maxValue = double.MaxValue;
        private bool m_displayValueAsInteger;
        private int m_roundCorners = 10;
        private string m_suffix = "mm";
        #endregion

        /// <summary>
        /// Raised with the new value when the user commits a valid edit.
        /// </summary>
        public event Action<double> NumericValueChanged;

        /// <summary>
        /// Raised with MinValue when the user commits a value below it.
        /// </summary>
        public event Action<double> MinValueViolationEvent;

        /// <summary>
        /// Raised with MaxValue when the user commits a value above it.
        /// </summary>
        public event Action<double> MaxValueViolationEvent;

        public NumericEditBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            m_textBox = new TextBox { BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Right };
            m_textBox.KeyDown += OnTextBoxKeyDown;
            m_textBox.Leave += OnTextBoxLeave;
            Controls.Add(m_textBox);
            ShowValue();
        }

        protected override Size DefaultSize
        {
            get { return new Size(151, 36); }
        }

        /// <summary>
        /// Whether the value is rounded to and shown as a whole number.
        /// </summary>
        public bool DisplayValueAsInteger
        {
            set
            {
                m_displayValueAsInteger = value;
                ShowValue();
            }
        }

        public double MinValue
        {
            set { m_minValue = value; }
        }

        public double MaxValue
        {
            set { m_maxValue = value; }
        }

        /// <summary>
        /// The corner radius in pixels.
        /// </summary>
        public int RoundCorners
        {
            set
            {
                m_roundCorners = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// The unit shown after the number.
        /// </summary>
        public string Suffix
        {
            set
            {
                m_suffix = value ?? string.Empty;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// The number without suffix, in the current culture: the valid value being typed, else the
        /// last committed one. Setting it parses the text in the current culture and raises no event.
        /// </summary>
        public string NumericTextValue
        {
            get
            {
                double value;
                bool pendingIsValid = TryParse(m_textBox.Text, out value) && value >= m_minValue && value <= m_maxValue;
                return Format(pendingIsValid ? value : m_value);
            }
            set { SetValue(double.Parse(value, NumberStyles.Float, CultureInfo.CurrentCulture)); }
        }

        /// <summary>
        /// Shows a value without raising any event.
        /// </summary>
        public void SetValue(double value)
        {
            m_value = m_displayValueAsInteger ? Math.Round(value) : value;
            ShowValue();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int inset = Math.Max(MIN_INSET, m_roundCorners / 2 + 4);
            int suffixWidth = m_suffix.Length == 0 ? 0 : TextRenderer.MeasureText(m_suffix, Font).Width;
            m_textBox.SetBounds(inset, (Height - m_textBox.Height) / 2, Math.Max(0, Width - 2 * inset - suffixWidth), m_textBox.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UiHelper.RoundedRectangle(new Rectangle(0, 0, Width - 1, Height - 1), m_roundCorners))
            using (var brush = new SolidBrush(Enabled ? SystemColors.Window : SystemColors.Control))
            using (var pen = new Pen(m_frameColor))
            {
                graphics.FillPath(brush, path);
                graphics.DrawPath(pen, path);
            }

            if (m_suffix.Length > 0)
            {
                var bounds = new Rectangle(m_textBox.Right + 2, 0, Math.Max(0, Width - m_textBox.Right - 2), Height);
                TextRenderer.DrawText(graphics, m_suffix, Font, bounds, Enabled ? ForeColor : m_disabledTextColor,
                                      TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_textBox.Focus();
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Commit();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                ShowValue();
            }
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            Commit();
        }

        private void Commit()
        {
            if (m_textBox.Text == Format(m_value))
            {
                return;
            }

            double value;
            if (!TryParse(m_textBox.Text, out value))
            {
                ShowValue();
                return;
            }
            if (m_displayValueAsInteger)
            {
                value = Math.Round(value);
            }
            if (value < m_minValue)
            {
                ShowValue();
                MinValueViolationEvent?.Invoke(m_minValue);
                return;
            }
            if (value > m_maxValue)
            {
                ShowValue();
                MaxValueViolationEvent?.Invoke(m_maxValue);
                return;
            }

            bool changed = value != m_value;
            m_value = value;
            ShowValue();
            if (changed)
            {
                NumericValueChanged?.Invoke(value);
            }
        }

        private void ShowValue()
        {
            m_textBox.Text = Format(m_value);
        }

        private string Format(double value)
        {
            return value.ToString(m_displayValueAsInteger ? "0" : "0.##", CultureInfo.CurrentCulture);
        }

        private static bool TryParse(string text, out double value)
        {
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }
    }
}
