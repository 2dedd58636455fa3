using AlraLio.Utility.Units;

namespace Util.Units
{
    /// <summary>
    /// The unit lengths are shown in.
    /// </summary>
    public static class UnitSystem
    {
        /// <summary>The unit the user sees lengths in: millimetres.</summary>
        public static IUnit GetSystemUnit()
        {
            return Millimeter.Self;
        }
    }
}
