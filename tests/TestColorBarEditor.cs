/*
 * Tests the colour bar editor in two groups: whole jobs started from the library window's buttons,
 * and single rules checked on an editor opened directly by Open. Each test gets a fresh temp
 * folder for the INI and ColorBars.cbl. Start stores any given bars and hands the window and an
 * EditorShower to Program.Start. The shower keeps the editor's model and runs the test's Edit
 * callback where the editor would block, then answers Cancel, so only a raised save event stores
 * anything. Stored results are read back and rendered by Patches as short "TYPE wells/tints"
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Inks;
using ColorBar;
using ColorBar.UI;
using NUnit.Framework;

namespace ColorBarEditor.Test
{
    /// <summary>
    /// The colour bar editor's jobs, opened from the library window as the program's start joins it, then the rules
    /// they rest on. The editor is driven by raising the events its controls raise; the shower answers the dialogs.
    /// </summary>
    [TestFixture]
    public class TestColorBarEditor
    {
        private string m_folder;
        private EditorShower m_shower;
        private FrmColorBarLibrary m_window;

        [SetUp]
        public void SetUp()
        {
            m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_folder);
            // Built here rather than in Start because the rule tests call Open without Start.
            m_shower = new EditorShower();
        }

        [TearDown]
        public void TearDown()
        {
            // m_window is only set by Start, so it is null in the tests that only use Open.
            if (m_window != null)
            {
                m_window.Dispose();
            }
            Directory.Delete(m_folder, true);
        }

        #region jobs

        [Test]
        public void test_CreateRefusesAnEmptyNameThenOpensABlankBarOfTheGivenSizes()
        {
            Start();
            // The whitespace name is refused with "Please enter a name." The create dialog is then
            // answered with the next queued name, "New".
            m_shower.Names.Enqueue(" ");
            m_shower.Names.Enqueue("New");
            m_shower.Edit = form => { };
            Click("CREATE");

            Assert.AreEqual(new[] { "Please enter a name." }, m_shower.Messages);
            ColorBarEditorModel model = m_shower.Model;
            Assert.AreEqual("New", model.Name);
            // Width 6 and height 8 are the values EditorShower types into the create dialog.
            Assert.AreEqual(new[] { 6.0, 8.0 }, new[] { model.StandardWidth, model.Height });
            // A new bar holds only the insert-here patch, which NumberPatches counts.
            Assert.IsTrue(model.NumberPatches == 1 && model.IsMagicPatch(0), "only the insert-here patch");
            CollectionAssert.IsEmpty(Library().ListColorBarNames(), "cancelled, nothing stored");
        }

        [Test]
        public void test_EachPatchTypeButtonBuildsItsPatch()
        {
            Start();
            string[] shown = null;
            m_shower.Names.Enqueue("Types");
            m_shower.Edit = form =>
            {
                // Each type is picked on the current patch and followed by its ink wells. The
                // expected list shows wells stored ascending whatever their pick order (3,2
                // becomes 2,3). Three-colour overprint is stored as GRAY_BALANCE_1 with full
                // tints. Gray balances 1, 2 and 3 are stored as GRAY_TINT with tints 50,40,40,
                // then 25,19,19, then 75,64,64.
                SelectPatch(form, 0);
                SelectInkWell(form, 1);
                SelectPatchType(form, EColorBarPatchType.TINT);
                Raise(form, "eTintValueSelectedEventHandler", 50);
                SelectInkWell(form, 2);
                SelectPatchType(form, EColorBarPatchType.OVERPRINT, 3, 2);
                SelectPatchType(form, EColorBarPatchType.THREE_COLOR_OVERPRINT, 2, 3, 4);
                SelectPatchType(form, EColorBarPatchType.GRAY_BALANCE_1, 2, 3, 4);
                SelectPatchType(form, EColorBarPatchType.GRAY_BALANCE_2, 2, 3, 4);
                SelectPatchType(form, EColorBarPatchType.GRAY_BALANCE_3, 4, 3, 2);
                SelectPatchType(form, EColorBarPatchType.PAPER);
                SelectPatchType(form, EColorBarPatchType.NOT_USED);
                SelectPatch(form, 4);
                // Index 4 is the first gray tint, so the label reads "5 of 9": it is one-based and
                // counts the nine real patches.
                shown = new[] { Shown(form, "m_lblXofN"), Shown(form, "_edtbxPatchType"), Shown(form, "_edbxPatchInks") };
                Save(form);
            };
            Click("CREATE");

            Assert.AreEqual(new[] { "5 of 9", "Gray Tint", "2+3+4" }, shown);
            Assert.AreEqual(new[] { "SOLID 1/100", "TINT 2/50", "OVERPRINT 2,3/100,100", "GRAY_BALANCE_1 2,3,4/100,100,100",
                "GRAY_TINT 2,3,4/50,40,40", "GRAY_TINT 2,3,4/25,19,19", "GRAY_TINT 2,3,4/75,64,64", "PAPER", "NOTUSED" }, Patches("Types"));
        }

        [Test]
        public void test_EditChangesTypeWellsTintAndWidth_InsertsAndDeletes()
        {
            Start(Bar("A", Patch.CreateSolid(1, 5, 5, true, 0), Patch.CreateTint(2, 50, 5, 5, true, 1), Patch.CreatePaper(5, 5, true, 2)));
            m_shower.Edit = form =>
            {
                SelectPatch(form, 0);
                SelectPatchType(form, EColorBarPatchType.TINT);
                Raise(form, "eTintValueSelectedEventHandler", 25);
                SelectInkWell(form, 3);
                // The size events carry decimal values, hence 8m.
                Raise(form, "eCurrentPatchWidthChangedEventHandler", 8m);
                // By the expected list, insert places a NOTUSED patch at index 1, so the paper
                // patch moves to index 3 and is the one deleted.
                Raise(form, "eInsertButtonClickedEventHandler");
                SelectPatch(form, 3);
                Raise(form, "eDeleteButtonClickedDelegate");
                Save(form);
            };
            Click("EDIT");

            Assert.AreEqual(new[] { "TINT 3/25", "NOTUSED", "TINT 2/50" }, Patches("A"));
            Assert.AreEqual(8, Library().LoadColorBarDefinition("A").GetPatch(2).WidthMM);
        }

        [Test]
        public void test_CreateRepeatTakesTheChosenPatches_AddRepeatInsertsThemAtTheSelection()
        {
            Start(Bar("A", Patch.CreateSolid(1, 5, 5, true, 0), Patch.CreateSolid(2, 5, 5, true, 1), Patch.CreateSolid(3, 5, 5, true, 2), Patch.CreateSolid(4, 5, 5, true, 3)));
            int preview = 0;
            m_shower.Edit = form =>
            {
                Raise(form, "eCreateRepeatEventHandler");
                // Choosing 2 then 0 marks patches 0 to 2 as the repeat, three patches, whichever
                // end is chosen first.
                SelectPatch(form, 2);
                SelectPatch(form, 0);
                preview = m_shower.Model.RepeatSegment.Count;
                SelectPatch(form, 3);
                // With patch 3 selected, the three repeated patches are inserted before it, giving
                // 1,2,3,1,2,3,4.
                Raise(form, "eAddRepeatEventHandler");
                Save(form);
            };
            Click("EDIT");

            Assert.AreEqual(3, preview);
            Assert.AreEqual(new[] { "SOLID 1/100", "SOLID 2/100", "SOLID 3/100", "SOLID 1/100", "SOLID 2/100", "SOLID 3/100", "SOLID 4/100" }, Patches("A"));
        }

        [Test]
        public void test_HeightAndStandardWidthChangeTheBar_ArrowsAndOverviewMoveTheView()
        {
            Start(Bar("A", Enumerable.Range(0, 12).Select(i => Patch.CreateSolid(1, 5, 5, true, i)).ToArray()));
            List<string> views = new List<string>();
            double totalWidth = 0;
            m_shower.Edit = form =>
            {
                ColorBarEditorModel model = m_shower.Model;
                // Records the view as "first-last" patch index.
                Action view = () => views.Add(model.StartIndex + "-" + model.EndIndex);
                Raise(form, "eCBHeightChangedEventHandler", 10m);
                Raise(form, "eCBStandardWidthChangedEventHandler", 7m);
                // Four right shifts yield 3-12; index 12 is the insert-here patch after the twelve
                // real ones.
                for (int i = 0; i < 4; i++)
                {
                    Raise(form, "eBarShiftedEventHandler", ColorBarViewsControl.EBarDirection.RIGHT);
                }
                view();
                Raise(form, "eBarShiftedEventHandler", ColorBarViewsControl.EBarDirection.LEFT);
                view();
                Raise(form, "eFullViewSelectedEventHandler", 1, 10);
                view();
                // Picking an ink well on the insert-here patch adds a patch at the new standard
                // width: 12 × 5 + 7 = 67 mm in total, while the old patches keep 5.
                SelectPatch(form, 12);
                SelectInkWell(form, 2);
                totalWidth = model.TotalWidth;
                Save(form);
            };
            Click("EDIT");

            Assert.AreEqual(new[] { "3-12", "2-11", "1-10" }, views);
            Assert.AreEqual(12 * 5 + 7, totalWidth);
            ColorBarDefinition stored = Library().LoadColorBarDefinition("A");
            Assert.AreEqual(new[] { 10.0, 7.0, 7.0 }, new[] { stored.Height, stored.StandardWidth, stored.GetPatch(12).WidthMM });
        }

        [Test]
        public void test_SavedBarReopensWithItsPatches_CancelLeavesTheLibrary()
        {
            Start();
            m_shower.Names.Enqueue("New");
            m_shower.Edit = form =>
            {
                SelectPatch(form, 0);
                // Each ink well picked on the insert-here patch adds a solid patch, so two wells
                // give two patches.
                SelectInkWell(form, 1);
                SelectInkWell(form, 2);
                Save(form);
            };
            Click("CREATE");
            CollectionAssert.AreEqual(new[] { "New" }, Library().ListColorBarNames());

            int reopened = 0;
            // The second edit deletes a patch but never saves; the editor is answered with Cancel,
            // so the stored bar keeps both patches.
            m_shower.Edit = form =>
            {
                reopened = m_shower.Model.NumberPatches;
                SelectPatch(form, 0);
                Raise(form, "eDeleteButtonClickedDelegate");
            };
            Click("EDIT");

            Assert.AreEqual(3, reopened, "two patches and the insert-here patch");
            Assert.AreEqual(new[] { "SOLID 1/100", "SOLID 2/100" }, Patches("New"));
        }

        [Test]
        public void test_SolidBarTakesTheChosenInkWellsColour()
        {
            Start(new ColorBarDefinitionSolidNoPatches("S"));
            Color[] colours = new Color[2];
            m_shower.Edit = form =>
            {
                // The private colour panel is read before and after choosing well 3, and again
                // when the bar is reopened, which shows the colour is kept.
                colours[0] = Field<Control>(form, "m_pnlSolidBarColor").BackColor;
                SelectInkWell(form, 3);
                colours[1] = Field<Control>(form, "m_pnlSolidBarColor").BackColor;
                Save(form);
            };
            Click("EDIT");
            Assert.AreEqual(new[] { "SOLID 3/100" }, Patches("S"));

            Color reopened = Color.Empty;
            m_shower.Edit = form => reopened = Field<Control>(form, "m_pnlSolidBarColor").BackColor;
            Click("EDIT");

            Assert.AreNotEqual(colours[0], colours[1]);
            Assert.AreEqual(colours[1], reopened);
        }

        [Test]
        public void test_DuplicateAsItIsAndFlopped()
        {
            Start(Bar("A", Patch.CreateSolid(1, 5, 5, true, 0), Patch.CreateTint(2, 50, 5, 5, true, 1), Patch.CreatePaper(5, 5, true, 2)));
            // Any editor opened during the duplicates saves its bar unchanged. Each DUPLICATE
            // click uses one queued name, and Flop is set only for the second.
            m_shower.Edit = Save;
            m_shower.Names.Enqueue("B");
            Click("DUPLICATE");
            m_shower.Names.Enqueue("C");
            m_shower.Flop = true;
            Click("DUPLICATE");

            CollectionAssert.AreEqual(new[] { "A", "B", "C" }, Library().ListColorBarNames());
            CollectionAssert.AreEqual(Patches("A"), Patches("B"));
            // The flopped copy holds A's patches in reverse order.
            CollectionAssert.AreEqual(Enumerable.Reverse(Patches("A")), Patches("C"));
        }

        #endregion

        #region rules

        [Test]
        public void test_BreakButtonIsOffAtTheStartAndNextToABreak()
        {
            // States are recorded after selecting the start (off), adding well 1 (on), making the
            // next patch a break (off), adding well 2 (on), selecting patch 2 beside the break
            // (off), and selecting the start again (off).
            TestEditorForm form = Open(new ColorBarDefinitionNoPatches("B", 5, 5), EApplicationType.PRODUCTION, f =>
            {
                SelectPatch(f, 0);
                f.Record();
                SelectInkWell(f, 1);
                f.Record();
                SelectPatchType(f, EColorBarPatchType.BREAK);
                f.Record();
                SelectInkWell(f, 2);
                f.Record();
                SelectPatch(f, 2);
                f.Record();
                SelectPatch(f, 0);
                f.Record();
            });

            Assert.IsTrue(form.BreakVisible, "shown for PRODUCTION");
            Assert.AreEqual(new[] { false, true, false, true, false, false }, form.BreakEnabled);
            Assert.AreEqual(EPatchType.BREAK, m_shower.Model.GetPatch(1).Type);
        }

        [Test]
        public void test_SaveRefusesABreakAtTheStartOrEnd()
        {
            // Each Open saves at once; both saves are refused, in this order, and nothing reaches
            // the library.
            Open(Bar("S", Patch.CreateBreak(20, 5, true, 0), Patch.CreateSolid(1, 5, 5, true, 1)), EApplicationType.PRODUCTION, Save);
            Open(Bar("E", Patch.CreateSolid(1, 5, 5, true, 0), Patch.CreateBreak(20, 5, true, 1)), EApplicationType.PRODUCTION, Save);

            Assert.AreEqual(new[] { "A color bar cannot start with a break patch.", "A color bar cannot end with a break patch." }, m_shower.Messages);
            CollectionAssert.IsEmpty(Library().ListColorBarNames());
        }

        [Test]
        public void test_TintButtonsShowEveryTintOfTheLastInitialize()
        {
            using (TintValueUserControl tints = new TintValueUserControl())
            {
                // The earlier call with a single tint must not keep the third button hidden after
                // a call with three tints.
                tints.Initialize(new[] { 25 });
                tints.Initialize(new[] { 25, 50, 75 });
                Control third = (Control)typeof(TintValueUserControl).GetField("m_btnTint3", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tints);
                Assert.IsTrue(third.Visible);
            }
        }

        [Test]
        public void test_RepeatRunsFromFirstToLastPatchInEitherOrder_RefusesInsertAndBreakPatches()
        {
            // The bar is solid 1, break, solid 2, solid 3, with the insert-here patch at index 4.
            // Picking 4 and then the break 1 are both refused. Picking 3 then 2 makes patches 2
            // and 3 the repeat, which ends repeat mode.
            TestEditorForm form = Open(Bar("R", Patch.CreateSolid(1, 5, 5, true, 0), Patch.CreateBreak(20, 5, true, 1), Patch.CreateSolid(2, 5, 5, true, 2),
                Patch.CreateSolid(3, 5, 5, true, 3)), EApplicationType.ColorBarEditor, f =>
            {
                Raise(f, "eCreateRepeatEventHandler");
                SelectPatch(f, 4);
                SelectPatch(f, 1);
                SelectPatch(f, 3);
                SelectPatch(f, 2);
            });

            Assert.AreEqual(new[] { "Insert Patch cannot be selected during the creation of a Color Bar Repeat",
                "A repeat cannot start or end with a break patch." }, form.Messages);
            Assert.IsFalse(m_shower.Model.InCreateRepeatMode);
            Assert.AreEqual(new[] { 2, 3 }, m_shower.Model.RepeatSegment.Patches.Cast<Patch>().Select(p => p.GetInkwellsForPatch()[0]));
        }

        [Test]
        public void test_SaveRefusesAnEmptyBarAndASegmentLongerThan1200mm()
        {
            TestEditorForm empty = Open(new ColorBarDefinitionNoPatches("E", 5, 5), EApplicationType.Calibration, Save);
            Assert.AreEqual(new[] { "The Color Bar needs to contain at least one patch." }, empty.Messages);

            // The break at index 10 starts segment 2, which holds 241 patches of 5 mm each, 1205
            // mm in all. The last of them, index 251, is the first to pass 1200 mm and is reported
            // one-based as patch 252.
            List<Patch> patches = Enumerable.Range(0, 10).Select(i => Patch.CreateSolid(1, 5, 5, true, i)).ToList();
            patches.Add(Patch.CreateBreak(20, 5, true, 10));
            patches.AddRange(Enumerable.Range(11, 241).Select(i => Patch.CreateSolid(2, 5, 5, true, i)));
            TestEditorForm tooLong = Open(Bar("L", patches.ToArray()), EApplicationType.Calibration, Save);

            Assert.AreEqual(new[] { "Color bar segment 2 is too long at patch 252. A segment may be at most 1200 mm long." }, tooLong.Messages);
            CollectionAssert.IsEmpty(Library().ListColorBarNames());
        }

        [Test]
        public void test_DeleteAtTheEndsOfTheView()
        {
            // Ink wells cycle 1, 2, 3, 4 over the twelve patches, so patch 1 uses well 2.
            ColorBarDefinition bar = Bar("D", Enumerable.Range(0, 12).Select(i => Patch.CreateSolid(i % 4 + 1, 5, 5, true, i)).ToArray());
            string[] atEnd = null;
            Open(bar, EApplicationType.ColorBarEditor, f =>
            {
                for (int i = 0; i < 3; i++)
                {
                    Raise(f, "eBarShiftedEventHandler", ColorBarViewsControl.EBarDirection.RIGHT);
                }
                // Deletes the last real patch while the view is at the end of the bar.
                SelectPatch(f, 11);
                Raise(f, "eDeleteButtonClickedDelegate");
                atEnd = new[] { m_shower.Model.StartIndex + "-" + m_shower.Model.EndIndex, m_shower.Model.IsMagicPatch(m_shower.Model.SelectedPatchIndex).ToString(), Shown(f, "m_lblXofN") };
                // After the view is moved to 0-9, the first patch is deleted; patch 1, on well 2,
                // then becomes index 0 and is selected.
                Raise(f, "eFullViewSelectedEventHandler", 0, 9);
                SelectPatch(f, 0);
                Raise(f, "eDeleteButtonClickedDelegate");
            });

            Assert.AreEqual(new[] { "2-11", "True", "Total Patches: 11" }, atEnd, "the view backs up one; the insert-here patch is selected");
            ColorBarEditorModel model = m_shower.Model;
            Assert.AreEqual(new[] { 0, 9, 0, 2 }, new[] { model.StartIndex, model.EndIndex, model.SelectedPatchIndex, model.SelectedPatch.GetInkwellsForPatch()[0] },
                "at the start the view stays and the next patch is selected");
        }

        #endregion

        #region helpers

        private void Start(params ColorBarDefinition[] bars)
        {
            foreach (ColorBarDefinition bar in bars)
            {
                // Bars are stored before Program.Start, so the library window already lists them.
                Library().StoreColorBarDefinition(bar);
            }
            m_window = new FrmColorBarLibrary();
            Program.Start(m_window, m_shower, new LibraryWindowSupport.FixedSheetSize(), IniFileFactory());
        }

        private void Click(string action)
        {
            LibraryWindowSupport.Click(m_window, action);
        }

        /// <summary>Opens the editor on the bar as PopupColorBarEditor does, over a model for the given application type.</summary>
        private TestEditorForm Open(ColorBarDefinition bar, EApplicationType applicationType, Action<TestEditorForm> edit)
        {
            // Every INI-based object below is built from the same INI factory on the test folder.
            IINIFileFactory iniFileFactory = IniFileFactory();
            ATS2IniFile ini = new ATS2IniFile(iniFileFactory);
            InstrumentOptions instrumentOptions = new InstrumentOptions(iniFileFactory);
            // The mapper's three tint triples, the tint choices 25, 50 and 75, the D50/2°
            // illuminant, status T and paper white are fixed; only the application type varies
            // between tests.
            ColorBarEditorModel model = new ColorBarEditorModel(Library(), bar,
                new ColorBarPatchTypeMapper(new GrayBalanceTintValues(50, 40, 40), new GrayBalanceTintValues(25, 19, 19), new GrayBalanceTintValues(75, 64, 64)),
                new[] { 25, 50, 75 }, new InkWells(ini), EIllumObs.ILLUM_D50_OBS_2DEG, EDensityStatus.E_STATUS_T, ColorData.PaperWhite, applicationType, ini,
                new DefaultSystemCalSpaceType(new PressToolOptionsFromIniFile(iniFileFactory), instrumentOptions, applicationType));
            TestEditorForm form = new TestEditorForm();
            // The cast holds because the form handed to the shower below is this TestEditorForm.
            m_shower.Edit = f => edit((TestEditorForm)f);
            // Routes through the shower, which records the model so the rule tests can inspect
            // m_shower.Model.
            m_shower.PopupColorBarEditor(form, model, ini, instrumentOptions, new CurrentSystemCalSpaceType(), new CurrentMeasurementConditionHolder());
            return form;
        }

        private IINIFileFactory IniFileFactory()
        {
            return new INIFileFactory(Path.Combine(m_folder, "ColorBarEditor.ini"));
        }

        private XMLColorBarDataSource Library()
        {
            return new ColorBarDataSourceFactory().CreateXMLColorBarDataSource(Path.Combine(m_folder, "ColorBars.cbl"));
        }

        private static ColorBarDefinition Bar(string name, params Patch[] patches)
        {
            ColorBarDefinition bar = new ColorBarDefinitionNoPatches(name, 5, 5);
            foreach (Patch patch in patches)
            {
                bar.AddPatch(patch);
            }
            return bar;
        }

        /// <summary>The stored bar's patches as "TYPE wells/tints".</summary>
        private string[] Patches(string name)
        {
            // Patches without ink wells (PAPER, NOTUSED) render as the type alone; the others
            // render like "OVERPRINT 2,3/100,100".
            return Library().LoadColorBarDefinition(name).ColorBarSegment.Patches.Cast<Patch>().Select(p => p.GetInkwellsForPatch() == null
                ? p.Type.ToString()
                : p.Type + " " + string.Join(",", p.GetInkwellsForPatch()) + "/" + string.Join(",", p.GetTintsForPatch())).ToArray();
        }

        private static void Raise(FormColorBarEditor form, string eventName, params object[] arguments)
        {
            LibraryWindowSupport.Raise(form, eventName, arguments);
        }

        private static void SelectPatch(FormColorBarEditor form, int patchIndex)
        {
            Raise(form, "ePatchSelectedEventHandler", patchIndex);
        }

        private static void SelectInkWell(FormColorBarEditor form, int inkWell)
        {
            Raise(form, "eInkWellSelectedEventHandler", inkWell);
        }

        private static void SelectPatchType(FormColorBarEditor form, EColorBarPatchType type, params int[] inkWells)
        {
            // The type event is raised first and the ink wells after it, in the given order.
            Raise(form, "eColorBarPatchTypeSelectedEventHandler", type);
            foreach (int inkWell in inkWells)
            {
                SelectInkWell(form, inkWell);
            }
        }

        private static void Save(FormColorBarEditor form)
        {
            Raise(form, "eSaveButtonClickedEventHandler");
        }

        private static T Field<T>(FormColorBarEditor form, string name)
        {
            // Reads a private instance field declared on FormColorBarEditor itself.
            return (T)typeof(FormColorBarEditor).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static string Shown(FormColorBarEditor form, string name)
        {
            return Field<Control>(form, name).Text;
        }

        /// <summary>The editor form with its message boxes and its break button recorded.</summary>
        private class TestEditorForm : FormColorBarEditor
        {
            public readonly List<string> Messages = new List<string>();
            public readonly List<bool> BreakEnabled = new List<bool>();
            public bool BreakVisible;
            /// <summary>
            /// Holds the last value the editor set; Record copies it into BreakEnabled at the
            /// moments the test chooses.
            /// </summary>
            private bool m_breakEnabled;

            public override void PopupMessageBox(string message)
            {
                Messages.Add(message);
            }

            /// <summary>
            /// Captures each value the editor sets so a test can check the break button's state.
            /// </summary>
            public override bool BreakPatchTypeButtonEnabled
            {
                set { m_breakEnabled = value; }
            }

            public override bool BreakPatchTypeButtonVisible
            {
                set { BreakVisible = value; }
            }

            public void Record()
            {
                BreakEnabled.Add(m_breakEnabled);
            }
        }

        /// <summary>
        /// Answers the name dialogs from a queue, drives the editor with Edit while it is shown, and keeps the editor's
        /// model and the messages; an error the library would show is thrown instead.
        /// </summary>
        private class EditorShower : ColorBarLibraryShower
        {
            public readonly Queue<string> Names = new Queue<string>();
            public readonly List<string> Messages = new List<string>();
            public bool Flop;
            public Action<FormColorBarEditor> Edit;
            public ColorBarEditorModel Model;

            public override void PopupColorBarEditor(FormColorBarEditor form, ColorBarEditorModel model, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions,
                ICurrentSystemCalSpaceType currentSystemCalSpaceType, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
            {
                // Stored before the base call so Edit callbacks, which run while the editor is up,
                // can read the model.
                Model = model;
                base.PopupColorBarEditor(form, model, ats2IniFile, instrumentOptions, currentSystemCalSpaceType, currentMeasurementConditionHolder);
            }

            public override DialogResult PopupDialogAndBlock(Form form)
            {
                // The editor always gets Cancel after Edit, so a bar is stored only by a save
                // event raised inside Edit.
                if (form is FormColorBarEditor)
                {
                    Edit((FormColorBarEditor)form);
                    return DialogResult.Cancel;
                }
                // With no names left, every name dialog is cancelled; this also ends a create
                // whose typed name was refused.
                if (Names.Count == 0)
                {
                    return DialogResult.Cancel;
                }
                FrmDuplicateColorBar duplicate = form as FrmDuplicateColorBar;
                if (duplicate != null)
                {
                    duplicate.DuplicateColorBarUserControl.NameUserControl.ItemName = Names.Dequeue();
                    duplicate.DuplicateColorBarUserControl.FlopColorBar = Flop;
                    return DialogResult.OK;
                }
                // Any other dialog is taken to be the create dialog; the widths 6 and 8 are what
                // the create test checks.
                ColorBarEditor.View.FrmCreateColorBar create = (ColorBarEditor.View.FrmCreateColorBar)form;
                create.ItemName = Names.Dequeue();
                create.StdPatchWidth = 6;
                create.ColorBarHeight = 8;
                return DialogResult.OK;
            }

            public override void PopupMessageBox(string message)
            {
                Messages.Add(message);
            }

            public override void PopupMessageBoxWithTitle(string message, string title)
            {
                Messages.Add(message);
            }

            public override void PopupErrorMessageBox(Exception exception)
            {
                // Rethrows with its original stack trace, so an error the library would show fails
                // the test.
                ExceptionDispatchInfo.Capture(exception).Throw();
            }
        }

        #endregion
    }
}
