// Stand-in for the handheld instrument's library (a device, not available here): see README.
namespace Handheld
{
    /// <summary>A measurement reported by the handheld instrument.</summary>
    public class EventHandheld
    {
        public EventHandheld(ATSIICore.ColorData data)
        {
            Data = data;
        }

        /// <summary>The measured colour.</summary>
        public ATSIICore.ColorData Data { get; private set; }
    }
}
