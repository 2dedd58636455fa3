/*
 * Shows a column of ten patch-type buttons, with three tint-percentage labels beside each
 * gray-balance button, and reports which patch type the user picks. InitializeComponent builds the
 * controls from resources. FixJapaneseLayout then overwrites every size and position, and
 * InitializeHash fills a dictionary from patch type to button that the selection methods read. A
 * click handler first marks its button as the only selected one through
 * SetSelectedColorBarPatchType. It then calls ColorBarPatchTypeSelected, which raises
 * eColorBarPatchTypeSelectedEventHandler only while m_bShouldFire is true. Outside callers can use
 * SetSelectedColorBarPatchType to change the highlight without raising the event.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using ATSIICore.DefaultSettings;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using ColorBarEditor.View;

#endregion

namespace ColorBarEditor
{
	/// <summary>
	/// Allows the user to select a patch type to be applied to
	/// a given patch.
	/// </summary>
	public class PatchTypeUserControl : ScalablePanel
	{
	    #region UI Components

        /// <summary>
        /// Heading label at the top of the column; its text comes from the resources applied in
        /// InitializeComponent.
        /// </summary>
        private ScalableLabel m_lblTitle;
        /// <summary>
        /// Nine tint labels, three for each gray-balance button; SetGrayBalanceTintValues1, 2 and 3
        /// each fill one trio, and FixJapaneseLayout stacks each trio at x 192, 16 pixels apart.
        /// </summary>
        private ScalableLabel m_lblGrayBalance1Tint1;
        private ScalableLabel m_lblGrayBalance1Tint2;
        private ScalableLabel m_lblGrayBalance1Tint3;
        private ScalableLabel m_lblGrayBalance2Tint3;
        private ScalableLabel m_lblGrayBalance2Tint2;
        private ScalableLabel m_lblGrayBalance2Tint1;
        private ScalableLabel m_lblGrayBalance3Tint3;
        private ScalableLabel m_lblGrayBalance3Tint2;
        private ScalableLabel m_lblGrayBalance3Tint1;
        /// <summary>
        /// One button per patch type; each one is registered in _patchTypeToButtons and wired to a
        /// click handler that selects it and then raises the selection event.
        /// </summary>
        private BtnSolidPatchType _btnSolid;
        private BtnTintPatchType _btnTint;
        private BtnOverprintPatchType _btnOverprint;
        private BtnThreeColorOverprintPatchType _btn3ColorOverprint;
        private BtnGrayBalancePatchType1 _btnGrayBalance1;
        private BtnGrayBalancePatchType2 _btnGrayBalance2;
        private BtnGrayBalancePatchType1 _btnGrayBalance3;
        private BtnPaperPatchType _btnPaper;
        private BtnNotUsedPatchType _btnNotUsed;
        private BtnBreakPatchType _btnBreakPatch;

        #endregion

        #region Private members

	    /// <summary>
	    /// Prevents the delegate from being fired.
	    /// </summary>
	    private bool m_bShouldFire;

	    /// <summary>
	    /// Hash contains mapping of <see cref="EColorBarPatchType" />  to <see cref="ScalableButton" />.
	    /// </summary>
	    private readonly IDictionary<EColorBarPatchType, ScalableButton> _patchTypeToButtons =
	        new Dictionary<EColorBarPatchType, ScalableButton>();

        #endregion

        #region Event handlers

	    /// <summary>
	    /// Signature of the selection event; a handler receives only the chosen patch type, not the
	    /// sender.
	    /// </summary>
	    public delegate void ColorBarPatchTypeSelectedEventHandler(EColorBarPatchType eType);

	    /// <summary>
	    /// Raised through ColorBarPatchTypeSelected after a button click; setting the selection
	    /// through SetSelectedColorBarPatchType alone does not raise it.
	    /// </summary>
	    public event ColorBarPatchTypeSelectedEventHandler eColorBarPatchTypeSelectedEventHandler;

	    #endregion

        #region Component Designer generated code

		#region Windows Form Designer generated code
        /// <summary>
        /// Creates the labels and buttons, applies each one's resources by name, sets shared
        /// colours and fonts, and hooks each button's Click to its handler; FixJapaneseLayout later
        /// replaces the sizes and locations set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchTypeUserControl));
            this.m_lblTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance1Tint1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance1Tint2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance1Tint3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance2Tint3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance2Tint2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance2Tint1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance3Tint3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance3Tint2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblGrayBalance3Tint1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnBreakPatch = new ColorBarEditor.View.BtnBreakPatchType();
            this._btnNotUsed = new ColorBarEditor.View.BtnNotUsedPatchType();
            this._btnPaper = new ColorBarEditor.View.BtnPaperPatchType();
            this._btnGrayBalance3 = new ColorBarEditor.View.BtnGrayBalancePatchType1();
            this._btnGrayBalance2 = new ColorBarEditor.View.BtnGrayBalancePatchType2();
            this._btnGrayBalance1 = new ColorBarEditor.View.BtnGrayBalancePatchType1();
            this._btn3ColorOverprint = new ColorBarEditor.View.BtnThreeColorOverprintPatchType();
            this._btnOverprint = new ColorBarEditor.View.BtnOverprintPatchType();
            this._btnTint = new ColorBarEditor.View.BtnTintPatchType();
            this._btnSolid = new ColorBarEditor.View.BtnSolidPatchType();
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
            this.m_lblTitle.AlraLioFontSize = AlraLio.UI.EFontSize.LargeSubHeading_Normal;
            this.m_lblTitle.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance1Tint1
            // 
            resources.ApplyResources(this.m_lblGrayBalance1Tint1, "m_lblGrayBalance1Tint1");
            this.m_lblGrayBalance1Tint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance1Tint1.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance1Tint1.CausesValidation = false;
            this.m_lblGrayBalance1Tint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance1Tint1.Name = "m_lblGrayBalance1Tint1";
            this.m_lblGrayBalance1Tint1.PaintBorder = false;
            this.m_lblGrayBalance1Tint1.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance1Tint1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance1Tint1.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance1Tint2
            // 
            resources.ApplyResources(this.m_lblGrayBalance1Tint2, "m_lblGrayBalance1Tint2");
            this.m_lblGrayBalance1Tint2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance1Tint2.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance1Tint2.CausesValidation = false;
            this.m_lblGrayBalance1Tint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance1Tint2.Name = "m_lblGrayBalance1Tint2";
            this.m_lblGrayBalance1Tint2.PaintBorder = false;
            this.m_lblGrayBalance1Tint2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance1Tint2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance1Tint2.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance1Tint3
            // 
            resources.ApplyResources(this.m_lblGrayBalance1Tint3, "m_lblGrayBalance1Tint3");
            this.m_lblGrayBalance1Tint3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance1Tint3.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance1Tint3.CausesValidation = false;
            this.m_lblGrayBalance1Tint3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance1Tint3.Name = "m_lblGrayBalance1Tint3";
            this.m_lblGrayBalance1Tint3.PaintBorder = false;
            this.m_lblGrayBalance1Tint3.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance1Tint3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance1Tint3.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance2Tint3
            // 
            resources.ApplyResources(this.m_lblGrayBalance2Tint3, "m_lblGrayBalance2Tint3");
            this.m_lblGrayBalance2Tint3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance2Tint3.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance2Tint3.CausesValidation = false;
            this.m_lblGrayBalance2Tint3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance2Tint3.Name = "m_lblGrayBalance2Tint3";
            this.m_lblGrayBalance2Tint3.PaintBorder = false;
            this.m_lblGrayBalance2Tint3.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance2Tint3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance2Tint3.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance2Tint2
            // 
            resources.ApplyResources(this.m_lblGrayBalance2Tint2, "m_lblGrayBalance2Tint2");
            this.m_lblGrayBalance2Tint2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance2Tint2.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance2Tint2.CausesValidation = false;
            this.m_lblGrayBalance2Tint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance2Tint2.Name = "m_lblGrayBalance2Tint2";
            this.m_lblGrayBalance2Tint2.PaintBorder = false;
            this.m_lblGrayBalance2Tint2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance2Tint2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance2Tint2.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance2Tint1
            // 
            resources.ApplyResources(this.m_lblGrayBalance2Tint1, "m_lblGrayBalance2Tint1");
            this.m_lblGrayBalance2Tint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance2Tint1.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance2Tint1.CausesValidation = false;
            this.m_lblGrayBalance2Tint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance2Tint1.Name = "m_lblGrayBalance2Tint1";
            this.m_lblGrayBalance2Tint1.PaintBorder = false;
            this.m_lblGrayBalance2Tint1.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance2Tint1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance2Tint1.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance3Tint3
            // 
            resources.ApplyResources(this.m_lblGrayBalance3Tint3, "m_lblGrayBalance3Tint3");
            this.m_lblGrayBalance3Tint3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance3Tint3.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance3Tint3.CausesValidation = false;
            this.m_lblGrayBalance3Tint3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance3Tint3.Name = "m_lblGrayBalance3Tint3";
            this.m_lblGrayBalance3Tint3.PaintBorder = false;
            this.m_lblGrayBalance3Tint3.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance3Tint3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance3Tint3.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance3Tint2
            // 
            resources.ApplyResources(this.m_lblGrayBalance3Tint2, "m_lblGrayBalance3Tint2");
            this.m_lblGrayBalance3Tint2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance3Tint2.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance3Tint2.CausesValidation = false;
            this.m_lblGrayBalance3Tint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance3Tint2.Name = "m_lblGrayBalance3Tint2";
            this.m_lblGrayBalance3Tint2.PaintBorder = false;
            this.m_lblGrayBalance3Tint2.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance3Tint2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance3Tint2.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // m_lblGrayBalance3Tint1
            // 
            resources.ApplyResources(this.m_lblGrayBalance3Tint1, "m_lblGrayBalance3Tint1");
            this.m_lblGrayBalance3Tint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblGrayBalance3Tint1.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance3Tint1.CausesValidation = false;
            this.m_lblGrayBalance3Tint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblGrayBalance3Tint1.Name = "m_lblGrayBalance3Tint1";
            this.m_lblGrayBalance3Tint1.PaintBorder = false;
            this.m_lblGrayBalance3Tint1.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_lblGrayBalance3Tint1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this.m_lblGrayBalance3Tint1.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            // 
            // _btnBreakPatch
            // 
            resources.ApplyResources(this._btnBreakPatch, "_btnBreakPatch");
            this._btnBreakPatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnBreakPatch.ForeColor = System.Drawing.Color.White;
            this._btnBreakPatch.Icon = null;
            this._btnBreakPatch.IconLocation = new System.Drawing.Point(0, 0);
            this._btnBreakPatch.IconSize = new System.Drawing.Size(0, 0);
            this._btnBreakPatch.InActive = false;
            this._btnBreakPatch.Name = "_btnBreakPatch";
            this._btnBreakPatch.Selected = false;
            this._btnBreakPatch.TextVerticalCentered = true;
            this._btnBreakPatch.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnBreakPatch.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnBreakPatch.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnBreakPatch.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnBreakPatch.Click += new System.EventHandler(this.OnBreakPatchClicked);
            // 
            // _btnNotUsed
            // 
            resources.ApplyResources(this._btnNotUsed, "_btnNotUsed");
            this._btnNotUsed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnNotUsed.ForeColor = System.Drawing.Color.White;
            this._btnNotUsed.Icon = null;
            this._btnNotUsed.IconLocation = new System.Drawing.Point(0, 0);
            this._btnNotUsed.IconSize = new System.Drawing.Size(0, 0);
            this._btnNotUsed.InActive = false;
            this._btnNotUsed.Name = "_btnNotUsed";
            this._btnNotUsed.Selected = false;
            this._btnNotUsed.TextVerticalCentered = true;
            this._btnNotUsed.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnNotUsed.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnNotUsed.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnNotUsed.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnNotUsed.Click += new System.EventHandler(this.OnNotUsedClicked);
            // 
            // _btnPaper
            // 
            resources.ApplyResources(this._btnPaper, "_btnPaper");
            this._btnPaper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnPaper.ForeColor = System.Drawing.Color.White;
            this._btnPaper.Icon = null;
            this._btnPaper.IconLocation = new System.Drawing.Point(0, 0);
            this._btnPaper.IconSize = new System.Drawing.Size(0, 0);
            this._btnPaper.InActive = false;
            this._btnPaper.Name = "_btnPaper";
            this._btnPaper.Selected = false;
            this._btnPaper.TextVerticalCentered = true;
            this._btnPaper.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnPaper.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnPaper.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnPaper.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnPaper.Click += new System.EventHandler(this.OnPaperClicked);
            // 
            // _btnGrayBalance3
            // 
            resources.ApplyResources(this._btnGrayBalance3, "_btnGrayBalance3");
            this._btnGrayBalance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnGrayBalance3.ForeColor = System.Drawing.Color.White;
            this._btnGrayBalance3.Icon = null;
            this._btnGrayBalance3.IconLocation = new System.Drawing.Point(0, 0);
            this._btnGrayBalance3.IconSize = new System.Drawing.Size(0, 0);
            this._btnGrayBalance3.InActive = false;
            this._btnGrayBalance3.Name = "_btnGrayBalance3";
            this._btnGrayBalance3.Selected = false;
            this._btnGrayBalance3.TextVerticalCentered = true;
            this._btnGrayBalance3.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnGrayBalance3.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnGrayBalance3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnGrayBalance3.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnGrayBalance3.Click += new System.EventHandler(this.OnGrayBalance3Clicked);
            // 
            // _btnGrayBalance2
            // 
            resources.ApplyResources(this._btnGrayBalance2, "_btnGrayBalance2");
            this._btnGrayBalance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnGrayBalance2.ForeColor = System.Drawing.Color.White;
            this._btnGrayBalance2.Icon = null;
            this._btnGrayBalance2.IconLocation = new System.Drawing.Point(0, 0);
            this._btnGrayBalance2.IconSize = new System.Drawing.Size(0, 0);
            this._btnGrayBalance2.InActive = false;
            this._btnGrayBalance2.Name = "_btnGrayBalance2";
            this._btnGrayBalance2.Selected = false;
            this._btnGrayBalance2.TextVerticalCentered = true;
            this._btnGrayBalance2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnGrayBalance2.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnGrayBalance2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnGrayBalance2.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnGrayBalance2.Click += new System.EventHandler(this.OnGrayBalance2Clicked);
            // 
            // _btnGrayBalance1
            // 
            resources.ApplyResources(this._btnGrayBalance1, "_btnGrayBalance1");
            this._btnGrayBalance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnGrayBalance1.ForeColor = System.Drawing.Color.White;
            this._btnGrayBalance1.Icon = null;
            this._btnGrayBalance1.IconLocation = new System.Drawing.Point(0, 0);
            this._btnGrayBalance1.IconSize = new System.Drawing.Size(0, 0);
            this._btnGrayBalance1.InActive = false;
            this._btnGrayBalance1.Name = "_btnGrayBalance1";
            this._btnGrayBalance1.Selected = false;
            this._btnGrayBalance1.TextVerticalCentered = true;
            this._btnGrayBalance1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnGrayBalance1.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnGrayBalance1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnGrayBalance1.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnGrayBalance1.Click += new System.EventHandler(this.OnGrayBalance1Clicked);
            // 
            // _btn3ColorOverprint
            // 
            resources.ApplyResources(this._btn3ColorOverprint, "_btn3ColorOverprint");
            this._btn3ColorOverprint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btn3ColorOverprint.ForeColor = System.Drawing.Color.White;
            this._btn3ColorOverprint.Icon = null;
            this._btn3ColorOverprint.IconLocation = new System.Drawing.Point(0, 0);
            this._btn3ColorOverprint.IconSize = new System.Drawing.Size(0, 0);
            this._btn3ColorOverprint.InActive = false;
            this._btn3ColorOverprint.Name = "_btn3ColorOverprint";
            this._btn3ColorOverprint.Selected = false;
            this._btn3ColorOverprint.TextVerticalCentered = true;
            this._btn3ColorOverprint.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btn3ColorOverprint.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btn3ColorOverprint.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btn3ColorOverprint.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btn3ColorOverprint.Click += new System.EventHandler(this.On3ColorOverprintClicked);
            // 
            // _btnOverprint
            // 
            resources.ApplyResources(this._btnOverprint, "_btnOverprint");
            this._btnOverprint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnOverprint.ForeColor = System.Drawing.Color.White;
            this._btnOverprint.Icon = null;
            this._btnOverprint.IconLocation = new System.Drawing.Point(0, 0);
            this._btnOverprint.IconSize = new System.Drawing.Size(0, 0);
            this._btnOverprint.InActive = false;
            this._btnOverprint.Name = "_btnOverprint";
            this._btnOverprint.Selected = false;
            this._btnOverprint.TextVerticalCentered = true;
            this._btnOverprint.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnOverprint.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnOverprint.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnOverprint.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnOverprint.Click += new System.EventHandler(this.OnOverprintClicked);
            // 
            // _btnTint
            // 
            resources.ApplyResources(this._btnTint, "_btnTint");
            this._btnTint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnTint.ForeColor = System.Drawing.Color.White;
            this._btnTint.Icon = null;
            this._btnTint.IconLocation = new System.Drawing.Point(0, 0);
            this._btnTint.IconSize = new System.Drawing.Size(0, 0);
            this._btnTint.InActive = false;
            this._btnTint.Name = "_btnTint";
            this._btnTint.Selected = false;
            this._btnTint.TextVerticalCentered = true;
            this._btnTint.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnTint.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnTint.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnTint.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnTint.Click += new System.EventHandler(this.OnTintClicked);
            // 
            // _btnSolid
            // 
            resources.ApplyResources(this._btnSolid, "_btnSolid");
            this._btnSolid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._btnSolid.ForeColor = System.Drawing.Color.White;
            this._btnSolid.Icon = null;
            this._btnSolid.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSolid.IconSize = new System.Drawing.Size(0, 0);
            this._btnSolid.InActive = false;
            this._btnSolid.Name = "_btnSolid";
            this._btnSolid.Selected = false;
            this._btnSolid.TextVerticalCentered = true;
            this._btnSolid.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSolid.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Normal;
            this._btnSolid.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
            this._btnSolid.AlraLioFontType = AlraLio.UI.EFontType.NormalWeb;
            this._btnSolid.Click += new System.EventHandler(this.OnSolidClicked);
            // 
            // PatchTypeUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.Controls.Add(this._btnBreakPatch);
            this.Controls.Add(this._btnNotUsed);
            this.Controls.Add(this._btnPaper);
            this.Controls.Add(this._btnGrayBalance3);
            this.Controls.Add(this._btnGrayBalance2);
            this.Controls.Add(this._btnGrayBalance1);
            this.Controls.Add(this._btn3ColorOverprint);
            this.Controls.Add(this._btnOverprint);
            this.Controls.Add(this._btnTint);
            this.Controls.Add(this._btnSolid);
            this.Controls.Add(this.m_lblTitle);
            this.Controls.Add(this.m_lblGrayBalance3Tint3);
            this.Controls.Add(this.m_lblGrayBalance3Tint2);
            this.Controls.Add(this.m_lblGrayBalance3Tint1);
            this.Controls.Add(this.m_lblGrayBalance2Tint3);
            this.Controls.Add(this.m_lblGrayBalance2Tint2);
            this.Controls.Add(this.m_lblGrayBalance2Tint1);
            this.Controls.Add(this.m_lblGrayBalance1Tint3);
            this.Controls.Add(this.m_lblGrayBalance1Tint2);
            this.Controls.Add(this.m_lblGrayBalance1Tint1);
            this.Name = "PatchTypeUserControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
		#endregion

		#endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public PatchTypeUserControl()
	    {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent so every control already exists, and replaces the
            // resource layout with fixed pixel sizes and positions.
            FixJapaneseLayout();
		    // Must follow InitializeComponent, because the dictionary stores the button references
		    // as they are at this moment; built earlier, every type would map to null.
		    InitializeHash();

            // All events fire by default
		    m_bShouldFire = true;
		}

	    #region Private Methods

        /// <summary>
        /// Maps <see cref="EColorBarPatchType"/> to <see cref="ScalableButton"/>
        /// </summary>
	    private void InitializeHash()
	    {
            // Each patch type gets exactly one entry; Add throws on a duplicate key, and any type
            // missing here makes the indexers in SetSelectedColorBarPatchType and
            // SetDefaultPatchType throw KeyNotFoundException.
            _patchTypeToButtons.Add(EColorBarPatchType.SOLID, _btnSolid);
            _patchTypeToButtons.Add(EColorBarPatchType.TINT, _btnTint);
            _patchTypeToButtons.Add(EColorBarPatchType.OVERPRINT, _btnOverprint);
            _patchTypeToButtons.Add(EColorBarPatchType.THREE_COLOR_OVERPRINT, _btn3ColorOverprint);
            _patchTypeToButtons.Add(EColorBarPatchType.GRAY_BALANCE_1, _btnGrayBalance1);
            _patchTypeToButtons.Add(EColorBarPatchType.GRAY_BALANCE_2, _btnGrayBalance2);
            _patchTypeToButtons.Add(EColorBarPatchType.GRAY_BALANCE_3, _btnGrayBalance3);
            _patchTypeToButtons.Add(EColorBarPatchType.PAPER, _btnPaper);
            _patchTypeToButtons.Add(EColorBarPatchType.NOT_USED, _btnNotUsed);
            _patchTypeToButtons.Add(EColorBarPatchType.BREAK, _btnBreakPatch);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets whether or not the paper button is visible.
        /// </summary>
        public virtual bool PaperButtonVisible
        {
            set
            {
                // The assignment is not made directly; it is passed, as a lambda that captures
                // value, to SynchronizedInvokeHelper.ExecuteOnCreateThread together with this
                // control, and the other setters below follow the same pattern.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                                                    new MethodInvoker(() => _btnPaper.Visible = value));
            }
        }

        /// <summary>
        /// Sets whether or not the break button is visible.
        /// </summary>
        public virtual bool BreakButtonVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                                                    new MethodInvoker(() => _btnBreakPatch.Visible = value));
            }
        }

        /// <summary>
        /// Sets whether the break button accepts clicks while leaving it shown; user clicks on a
        /// disabled button do not reach OnBreakPatchClicked.
        /// </summary>
        public virtual bool BreakButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                                        new MethodInvoker(() => _btnBreakPatch.Enabled = value));
            }
        }

        /// <summary>
        /// Sets whether or not the not used button is visible.
        /// </summary>
        public virtual bool NotUsedButtonVisible
        {
            set
            {
                // Hiding a button only affects its visibility; its dictionary entry stays, so
                // SetSelectedColorBarPatchType(NOT_USED) still marks it selected.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => _btnNotUsed.Visible = value));
            }
        }

        /// <summary>
        /// Raises the patch type selected event.
        /// </summary>
        /// <param name="type">The type of patch that was selected.</param>
        public void ColorBarPatchTypeSelected(EColorBarPatchType type)
	    {
            // False only between the two assignments inside SetSelectedColorBarPatchType; the
            // click handlers call this method after that flag is restored, so user clicks do raise
            // the event.
            if (m_bShouldFire)
            {
                // The null-conditional call does nothing when no handler has subscribed.
                eColorBarPatchTypeSelectedEventHandler?.Invoke(type);
            }	    
	    }

        /// <summary>
        /// Deselects all patch type buttons.
        /// </summary>
        public void DeselectPatchType()
        {
            // Clears all ten entries so no earlier selection survives; this loop calls no Refresh,
            // whereas SetSelectedColorBarPatchType refreshes only the button it selects.
            foreach (KeyValuePair<EColorBarPatchType, ScalableButton> item in _patchTypeToButtons)
            {
                item.Value.Selected = false;
            }
        }

        /// <summary>
        /// Sets the currently selected color bar patch type.
        /// </summary>
        /// <param name="type">The selected type.</param>
        public void SetSelectedColorBarPatchType(EColorBarPatchType type)
        {
            // Firing the event would make colorimetric readings
            // reset everything.
            DeselectPatchType();
            // This method never calls ColorBarPatchTypeSelected itself, so code that sets the type
            // this way notifies no listener.
            m_bShouldFire = false;

            // Throws KeyNotFoundException for a type that is not in the dictionary; the exception
            // leaves the method after every button has been deselected and before m_bShouldFire is
            // set back to true.
            _patchTypeToButtons[type].Selected = true;

            // Control.Refresh repaints at once, so the highlight shows without waiting for the
            // next paint cycle.
            _patchTypeToButtons[type].Refresh();

            // Re-enable the firing of the delegates.
            m_bShouldFire = true;
        }

        /// <summary>
        /// Sets the default selected button when a new color bar is created.
        /// </summary>
        public void SetDefaultPatchType()
        {
            // Selects SOLID without deselecting the other buttons, without touching m_bShouldFire
            // and without raising the event, so any button already selected stays selected as
            // well.
            _patchTypeToButtons[EColorBarPatchType.SOLID].Selected = true;

            _patchTypeToButtons[EColorBarPatchType.SOLID].Refresh();
        }

        /// <summary>
        /// Sets the Gray Balance Tint values in the UI.
        /// </summary>
        /// <param name="gbTintValues">The GB tint value struct.</param>
        public void SetGrayBalanceTintValues1(GrayBalanceTintValues gbTintValues)
        {
            // Each label shows the percentage, a space, then the string stored under key "%" in
            // the editor's resource bundle; for an ITintPercentage1 of 50, the text begins "50 ".
            m_lblGrayBalance1Tint1.Text = gbTintValues.ITintPercentage1 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
            m_lblGrayBalance1Tint2.Text = gbTintValues.ITintPercentage2 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
            m_lblGrayBalance1Tint3.Text = gbTintValues.ITintPercentage3 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
        }

        /// <summary>
        /// Sets the Gray Balance Tint values in the UI.
        /// </summary>
        /// <param name="gbTintValues">The GB tint value struct.</param>
        public void SetGrayBalanceTintValues2(GrayBalanceTintValues gbTintValues)
        {
            // Same format as SetGrayBalanceTintValues1, but it writes the second trio, which sits
            // beside _btnGrayBalance2.
            m_lblGrayBalance2Tint1.Text = gbTintValues.ITintPercentage1 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
            m_lblGrayBalance2Tint2.Text = gbTintValues.ITintPercentage2 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
            m_lblGrayBalance2Tint3.Text = gbTintValues.ITintPercentage3 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
        }

        /// <summary>
        /// Sets the Gray Balance Tint values in the UI.
        /// </summary>
        /// <param name="gbTintValues">The GB tint value struct.</param>
        public void SetGrayBalanceTintValues3(GrayBalanceTintValues gbTintValues)
        {
            // Fills the third trio, which sits beside _btnGrayBalance3; the three setters differ
            // only in which labels they write.
            m_lblGrayBalance3Tint1.Text = gbTintValues.ITintPercentage1 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
            m_lblGrayBalance3Tint2.Text = gbTintValues.ITintPercentage2 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
            m_lblGrayBalance3Tint3.Text = gbTintValues.ITintPercentage3 + " " +
                                          ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().
                                                                       GetString("%");
        }

	    #endregion

	    #region Event Handling
        /// <summary>
        /// Selection comes first and the event second. SetSelectedColorBarPatchType restores
        /// m_bShouldFire before it returns, so the next call raises the event. The button already
        /// shows as selected when listeners run.
        /// </summary>
        private void OnSolidClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.SOLID);
            ColorBarPatchTypeSelected(EColorBarPatchType.SOLID);
        }

        private void OnTintClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.TINT);
            ColorBarPatchTypeSelected(EColorBarPatchType.TINT);
        }

        private void OnOverprintClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.OVERPRINT);
            ColorBarPatchTypeSelected(EColorBarPatchType.OVERPRINT);
        }

        private void On3ColorOverprintClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.THREE_COLOR_OVERPRINT);
            ColorBarPatchTypeSelected(EColorBarPatchType.THREE_COLOR_OVERPRINT);
        }

        private void OnGrayBalance1Clicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.GRAY_BALANCE_1);
            ColorBarPatchTypeSelected(EColorBarPatchType.GRAY_BALANCE_1);
        }

        private void OnGrayBalance2Clicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.GRAY_BALANCE_2);
            ColorBarPatchTypeSelected(EColorBarPatchType.GRAY_BALANCE_2);
        }

        private void OnGrayBalance3Clicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.GRAY_BALANCE_3);
            ColorBarPatchTypeSelected(EColorBarPatchType.GRAY_BALANCE_3);
        }

        private void OnPaperClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.PAPER);
            ColorBarPatchTypeSelected(EColorBarPatchType.PAPER);
        }

        private void OnNotUsedClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.NOT_USED);
            ColorBarPatchTypeSelected(EColorBarPatchType.NOT_USED);
        }

        /// <summary>
        /// Reached by user clicks only while the break button is both visible and enabled (see
        /// BreakButtonVisible and BreakButtonEnabled).
        /// </summary>
        private void OnBreakPatchClicked(object sender, EventArgs e)
        {
            SetSelectedColorBarPatchType(EColorBarPatchType.BREAK);
            ColorBarPatchTypeSelected(EColorBarPatchType.BREAK);
        }

	    #endregion


        /// <summary>
        /// Fix Japanese UI.
        /// </summary>
        private void FixJapaneseLayout()
        {
            ////
            // Size
            ////
            Size = new System.Drawing.Size(246, 595);
            // The panel is fixed at 246 by 595 pixels, each button is 186 by 44 and the title is
            // 186 by 32, so the last button ends at 541 + 44 = 585, inside the panel.
            m_lblTitle.Size = new System.Drawing.Size(186, 32);
            _btnSolid.Size = new System.Drawing.Size(186, 44);
            _btnTint.Size = new System.Drawing.Size(186, 44);
            _btnOverprint.Size = new System.Drawing.Size(186, 44);
            _btn3ColorOverprint.Size = new System.Drawing.Size(186, 44);
            _btnGrayBalance1.Size = new System.Drawing.Size(186, 44);
            _btnGrayBalance2.Size = new System.Drawing.Size(186, 44);
            _btnGrayBalance3.Size = new System.Drawing.Size(186, 44);
            _btnPaper.Size = new System.Drawing.Size(186, 44);
            _btnNotUsed.Size = new System.Drawing.Size(186, 44);
            _btnBreakPatch.Size = new System.Drawing.Size(186, 44);
            // Tint labels are 55 by 15, one pixel shorter than the 16-pixel step used to stack a
            // trio, so neighbouring labels in a trio do not overlap.
            m_lblGrayBalance1Tint1.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance1Tint2.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance1Tint3.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance2Tint1.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance2Tint2.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance2Tint3.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance3Tint1.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance3Tint2.Size = new System.Drawing.Size(55, 15);
            m_lblGrayBalance3Tint3.Size = new System.Drawing.Size(55, 15);

            ////
            // Location
            ////
            m_lblTitle.Location = new System.Drawing.Point(0, 0);
            // Buttons sit at x 0 with a 54-pixel step starting at y 55: Solid at 55, Tint at 109
            // and so on to Break at 541, leaving 10 pixels between 44-high buttons. These
            // coordinates, not the dictionary, set the visual order.
            _btnSolid.Location = new System.Drawing.Point(0, 55);
            _btnTint.Location = new System.Drawing.Point(0, 109);
            _btnOverprint.Location = new System.Drawing.Point(0, 163);
            _btn3ColorOverprint.Location = new System.Drawing.Point(0, 217);
            _btnGrayBalance1.Location = new System.Drawing.Point(0, 271);
            _btnGrayBalance2.Location = new System.Drawing.Point(0, 325);
            _btnGrayBalance3.Location = new System.Drawing.Point(0, 379);
            _btnPaper.Location = new System.Drawing.Point(0, 433);
            _btnNotUsed.Location = new System.Drawing.Point(0, 487);
            _btnBreakPatch.Location = new System.Drawing.Point(0, 541);
            // Each trio starts 5 pixels above its button's top: 266 for _btnGrayBalance1 at 271.
            // It ends at 298 + 15 = 313, inside that button's span of 271 to 315. x 192 puts the
            // labels 6 pixels to the right of the 186-wide buttons.
            m_lblGrayBalance1Tint1.Location = new System.Drawing.Point(192, 266);
            m_lblGrayBalance1Tint2.Location = new System.Drawing.Point(192, 282);
            m_lblGrayBalance1Tint3.Location = new System.Drawing.Point(192, 298);
            // The second trio starts at 320, 5 pixels above _btnGrayBalance2 at 325, and keeps the
            // same 16-pixel step.
            m_lblGrayBalance2Tint1.Location = new System.Drawing.Point(192, 320);
            m_lblGrayBalance2Tint2.Location = new System.Drawing.Point(192, 336);
            m_lblGrayBalance2Tint3.Location = new System.Drawing.Point(192, 352);
            // The third trio starts at 374, 5 pixels above _btnGrayBalance3 at 379, and ends at
            // 406 + 15 = 421, inside that button's span.
            m_lblGrayBalance3Tint1.Location = new System.Drawing.Point(192, 374);
            m_lblGrayBalance3Tint2.Location = new System.Drawing.Point(192, 390);
            m_lblGrayBalance3Tint3.Location = new System.Drawing.Point(192, 406);
        }
    }
}
