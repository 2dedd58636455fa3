using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.Buttons
{
    /// <summary>
    /// A secondary action button (Cancel, Change inks).
    /// </summary>
    public class BtnAction : ScalableButton
    {
        public BtnAction()
        {
            Init();
        }
    }
}
