namespace AlraLio.Utility.Units
{
    /// <summary>
    /// A unit of length.
    /// </summary>
    public interface IUnit
    {
        /// <summary>The unit's symbol for labels, e.g. "mm".</summary>
        string getShortLabel();

        /// <summary>How many millimetres one of the unit is; lengths convert through it.</summary>
        double getMillimetersPerUnit();
    }
}
