using System.Resources;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;

#region Using Directives Preprocessor Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives Preprocessor Directives

namespace ColorBarEditor.View
{
	/// <summary>
	/// Represents a button that causes color bar editor to create a new color
	/// target starting from this type's gray balance patch.
	/// </summary>
	public class BtnGrayBalancePatchType3 : ScalableButton
	{
		#region Constructors Preprocessor Directives

		/// <summary>
		/// Create a new BtnGrayBalancePatchType3 instance.
		/// </summary>
		public BtnGrayBalancePatchType3()
		{
			// Images are looked up by this type's name, so renaming the class means renaming its
			// resource file too.
			InitializeComponent();

			// Init runs only after each picture box has its image and a 186 by 44 size.
			Init();
		}
		#endregion

		#region Private Methods Preprocessor Directives

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnGrayBalancePatchType3));
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Size = new System.Drawing.Size(186, 44);
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Size = new System.Drawing.Size(186, 44);
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Size = new System.Drawing.Size(186, 44);
			// 
			// BtnGrayBalancePatchType3
			// 
			this.Size = new System.Drawing.Size(186, 44);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
