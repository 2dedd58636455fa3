using System;
using System.Drawing;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Util
{
    /// <summary>
    /// Colour conversions for the screen.
    /// </summary>
    public static class ColorUtility
    {
        // Reference whites (X, Y = 1, Z), in the order of EIllumObs: D50, D65, A, C, F2, F11, each 2° then 10°.
        private static readonly double[,] WHITES =
        {
            { 0.96422, 1, 0.82521 }, { 0.96720, 1, 0.81427 },
            { 0.95047, 1, 1.08883 }, { 0.94811, 1, 1.07304 },
            { 1.09850, 1, 0.35585 }, { 1.11144, 1, 0.35200 },
            { 0.98074, 1, 1.18232 }, { 0.97285, 1, 1.16145 },
            { 0.99187, 1, 0.67395 }, { 1.03280, 1, 0.69026 },
            { 1.00966, 1, 0.64370 }, { 1.03866, 1, 0.65627 }
        };

        private static readonly double[] D65_WHITE = { 0.95047, 1, 1.08883 };

        private static readonly double[,] BRADFORD =
        {
            { 0.8951, 0.2664, -0.1614 },
            { -0.7502, 1.7135, 0.0367 },
            { 0.0389, -0.0685, 1.0296 }
        };

        private static readonly double[,] BRADFORD_INVERSE =
        {
            { 0.9869929, -0.1470543, 0.1599627 },
            { 0.4323053, 0.5183603, 0.0492912 },
            { -0.0085287, 0.0400428, 0.9684867 }
        };

        // XYZ (D65) to linear sRGB.
        private static readonly double[,] XYZ_TO_SRGB =
        {
            { 3.2404542, -1.5371385, -0.4985314 },
            { -0.9692660, 1.8760108, 0.0415560 },
            { 0.0556434, -0.2040259, 1.0572252 }
        };

        /// <summary>
        /// The sRGB colour of the colour's Lab: Lab → XYZ under the colour's illuminant/observer (D50/2° for
        /// spectral data) → Bradford adaptation to D65 → sRGB, clamped to the screen's gamut.
        /// </summary>
        public static Color GetDisplayColor(ColorData colorData)
        {
            if (colorData == null)
            {
                throw new ArgumentNullException("colorData");
            }
            double[] white = GetWhite(colorData.GetIllumObs());
            double[] xyz = LabToXyz(colorData.GetLab(), white);
            double[] rgb = Multiply(XYZ_TO_SRGB, Adapt(xyz, white, D65_WHITE));
            return Color.FromArgb(Encode(rgb[0]), Encode(rgb[1]), Encode(rgb[2]));
        }

        private static double[] GetWhite(EIllumObs illumObs)
        {
            int row = Enum.IsDefined(typeof(EIllumObs), illumObs) ? (int)illumObs : (int)EIllumObs.ILLUM_D50_OBS_2DEG;
            return new[] { WHITES[row, 0], WHITES[row, 1], WHITES[row, 2] };
        }

        private static double[] LabToXyz(ColorStructs.CIELABCOORD lab, double[] white)
        {
            double fy = (lab.L + 16) / 116;
            double fx = fy + lab.a / 500;
            double fz = fy - lab.b / 200;
            return new[] { white[0] * InverseF(fx), white[1] * InverseF(fy), white[2] * InverseF(fz) };
        }

        private static double InverseF(double f)
        {
            const double DELTA = 6.0 / 29.0;
            return f > DELTA ? f * f * f : 3 * DELTA * DELTA * (f - 4.0 / 29.0);
        }

        /// <summary>Bradford chromatic adaptation of the XYZ from the source white to the destination white.</summary>
        private static double[] Adapt(double[] xyz, double[] sourceWhite, double[] destinationWhite)
        {
            double[] cone = Multiply(BRADFORD, xyz);
            double[] sourceCone = Multiply(BRADFORD, sourceWhite);
            double[] destinationCone = Multiply(BRADFORD, destinationWhite);
            for (int i = 0; i < 3; i++)
            {
                cone[i] *= destinationCone[i] / sourceCone[i];
            }
            return Multiply(BRADFORD_INVERSE, cone);
        }

        private static double[] Multiply(double[,] matrix, double[] vector)
        {
            double[] result = new double[3];
            for (int row = 0; row < 3; row++)
            {
                result[row] = matrix[row, 0] * vector[0] + matrix[row, 1] * vector[1] + matrix[row, 2] * vector[2];
            }
            return result;
        }

        /// <summary>A linear sRGB value (0–1) as a gamma-encoded byte.</summary>
        private static int Encode(double linear)
        {
            linear = Math.Max(0, Math.Min(1, linear));
            double encoded = linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
            return (int)Math.Round(encoded * 255);
        }
    }
}
