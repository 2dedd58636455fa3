/*
 * The millimetre as one shared unit instance, worth 1 mm per unit.
 */
namespace AlraLio.Utility.Units
{
    /// <summary>
    /// The millimetre; use <see cref="Self"/>.
    /// </summary>
    public sealed class Millimeter : IUnit
    {
        /// <summary>
        /// Length's same-unit shortcut matches this single instance by reference.
        /// </summary>
        public static readonly Millimeter Self = new Millimeter();

        private Millimeter()
        {
        }

        public string getShortLabel()
        {
            return "mm";
        }

        public double getMillimetersPerUnit()
        {
            return 1.0;
        }
    }
}
