using System;
using AlraLio.Utility.Calculators;
using ATSIICore;


namespace ColorBarEditor
{
    /// <summary>
    /// Summary description for ColorBarEditorUtility.
    /// </summary>
    public class ColorBarEditorUtility
    {
        /// <summary>
        /// Protected so the static-only helper is never created directly.
        /// </summary>
        protected ColorBarEditorUtility()
        {
        }

        /// <summary>
        /// Helps to format a double (patch width) for display on the ColorBarEditor.
        /// </summary>
        /// <param name="d">Width to be represented.</param>
        /// <returns>string representation of the patch width</returns>
        public static string FormatDoubleString(double d)
        {
            // Builds "{0:fN}" with N = NUM_SIG_DIGITS; with N = 2, 1.236 shows "1.24", using the
            // current culture's separator.
            return String.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS.ToString() + "}", MathEx.Round(d, ATSIIConstants.NUM_SIG_DIGITS));
        }
    }
}
