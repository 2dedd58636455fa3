using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// The framework's panel: shows one background image when selected and another when not,
    /// and may have a transparent background. Disabling it disables its children, as for any
    /// WinForms container.
    /// </summary>
    public class ScalablePanel : UserControl
    {
        #region members
        private Image m_imageSelected;
        private Image m_imageUnSelected;
        private bool m_selected;
        #endregion

        public ScalablePanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The background image shown while the panel is selected.
        /// </summary>
        public Image BackGroundImageSelected
        {
            set
            {
                m_imageSelected = value;
                UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// The background image shown while the panel is not selected.
        /// </summary>
        public Image BackGroundImageUnSelected
        {
            set
            {
                m_imageUnSelected = value;
                UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// Whether the panel shows its selected background image.
        /// </summary>
        public bool Selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                UpdateBackgroundImage();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private void UpdateBackgroundImage()
        {
            Image image = m_selected ? m_imageSelected : m_imageUnSelected;
            if (BackgroundImage != image)
            {
                BackgroundImage = image;
            }
        }
    }
}
