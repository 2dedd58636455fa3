/*
 * Button for the third gray balance patch type. It pulls the active, inactive and selected images
 * from this type's resources and positions them at x 337, 178 and 17 on row 17, naming each
 * picture box after its field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Resources;
using AlraLio.UI.Scalable.Control;

namespace ColorBarEditor.UI
{
    public class BtnPatchTypeGrayBalance3 : ScalableButton
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Ignore.")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
             Justification = "AddItem returns a control reference for use with code that initializes the components on a form method in a designer.")]
        private void InitializeComponent()
        {
            var resources = new ResourceManager(typeof(BtnPatchTypeGrayBalance3));
            m_pictureboxActive.Image = (Image)(resources.GetObject("m_pictureboxActive.Image"));
            m_pictureboxActive.Location = new Point(337, 17);
            m_pictureboxActive.Name = "m_pictureboxActive";
            m_pictureboxInactive.Image = (Image)(resources.GetObject("m_pictureboxInactive.Image"));
            m_pictureboxInactive.Location = new Point(178, 17);
            m_pictureboxInactive.Name = "m_pictureboxInactive";
            m_pictureboxSelected.Image = (Image)(resources.GetObject("m_pictureboxSelected.Image"));
            m_pictureboxSelected.Location = new Point(17, 17);
            m_pictureboxSelected.Name = "m_pictureboxSelected";
        }

        #endregion Component Designer generated code

        /// <summary>
        /// InitializeComponent has to run before Init so the base button's setup works on picture
        /// boxes that already hold their images and locations.
        /// </summary>
        public BtnPatchTypeGrayBalance3()
        {
            InitializeComponent();

            Init();
        }
    }
}
