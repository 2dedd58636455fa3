using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.UI;

namespace ColorLibrary.UI
{
    /// <summary>
    /// Gives the selected ink well of the ink chooser the colour chosen for it.
    /// </summary>
    public class InkColorChangerPresenter
    {
        private readonly IInkChooserView m_view;
        private readonly InkColorChangerModel m_model;

        public InkColorChangerPresenter(IInkChooserView view, InkColorChangerModel model)
        {
            m_view = view;
            m_model = model;
        }

        public void TargetColorSelectedEventHandler(TargetColor target)
        {
        }
    }
}
