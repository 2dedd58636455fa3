using System;
using System.Globalization;
using System.IO;
using AlraLio.Utility.IniFile;
using ATSIICore.Inks;

namespace ATSIICore
{
    /// <summary>
    /// The editor's settings in the program's INI file, section [ColorBarEditor]:
    /// <c>ColorBarInkWellColor1</c>…<c>16</c> (31 numbers, comma separated), <c>ImportFileDirectory</c>
    /// and <c>ColorBarLibraryFile</c>. A well's 31 numbers are either 31 reflectances or
    /// L, a, b, (int)EIllumObs, (int)EDensityStatus followed by 26 × -1.
    /// </summary>
    public class ATS2IniFile
    {
        private const string SECTION = "ColorBarEditor";
        private const string INK_WELL_COLOR_KEY = "ColorBarInkWellColor";
        private const string IMPORT_FILE_DIRECTORY_KEY = "ImportFileDirectory";
        private const string COLOR_BAR_LIBRARY_FILE_KEY = "ColorBarLibraryFile";
        private const string DEFAULT_COLOR_BAR_LIBRARY_FILE = "ColorBars.cbl";
        private const int NUM_INK_WELL_VALUES = 31;

        private readonly IINIFile m_iniFile;

        public ATS2IniFile(IINIFileFactory iniFileFactory)
        {
            if (iniFileFactory == null)
            {
                throw new ArgumentNullException("iniFileFactory");
            }
            m_iniFile = iniFileFactory.Create();
        }

        /// <summary>Saves the colour of the well (1–16) as its 31 numbers.</summary>
        public virtual void SetColorBarInkWellColor(int well, double[] values)
        {
            CheckWell(well);
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            if (values.Length != NUM_INK_WELL_VALUES)
            {
                throw new ArgumentException("An ink well colour has " + NUM_INK_WELL_VALUES + " values, not " + values.Length, "values");
            }
            string[] texts = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                texts[i] = values[i].ToString("R", CultureInfo.InvariantCulture);
            }
            m_iniFile.SetValue(SECTION, INK_WELL_COLOR_KEY + well, string.Join(",", texts));
        }

        /// <summary>Forgets the colour of the well (1–16).</summary>
        public virtual void RemoveColorBarInkWellColor(int well)
        {
            CheckWell(well);
            m_iniFile.RemoveValue(SECTION, INK_WELL_COLOR_KEY + well);
        }

        /// <summary>The 31 numbers saved for the well (1–16), or null when none (or no readable ones) are saved.</summary>
        public virtual double[] GetColorBarInkWellColor(int well)
        {
            CheckWell(well);
            string text = m_iniFile.GetValue(SECTION, INK_WELL_COLOR_KEY + well);
            if (text == null)
            {
                return null;
            }
            string[] texts = text.Split(',');
            if (texts.Length != NUM_INK_WELL_VALUES)
            {
                return null;
            }
            double[] values = new double[NUM_INK_WELL_VALUES];
            for (int i = 0; i < texts.Length; i++)
            {
                if (!double.TryParse(texts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    return null;
                }
            }
            return values;
        }

        /// <summary>The folder the last import was made from, or "".</summary>
        public virtual string GetImportFileDirectory()
        {
            return m_iniFile.GetValue(SECTION, IMPORT_FILE_DIRECTORY_KEY) ?? "";
        }

        /// <summary>Remembers the folder of the imported file.</summary>
        public virtual void SetImportFileDirectory(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }
            m_iniFile.SetValue(SECTION, IMPORT_FILE_DIRECTORY_KEY, Path.GetDirectoryName(filePath) ?? "");
        }

        /// <summary>
        /// The .cbl file that holds the colour bar library: the path set in the INI file; on first use
        /// "ColorBars.cbl" in the INI file's folder (just the name when the INI file is in memory), written to the INI file.
        /// </summary>
        public virtual string GetColorBarLibraryFile()
        {
            string file = m_iniFile.GetValue(SECTION, COLOR_BAR_LIBRARY_FILE_KEY);
            if (string.IsNullOrEmpty(file))
            {
                file = m_iniFile.FilePath == null
                    ? DEFAULT_COLOR_BAR_LIBRARY_FILE
                    : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(m_iniFile.FilePath)), DEFAULT_COLOR_BAR_LIBRARY_FILE);
                m_iniFile.SetValue(SECTION, COLOR_BAR_LIBRARY_FILE_KEY, file);
            }
            return file;
        }

        private static void CheckWell(int well)
        {
            if (well < 1 || well > InkWells.NUMBER_OF_WELLS)
            {
                throw new ArgumentOutOfRangeException("well", well, "Ink wells are numbered 1 to " + InkWells.NUMBER_OF_WELLS);
            }
        }
    }
}
