// Stand-in for the handheld instrument's library (a device, not available here): see README.
// It keeps the listeners the program registers; with no instrument attached no measurement ever arrives.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ATSIICore;

namespace Handheld
{
    public class HandheldEventHelper : IHandheldEventHelper
    {
        private readonly List<Func<EventHandheld, bool>> m_listeners = new List<Func<EventHandheld, bool>>();

        public HandheldEventHelper(HandheldDeviceManagerInstanceGetter deviceManagerGetter, VirtualHandheldHelperFactory virtualHandheldHelperFactory)
        {
        }

        public void ConfigureHandheldListener(Func<EventHandheld, bool> measurementHandler, Action<Exception> errorHandler, ISynchronizeInvoke invoker,
            IWin32Window owner, InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, ATS2IniFile ats2IniFile)
        {
            m_listeners.Add(measurementHandler);
        }

        public void RemoveHandheldListener(Func<EventHandheld, bool> measurementHandler)
        {
            m_listeners.Remove(measurementHandler);
        }
    }

    /// <summary>Finds the instrument's device manager; there is none here.</summary>
    public class HandheldDeviceManagerInstanceGetter
    {
    }

    /// <summary>Makes the simulated instrument of the instrument library; there is none here.</summary>
    public class VirtualHandheldHelperFactory
    {
    }
}
