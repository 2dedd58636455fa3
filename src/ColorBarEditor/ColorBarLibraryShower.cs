using System.Windows.Forms;
using ATSIICore;
using GenericGUI;

namespace ColorBarEditor
{
    /// <summary>
    /// The library window's shower: its dialogs, and the colour bar editor.
    /// </summary>
    public class ColorBarLibraryShower : Shower
    {
        public ColorBarLibraryShower(Form parent)
            : base(parent)
        {
        }

        protected ColorBarLibraryShower()
        {
        }

        /// <summary>Joins the editor form to its model through the editor controller and shows it until it closes.</summary>
        public virtual void PopupColorBarEditor(FormColorBarEditor form, ColorBarEditorModel model, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            new ColorBarEditorController(model, form, new InkColorChangerBuilder(), ats2IniFile, instrumentOptions,
                currentSystemCalSpaceType, currentMeasurementConditionHolder, this);
            PopupDialogAndBlock(form);
        }
    }
}
