/*
 * Checks how the ApplicationType value in the INI changes what the library window and the editor
 * do, and checks the help buttons. Each test writes an INI into a fresh temp folder and passes a
 * new library window and a FormShower to Program.Start. It then clicks the window's action buttons
 * by their text. FormShower stands in for every prompt: it answers the import prompt with
 * ImportFile, hands each blocking dialog to the test's OnDialog callback, and collects message
 * texts for assertions. Stored bars are read back through Library() from ColorBars.cbl in the same
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlraLio.Utility.IniFile;
using ColorBar;
using NUnit.Framework;

namespace ColorBarEditor.Test
{
    /// <summary>
    /// The application type the INI gives, as the program's start passes it on, and the help buttons.
    /// </summary>
    [TestFixture]
    public class TestApplicationTypes
    {
        /// <summary>
        /// A fresh random folder per test; TearDown deletes it with everything in it, including the
        /// INI, written .cbl files and the library.
        /// </summary>
        private string m_folder;
        private FormShower m_shower;
        private FrmColorBarLibrary m_window;

        [SetUp]
        public void SetUp()
        {
            m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_folder);
        }

        [TearDown]
        public void TearDown()
        {
            // Every test calls Start, which creates the window this disposes.
            m_window.Dispose();
            Directory.Delete(m_folder, true);
        }

        [Test]
        public void test_CapricornCreatesTheBarItsDialogDescribes()
        {
            Start("CapricornColorBarEditor");
            // The callback first sees the create dialog, which gets a name and OK, and then the
            // editor, which is driven by raising its control events.
            m_shower.OnDialog = form =>
            {
                FrmCreateColorBarCapricorn create = form as FrmCreateColorBarCapricorn;
                if (create != null)
                {
                    create.NameUserControl.ItemName = "Capricorn bar";
                    return DialogResult.OK;
                }
                // Patch 0 is selected first, so the type, the ink well and the save that follow
                // apply to it; the assertions expect one Normal patch on ink well 2.
                Raise(form, "ePatchSelectedEventHandler", 0);
                Raise(form, "eColorBarPatchTypeSelectedEventHandler", EColorBarPatchType.SOLID);
                Raise(form, "eInkWellSelectedEventHandler", 2);
                Raise(form, "eSaveButtonClickedEventHandler");
                return DialogResult.OK;
            };
            Click("CREATE");

            // The bar is looked up by the name typed into the create dialog.
            ColorBarDefinition saved = Library().LoadColorBarDefinition("Capricorn bar");
            Assert.AreEqual(EColorbarType.Normal, saved.ColorbarType);
            Assert.AreEqual(1, saved.PatchCount);
            Assert.AreEqual(new[] { 2 }, saved.GetPatch(0).GetInkwellsForPatch());
        }

        [Test]
        public void test_XTigerImportsOnlyBarsOfEqualWidths()
        {
            Start("XTiger");
            // Two solid patches 5 and 6 mm wide: XTiger refuses the file, the message names patch
            // 2, and nothing is stored.
            Import(WriteCbl("uneven.cbl", 5, 6));
            StringAssert.Contains("Patch 2 has a different width", m_shower.Messages.Single());
            Assert.AreEqual(0, Library().ListColorBarNames().Count);

            Import(WriteCbl("even.cbl", 7, 7));
            // The bar is stored under "even", the file name without its extension. Its definition
            // was built with a standard width of 5, yet 7 is expected, matching both patch widths.
            Assert.AreEqual(7, Library().LoadColorBarDefinition("even").StandardWidth);
        }

        [Test]
        public void test_JobBuilderHidesHeightAndPatchWidthAndCannotCreate()
        {
            Start("JobBuilder");
            Import(WriteCbl("bar.cbl", 5, 5));
            Control[] hidden = null;
            m_shower.OnDialog = form =>
            {
                // The form is shown so that Visible reports each control's own setting; on a form
                // that is not shown, Visible reads false for every control.
                form.Show();
                // Find searches all nested controls, and Single requires exactly one control with
                // each name.
                hidden = new[] { "_edbxStandardHeight", "_edbxPatchWidth" }.Select(name => form.Controls.Find(name, true).Single()).ToArray();
                Assert.IsTrue(form.Controls.Find("_edbxStandardWidth", true).Single().Visible);
                Assert.IsFalse(hidden.Any(control => control.Visible));
                form.Close();
                return DialogResult.Cancel;
            };
            Click("EDIT");
            // hidden stays null unless OnDialog ran, that is, unless the editor dialog was
            // requested.
            Assert.IsNotNull(hidden, "the editor was shown");

            // Under JobBuilder, CREATE shows an error message instead of a dialog.
            Click("CREATE");
            StringAssert.Contains("ApplicationType [JobBuilder] is not recognized", m_shower.Messages.Single());
        }

        [Test]
        public void test_HelpButtonsShowTheirPages()
        {
            // A null type writes an empty INI, so no ApplicationType is set.
            Start(null);
            Import(WriteCbl("bar.cbl", 5, 5));
            string editorHelp = null;
            m_shower.OnDialog = form =>
            {
                // The editor's "?" is clicked from inside the dialog callback, while the editor is
                // the current dialog.
                editorHelp = ShownHelp(() => Click(form, "?"));
                return DialogResult.Cancel;
            };
            Click("EDIT");
            StringAssert.StartsWith("Color Bar Editor", editorHelp);

            // The create dialog is built directly here rather than opened through the library
            // window.
            using (FrmCreateColorBarCapricorn create = new FrmCreateColorBarCapricorn())
            {
                StringAssert.StartsWith("Create Color Bar", ShownHelp(() => Click(create, "?")));
            }
        }

        /// <summary>The text of the help dialog that the action shows; the dialog is closed as soon as it is up.</summary>
        private static string ShownHelp(Action action)
        {
            // ShownHelp depends on the help dialog running a modal message loop: the WinForms
            // timer ticks inside that loop, reads the dialog's text and closes it, which lets
            // action return.
            string text = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The most recently opened form that has a TextBox is taken as the help dialog.
                Form help = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Controls.OfType<TextBox>().Any());
                if (help != null)
                {
                    // Stopped before closing the form so no further tick looks for another dialog.
                    timer.Stop();
                    text = help.Controls.OfType<TextBox>().Single().Text;
                    help.Close();
                }
            };
            timer.Start();
            // Blocks while the help dialog is up. If no such dialog ever appears, the timer is
            // disposed on return and null is returned.
            action();
            timer.Dispose();
            return text;
        }

        private void Start(string applicationType)
        {
            string ini = Path.Combine(m_folder, "ColorBarEditor.ini");
            // For example, "XTiger" writes "[ColorBarEditor]\nApplicationType=XTiger\n" to the
            // file.
            File.WriteAllText(ini, applicationType == null ? "" : "[ColorBarEditor]\nApplicationType=" + applicationType + "\n");
            m_window = new FrmColorBarLibrary();
            m_shower = new FormShower();
            // Passes null for the sheet size prompt, whereas the editor tests pass a fixed one.
            Program.Start(m_window, m_shower, null, new INIFileFactory(ini));
        }

        private void Import(string file)
        {
            // Set before the click because the import prompt returns this path.
            m_shower.ImportFile = file;
            Click("IMPORT");
        }

        private void Click(string action)
        {
            LibraryWindowSupport.Click(m_window, action);
        }

        private static void Click(Control parent, string text)
        {
            LibraryWindowSupport.Click(parent, text);
        }

        private static void Raise(Form form, string eventName, params object[] args)
        {
            LibraryWindowSupport.Raise((FormColorBarEditor)form, eventName, args);
        }

        private XMLColorBarDataSource Library()
        {
            // Opens a new data source on the library file at each call.
            return new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(Path.Combine(m_folder, "ColorBars.cbl"));
        }

        private string WriteCbl(string name, double width1, double width2)
        {
            string file = Path.Combine(m_folder, name);
            // The second and third arguments are the bar's standard width and height, here 5 and
            // 5. The bar's name is the file name without its extension.
            ColorBarDefinition definition = new ColorBarDefinitionNoPatches(Path.GetFileNameWithoutExtension(name), 5, 5);
            // Ink wells 1 and 2, with widths width1 and width2, at patch positions 0 and 1.
            definition.AddPatch(Patch.CreateSolid(1, width1, 5, true, 0));
            definition.AddPatch(Patch.CreateSolid(2, width2, 5, true, 1));
            new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(file).StoreColorBarDefinition(definition);
            return file;
        }

        /// <summary>Answers the file dialogs, hands the dialogs and the editor to the test, and keeps the messages.</summary>
        private class FormShower : ColorBarLibraryShower
        {
            /// <summary>
            /// Read by PopupImportFileDialog, so a test sets it before clicking IMPORT.
            /// </summary>
            public string ImportFile;
            /// <summary>
            /// Called without a null check, so a test sets it before any click that opens a dialog.
            /// </summary>
            public Func<Form, DialogResult> OnDialog;
            public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

            public override string PopupImportFileDialog(string filter, string libraryType, string initialDirectory)
            {
                return ImportFile;
            }

            public override DialogResult PopupDialogAndBlock(Form form)
            {
                return OnDialog(form);
            }

            public override void PopupMessageBox(string message)
            {
                Messages.Add(message);
            }

            public override void PopupErrorMessageBox(Exception exception)
            {
                // Errors are recorded as messages here rather than rethrown, so a test can assert
                // on the error text.
                Messages.Add(exception.Message);
            }
        }
    }
}
