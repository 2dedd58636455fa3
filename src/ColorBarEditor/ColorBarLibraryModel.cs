/*
 * Holds the colour bar library for the editor. It reaches the store through a data source created
 * on first use, keeps the list of bar names the library shows, and passes load, store, rename and
 * remove calls through to that data source. Other members hand the editor its settings: default
 * tints and gray balance tints from the default settings source, inks from the INI file, and the
 * measurement conditions given at construction. Only ReloadItemNames loads the name list, so
 * selection lookups and group indexes refer to the list as last loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Inks;
using ATSIICore.Library.Model;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using ColorBar;

namespace ColorBarEditor
{
    /// <summary>
    /// The colour bar library: the bars of the library store, the one selected, and the settings the editor takes from them.
    /// </summary>
    public class ColorBarLibraryModel : LibraryModel
    {
        private readonly ColorBarDataSourceFactory m_dataSourceFactory;
        private readonly IDefaultSettingsDataSource m_defaultSettingsDataSource;
        private readonly IColorbarReader m_colorbarReader;
        private readonly EIllumObs m_eIllumObs;
        private readonly EDensityStatus m_eDensityStatus;
        private readonly EApplicationType m_applicationType;
        private ColorBarDataSource m_colorBarDataSource;
        /// <summary>
        /// Empty until ReloadItemNames runs; GetItemNames hands out this same list object.
        /// </summary>
        private ArrayList m_itemNames = new ArrayList();

        public ColorBarLibraryModel(ColorBarDataSourceFactory dataSourceFactory, IDefaultSettingsDataSource defaultSettingsDataSource, IColorbarReader colorbarReader,
            EIllumObs eIllumObs, EDensityStatus eDensityStatus, EApplicationType applicationType, bool unused, ATS2IniFile ats2IniFile,
            IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            m_dataSourceFactory = dataSourceFactory;
            m_defaultSettingsDataSource = defaultSettingsDataSource;
            m_colorbarReader = colorbarReader;
            m_eIllumObs = eIllumObs;
            m_eDensityStatus = eDensityStatus;
            m_applicationType = applicationType;
            Ats2INIFile = ats2IniFile;
        }

        protected ColorBarLibraryModel()
        {
            Ats2INIFile = new ATS2IniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory());
        }

        public virtual ColorBarDataSource ColorBarDataSource
        {
            get
            {
                if (m_colorBarDataSource == null)
                {
                    // Created once from the factory and then reused, so every call works against
                    // one data source.
                    m_colorBarDataSource = m_dataSourceFactory.CreateTemplateColorBarDataSource();
                }
                return m_colorBarDataSource;
            }
        }

        public ATS2IniFile Ats2INIFile { get; protected set; }

        public IDefaultSettingsDataSource DefaultSettingsDataSource
        {
            get { return m_defaultSettingsDataSource; }
        }

        public override ArrayList GetItemNames()
        {
            return m_itemNames;
        }

        public override void ReloadItemNames()
        {
            // Replaces the list with a new one from the store; callers still holding the old list
            // keep its names.
            m_itemNames = ColorBarDataSource.ListColorBarNames();
        }

        /// <exception cref="ApplicationException">No colour bar is selected.</exception>
        public virtual ColorBarDefinition GetSelectedColorBarDefinition()
        {
            if (!IsItemSelectionListSelected)
            {
                throw new ApplicationException("No color bar is selected");
            }
            // ItemListIndex points into the list last loaded, and the name found there is then
            // loaded afresh from the data source.
            return ColorBarDataSource.LoadColorBarDefinition((string)GetItemNames()[ItemListIndex]);
        }

        public override string GetLibraryType()
        {
            return ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Color Bar");
        }

        public override string GetFileFilterString(bool forImport)
        {
            // The file dialog filter is made of text and pattern pairs joined by '|'. For import,
            // a PDF pair is appended, giving "...(*.cbl)|*.cbl|...(*.pdf)|*.pdf".
            string filter = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Color Bar Library files (*.cbl)|*.cbl");
            if (forImport)
            {
                filter += "|" + ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("PDF Color Bar files (*.pdf)|*.pdf");
            }
            return filter;
        }

        /// <summary>The colour bars in a .cbl or PDF file to import.</summary>
        public virtual ColorBarDefinition[] GetColorBarDefinitions(string file)
        {
            return m_colorbarReader.FromFile(file);
        }

        /// <summary>Stores the bar in the library (import).</summary>
        public virtual void WriteColorBarDefinition(ColorBarDefinition definition)
        {
            ColorBarDataSource.StoreColorBarDefinition(definition);
        }

        /// <summary>Stores the bar in a .cbl file (export).</summary>
        public virtual void WriteColorBarDefinition(ColorBarDefinition definition, string file)
        {
            // A fresh data source for the target file; the check mode reloads the file before
            // storing, so bars already in it stay and a bar with the same name is replaced.
            m_dataSourceFactory.CreateXMLColorBarDataSource(file).StoreColorBarDefinition(definition, XMLColorBarDataSource.EFileExistsMode.ECheckIfFileChanged);
        }

        public override void RemoveLibraryItem(string name)
        {
            ColorBarDataSource.RemoveColorBarDefinition(name);
        }

        public override void RenameLibraryItem(string currentName, string newName)
        {
            ColorBarDataSource.RenameColorBarDefinition(currentName, newName);
        }

        public override bool CanRemoveLibraryItem(string name)
        {
            return ColorBarDataSource.CanRemoveColorBarDefinition(name);
        }

        public ColorBarDefinition GetBlankColorBarDefinition(string name, double standardWidth, double height)
        {
            // Creates a new bar with no patches; nothing is stored until it is written.
            return new ColorBarDefinitionNoPatches(name, standardWidth, height);
        }

        public ColorBarDefinition GetBlankSolidColorBarDefinition(string name)
        {
            return new ColorBarDefinitionSolidNoPatches(name);
        }

        public GrayBalanceTintValues GrayBalanceTintValues1
        {
            // Each read loads the values again from the default settings source; sets 1 to 3 are
            // the D50_Lab, D65_Lab and Stat_E_Lab balances.
            get { return m_defaultSettingsDataSource.LoadDefaultGrayBalancePercents(EGrayBalanceType.D50_Lab); }
        }

        public GrayBalanceTintValues GrayBalanceTintValues2
        {
            get { return m_defaultSettingsDataSource.LoadDefaultGrayBalancePercents(EGrayBalanceType.D65_Lab); }
        }

        public GrayBalanceTintValues GrayBalanceTintValues3
        {
            get { return m_defaultSettingsDataSource.LoadDefaultGrayBalancePercents(EGrayBalanceType.Stat_E_Lab); }
        }

        public virtual ColorBarPatchTypeMapper GetColorBarPatchTypeMapper()
        {
            // The mapper gets the three gray balance sets as loaded now, so later changes to the
            // defaults need a new mapper.
            return new ColorBarPatchTypeMapper(GrayBalanceTintValues1, GrayBalanceTintValues2, GrayBalanceTintValues3);
        }

        public virtual int[] TintPercentages
        {
            // Loaded again on every read and not cached.
            get { return m_defaultSettingsDataSource.LoadDefaultTintPercents(); }
        }

        /// <summary>The inks saved in the INI file, read again each time, so that an editor opened later gets the inks changed since.</summary>
        public InkWellsInterface InkWells
        {
            get { return new InkWells(Ats2INIFile); }
        }

        /// <summary>The paper the bars are shown on: a plain white stock.</summary>
        public virtual ColorData PaperColor
        {
            get { return ColorData.PaperWhite; }
        }

        public EIllumObs EIllumOBS
        {
            get { return m_eIllumObs; }
        }

        public EDensityStatus EDensityStatus
        {
            get { return m_eDensityStatus; }
        }

        public EApplicationType GetApplicationType()
        {
            return m_applicationType;
        }

        /// <summary>One group a colour bar, named after it, from the names loaded again.</summary>
        public List<TemplateColorGroup> GetColorGroups()
        {
            // Reloads first, so the groups and the indexes from GetColorGroupItemIndex line up
            // with the same list.
            ReloadItemNames();
            List<TemplateColorGroup> groups = new List<TemplateColorGroup>();
            foreach (string name in GetItemNames())
            {
                groups.Add(new TemplateColorGroup { Name = name });
            }
            return groups;
        }

        public int GetColorGroupItemIndex(string name)
        {
            // Position in the list last loaded, which equals the group's index from
            // GetColorGroups; -1 when the name is absent.
            return GetItemNames().IndexOf(name);
        }
    }
}
