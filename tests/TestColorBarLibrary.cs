/*
 * Drives the colour bar library window end to end through Program.Start, with every dialog
 * answered from queues instead of by a user. Each test gets its own random temp folder holding the
 * INI file and the library file ColorBars.cbl. Results are checked by reading that file back from
 * disk, not by inspecting the window's controls. Helpers write source .cbl files, set the path the
 * import dialog returns, and press actions by caption through LibraryWindowSupport.Click. Answers
 * must be queued before the click that uses them, because the shower takes them in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlraLio.Utility.IniFile;
using ATSIICore.Editors;
using AlraLio.UI.TigerStudio.Dialogs;
using ColorBar;
using NUnit.Framework;

namespace ColorBarEditor.Test
{
    /// <summary>
    /// The library window's jobs, through the library controller as the program's start joins it; the dialogs are answered by the shower.
    /// </summary>
    [TestFixture]
    public class TestColorBarLibrary
    {
        /// <summary>
        /// Per-test folder that holds the INI file, the library file and any imported or exported
        /// files; TearDown removes it with everything in it.
        /// </summary>
        private string m_folder;
        private AnsweringShower m_shower;
        private FrmColorBarLibrary m_window;

        [SetUp]
        public void SetUp()
        {
            // GetRandomFileName gives each test a fresh name, so no library or INI state carries
            // over between tests.
            m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_folder);
            // Start runs only after the folder exists, because both the INI path and the library
            // path point inside it.
            Start();
        }

        [TearDown]
        public void TearDown()
        {
            // The window is disposed before the folder is deleted; the recursive delete removes
            // the files the test wrote.
            m_window.Dispose();
            Directory.Delete(m_folder, true);
        }

        [Test]
        public void test_EmptyLibraryOffersOnlyCreateAndImport()
        {
            EditorActionsView actions = m_window.ActionsView;
            Assert.IsTrue(actions.CreateEnabled && actions.ImportEnabled);
            // With no bars in the library, every action that needs a selected bar stays disabled.
            Assert.IsFalse(actions.EditEnabled || actions.DuplicateEnabled || actions.RenameEnabled || actions.DeleteEnabled || actions.ExportEnabled);
        }

        [Test]
        public void test_ImportCblTwiceAsksToOverwriteRenameOrCancel()
        {
            // The source file holds bars A and B, each with the three patches WriteCbl adds.
            string file = WriteCbl("two.cbl", "A", "B");
            Import(file);
            CollectionAssert.AreEqual(new[] { "A", "B" }, LibraryNames());
            Assert.IsTrue(m_window.ActionsView.DeleteEnabled);

            // Rewrites A in the source file with width 9 and no patches, so a later overwrite of A
            // shows up as StandardWidth 9.
            ColorBarDefinition changed = new ColorBarDefinitionNoPatches("A", 9, 9);
            new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(file).StoreColorBarDefinition(changed);
            // Both A and B are now taken, so each prompts once: Yes overwrites A, and No sends B
            // to the name dialog.
            m_shower.OverwriteAnswers.Enqueue(DialogResult.Yes);
            m_shower.OverwriteAnswers.Enqueue(DialogResult.No);
            // "A" is refused because it is taken, which produces the one message; "B copy" is then
            // accepted.
            m_shower.Names.Enqueue("A");
            m_shower.Names.Enqueue("B copy");
            Import(file);

            CollectionAssert.AreEqual(new[] { "A", "B", "B copy" }, LibraryNames());
            Assert.AreEqual(9, Library().LoadColorBarDefinition("A").StandardWidth);
            Assert.AreEqual(1, m_shower.Messages.Count, "the taken name is refused with a message");

            // Cancelling both conflicts imports nothing, so the count stays at three.
            m_shower.OverwriteAnswers.Enqueue(DialogResult.Cancel);
            m_shower.OverwriteAnswers.Enqueue(DialogResult.Cancel);
            Import(file);
            Assert.AreEqual(3, LibraryNames().Count);
        }

        [Test]
        public void test_ImportPdfAddsABarOfItsRectangles()
        {
            // The new bar takes the PDF's file name without its extension, "five colors".
            string pdf = Path.Combine(m_folder, "five colors.pdf");
            // The relative path is resolved against the test run's working directory.
            File.Copy(@"..\..\..\Components\AlraLio.Utility\TestData\5_color_dp.pdf", pdf);
            Import(pdf);
            Assert.AreEqual(140, Library().LoadColorBarDefinition("five colors").PatchCount);

            string crlf = Path.Combine(m_folder, "crlf.pdf");
            // A minimal content stream with CRLF line ends holds two filled rectangles, each after
            // a PDF CMYK fill operator "k", so two patches are expected.
            string body = "%PDF-1.4\r\n1 0 obj\r\n<</Length 0>>stream\r\n/OC /MC0 BDC\r\n0 0 0 1 k\r\n14.1732 14.1732 14.1732 14.1732 re\r\nf\r\n"
                + "1 0 0 0 k\r\n28.3464 14.1732 14.1732 14.1732 re\r\nf\r\nEMC\r\nendstream\r\nendobj\r\n";
            // The xref table follows the body directly, so body.Length is its byte offset and is
            // used for startxref.
            File.WriteAllText(crlf, body + "xref\r\n0 2\r\n0000000000 65535 f \r\n0000000010 00000 n \r\ntrailer\r\n<< /Size 2 >>\r\nstartxref\r\n" + body.Length + "\r\n%%EOF\r\n");
            Import(crlf);
            Assert.AreEqual(2, Library().LoadColorBarDefinition("crlf").PatchCount, "CR LF line ends");

            string empty = Path.Combine(m_folder, "empty.pdf");
            // No content stream at all; startxref 9 is the length of "%PDF-1.4\n", where the xref
            // begins.
            File.WriteAllText(empty, "%PDF-1.4\nxref\n0 1\n0000000000 65535 f \ntrailer\n<< /Size 1 >>\nstartxref\n9\n%%EOF\n");
            Import(empty);
            // Single() also asserts that exactly one message was shown.
            StringAssert.StartsWith("The PDF file does not contain any rectangle definitions", m_shower.Messages.Single());
        }

        [Test]
        public void test_RenameRefusesEmptyAndTakenNames()
        {
            Import(WriteCbl("two.cbl", "A", "B"));
            // Rename acts on the selected first bar A: " " and the taken "B" are each refused with
            // a message, and "C" then replaces A in place.
            m_shower.Names.Enqueue(" ");
            m_shower.Names.Enqueue("B");
            m_shower.Names.Enqueue("C");
            Click("RENAME");
            Assert.AreEqual(2, m_shower.Messages.Count);
            CollectionAssert.AreEqual(new[] { "C", "B" }, LibraryNames());
        }

        [Test]
        public void test_ExportedBarImportsAgain()
        {
            Import(WriteCbl("two.cbl", "A", "B"));
            // Export writes the selected bar, A, to the path the export dialog returns.
            m_shower.ExportFile = Path.Combine(m_folder, "exported.cbl");
            Click("EXPORT");
            CollectionAssert.AreEqual(new[] { "A" }, new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(m_shower.ExportFile).ListColorBarNames());

            // Re-importing conflicts with A; No plus the name "A again" adds a copy whose three
            // patches survived the round trip.
            m_shower.OverwriteAnswers.Enqueue(DialogResult.No);
            m_shower.Names.Enqueue("A again");
            Import(m_shower.ExportFile);
            Assert.AreEqual(3, Library().LoadColorBarDefinition("A again").PatchCount);
        }

        [Test]
        public void test_DeleteAsksForConfirmation()
        {
            Import(WriteCbl("two.cbl", "A", "B"));
            // The first refusal leaves both bars; the second confirmation deletes the selected bar
            // A.
            m_shower.DeleteAnswers.Enqueue(false);
            Click("DELETE");
            Assert.AreEqual(2, LibraryNames().Count);
            m_shower.DeleteAnswers.Enqueue(true);
            Click("DELETE");
            CollectionAssert.AreEqual(new[] { "B" }, LibraryNames());
        }

        [Test]
        public void test_LibrarySurvivesARestart()
        {
            Import(WriteCbl("two.cbl", "A", "B"));
            // A new window started on the same folder has to read the library and its selection
            // back from disk.
            m_window.Dispose();
            Start();
            Assert.IsTrue(m_window.ActionsView.EditEnabled, "the first bar is selected again");
            CollectionAssert.AreEqual(new[] { "A", "B" }, LibraryNames());
        }

        private void Start()
        {
            // A fresh shower is created as well, so any answers still queued on the old one are
            // dropped on restart.
            m_window = new FrmColorBarLibrary();
            m_shower = new AnsweringShower();
            Program.Start(m_window, m_shower, new LibraryWindowSupport.FixedSheetSize(), new INIFileFactory(Path.Combine(m_folder, "ColorBarEditor.ini")));
        }

        private void Import(string file)
        {
            m_shower.ImportFile = file;
            Click("IMPORT");
        }

        private void Click(string action)
        {
            LibraryWindowSupport.Click(m_window, action);
        }

        private XMLColorBarDataSource Library()
        {
            // A new data source on each call reads the library file as it is on disk now.
            return new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(Path.Combine(m_folder, "ColorBars.cbl"));
        }

        private System.Collections.ArrayList LibraryNames()
        {
            return Library().ListColorBarNames();
        }

        private string WriteCbl(string name, params string[] bars)
        {
            string file = Path.Combine(m_folder, name);
            XMLColorBarDataSource source = new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(file);
            foreach (string bar in bars)
            {
                // Each bar is 5 by 5 with three patches: a solid, a tint and a paper patch.
                ColorBarDefinition definition = new ColorBarDefinitionNoPatches(bar, 5, 5);
                definition.AddPatch(Patch.CreateSolid(1, 5, 5, true, 0));
                definition.AddPatch(Patch.CreateTint(2, 50, 5, 5, true, 1));
                definition.AddPatch(Patch.CreatePaper(5, 5, true, 2));
                source.StoreColorBarDefinition(definition);
            }
            return file;
        }

        /// <summary>Answers the library's dialogs from queues, as the user would.</summary>
        private class AnsweringShower : ColorBarLibraryShower
        {
            public string ImportFile;
            public string ExportFile;
            public readonly Queue<DialogResult> OverwriteAnswers = new Queue<DialogResult>();
            public readonly Queue<bool> DeleteAnswers = new Queue<bool>();
            public readonly Queue<string> Names = new Queue<string>();
            public readonly List<string> Messages = new List<string>();

            public override string PopupImportFileDialog(string filter, string libraryType, string initialDirectory)
            {
                return ImportFile;
            }

            public override string PopupExportFileDialogWithDefaultFileName(string filter, string defaultFileName)
            {
                return ExportFile;
            }

            public override DialogResult PopupYesNoCancelMessageBox(string message, string title)
            {
                // Dequeue throws on an empty queue, so a test that meets more prompts than it
                // queued fails.
                return OverwriteAnswers.Dequeue();
            }

            public override bool PopupYesNoMessageBox(string message, string title)
            {
                return DeleteAnswers.Dequeue();
            }

            public override DialogResult PopupDialogAndBlock(Form form)
            {
                // An empty queue cancels the name dialog, which ends a loop of refused names
                // instead of throwing.
                if (Names.Count == 0)
                {
                    return DialogResult.Cancel;
                }
                ((FrmEditName)form).ItemName = Names.Dequeue();
                return DialogResult.OK;
            }

            public override void PopupMessageBox(string message)
            {
                // All three message overrides collect into one list, so tests count every message
                // together.
                Messages.Add(message);
            }

            public override void PopupMessageBoxWithTitle(string message, string title)
            {
                Messages.Add(message);
            }

            public override void PopupErrorMessageBox(Exception exception)
            {
                Messages.Add(exception.Message);
            }
        }
    }
}
