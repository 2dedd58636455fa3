using System;
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
    /// <summary>
    /// A measured colour: either 31 spectral reflectances from 400 to 700 nm in 10 nm steps
    /// (whose Lab is computed under D50/2°), or a Lab value with its illuminant/observer and density status.
    /// Immutable.
    /// </summary>
    public class ColorData
    {
        /// <summary>The number of reflectances: 400 to 700 nm in 10 nm steps.</summary>
        public const int NUM_REFLS = 31;

        // CIE 1931 2° colour matching functions x̄, ȳ, z̄ and the relative spectral power of CIE D50,
        // 400 to 700 nm in 10 nm steps.
        private static readonly double[] X_BAR =
        {
            0.01431, 0.04351, 0.13438, 0.28390, 0.34828, 0.33620, 0.29080, 0.19536, 0.09564, 0.03201, 0.00490,
            0.00930, 0.06327, 0.16550, 0.29040, 0.43345, 0.59450, 0.76210, 0.91630, 1.02630, 1.06220,
            1.00260, 0.85445, 0.64240, 0.44790, 0.28350, 0.16490, 0.08740, 0.04677, 0.02270, 0.01136
        };

        private static readonly double[] Y_BAR =
        {
            0.000396, 0.001210, 0.004000, 0.011600, 0.023000, 0.038000, 0.060000, 0.090980, 0.139020, 0.208020, 0.323000,
            0.503000, 0.710000, 0.862000, 0.954000, 0.994950, 0.995000, 0.952000, 0.870000, 0.757000, 0.631000,
            0.503000, 0.381000, 0.265000, 0.175000, 0.107000, 0.061000, 0.032000, 0.017000, 0.008210, 0.004102
        };

        private static readonly double[] Z_BAR =
        {
            0.06785, 0.20740, 0.64560, 1.38560, 1.74706, 1.77211, 1.66920, 1.28764, 0.81295, 0.46518, 0.27200,
            0.15820, 0.07825, 0.04216, 0.02030, 0.00875, 0.00390, 0.00210, 0.00165, 0.00110, 0.00080,
            0.00034, 0.00019, 0.00005, 0.00002, 0, 0, 0, 0, 0, 0
        };

        private static readonly double[] D50 =
        {
            49.31, 56.51, 60.03, 57.82, 74.82, 87.25, 90.61, 91.37, 95.11, 91.96, 95.72,
            96.61, 97.13, 102.10, 100.75, 102.32, 100.00, 97.74, 98.92, 93.50, 97.69,
            99.27, 99.04, 95.72, 98.86, 95.67, 98.19, 103.00, 99.13, 87.38, 91.60
        };

        // Reflectance of the plain white stock: flat, L* 95 under D50/2°.
        private const double PAPER_WHITE_REFLECTANCE = 0.88;

        private readonly double[] m_refls;
        private readonly ColorStructs.CIELABCOORD m_lab;
        private readonly EIllumObs m_illumObs;
        private readonly EDensityStatus m_densityStatus;

        /// <summary>
        /// A spectral colour. Reflectances are factors (0–1); a set whose largest value is above 2 is read as percent.
        /// Its illuminant/observer is D50/2° and its density status T.
        /// </summary>
        public ColorData(double[] refls)
        {
            if (refls == null)
            {
                throw new ArgumentNullException("refls");
            }
            if (refls.Length != NUM_REFLS)
            {
                throw new ArgumentException("Spectral data has " + NUM_REFLS + " reflectances (400-700 nm), not " + refls.Length, "refls");
            }
            m_refls = (double[])refls.Clone();
            m_lab = ComputeLab(m_refls);
            m_illumObs = EIllumObs.ILLUM_D50_OBS_2DEG;
            m_densityStatus = EDensityStatus.E_STATUS_T;
        }

        /// <summary>A colour known only by its Lab value.</summary>
        public ColorData(ColorStructs.CIELABCOORD lab, EIllumObs illumObs, EDensityStatus densityStatus)
        {
            m_lab = lab;
            m_illumObs = illumObs;
            m_densityStatus = densityStatus;
        }

        /// <summary>A plain white stock: 31 flat reflectances of 0.88 (L* 95, a* 0, b* 0 under D50/2°).</summary>
        public static ColorData PaperWhite
        {
            get
            {
                double[] refls = new double[NUM_REFLS];
                for (int i = 0; i < NUM_REFLS; i++)
                {
                    refls[i] = PAPER_WHITE_REFLECTANCE;
                }
                return new ColorData(refls);
            }
        }

        public bool IsReflsAvailable()
        {
            return m_refls != null;
        }

        /// <summary>A copy of the 31 reflectances; throws when the colour has none.</summary>
        public double[] GetRefls()
        {
            if (m_refls == null)
            {
                throw new InvalidOperationException("The colour has no reflectances, only a Lab value");
            }
            return (double[])m_refls.Clone();
        }

        /// <summary>The Lab value, under <see cref="GetIllumObs"/>.</summary>
        public ColorStructs.CIELABCOORD GetLab()
        {
            return m_lab;
        }

        public EIllumObs GetIllumObs()
        {
            return m_illumObs;
        }

        public EDensityStatus GetDensityStatus()
        {
            return m_densityStatus;
        }

        /// <summary>Lab under D50/2°, relative to the white of the same 10 nm tables (a perfect reflector is L 100, a 0, b 0).</summary>
        private static ColorStructs.CIELABCOORD ComputeLab(double[] refls)
        {
            double max = 0;
            foreach (double refl in refls)
            {
                max = Math.Max(max, refl);
            }
            double scale = max > 2 ? 0.01 : 1.0;

            double x = 0, y = 0, z = 0, xn = 0, yn = 0, zn = 0;
            for (int i = 0; i < NUM_REFLS; i++)
            {
                double r = refls[i] * scale;
                x += D50[i] * X_BAR[i] * r;
                y += D50[i] * Y_BAR[i] * r;
                z += D50[i] * Z_BAR[i] * r;
                xn += D50[i] * X_BAR[i];
                yn += D50[i] * Y_BAR[i];
                zn += D50[i] * Z_BAR[i];
            }

            double fx = LabF(x / xn);
            double fy = LabF(y / yn);
            double fz = LabF(z / zn);
            return new ColorStructs.CIELABCOORD(116 * fy - 16, 500 * (fx - fy), 200 * (fy - fz));
        }

        private static double LabF(double t)
        {
            const double EPSILON = 216.0 / 24389.0;
            const double KAPPA = 24389.0 / 27.0;
            return t > EPSILON ? Math.Pow(t, 1.0 / 3.0) : (KAPPA * t + 16) / 116;
        }
    }
}
