/*
 * Dialog that collects a name, a patch width and a bar height in millimetres for a new standard
 * color bar, exposing them to a presenter through ICreateColorbarView and INameUserControl.
 * Property setters and name actions are routed through ExecuteOnCreateThread so the controls
 * change on the thread that created the form, while getters read the controls directly. The width
 * and height boxes report limit violations to shared handlers that pop up a localized message
 * through the Shower. Next and Cancel set DialogResult and close the dialog.
 */
using System;
using System.Windows.Forms;
using AlraLio.Utility;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using ATSIICore.Help;
using ATSIITools;
using GenericGUI;
using AlraLio.UI.TigerStudio.Buttons;
using LibraryUI;

namespace ColorBarEditor.View
{
	/// <summary>
	/// Summary description for FrmCreateColorBar.
	/// </summary>
	public class FrmCreateColorBar : FrmEditorsCreate, ICreateColorbarView, INameUserControl
	{
  
		#region properties
    /// <summary>
    /// Forwards to the form's own Load event, so presenter handlers run when the form loads.
    /// </summary>
    event EventHandler ICreateColorbarView.Load
    {
      add { base.Load += value; }
      remove { base.Load -= value; }
    }

    /// <summary>
    /// Write-only, and it sets the minimum only on the width box; the height box keeps its own
    /// limits.
    /// </summary>
    public float MinimumPatchWidth
    {
      set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => { _edtbxWidth.MinValue = value; })); }
    }

		/// <summary>
		/// implementation of ICreateColorbarView.NameUserControl
		/// </summary>
    public INameUserControl NameUserControl
    {
			get { return this; }
		}

		/// <summary>
		/// implementation of ICreateColorbarView.StdPatchWidth
		/// </summary>
		public decimal StdPatchWidth
		{
			// Converts the box's numeric value to decimal; the setter casts back to double before
			// writing.
			get { return System.Convert.ToDecimal(_edtbxWidth.NumericTextValue); }
      set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => { _edtbxWidth.SetValue((double)value); })); }
		}

		/// <summary>
		/// implementation of ICreateColorbarView.ColorBarHeight
		/// </summary>
		public decimal ColorBarHeight
		{
			get { return System.Convert.ToDecimal(_edtbxHeight.NumericTextValue); }
      set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => { _edtbxHeight.SetValue((double)value); })); }
		}

		/// <summary>
		/// Gets the colorBarType
		/// </summary>
		public ColorBar.EColorbarType ColorbarType
		{
			// Always Standard; this dialog creates no other color bar type.
			get {return ColorBar.EColorbarType.Standard;}
		}

		#endregion properties
		private ScalableLabel _lblHeight;
		private ScalableLabel _lblWidth;
		private NumericEditBox _edtbxWidth;
		private NumericEditBox _edtbxHeight;
		private AlraLio.UI.Scalable.Control.ScalableLabel _lblName;

		private readonly Shower _shower;

		#region construction
		/// <summary>
		/// Constructor
		/// </summary>
		public FrmCreateColorBar()
		{
      // Required for Windows Form Designer support
			InitializeComponent();

		  // Both defaults are 5 mm and must follow InitializeComponent, because the setters write
		  // into the edit boxes it creates.
		  ColorBarHeight = 5;
		  StdPatchWidth = 5;

			AdjustFormToUsersResolution();

			// The violation handlers use _shower to show their messages.
			_shower = new Shower(this);
		}
		#endregion construction

		#region eventHandling
		/// <summary>
		/// Overwrite of the method defined in base class
		/// Called as a result of clicking the help button
		/// </summary>
		protected override void OnHelpClicked(object sender, EventArgs e)
		{	
			base.OnHelpClicked(sender, e);

			// Opens the help page for this dialog after the base handler has run.
			HelpHelper.CreateHelpEvent(GetType(), this, "CBE_02.htm").DisplayHelpDialog();
		}

		/// <summary>
		/// Overwrite of the method defined in base class
		/// Called as aresult of clicking the cancel button. Will close this dialog
		/// </summary>
		protected override void OnCancelClicked(object sender, EventArgs e)
		{
			base.OnCancelClicked(sender, e);

			// DialogResult is set before Close so the caller of ShowDialog receives Cancel.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Overwrite of the method defined in base class
		/// Called as a result of clicking the ok button. Will close this dialog
		/// </summary>
		protected override void OnNextClicked(object sender, EventArgs e)
		{
      base.OnNextClicked(sender, e);

			// Marks the result as OK so the caller can read the entered values after the dialog
			// closes.
			DialogResult = DialogResult.OK;
			Close();    
		}

    /// <summary>
    /// Both edit boxes use this handler; the limit is rounded to NUM_SIG_DIGITS and inserted into
    /// the localized message, for example 2.123456 at 2 digits shows as 2.12.
    /// </summary>
    private void OnMaxPatchValueViolated(double maxValue)
    {
      _shower.PopupMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("MaxPatchValueViolatedMessage"),
                                        Math.Round(maxValue, ATSIICore.ATSIIConstants.NUM_SIG_DIGITS)));
    }

    private void OnMinPatchValueViolated(double minValue)
    {
      _shower.PopupMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("MinPatchValueViolatedMessage"),
                                                    Math.Round(minValue, ATSIICore.ATSIIConstants.NUM_SIG_DIGITS)));
    }

	public void FireEditBoxClick()
	{
		// Forwards a click to the name box on the creating thread.
		SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => { _edtbxName.FireEditBoxClick(); }));
	}
	#endregion eventHandling


	#region Component Designer generated code

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Designer components are released only when disposing is true; the base form is disposed
		// in both cases.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateColorBar));
      this._lblHeight = new AlraLio.UI.Scalable.Control.ScalableLabel();
      this._lblWidth = new AlraLio.UI.Scalable.Control.ScalableLabel();
      this._edtbxWidth = new AlraLio.UI.TigerStudio.NumericEditBox();
      this._edtbxHeight = new AlraLio.UI.TigerStudio.NumericEditBox();
      this._edtbxName = new AlraLio.UI.TigerStudio.Buttons.BtnEditBox();
      this._lblName = new AlraLio.UI.Scalable.Control.ScalableLabel();
      this.SuspendLayout();
      // 
      // _lblHeight
      // 
      resources.ApplyResources(this._lblHeight, "_lblHeight");
      this._lblHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._lblHeight.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._lblHeight.CausesValidation = false;
      this._lblHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this._lblHeight.Name = "_lblHeight";
      this._lblHeight.PaintBorder = false;
      this._lblHeight.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
      this._lblHeight.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
      this._lblHeight.AlraLioFontType = AlraLio.UI.EFontType.Basic;
      // 
      // _lblWidth
      // 
      resources.ApplyResources(this._lblWidth, "_lblWidth");
      this._lblWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._lblWidth.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._lblWidth.CausesValidation = false;
      this._lblWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this._lblWidth.Name = "_lblWidth";
      this._lblWidth.PaintBorder = false;
      this._lblWidth.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
      this._lblWidth.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
      this._lblWidth.AlraLioFontType = AlraLio.UI.EFontType.Basic;
      // 
      // _edtbxWidth
      // 
      resources.ApplyResources(this._edtbxWidth, "_edtbxWidth");
      this._edtbxWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._edtbxWidth.DisplayValueAsInteger = false;
      this._edtbxWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this._edtbxWidth.Name = "_edtbxWidth";
      this._edtbxWidth.RoundCorners = 10;
      this._edtbxWidth.Suffix = "mm";
      this._edtbxWidth.MinValueViolationEvent += new Action<double>(this.OnMinPatchValueViolated);
      this._edtbxWidth.MaxValueViolationEvent += new Action<double>(this.OnMaxPatchValueViolated);
      // 
      // _edtbxHeight
      // 
      resources.ApplyResources(this._edtbxHeight, "_edtbxHeight");
      this._edtbxHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._edtbxHeight.DisplayValueAsInteger = false;
      this._edtbxHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this._edtbxHeight.Name = "_edtbxHeight";
      this._edtbxHeight.RoundCorners = 10;
      this._edtbxHeight.Suffix = "mm";
      this._edtbxHeight.MinValueViolationEvent += new Action<double>(this.OnMinPatchValueViolated);
      this._edtbxHeight.MaxValueViolationEvent += new Action<double>(this.OnMaxPatchValueViolated);
      // 
      // _edtbxName
      // 
      resources.ApplyResources(this._edtbxName, "_edtbxName");
      this._edtbxName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._edtbxName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this._edtbxName.MaxKeyboardCharacters = 24;
      this._edtbxName.Name = "_edtbxName";
      this._edtbxName.PasswordChar = '\0';
      this._edtbxName.PreventKeyboard = false;
      this._edtbxName.RoundCorners = 10;
      // 
      // _lblName
      // 
      resources.ApplyResources(this._lblName, "_lblName");
      this._lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._lblName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
      this._lblName.CausesValidation = false;
      this._lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
      this._lblName.Name = "_lblName";
      this._lblName.PaintBorder = false;
      this._lblName.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
      this._lblName.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
      this._lblName.AlraLioFontType = AlraLio.UI.EFontType.Basic;
      // 
      // FrmCreateColorBar
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this._lblName);
      this.Controls.Add(this._edtbxHeight);
      this.Controls.Add(this._edtbxWidth);
      this.Controls.Add(this._lblWidth);
      this.Controls.Add(this._lblHeight);
      this.Controls.Add(this._edtbxName);
      this.Name = "FrmCreateColorBar";
      this.Controls.SetChildIndex(this._edtbxName, 0);
      this.Controls.SetChildIndex(this._lblHeight, 0);
      this.Controls.SetChildIndex(this._lblWidth, 0);
      this.Controls.SetChildIndex(this._edtbxWidth, 0);
      this.Controls.SetChildIndex(this._edtbxHeight, 0);
      this.Controls.SetChildIndex(this._lblName, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

	}
	
	#endregion Component Designer generated code
	/// <summary>
	/// Created in InitializeComponent, which limits keyboard entry to 24 characters.
	/// </summary>
	private BtnEditBox _edtbxName;

    #region INameUserControl Members

    public string ItemName
    {
      // Returns the name box text as it is, without trimming or checking.
      get { return _edtbxName.Text; }
      set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => { _edtbxName.Text = value; })); }
    }

    public void HighlightName()
    {
      // Marks the name box with a red border; nothing shown here sets it back.
      SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => { _edtbxName.BorderColor = System.Drawing.Color.Red; }));
    }
    #endregion

    #region IUserControlFormProvider Members

    public Form UserControlForm
    {
      // Returns the form itself, just as NameUserControl does.
      get { return this; }
    }
    #endregion
  }
}
