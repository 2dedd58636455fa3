/*
 * Shows a float value as the button's text and lets the user replace it through a hidden child
 * TextBox. A click, when editing is allowed, lays the box over the button. Enter, Escape or
 * leaving the box ends the edit through EndEdit, which parses the text, bounds it with Limit and
 * rewrites the text with ShowValue. SetValue takes the same Limit-then-ShowValue path, so a value
 * from code is bounded the same way as a typed one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore.UI
{
    /// <summary>
    /// A button showing a number. When Editable, a click opens a box over it in which the user types
    /// a new value; Enter or leaving the box keeps it (limited to the allowed range), Escape drops it.
    /// </summary>
    public class BtnNumeric : ScalableButton
    {
        #region members
        private readonly TextBox m_textBox;
        private float m_value;
        /// <summary>
        /// These default to the full float range, so until SetMinValue or SetMaxValue is called,
        /// only the non-negative floor of Limit applies.
        /// </summary>
        private float m_minValue = float.MinValue;
        private float m_maxValue = float.MaxValue;
        private bool m_displayValueAsInteger;
        private bool m_editable;
        private bool m_negativeMode;
        /// <summary>
        /// True while the text box is shown; it keeps OnClick from reopening an edit and EndEdit
        /// from running twice.
        /// </summary>
        private bool m_editing;
        private bool m_paintBorder;
        private Color m_borderColor = Color.Red;
        #endregion

        public BtnNumeric()
        {
            m_textBox = new TextBox { Visible = false, TextAlign = HorizontalAlignment.Center };
            m_textBox.KeyDown += OnTextBoxKeyDown;
            m_textBox.Leave += OnTextBoxLeave;
            Controls.Add(m_textBox);
            Init();
            ShowValue();
        }

        public Color BorderColor
        {
            set
            {
                m_borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether a border in BorderColor is drawn around the button.
        /// </summary>
        public bool PaintBorder
        {
            set
            {
                m_paintBorder = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the value is shown as a whole number.
        /// </summary>
        public bool DisplayValueAsInteger
        {
            set
            {
                m_displayValueAsInteger = value;
                ShowValue();
            }
        }

        /// <summary>
        /// Whether a click lets the user type a new value.
        /// </summary>
        public bool Editable
        {
            set { m_editable = value; }
        }

        /// <summary>
        /// Whether negative values are allowed.
        /// </summary>
        public bool NegativeMode
        {
            set { m_negativeMode = value; }
        }

        public float GetValue()
        {
            return m_value;
        }

        public void SetValue(float value)
        {
            m_value = Limit(value);
            ShowValue();
        }

        public void SetMinValue(float value)
        {
            // The current value is not re-limited; a new bound takes effect at the next SetValue
            // or finished edit.
            m_minValue = value;
        }

        public void SetMaxValue(float value)
        {
            m_maxValue = value;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_editable && !m_editing)
            {
                m_editing = true;
                // The edit starts from the shown text, so the user sees the rounded value, not the
                // full stored one.
                m_textBox.Text = Text;
                // The box is inset 4 pixels left and right and centred vertically; Math.Max stops
                // the width going negative on a button narrower than 8 pixels.
                m_textBox.SetBounds(4, (Height - m_textBox.Height) / 2, Math.Max(0, Width - 8), m_textBox.Height);
                m_textBox.Visible = true;
                m_textBox.Focus();
                m_textBox.SelectAll();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_paintBorder)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The path is one pixel short of the width and height so its right and bottom
                // edges fall inside the control.
                using (GraphicsPath path = UiHelper.RoundedRectangle(new Rectangle(0, 0, Width - 1, Height - 1), 8))
                using (var pen = new Pen(m_borderColor))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit(e.KeyCode == Keys.Enter);
            }
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        private void EndEdit(bool keep)
        {
            // Enter, Escape and Leave can each end the same edit; returning here lets the first
            // one decide, so a Leave after Escape does not keep the typed text.
            if (!m_editing)
            {
                return;
            }

            m_editing = false;
            float value;
            // Escape, empty or unparsable text leaves m_value unchanged, and ShowValue then
            // restores the old text. Parsing uses the current culture, as ShowValue does, so
            // "12,5" reads as 12.5 where the comma is the decimal separator.
            if (keep && float.TryParse(m_textBox.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                m_value = Limit(value);
            }
            m_textBox.Visible = false;
            Selected = false;
            ShowValue();
        }

        private float Limit(float value)
        {
            // Without NegativeMode the floor is at least 0. For example, with min -10 and max 100,
            // -5 gives 0 when NegativeMode is off and -5 when it is on, and 150 gives 100.
            float minValue = m_negativeMode ? m_minValue : Math.Max(m_minValue, 0f);
            return Math.Max(minValue, Math.Min(m_maxValue, value));
        }

        private void ShowValue()
        {
            // Only the text is rounded: 12.75 shows as "13" with DisplayValueAsInteger and as
            // "12.75" without it, while m_value keeps 12.75.
            Text = m_value.ToString(m_displayValueAsInteger ? "0" : "0.##", CultureInfo.CurrentCulture);
        }
    }
}
