// Stand-in for the handheld instrument's library (a device, not available here): see README.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ATSIICore;

namespace Handheld
{
    /// <summary>Connects a window to the measurements of the handheld instrument.</summary>
    public interface IHandheldEventHelper
    {
        void ConfigureHandheldListener(Func<EventHandheld, bool> measurementHandler, Action<Exception> errorHandler, ISynchronizeInvoke invoker,
            IWin32Window owner, InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, ATS2IniFile ats2IniFile);

        void RemoveHandheldListener(Func<EventHandheld, bool> measurementHandler);
    }
}
