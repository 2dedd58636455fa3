/*
 * Builds an InkColorChangerController from caller-supplied collaborators, adding a handheld event
 * helper that it creates itself from a device manager getter and a virtual handheld helper
 * factory. The method is virtual, so a subclass can return a differently wired controller.
 */
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.Inks;
using ATSIICore.ColorLibrary;
using ATSIICore.UI;
using ATSIICore.Util;
using GenericGUI;

using ColorLibrary.UI;

using Handheld;

namespace ColorBarEditor
{
    public class InkColorChangerBuilder
    {
        public virtual InkColorChangerController BuildInkColorChangerController(IInkChooserView form, InkColorChangerModel model,
            ColorDataSourceFactory factory, InkColorChangerConstructor inkColorChangerConstructor, ATS2IniFile ats2IniFile,
            InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, IErrorShower shower)
        {
            // A new helper and its factories are created on every call.
            return new InkColorChangerController(form, model, factory, inkColorChangerConstructor,
                new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory()), 
                ats2IniFile, instrumentOptions, currentSystemCalSpaceType, currentMeasurementConditionHolder, shower);
        }
    }
}
