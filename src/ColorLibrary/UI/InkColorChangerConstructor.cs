using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.UI;

namespace ColorLibrary.UI
{
    /// <summary>
    /// Builds the presenter that joins the ink chooser to its model and the colour library.
    /// </summary>
    public class InkColorChangerConstructor
    {
        public InkColorChangerPresenter GetInkColorChangerPresenter(IInkChooserView view, InkColorChangerModel model, ColorDataSourceFactory factory, ATS2IniFile ats2IniFile)
        {
            return new InkColorChangerPresenter(view, model, factory.OpenColorLibrary());
        }
    }
}
