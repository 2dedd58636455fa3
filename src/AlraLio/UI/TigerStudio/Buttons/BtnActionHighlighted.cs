using System.Drawing;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.Buttons
{
    /// <summary>
    /// The primary action button of a window (Save, Duplicate), drawn in a highlight colour.
    /// </summary>
    public class BtnActionHighlighted : ScalableButton
    {
        public BtnActionHighlighted()
        {
            Init();
        }

        protected override System.Drawing.Color ActiveFaceColor
        {
            get { return System.Drawing.Color.FromArgb(232, 119, 34); }
        }
    }
}
