/*
 * Shows up to twelve tint buttons in one or two centered columns, labels each with a percentage
 * and reports the chosen tint's integer value through an event. Initialize fills two maps, from
 * ETint to stored value and from ETint to button, and every later call depends on them, so it must
 * run before any selection, click or enable change. Clicks and SetSelectedTint follow the same
 * path: clear every button's Selected flag, mark one button and record it in _selectedTint, then
 * raise the event with that tint's value. Enable changes and RefreshSelectedTint re-mark the
 * recorded tint so its highlight survives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ColorBarEditor.View;
using AlraLio;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Localization;


///<summary>
/// Demonstrates tint generation capability.
/// Contains a set of twelve tints that map to button controls.
/// Each button has a unique tint color and a respective # label:
/// (Example: "Tint 1" = 30%, "Tint 2" = 35%, "Tint 3 = 40%..."For Japanese, The Tint 1 = 80% and Tint 2 = 85%)
///</summary>
namespace ColorBarEditor
{
	public class TintValueUserControl : ScalablePanel
	{
       #region MemberVariables

        //In the ALF, six tints are displayed per column.
        private const int NUM_TINTS_PER_COLUMN = 6;
        /// <summary>
        /// Must match the twelve buttons: the hide loop in Initialize indexes the button map up to
        /// this bound.
        /// </summary>
        private const int MAX_TINTS = 12;

        //ETint maps to a tint integer value
        private readonly Hashtable m_hashTintValues;
        /// <summary>
        /// Empty until Initialize fills it, so DeselectTintValues does nothing and SetAsSelected
        /// throws KeyNotFoundException before that call.
        /// </summary>
        private readonly Dictionary<ETint, BtnTint> _hashTintToButtons;

        #region UI Controls

        private BtnTint m_btnTint1, m_btnTint2, m_btnTint3, m_btnTint4, m_btnTint5,
                        m_btnTint6, m_btnTint7, m_btnTint8, m_btnTint9, m_btnTint10,
                        m_btnTint11, m_btnTint12;

        private ScalableLabel m_lblTitle;

        /// <summary>
        /// Holds default(ETint) until a tint is selected; OnEnabledChanged and RefreshSelectedTint
        /// re-mark whatever it holds.
        /// </summary>
        private ETint _selectedTint;
        #endregion
        #endregion

        #region Public Methods  
        //tint selection event handler - reports tint value when a new tint is selected
        public delegate void TintValueSelectedEventHandler(int tintValue);
        /// <summary>
        /// Subscribers receive the stored integer value, not the ETint.
        /// </summary>
        public event TintValueSelectedEventHandler eTintValueSelectedEventHandler;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public TintValueUserControl()
        {
            // Must come first because FixJapaneseLayout resizes and moves the controls created
            // here.
            InitializeComponent();

            // Runs unconditionally and overrides the sizes and locations that InitializeComponent
            // applied from resources.
            FixJapaneseLayout();

            // Both maps start empty and are filled only by Initialize.
            m_hashTintValues = new Hashtable();
            _hashTintToButtons = new Dictionary<ETint, BtnTint>();
        }

        /// <summary>
        /// Taking an integer array of tints, the tint buttons of this user control are initialized with a color gradient and
        /// a % text (tint value).
        /// </summary>
        /// <param name="iTints">The array of tints.</param>
        public virtual void Initialize(int[] iTints)
        {
            // Only the upper bound is checked: an empty array hides every button, and a null array
            // throws NullReferenceException here.
            if (iTints.Length > MAX_TINTS)
            {
                throw new ArgumentException(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Invalid amount of tints [{0}]"), iTints.Length));
            }

            //reset the tint/button hash tables
            m_hashTintValues.Clear();
            // Clearing first lets Initialize be called again without Add throwing on duplicate
            // keys.
            _hashTintToButtons.Clear();
            _hashTintToButtons.Add(ETint.Tint1, m_btnTint1);
            _hashTintToButtons.Add(ETint.Tint2, m_btnTint2);
            _hashTintToButtons.Add(ETint.Tint3, m_btnTint3);
            _hashTintToButtons.Add(ETint.Tint4, m_btnTint4);
            _hashTintToButtons.Add(ETint.Tint5, m_btnTint5);
            _hashTintToButtons.Add(ETint.Tint6, m_btnTint6);
            _hashTintToButtons.Add(ETint.Tint7, m_btnTint7);
            _hashTintToButtons.Add(ETint.Tint8, m_btnTint8);
            _hashTintToButtons.Add(ETint.Tint9, m_btnTint9);
            _hashTintToButtons.Add(ETint.Tint10, m_btnTint10);
            _hashTintToButtons.Add(ETint.Tint11, m_btnTint11);
            _hashTintToButtons.Add(ETint.Tint12, m_btnTint12);

            //"enable" the buttons specified and putting their tint values on the button text...
            int iTintLoop = 0;
            // Each index is cast to ETint, so the loop requires Tint1..Tint12 to have the
            // underlying values 0..11 in that order.
            for (; iTintLoop < iTints.Length; iTintLoop++)
            {
                // A value outside 1..99 throws here, leaving earlier buttons updated and this and
                // later buttons untouched.
                ChangeTintValue((ETint)iTintLoop, iTints[iTintLoop]);
                // Visibility is set after the value, so a rejected value never makes its button
                // visible.
                _hashTintToButtons[(ETint)iTintLoop].Visible = true;
            }

            //turn off visibility of unspecified tint buttons
            for (; iTintLoop < MAX_TINTS; iTintLoop++)
            {
                // Continues from the index where the first loop stopped, so the buttons past the
                // supplied count are hidden.
                _hashTintToButtons[(ETint)iTintLoop].Visible = false;
            }

            //Single column of tints looks silly - they should be centered
            CondenseControls(iTints.Length);
        }

        //tints should be centered: a single column in the middle,
        //or two columns side by side around the middle
        private void CondenseControls(int iNumTints)
        {
            // Six or fewer tints fit in the first column, so only buttons 1 to 6 are moved; 7 to
            // 12 are hidden and keep their places.
            if (iNumTints <= NUM_TINTS_PER_COLUMN)
            {
                // Only X changes; every Y is kept. With the 128-wide panel and 44-wide buttons set
                // in FixJapaneseLayout, 64 - 22 = 42.
                int iCenteredX = (int)((Width / 2.0) - (m_btnTint1.Width / 2.0));

                m_btnTint1.Location = new Point(iCenteredX, m_btnTint1.Location.Y);
                m_btnTint2.Location = new Point(iCenteredX, m_btnTint2.Location.Y);
                m_btnTint3.Location = new Point(iCenteredX, m_btnTint3.Location.Y);
                m_btnTint4.Location = new Point(iCenteredX, m_btnTint4.Location.Y);
                m_btnTint5.Location = new Point(iCenteredX, m_btnTint5.Location.Y);
                m_btnTint6.Location = new Point(iCenteredX, m_btnTint6.Location.Y);
            }
            else
            {
                //2 columns
                int iTintColumnWidths = m_btnTint1.Width + 10 + m_btnTint7.Width;
                // The pair is centered as one block with a 10-pixel gap: 44 + 10 + 44 = 98, so
                // with width 128 the first column is at 64 - 49 = 15.
                int iColumnOneX = (int)((Width / 2.0) - ((iTintColumnWidths) / 2.0));
                // Starts half the gap right of center: 64 + 5 = 69, matching the positions in
                // FixJapaneseLayout.
                int iColumnTwoX = (int)((Width / 2.0) + (10 / 2.0));

                m_btnTint1.Location = new Point(iColumnOneX, m_btnTint1.Location.Y);
                m_btnTint2.Location = new Point(iColumnOneX, m_btnTint2.Location.Y);
                m_btnTint3.Location = new Point(iColumnOneX, m_btnTint3.Location.Y);
                m_btnTint4.Location = new Point(iColumnOneX, m_btnTint4.Location.Y);
                m_btnTint5.Location = new Point(iColumnOneX, m_btnTint5.Location.Y);
                m_btnTint6.Location = new Point(iColumnOneX, m_btnTint6.Location.Y);

                m_btnTint7.Location = new Point(iColumnTwoX, m_btnTint7.Location.Y);
                m_btnTint8.Location = new Point(iColumnTwoX, m_btnTint8.Location.Y);
                m_btnTint9.Location = new Point(iColumnTwoX, m_btnTint9.Location.Y);
                m_btnTint10.Location = new Point(iColumnTwoX, m_btnTint10.Location.Y);
                m_btnTint11.Location = new Point(iColumnTwoX, m_btnTint11.Location.Y);
                m_btnTint12.Location = new Point(iColumnTwoX, m_btnTint12.Location.Y);
            }
        }

        private void ChangeTintValue(ETint tintType, int tintValue)
        {
            // Both ends are exclusive: 0 and 100 are rejected, 1 through 99 are accepted.
            if (tintValue <= 0 || tintValue >= 100)
            {
                throw new ArgumentException(string.Format("Invalid tint value [{0}]", tintValue));
            }

            // Stored boxed in the Hashtable; GetTintValue and SetSelectedTintValue unbox it.
            m_hashTintValues[tintType] = tintValue;
            // The label is the number followed by the localized percent string, e.g. 30 becomes
            // "30" plus that string.
            _hashTintToButtons[tintType].Text = tintValue + ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("%");
        }

        public virtual void DeselectTintValues()
        {
            // Covers all twelve buttons, hidden ones included.
            foreach (KeyValuePair<ETint, BtnTint> buttonTintPair in _hashTintToButtons)
            {
                buttonTintPair.Value.Selected = false;
            }
        }

        /// <summary>
        /// Sets the selected tint.  No action is done if tint is not found.
        /// </summary>
        /// <param name="tint"></param>
        public virtual void SetSelectedTint(ETint tint)
        {
            // A tint with no stored value, one left hidden by Initialize, is ignored silently
            // without firing the event.
            if (m_hashTintValues.ContainsKey(tint))
            {
                _selectedTint = tint;
                DeselectTintValues();
                SetAsSelected(tint);

                // Fires even when the tint was already selected.
                FireTintValueSelectedEvent(tint);
            }
        }

        private void FireTintValueSelectedEvent(ETint tint)
        {
            // Does nothing when there are no subscribers; for a tint with no stored value,
            // GetTintValue throws before the invoke.
            eTintValueSelectedEventHandler?.Invoke(GetTintValue(tint));
        }

        private void SetAsSelected(ETint tintEnum)
        {
            // Repeats what SetSelectedTint records, so click handlers, which call this directly,
            // also update _selectedTint.
            _selectedTint = tintEnum;
            _hashTintToButtons[tintEnum].Selected = true;
            // Repaints at once so the highlight appears without waiting for the next paint cycle.
            _hashTintToButtons[tintEnum].Refresh();
        }

        /// <summary>
        /// Sets the selected tint by the tint's integer value.
        /// </summary>
        /// <param name="tintValue">The selected integer tint value</param>
        /// <remarks>The tint value is contained in the tint's texted box.</remarks>
        /// <exception cref="ApplicationException">If the tint can not be found.</exception>
        public virtual void SetSelectedTintValue(int tintValue)
        {
            // Linear scan over at most twelve keys. Duplicate values are allowed, and then which
            // tint matches depends on the Hashtable's enumeration order, not on tint order.
            IEnumerator enumerator = m_hashTintValues.Keys.GetEnumerator();

            while (enumerator.MoveNext())
            {
                ETint tintEnum = (ETint)enumerator.Current;

                // The stored value is unboxed before being compared with the requested value.
                if ((int)m_hashTintValues[tintEnum] == tintValue)
                {
                    SetSelectedTint(tintEnum);
                    return;
                }
            }

            // Also thrown for any value before Initialize, since the map is still empty.
            throw new ApplicationException(string.Format("Could not find tint value [{0}]", tintValue));
        }

        /// <summary>
        /// Gets the tint's integer value.
        /// </summary>
        /// <param name="tint"></param>
        /// <returns>The tint's integer value.</returns>
        public virtual int GetTintValue(ETint tint)
        {
            // A tint with no stored value gives null from the Hashtable, and unboxing that null
            // throws NullReferenceException.
            return (int)m_hashTintValues[tint];
        }
        #endregion
        
        #region Private Methods

        /// <summary>
        /// Define UI
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TintValueUserControl));
            this.m_lblTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnTint12 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint11 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint10 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint9 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint8 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint7 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint6 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint5 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint4 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint3 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint2 = new ColorBarEditor.View.BtnTint();
            this.m_btnTint1 = new ColorBarEditor.View.BtnTint();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            resources.ApplyResources(this.m_lblTitle, "m_lblTitle");
            this.m_lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));

            this.m_lblTitle.BorderColor = System.Drawing.Color.Red;
            this.m_lblTitle.CausesValidation = false;
            this.m_lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.PaintBorder = false;
            this.m_lblTitle.AlraLioFontSize = AlraLio.UI.EFontSize.Default;
            this.m_lblTitle.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            // 
            // m_btnTint12
            // 
            resources.ApplyResources(this.m_btnTint12, "m_btnTint12");
            this.m_btnTint12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint12.ForeColor = System.Drawing.Color.White;
            this.m_btnTint12.Icon = null;
            this.m_btnTint12.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint12.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint12.InActive = false;
            this.m_btnTint12.Name = "m_btnTint12";
            this.m_btnTint12.Selected = false;
            this.m_btnTint12.TextVerticalCentered = true;
            this.m_btnTint12.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint12.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint12.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint12.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint12.Click += new System.EventHandler(this.OnTintClicked12);
            // 
            // m_btnTint11
            // 
            resources.ApplyResources(this.m_btnTint11, "m_btnTint11");
            this.m_btnTint11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint11.ForeColor = System.Drawing.Color.White;
            this.m_btnTint11.Icon = null;
            this.m_btnTint11.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint11.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint11.InActive = false;
            this.m_btnTint11.Name = "m_btnTint11";
            this.m_btnTint11.Selected = false;
            this.m_btnTint11.TextVerticalCentered = true;
            this.m_btnTint11.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint11.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint11.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint11.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint11.Click += new System.EventHandler(this.OnTintClicked11);
            // 
            // m_btnTint10
            // 
            resources.ApplyResources(this.m_btnTint10, "m_btnTint10");
            this.m_btnTint10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint10.ForeColor = System.Drawing.Color.White;
            this.m_btnTint10.Icon = null;
            this.m_btnTint10.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint10.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint10.InActive = false;
            this.m_btnTint10.Name = "m_btnTint10";
            this.m_btnTint10.Selected = false;
            this.m_btnTint10.TextVerticalCentered = true;
            this.m_btnTint10.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint10.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint10.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint10.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint10.Click += new System.EventHandler(this.OnTintClicked10);
            // 
            // m_btnTint9
            // 
            resources.ApplyResources(this.m_btnTint9, "m_btnTint9");
            this.m_btnTint9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint9.ForeColor = System.Drawing.Color.White;
            this.m_btnTint9.Icon = null;
            this.m_btnTint9.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint9.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint9.InActive = false;
            this.m_btnTint9.Name = "m_btnTint9";
            this.m_btnTint9.Selected = false;
            this.m_btnTint9.TextVerticalCentered = true;
            this.m_btnTint9.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint9.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint9.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint9.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint9.Click += new System.EventHandler(this.OnTintClicked9);
            // 
            // m_btnTint8
            // 
            resources.ApplyResources(this.m_btnTint8, "m_btnTint8");
            this.m_btnTint8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint8.ForeColor = System.Drawing.Color.White;
            this.m_btnTint8.Icon = null;
            this.m_btnTint8.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint8.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint8.InActive = false;
            this.m_btnTint8.Name = "m_btnTint8";
            this.m_btnTint8.Selected = false;
            this.m_btnTint8.TextVerticalCentered = true;
            this.m_btnTint8.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint8.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint8.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint8.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint8.Click += new System.EventHandler(this.OnTintClicked8);
            // 
            // m_btnTint7
            // 
            resources.ApplyResources(this.m_btnTint7, "m_btnTint7");
            this.m_btnTint7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint7.ForeColor = System.Drawing.Color.White;
            this.m_btnTint7.Icon = null;
            this.m_btnTint7.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint7.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint7.InActive = false;
            this.m_btnTint7.Name = "m_btnTint7";
            this.m_btnTint7.Selected = false;
            this.m_btnTint7.TextVerticalCentered = true;
            this.m_btnTint7.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint7.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint7.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint7.Click += new System.EventHandler(this.OnTintClicked7);
            // 
            // m_btnTint6
            // 
            resources.ApplyResources(this.m_btnTint6, "m_btnTint6");
            this.m_btnTint6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint6.ForeColor = System.Drawing.Color.White;
            this.m_btnTint6.Icon = null;
            this.m_btnTint6.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint6.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint6.InActive = false;
            this.m_btnTint6.Name = "m_btnTint6";
            this.m_btnTint6.Selected = false;
            this.m_btnTint6.TextVerticalCentered = true;
            this.m_btnTint6.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint6.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint6.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint6.Click += new System.EventHandler(this.OnTintClicked6);
            // 
            // m_btnTint5
            // 
            resources.ApplyResources(this.m_btnTint5, "m_btnTint5");
            this.m_btnTint5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint5.ForeColor = System.Drawing.Color.White;
            this.m_btnTint5.Icon = null;
            this.m_btnTint5.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint5.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint5.InActive = false;
            this.m_btnTint5.Name = "m_btnTint5";
            this.m_btnTint5.Selected = false;
            this.m_btnTint5.TextVerticalCentered = true;
            this.m_btnTint5.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint5.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint5.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint5.Click += new System.EventHandler(this.OnTintClicked5);
            // 
            // m_btnTint4
            // 
            resources.ApplyResources(this.m_btnTint4, "m_btnTint4");
            this.m_btnTint4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint4.ForeColor = System.Drawing.Color.White;
            this.m_btnTint4.Icon = null;
            this.m_btnTint4.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint4.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint4.InActive = false;
            this.m_btnTint4.Name = "m_btnTint4";
            this.m_btnTint4.Selected = false;
            this.m_btnTint4.TextVerticalCentered = true;
            this.m_btnTint4.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint4.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint4.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint4.Click += new System.EventHandler(this.OnTintClicked4);
            // 
            // m_btnTint3
            // 
            resources.ApplyResources(this.m_btnTint3, "m_btnTint3");
            this.m_btnTint3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint3.ForeColor = System.Drawing.Color.White;
            this.m_btnTint3.Icon = null;
            this.m_btnTint3.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint3.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint3.InActive = false;
            this.m_btnTint3.Name = "m_btnTint3";
            this.m_btnTint3.Selected = false;
            this.m_btnTint3.TextVerticalCentered = true;
            this.m_btnTint3.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint3.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint3.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint3.Click += new System.EventHandler(this.OnTintClicked3);
            // 
            // m_btnTint2
            // 
            resources.ApplyResources(this.m_btnTint2, "m_btnTint2");
            this.m_btnTint2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint2.ForeColor = System.Drawing.Color.White;
            this.m_btnTint2.Icon = null;
            this.m_btnTint2.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint2.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint2.InActive = false;
            this.m_btnTint2.Name = "m_btnTint2";
            this.m_btnTint2.Selected = false;
            this.m_btnTint2.TextVerticalCentered = true;
            this.m_btnTint2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint2.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint2.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint2.Click += new System.EventHandler(this.OnTintClicked2);
            // 
            // m_btnTint1
            // 
            resources.ApplyResources(this.m_btnTint1, "m_btnTint1");
            this.m_btnTint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnTint1.ForeColor = System.Drawing.Color.White;
            this.m_btnTint1.Icon = null;
            this.m_btnTint1.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTint1.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTint1.InActive = false;
            this.m_btnTint1.Name = "m_btnTint1";
            this.m_btnTint1.Selected = false;
            this.m_btnTint1.TextVerticalCentered = true;
            this.m_btnTint1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTint1.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this.m_btnTint1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnTint1.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_btnTint1.Click += new System.EventHandler(this.OnTintClicked1);
            // 
            // TintValueUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.m_btnTint12);
            this.Controls.Add(this.m_btnTint11);
            this.Controls.Add(this.m_btnTint10);
            this.Controls.Add(this.m_btnTint9);
            this.Controls.Add(this.m_btnTint8);
            this.Controls.Add(this.m_btnTint7);
            this.Controls.Add(this.m_btnTint6);
            this.Controls.Add(this.m_btnTint5);
            this.Controls.Add(this.m_btnTint4);
            this.Controls.Add(this.m_btnTint3);
            this.Controls.Add(this.m_btnTint2);
            this.Controls.Add(this.m_btnTint1);
            this.Controls.Add(this.m_lblTitle);
            this.Name = "TintValueUserControl";
            resources.ApplyResources(this, "$this");
            this.EnabledChanged += new System.EventHandler(this.OnEnabledChanged);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Called when the TintValueUserControl loses focus (becomes disabled/greyed out).
        /// </summary>
        /// <remarks>The tint tiles look at Selected to see if it should be highlighted.
        /// Even if not "selected," its tint should still display after the left edit panel is deselected.</remarks>
        public void SetDefaultTint()
        {
            // Fires the event too, but only if Tint1 has a value; otherwise nothing happens.
            SetSelectedTint(ETint.Tint1);
        }

        
        /// <summary>
        /// Unlike SetSelectedTint there is no value check; only visible buttons can be clicked, and
        /// each has a value. The other eleven handlers differ only in the tint.
        /// </summary>
        private void OnTintClicked1(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint1);
            FireTintValueSelectedEvent(ETint.Tint1);
        }

        private void OnTintClicked2(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint2);
            FireTintValueSelectedEvent(ETint.Tint2);
        }

        private void OnTintClicked3(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint3);
            FireTintValueSelectedEvent(ETint.Tint3);
        }

        private void OnTintClicked4(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint4);
            FireTintValueSelectedEvent(ETint.Tint4);
        }

        private void OnTintClicked5(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint5);
            FireTintValueSelectedEvent(ETint.Tint5);
        }

        private void OnTintClicked6(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint6);
            FireTintValueSelectedEvent(ETint.Tint6);
        }

        private void OnTintClicked7(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint7);
            FireTintValueSelectedEvent(ETint.Tint7);
        }

        private void OnTintClicked8(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint8);
            FireTintValueSelectedEvent(ETint.Tint8);
        }

        private void OnTintClicked9(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint9);
            FireTintValueSelectedEvent(ETint.Tint9);
        }

        private void OnTintClicked10(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint10);
            FireTintValueSelectedEvent(ETint.Tint10);
        }

        private void OnTintClicked11(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint11);
            FireTintValueSelectedEvent(ETint.Tint11);
        }

        private void OnTintClicked12(object sender, System.EventArgs e)
        {
            DeselectTintValues();
            SetAsSelected(ETint.Tint12);
            FireTintValueSelectedEvent(ETint.Tint12);
        }

        /// <summary>
        /// Re-marks the recorded tint whenever Enabled toggles, keeping the highlight while the
        /// control is greyed out. It fires no event and throws if Initialize has not run.
        /// </summary>
        private void OnEnabledChanged(object sender, System.EventArgs e)
        {
            SetAsSelected(_selectedTint);
        }

        private void FixJapaneseLayout()
        {
            // Each button is 44 square, with a 54-pixel step in both directions: rows at Y 55 to
            // 325 and columns at X 15 and 69, leaving a 10-pixel gap.
            Size = new Size(128, 396);
            m_lblTitle.Size = new Size(128, 32);
            m_btnTint1.Size = new Size(44, 44);
            m_btnTint2.Size = new Size(44, 44);
            m_btnTint3.Size = new Size(44, 44);
            m_btnTint4.Size = new Size(44, 44);
            m_btnTint5.Size = new Size(44, 44);
            m_btnTint6.Size = new Size(44, 44);
            m_btnTint7.Size = new Size(44, 44);
            m_btnTint8.Size = new Size(44, 44);
            m_btnTint9.Size = new Size(44, 44);
            m_btnTint10.Size = new Size(44, 44);
            m_btnTint11.Size = new Size(44, 44);
            m_btnTint12.Size = new Size(44, 44);

            m_lblTitle.Location = new Point(0, 0);
            m_btnTint1.Location = new Point(15, 55);
            m_btnTint2.Location = new Point(15, 109);
            m_btnTint3.Location = new Point(15, 163);
            m_btnTint4.Location = new Point(15, 217);
            m_btnTint5.Location = new Point(15, 271);
            m_btnTint6.Location = new Point(15, 325);

            m_btnTint7.Location = new Point(69, 55);
            m_btnTint8.Location = new Point(69, 109);
            m_btnTint9.Location = new Point(69, 163);
            m_btnTint10.Location = new Point(69, 217);
            m_btnTint11.Location = new Point(69, 271);
            m_btnTint12.Location = new Point(69, 325);
        }

        public void RefreshSelectedTint()
        {
            // While disabled the tint is left alone; OnEnabledChanged re-marks it when the control
            // is enabled again.
            if (Enabled)
            {
                // Re-marks without clearing other buttons or firing the event.
                SetAsSelected(_selectedTint);
            }
        }
        #endregion
    }
}
