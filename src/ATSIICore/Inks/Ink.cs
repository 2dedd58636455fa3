/*
 * Holds one ColorData that cannot be null. GetInkColor returns the same instance the constructor
 * received.
 */
using System;

namespace ATSIICore.Inks
{
    /// <summary>
    /// An ink: its measured colour.
    /// </summary>
    public class Ink
    {
        private readonly ColorData m_color;

        public Ink(ColorData color)
        {
            // Rejecting null here means GetInkColor can never return null.
            if (color == null)
            {
                throw new ArgumentNullException("color");
            }
            m_color = color;
        }

        public ColorData GetInkColor()
        {
            return m_color;
        }
    }
}
