using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ATSIICore.Targets;
using AlraLio.ColorEnumerations;

namespace ATSIICore.ColorLibrary
{
    /// <summary>
    /// Opens the colour library the ink chooser picks colours from: ColorLibrary/ColorLibrary.txt beside the program,
    /// one colour a line as "name; L; a; b" (Lab under D50/2°); blank lines and lines starting with # are skipped.
    /// </summary>
    public class ColorDataSourceFactory
    {
        private const string GROUP_NAME = "Color Library";

        private static readonly string LIBRARY_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ColorLibrary", "ColorLibrary.txt");

        /// <summary>The colours of the library, in the order of the file.</summary>
        public List<TargetColor> OpenColorLibrary()
        {
            TemplateColorGroup group = new TemplateColorGroup { Name = GROUP_NAME };
            List<TargetColor> colors = new List<TargetColor>();
            string[] lines = File.ReadAllLines(LIBRARY_FILE);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split(';');
                double l, a, b;
                if (fields.Length != 4 || !TryParse(fields[1], out l) || !TryParse(fields[2], out a) || !TryParse(fields[3], out b))
                {
                    throw new InvalidDataException(string.Format("{0}, line {1}: expected \"name; L; a; b\"", LIBRARY_FILE, i + 1));
                }
                ColorData color = new ColorData(new ColorStructs.CIELABCOORD(l, a, b), EIllumObs.ILLUM_D50_OBS_2DEG, EDensityStatus.E_STATUS_T);
                colors.Add(new TargetColor(fields[0].Trim(), group, color));
            }
            return colors;
        }

        private static bool TryParse(string text, out double value)
        {
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
