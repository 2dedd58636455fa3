using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.UI;

namespace ColorLibrary.UI
{
    /// <summary>
    /// Shows the ink chooser the wells and the colour library, and gives the selected ink well the colour chosen for it.
    /// </summary>
    public class InkColorChangerPresenter
    {
        private readonly IInkChooserView m_view;
        private readonly InkColorChangerModel m_model;

        public InkColorChangerPresenter(IInkChooserView view, InkColorChangerModel model, IList<TargetColor> colorLibrary)
        {
            m_view = view;
            m_model = model;
            for (int well = 1; well <= InkWells.NUMBER_OF_WELLS; well++)
            {
                m_view.ShowInkWell(well, m_model.InkWells.GetInk(well));
            }
            m_view.ShowColorLibrary(colorLibrary);
            m_view.InkWellSelected += InkWellSelectedEventHandler;
            m_view.TargetColorSelected += TargetColorSelectedEventHandler;
        }

        /// <summary>The colour (from the library or a handheld measurement) becomes the ink of the selected well; with none selected nothing changes.</summary>
        public void TargetColorSelectedEventHandler(TargetColor target)
        {
            int well = m_model.SelectedInkWell;
            if (well == InkColorChangerModel.NO_INK_WELL)
            {
                return;
            }
            Ink ink = new Ink(target.Color);
            m_model.InkWells.SetInk(well, ink);
            m_view.ShowInkWell(well, ink);
        }

        private void InkWellSelectedEventHandler(int well)
        {
            m_model.SelectedInkWell = well;
        }
    }
}
