using System;
using System.Windows.Forms;

namespace ATSIICore.UI.ColorChooser
{
    /// <summary>
    /// The ink chooser: the ink wells with their colours and the colour library to pick new ones from.
    /// </summary>
    public class FrmInkChooser : Form, IInkChooserView
    {
        public event Action CloseAction;

        public bool XRGALogoDisabled { get; set; }

        public bool XRGALogoVisible { get; set; }

        public void InkInformationVisible(bool visible)
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            CloseAction?.Invoke();
        }
    }
}
