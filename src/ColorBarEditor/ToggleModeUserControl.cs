/*
 * A user control with two radio buttons that switch an editor between create and modify modes,
 * starting in create mode. Checking a button raises the edit-mode event with the matching enum
 * value. Setting Mode checks the matching button, which raises the event through the same
 * handlers.
 */
using System;
using System.Windows.Forms;

namespace ColorBarEditor
{
	#region  Enumerations 
	/// <summary>
	/// Lists the modes of the Color Patch Editor
	/// </summary>
	public enum EEditMode
	{
		MODIFY,
		CREATE
	};
	#endregion

	public class ToggleModeUserControl : System.Windows.Forms.UserControl
	{
		#region Private Member(s)
		private System.Windows.Forms.GroupBox m_groupBox1;
		private System.Windows.Forms.RadioButton m_rbCreate;
		private System.Windows.Forms.RadioButton m_rbModify;

        public delegate void EditModeChangedEventHandler(EEditMode editMode);
		#endregion

		#region Event(s)
		/// <summary>
		/// Subscribers get only the newly selected mode; with no subscriber, mode changes notify no
		/// one.
		/// </summary>
		public event EditModeChangedEventHandler eEditModeChangedEventHandler;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor and Dispose
		public ToggleModeUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rbModify = new System.Windows.Forms.RadioButton();
            this.m_rbCreate = new System.Windows.Forms.RadioButton();
            this.m_groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBox1
            // 
            this.m_groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_groupBox1.Controls.Add(this.m_rbModify);
            this.m_groupBox1.Controls.Add(this.m_rbCreate);
            this.m_groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_groupBox1.Location = new System.Drawing.Point(8, 8);
            this.m_groupBox1.Name = "m_groupBox1";
            this.m_groupBox1.Size = new System.Drawing.Size(200, 88);
            this.m_groupBox1.TabIndex = 0;
            this.m_groupBox1.TabStop = false;
            this.m_groupBox1.Text = "Toggle Editor Mode";
            // 
            // m_rbModify
            // 
            this.m_rbModify.Location = new System.Drawing.Point(16, 56);
            this.m_rbModify.Name = "m_rbModify";
            this.m_rbModify.TabIndex = 1;
            this.m_rbModify.Text = "Modify Mode";
            this.m_rbModify.CheckedChanged += new System.EventHandler(this.m_rbModify_CheckedChanged);
            // 
            // m_rbCreate
            // 
            this.m_rbCreate.Checked = true;
            this.m_rbCreate.Location = new System.Drawing.Point(16, 24);
            this.m_rbCreate.Name = "m_rbCreate";
            this.m_rbCreate.TabIndex = 0;
            this.m_rbCreate.TabStop = true;
            this.m_rbCreate.Text = "Create Mode";
            this.m_rbCreate.CheckedChanged += new System.EventHandler(this.m_rbCreate_CheckedChanged);
            // 
            // ToggleModeUserControl
            // 
            this.Controls.Add(this.m_groupBox1);
            this.Name = "ToggleModeUserControl";
            this.Size = new System.Drawing.Size(216, 104);
            this.m_groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		#region Event(s)
		private void m_rbCreate_CheckedChanged(object sender, System.EventArgs e)
		{
			// A switch fires CheckedChanged on both buttons, one unchecking and one checking; the
			// Checked test lets only the newly checked button raise the event, so each switch
			// notifies once.
			if (m_rbCreate.Checked && this.eEditModeChangedEventHandler != null)
			{
				this.eEditModeChangedEventHandler(EEditMode.CREATE);
			}
		}

		private void m_rbModify_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_rbModify.Checked && this.eEditModeChangedEventHandler != null)
			{
				this.eEditModeChangedEventHandler(EEditMode.MODIFY);
			}
		}

		#endregion

		#region Public Property(ies)
		/// <summary>
		/// Write-only. Setting the mode already selected raises no event because Checked does not
		/// change, and values outside the two members change nothing.
		/// </summary>
		public EEditMode Mode
		{
			set
			{
				switch (value)
				{
					case EEditMode.MODIFY:
						m_rbModify.Checked = true;
						break;
					case EEditMode.CREATE:
						m_rbCreate.Checked = true;
						break;
				}

			}
		}
		#endregion
	}
}
