/*
 * Builds a panel holding a name-entry control, a label and a checkbox, with their layout and text
 * taken from this class's resources. FlopColorBar passes straight through to the checkbox's
 * checked state, and edit-box clicks are forwarded to the name control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ColorBarEditor
{
    using AlraLio.UI.TigerStudio;

    public class DuplicateColorBarUserControl : ScalablePanel
    {
        private LibraryUI.NameUserControl m_colorBarNameUserControl;
        private ScalableLabel m_lblFlop;	
        private AlraLio.UI.TigerStudio.Checkbox m_btnReverseColorBar;

        public DuplicateColorBarUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Starts false, since InitializeComponent clears the checkbox.
        /// </summary>
        public bool FlopColorBar
        {
            get
            {
                return m_btnReverseColorBar.IsChecked;
            }
            set
            {
                m_btnReverseColorBar.IsChecked = value;
            }
        }

        public LibraryUI.NameUserControl NameUserControl
        {
            get { return m_colorBarNameUserControl; }
        }

        public virtual void FireEditBoxClick()
        {
            m_colorBarNameUserControl.FireEditBoxClick();
        }

        /// <summary>
        /// Layout is suspended while the children are configured and added, and it is resumed only
        /// after the panel's own resources are applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DuplicateColorBarUserControl));
            this.m_colorBarNameUserControl = new LibraryUI.NameUserControl();
            this.m_lblFlop = new ScalableLabel();
            this.m_btnReverseColorBar = new AlraLio.UI.TigerStudio.Checkbox();
            this.SuspendLayout();
            resources.ApplyResources(this.m_colorBarNameUserControl, "m_colorBarNameUserControl");
            m_colorBarNameUserControl.BackColor = Color.FromArgb(((int)(((Byte)(196)))), ((int)(((Byte)(204)))), ((int)(((Byte)(210)))));
            m_colorBarNameUserControl.BackGroundImageSelected = null;
            m_colorBarNameUserControl.BackGroundImageUnSelected = null;
            m_colorBarNameUserControl.ItemName = "";
            m_colorBarNameUserControl.ItemNameTextBoxEnabled = true;
            m_colorBarNameUserControl.Name = "m_colorBarNameUserControl";
            m_colorBarNameUserControl.NameDescription = "Name";
            m_colorBarNameUserControl.Selected = false;
            resources.ApplyResources(this.m_lblFlop, "m_lblFlop");
            this.m_lblFlop.BackColor = Color.FromArgb(196, 204, 210);
            this.m_lblFlop.BorderColor = Color.FromArgb(196, 204, 210);
            this.m_lblFlop.CausesValidation = false;
            this.m_lblFlop.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblFlop.Name = "m_lblFlop";
            this.m_lblFlop.PaintBorder = false;
            this.m_lblFlop.AlraLioFontSize = EFontSize.EFT_Normal;
            this.m_lblFlop.AlraLioFontStyle = EFontStyle.EFS_Bold;
            this.m_lblFlop.AlraLioFontType = EFontType.EFT_Ariel;
            resources.ApplyResources(this.m_btnReverseColorBar, "m_btnReverseColorBar");
            this.m_btnReverseColorBar.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnReverseColorBar.BackGroundImageSelected = null;
            this.m_btnReverseColorBar.BackGroundImageUnSelected = null;
            this.m_btnReverseColorBar.IsChecked = false;
            this.m_btnReverseColorBar.IsEnabled = true;
            this.m_btnReverseColorBar.Name = "m_btnReverseColorBar";
            this.m_btnReverseColorBar.Selected = false;
            this.BackColor = Color.FromArgb(196, 204, 210);
            this.Controls.Add(this.m_lblFlop);
            this.Controls.Add(this.m_btnReverseColorBar);
            this.Controls.Add(this.m_colorBarNameUserControl);
            this.Name = "DuplicateColorBarUserControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
