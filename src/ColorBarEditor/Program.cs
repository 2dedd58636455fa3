/*
 * Starts the colour bar editor. Main puts the settings path under the user's application data
 * folder, builds the library window and calls Start to wire it up, and only then runs the message
 * loop. Start reads every option through the one INI file factory and takes the library file path
 * from those settings. It builds the PDF import chain and a model that reads bars from either the
 * .cbl library or a PDF, then ties the window's list selection to that model. It returns the
 * library controller. If any step of startup throws, a message box is shown and the application
 * ends without opening the window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.DefaultSettings;
using AlraLio.ColorEnumerations;
using AlraLio.Help.UI;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.PDF;
using ColorBar;
using GenericGUI;

namespace ColorBarEditor
{
    /// <summary>
    /// The start: the settings in an INI file in the user's application data folder, the colour bar library
    /// in the .cbl file the INI names, and the library window with its controller.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // Visual styles only apply to controls created after this call, so it comes before the
            // window is constructed.
            Application.EnableVisualStyles();
            // The window is declared outside the try block so that Application.Run can use it; the
            // catch returns, so it is always assigned when Run is reached.
            FrmColorBarLibrary window;
            try
            {
                string iniFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ColorBarEditor", "ColorBarEditor.ini");
                IINIFileFactory iniFileFactory = new INIFileFactory(iniFilePath);
                window = new FrmColorBarLibrary();
                Start(window, new ColorBarLibraryShower(window), new SheetSizeShower(), iniFileFactory);
            }
            catch (Exception ex)
            {
                // The localized heading is followed by the exception's own message. The return
                // skips Application.Run, so no window opens after a failed start.
                MessageBox.Show(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Error during startup. The application will stop") + "\r\n" + ex.Message,
                    ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Application Error"));
                return;
            }
            Application.Run(window);
        }

        /// <summary>Joins the library window to its model and controller over the settings of the INI file.</summary>
        public static ColorBarLibraryController Start(FrmColorBarLibrary window, ColorBarLibraryShower shower, ISheetSizeShower sheetSizeShower, IINIFileFactory iniFileFactory)
        {
            ATS2IniFile ats2IniFile = new ATS2IniFile(iniFileFactory);
            InstrumentOptions instrumentOptions = new InstrumentOptions(iniFileFactory);
            IMeasurementOptions measurementOptions = new PressToolOptionsFromIniFile(iniFileFactory);
            // ApplicationOptions is used statically, so Load runs before ApplicationType is read
            // from it on the next line.
            ApplicationOptions.Load(iniFileFactory);
            EApplicationType applicationType = ApplicationOptions.ApplicationType;

            // This one factory serves both the model and the .cbl reader, so both work on the
            // library file that the INI names.
            ColorBarDataSourceFactory dataSourceFactory = new ColorBarDataSourceFactory(ats2IniFile.GetColorBarLibraryFile());
            // The PDF import chain parses rectangles, filters them, and builds definitions and
            // repeated segments. It is given the same shower that the controller uses, together
            // with the sheet size shower.
            PdfColorbarReader pdfReader = new PdfColorbarReader(new XRefReader(),
                new PdfColorbarBuilder(new ColorBarDefinitionFactory(), new PdfRectangleParser(), new RectangleFilter(),
                    new ColorbarSegmentBuilder(new ColorBarSegmentFactory(), new PatchBuilder(new PatchFactory()), new ColorRectanglesUpdater())),
                new StreamFactory(), shower, sheetSizeShower);
            // The model is fixed to D50 with the 2° observer and to density status T, and it reads
            // bars through a reader that joins the .cbl reader and the PDF reader.
            ColorBarLibraryModel model = new ColorBarLibraryModel(dataSourceFactory, new DefaultSettingsDataSource(iniFileFactory),
                new ColorbarReader(new CblColorbarReader(dataSourceFactory), pdfReader), EIllumObs.ILLUM_D50_OBS_2DEG, EDensityStatus.E_STATUS_T,
                applicationType, false, ats2IniFile, new DefaultSystemCalSpaceType(measurementOptions, instrumentOptions, applicationType));

            // the list selects an item itself when it is filled; the model follows it
            window.LibraryPanel.SelectedLibraryIndexChanged += index => model.ItemListIndex = index;
            // Main does not keep the controller that Start returns.
            return new ColorBarLibraryController(window.LibraryPanel, window.ActionsView, model, shower,
                new HelpEvent(), ats2IniFile, instrumentOptions,
                measurementOptions, new CurrentSystemCalSpaceType(), new CurrentMeasurementConditionHolder(), applicationType);
        }
    }
}
