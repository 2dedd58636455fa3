using System;
using System.Drawing;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Util;

namespace ColorBar
{
    /// <summary>
    /// The screen colours of patches.
    /// </summary>
    public static class PatchUtility
    {
        /// <summary>The colour of patches that print nothing to show (not used, break, insert place) or whose ink is missing.</summary>
        private static readonly Color NEUTRAL_GREY = Color.FromArgb(128, 128, 128);

        // Smallest paper value divided by, so that a black paper channel does not divide by zero.
        private const double MIN_PAPER = 1e-4;

        /// <summary>
        /// The screen colour of the patch. A paper patch is the paper colour (white without paper).
        /// A patch with inks is printed subtractively on the paper: each ink filters the paper by its solid
        /// colour over the paper, applied on its tint's share of the area (Murray–Davies), so a solid is the
        /// ink's colour, a tint lies between paper and ink, and overprints and gray balance patches multiply
        /// their inks. Other patches, and patches whose well holds no ink, are a neutral grey.
        /// The colours are shown as measured; illuminant/observer, status and calibration space do not change them.
        /// </summary>
        public static Color GetPatchColor(Patch patch, InkWellsInterface inks, ColorData paper,
            EIllumObs illumObs, EDensityStatus status, ECalSpaceType calSpace)
        {
            if (patch == null)
            {
                throw new ArgumentNullException("patch");
            }
            Color paperColor = paper == null ? Color.White : ColorUtility.GetDisplayColor(paper);
            switch (patch.Type)
            {
                case EPatchType.PAPER:
                case EPatchType.PAPER_BREAK:
                case EPatchType.WHITE_PATCH:
                    return paperColor;
                case EPatchType.SOLID:
                case EPatchType.TINT:
                case EPatchType.OVERPRINT:
                case EPatchType.THREE_COLOR_OVERPRINT:
                case EPatchType.GRAY_BALANCE_1:
                case EPatchType.GRAY_TINT:
                case EPatchType.GRAY_BALANCE_BLEND:
                    return PrintInks(patch, inks, paperColor);
                default:
                    return NEUTRAL_GREY;
            }
        }

        private static Color PrintInks(Patch patch, InkWellsInterface inks, Color paperColor)
        {
            int[] wells = patch.GetInkwellsForPatch();
            int[] tints = patch.GetTintsForPatch();
            if (wells == null || inks == null)
            {
                return NEUTRAL_GREY;
            }
            double[] paper = ToLinear(paperColor);
            double[] result = (double[])paper.Clone();
            for (int i = 0; i < wells.Length; i++)
            {
                Ink ink = wells[i] >= 1 && wells[i] <= InkWells.NUMBER_OF_WELLS ? inks.GetInk(wells[i]) : null;
                if (ink == null)
                {
                    return NEUTRAL_GREY;
                }
                double coverage = i < tints.Length ? Math.Max(0, Math.Min(100, tints[i])) / 100.0 : 1.0;
                double[] solid = ToLinear(ColorUtility.GetDisplayColor(ink.GetInkColor()));
                for (int channel = 0; channel < 3; channel++)
                {
                    double filter = solid[channel] / Math.Max(paper[channel], MIN_PAPER);
                    result[channel] *= 1 - coverage + coverage * filter;
                }
            }
            return Color.FromArgb(ToByte(result[0]), ToByte(result[1]), ToByte(result[2]));
        }

        /// <summary>The colour's channels as linear light, 0–1.</summary>
        private static double[] ToLinear(Color color)
        {
            return new[] { Decode(color.R), Decode(color.G), Decode(color.B) };
        }

        private static double Decode(byte value)
        {
            double encoded = value / 255.0;
            return encoded <= 0.04045 ? encoded / 12.92 : Math.Pow((encoded + 0.055) / 1.055, 2.4);
        }

        private static int ToByte(double linear)
        {
            linear = Math.Max(0, Math.Min(1, linear));
            double encoded = linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
            return (int)Math.Round(encoded * 255);
        }
    }
}
