/*
 * Holds a value together with its unit and converts it to any other unit by going through
 * millimetres.
 */
using System;

namespace AlraLio.Utility.Units
{
    /// <summary>
    /// A length: a value in a unit.
    /// </summary>
    public class Length
    {
        private readonly double m_dValue;
        private readonly IUnit m_unit;

        public Length(double value, IUnit unit)
        {
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }
            m_dValue = value;
            m_unit = unit;
        }

        /// <summary>The length expressed in the unit.</summary>
        public double getValueAs(IUnit unit)
        {
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }
            // When asked for the same unit instance, it returns the stored value untouched, with
            // no rounding from a multiply and divide.
            if (ReferenceEquals(unit, m_unit))
            {
                return m_dValue;
            }
            // Example: 2 in a unit of 25.4 mm per unit, asked as Millimeter, gives 2 × 25.4 / 1 =
            // 50.8.
            return m_dValue * m_unit.getMillimetersPerUnit() / unit.getMillimetersPerUnit();
        }
    }
}
