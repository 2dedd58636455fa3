/*
 * Every load reads one comma-separated key through ReadPercents, which accepts a list only when
 * all of its values parse. When it gives null, the caller falls back to values built into the
 * code. Gray balance also needs exactly three values. The INI file is made once by the constructor
 * and used for every read. Tolerances are not read at all.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AlraLio.Utility.IniFile;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The default settings kept in the program's INI file, section [DefaultSettings]:
    /// <c>TintPercents=25,50,75</c> and <c>GrayBalancePercents_D50_Lab=50,40,40</c> (also _D65_Lab and _Stat_E_Lab).
    /// A key that is missing or unreadable gives the built-in default.
    /// </summary>
    public class DefaultSettingsDataSource : IDefaultSettingsDataSource
    {
        private const string SECTION = "DefaultSettings";
        private const string TINT_PERCENTS_KEY = "TintPercents";
        /// <summary>
        /// The gray balance key is this prefix plus the enum member's name, so D65_Lab reads
        /// "GrayBalancePercents_D65_Lab".
        /// </summary>
        private const string GRAY_BALANCE_PERCENTS_KEY = "GrayBalancePercents_";

        /// <summary>
        /// This array is shared by every call, so LoadDefaultTintPercents hands out a clone and
        /// callers cannot change the default for later calls.
        /// </summary>
        private static readonly int[] DEFAULT_TINT_PERCENTS = { 25, 50, 75 };

        private readonly IINIFile m_iniFile;

        public DefaultSettingsDataSource(IINIFileFactory iniFileFactory)
        {
            if (iniFileFactory == null)
            {
                throw new ArgumentNullException("iniFileFactory");
            }
            m_iniFile = iniFileFactory.Create();
        }

        /// <summary>Defaults: D50_Lab 50/40/40, D65_Lab 25/19/19, Stat_E_Lab 75/64/64.</summary>
        public GrayBalanceTintValues LoadDefaultGrayBalancePercents(EGrayBalanceType grayBalanceType)
        {
            int[] percents = ReadPercents(GRAY_BALANCE_PERCENTS_KEY + grayBalanceType);
            // A saved list of any other length, such as "50,40", is ignored, and the built-in
            // values for the type are used instead.
            if (percents != null && percents.Length == 3)
            {
                return new GrayBalanceTintValues(percents[0], percents[1], percents[2]);
            }
            switch (grayBalanceType)
            {
                case EGrayBalanceType.D65_Lab:
                    return new GrayBalanceTintValues(25, 19, 19);
                case EGrayBalanceType.Stat_E_Lab:
                    return new GrayBalanceTintValues(75, 64, 64);
                // D50_Lab and any value not listed above fall through to here.
                default:
                    return new GrayBalanceTintValues(50, 40, 40);
            }
        }

        /// <summary>Default: 25, 50, 75.</summary>
        public int[] LoadDefaultTintPercents()
        {
            int[] percents = ReadPercents(TINT_PERCENTS_KEY);
            return percents != null && percents.Length > 0 ? percents : (int[])DEFAULT_TINT_PERCENTS.Clone();
        }

        /// <summary>No default tolerances are kept: the list is empty.</summary>
        public List<TarTolData> LoadDefaultTargetTolerance(EAttributeType attributeType, EPatchType patchType)
        {
            return new List<TarTolData>();
        }

        /// <summary>The comma separated percentages (0–100) of the key, or null when missing or unreadable.</summary>
        private int[] ReadPercents(string key)
        {
            string text = m_iniFile.GetValue(SECTION, key);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // "25, 50,75" trims to 25, 50 and 75. "25,,75" fails on the empty part, and "25,150"
            // fails on 150, which is above 100.
            string[] texts = text.Split(',');
            int[] percents = new int[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                // One bad value rejects the whole list rather than being skipped, so a caller gets
                // either a fully valid list or its built-in default.
                if (!int.TryParse(texts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out percents[i])
                    || percents[i] < 0 || percents[i] > 100)
                {
                    return null;
                }
            }
            return percents;
        }
    }
}
