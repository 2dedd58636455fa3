using System;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Inks
{
    /// <summary>
    /// The ink wells as saved in the INI file. A well with a saved colour holds it; wells 1–4 without one
    /// hold the process colours K, C, M, Y (Lab D50/2° of typical coated stock); the other wells are unused.
    /// </summary>
    public class InkWells : InkWellsInterface
    {
        /// <summary>The number of ink wells.</summary>
        public const int NUMBER_OF_WELLS = 16;

        private const int NUM_LAB_VALUES = 5;
        private const double UNUSED_VALUE = -1;

        // Lab of K, C, M and Y, the default inks of wells 1 to 4.
        private static readonly double[,] PROCESS_LABS =
        {
            { 16, 0, 0 },
            { 55, -37, -50 },
            { 48, 74, -3 },
            { 89, -5, 93 }
        };

        private readonly Ink[] m_inks = new Ink[NUMBER_OF_WELLS];

        public InkWells(ATS2IniFile ats2IniFile)
        {
            if (ats2IniFile == null)
            {
                throw new ArgumentNullException("ats2IniFile");
            }
            for (int well = 1; well <= NUMBER_OF_WELLS; well++)
            {
                double[] values = ats2IniFile.GetColorBarInkWellColor(well);
                if (values != null)
                {
                    m_inks[well - 1] = new Ink(ToColorData(values));
                }
                else if (well <= PROCESS_LABS.GetLength(0))
                {
                    ColorStructs.CIELABCOORD lab = new ColorStructs.CIELABCOORD(
                        PROCESS_LABS[well - 1, 0], PROCESS_LABS[well - 1, 1], PROCESS_LABS[well - 1, 2]);
                    m_inks[well - 1] = new Ink(new ColorData(lab, EIllumObs.ILLUM_D50_OBS_2DEG, EDensityStatus.E_STATUS_T));
                }
            }
        }

        private InkWells()
        {
        }

        public Ink GetInk(int well)
        {
            CheckWell(well);
            return m_inks[well - 1];
        }

        public void SetInk(int well, Ink ink)
        {
            CheckWell(well);
            m_inks[well - 1] = ink;
        }

        public int GetNumberOfUsedInks()
        {
            int used = 0;
            foreach (Ink ink in m_inks)
            {
                if (ink != null)
                {
                    used++;
                }
            }
            return used;
        }

        public object Clone()
        {
            InkWells copy = new InkWells();
            for (int i = 0; i < NUMBER_OF_WELLS; i++)
            {
                if (m_inks[i] != null)
                {
                    copy.m_inks[i] = new Ink(m_inks[i].GetInkColor());
                }
            }
            return copy;
        }

        /// <summary>
        /// The colour of a well's 31 saved numbers: L, a, b, illuminant/observer and status followed by -1s,
        /// or else 31 reflectances.
        /// </summary>
        private static ColorData ToColorData(double[] values)
        {
            bool labOnly = true;
            for (int i = NUM_LAB_VALUES; i < values.Length; i++)
            {
                labOnly &= values[i] == UNUSED_VALUE;
            }
            if (!labOnly)
            {
                return new ColorData(values);
            }
            int illumObs = (int)values[3];
            int densityStatus = (int)values[4];
            return new ColorData(
                new ColorStructs.CIELABCOORD(values[0], values[1], values[2]),
                Enum.IsDefined(typeof(EIllumObs), illumObs) ? (EIllumObs)illumObs : EIllumObs.ILLUM_D50_OBS_2DEG,
                Enum.IsDefined(typeof(EDensityStatus), densityStatus) ? (EDensityStatus)densityStatus : EDensityStatus.E_STATUS_T);
        }

        private static void CheckWell(int well)
        {
            if (well < 1 || well > NUMBER_OF_WELLS)
            {
                throw new ArgumentOutOfRangeException("well", well, "Ink wells are numbered 1 to " + NUMBER_OF_WELLS);
            }
        }
    }
}
