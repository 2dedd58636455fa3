/*
 * Checks ink changes two ways. First, the whole editor is wired as the library's EDIT wires it,
 * and an overridden PopupDialogAndBlock clicks through the ink chooser. Second,
 * InkColorChangerPresenter runs alone against a fake view. Colours are compared as Lab strings
 * rounded to two decimals, so separate objects with the same colour compare equal. The first test
 * reads the wells back from the same ATS2IniFile to show the choice was saved. The second shows a
 * colour picked before any well is selected changes nothing, and afterwards only the selected well
 * changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.UI.TigerStudio.Ink;
using AlraLio.Utility.Application;
using AlraLio.Utility.IniFile;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.UI;
using ColorBar;
using ColorLibrary.UI;
using NUnit.Framework;

namespace ColorBarEditor.Test
{
    /// <summary>
    /// Changing the inks: the editor's CHANGE INKS as the program joins it, and the presenter's rule.
    /// </summary>
    [TestFixture]
    public class TestInkChooser
    {
        /// <summary>
        /// Caption of a chooser control and a library colour name; the expected Lab comes from the
        /// same library entry.
        /// </summary>
        private const string CHOSEN_COLOR = "Warm Red";

        [Test]
        public void test_ChangeInksSavesTheColourChosenForWellOne()
        {
            TestingINIFileFactory iniFileFactory = new TestingINIFileFactory();
            ATS2IniFile ats2IniFile = new ATS2IniFile(iniFileFactory);
            // Wells read before the editor runs, used as the baseline that wells 2 and up must
            // keep.
            InkWellsInterface before = new InkWells(ats2IniFile);
            using (ChoosingEditor form = new ChoosingEditor())
            {
                OpenEditor(form, ats2IniFile, iniFileFactory);
                // The button is found by caption and clicked through reflection; ChoosingEditor
                // answers the dialog it opens.
                ClickOn(form.Controls.Cast<Control>().Single(c => c.Text == "CHANGE INKS"));
            }

            // A new InkWells on the same ATS2IniFile shows what the editor wrote.
            InkWellsInterface after = new InkWells(ats2IniFile);
            Assert.AreEqual(LabOf(LibraryColor(CHOSEN_COLOR).Color), LabOf(after.GetInk(1).GetInkColor()));
            for (int well = 2; well <= InkWells.NUMBER_OF_WELLS; well++)
            {
                Assert.AreEqual(LabOf(before.GetInk(well)), LabOf(after.GetInk(well)), "well " + well);
            }
        }

        [Test]
        public void test_ChosenColourLandsOnTheSelectedWellOnly()
        {
            InkWellsInterface inks = new InkWells(new ATS2IniFile(new TestingINIFileFactory()));
            // The model gets a clone, so inks stays unchanged as the baseline.
            InkColorChangerModel model = new InkColorChangerModel((InkWellsInterface)inks.Clone(), EIllumObs.ILLUM_D50_OBS_2DEG,
                EDensityStatus.E_STATUS_T, EApplicationType.GRAPHIC_ARTS);
            FakeInkChooserView view = new FakeInkChooserView();
            TargetColor green = LibraryColor("Green");
            // The presenter is kept alive only by subscribing to the view's events; PickWell and
            // PickColor would throw if it had not subscribed.
            new InkColorChangerPresenter(view, model, new List<TargetColor> { green });

            view.PickColor(green);
            for (int well = 1; well <= InkWells.NUMBER_OF_WELLS; well++)
            {
                Assert.AreEqual(LabOf(inks.GetInk(well)), LabOf(model.InkWells.GetInk(well)), "no well selected: well " + well);
            }

            view.PickWell(3);
            view.PickColor(green);
            // AreSame shows the picked colour object itself is stored and shown, not a copy.
            Assert.AreSame(green.Color, model.InkWells.GetInk(3).GetInkColor());
            Assert.AreSame(green.Color, view.ShownInks[3].GetInkColor());
            for (int well = 1; well <= InkWells.NUMBER_OF_WELLS; well++)
            {
                if (well != 3)
                {
                    Assert.AreEqual(LabOf(inks.GetInk(well)), LabOf(model.InkWells.GetInk(well)), "well " + well);
                }
            }
        }

        /// <summary>Joins the editor to a bar as the library's EDIT does (ShowDialogColorBarEditor, PopupColorBarEditor), without showing it.</summary>
        private static void OpenEditor(FormColorBarEditor form, ATS2IniFile ats2IniFile, IINIFileFactory iniFileFactory)
        {
            InstrumentOptions instrumentOptions = new InstrumentOptions(iniFileFactory);
            EApplicationType applicationType = EApplicationType.ColorBarEditor;
            DefaultSystemCalSpaceType calSpaceType = new DefaultSystemCalSpaceType(new PressToolOptionsFromIniFile(iniFileFactory), instrumentOptions, applicationType);
            // The data source points at a random temp path that is never created here.
            ColorBarLibraryModel library = new ColorBarLibraryModel(new ColorBarDataSourceFactory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())),
                new DefaultSettingsDataSource(iniFileFactory), null, EIllumObs.ILLUM_D50_OBS_2DEG, EDensityStatus.E_STATUS_T,
                applicationType, false, ats2IniFile, calSpaceType);

            ColorBarDefinition bar = new ColorBarDefinitionNoPatches("Bar", 5, 5);
            bar.AddPatch(Patch.CreateSolid(1, 5, 5, true, 0));
            bar.AddPatch(Patch.CreateSolid(2, 5, 5, true, 1));
            ColorBarEditorModel model = new ColorBarEditorModel(library.ColorBarDataSource, bar, library.GetColorBarPatchTypeMapper(),
                library.TintPercentages, library.InkWells, library.EIllumOBS, library.EDensityStatus, library.PaperColor,
                library.GetApplicationType(), ats2IniFile, calSpaceType);
            form.SetPaperColor(library.PaperColor);
            form.SetEIllumOBS(library.EIllumOBS);
            // The controller joins the model and the form; the test only needs the button wiring
            // this sets up.
            new ColorBarEditorController(model, form, new InkColorChangerBuilder(), ats2IniFile, instrumentOptions,
                new CurrentSystemCalSpaceType(), new CurrentMeasurementConditionHolder(), new GenericGUI.Shower(form));
        }

        private static TargetColor LibraryColor(string name)
        {
            return new ColorDataSourceFactory().OpenColorLibrary().Single(c => c.Name == name);
        }

        private static string LabOf(Ink ink)
        {
            // An empty well becomes "no ink", so two empty wells compare equal instead of
            // throwing.
            return ink == null ? "no ink" : LabOf(ink.GetInkColor());
        }

        private static string LabOf(ColorData color)
        {
            ColorStructs.CIELABCOORD lab = color.GetLab();
            return string.Format("{0:f2} {1:f2} {2:f2}", lab.L, lab.a, lab.b);
        }

        private static void ClickOn(Control control)
        {
            // OnClick is protected, so reflection raises Click as a user click would, without
            // showing the form.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Answers the ink chooser as the user would: well 1, then the chosen library colour, then OK.</summary>
        private class ChoosingEditor : FormColorBarEditor
        {
            public override DialogResult PopupDialogAndBlock(Form form)
            {
                // The dialog is disposed once it has been answered.
                using (form)
                {
                    InkWellSelectionUserControl wells = form.Controls.OfType<InkWellSelectionUserControl>().Single();
                    // Clicks the horizontal middle at 1/32 of the height, the point relied on to
                    // hit well one; for example, a height of 320 gives y 10.
                    MouseEventArgs onWellOne = new MouseEventArgs(MouseButtons.Left, 1, wells.Width / 2, wells.Height / 32, 0);
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wells, new object[] { onWellOne });
                    // Colour controls sit one level below the form's controls, so their children
                    // are searched.
                    ClickOn(form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Single(c => c.Text == CHOSEN_COLOR));
                    ClickOn(form.Controls.Cast<Control>().Single(c => c.Text == "OK"));
                    // Returns the DialogResult that the OK click set on the form.
                    return form.DialogResult;
                }
            }
        }

        /// <summary>An ink chooser the test picks in.</summary>
        private class FakeInkChooserView : Control, IInkChooserView
        {
            public readonly Dictionary<int, Ink> ShownInks = new Dictionary<int, Ink>();

            /// <summary>
            /// Empty accessors ignore subscriptions, so close is never raised.
            /// </summary>
            public event Action CloseAction
            {
                add { }
                remove { }
            }

            public event Action<int> InkWellSelected;

            public event Action<TargetColor> TargetColorSelected;

            public void PickWell(int well)
            {
                // Throws NullReferenceException if nothing has subscribed to the event.
                InkWellSelected(well);
            }

            public void PickColor(TargetColor color)
            {
                TargetColorSelected(color);
            }

            public void ShowInkWell(int well, Ink ink)
            {
                // Keeps the last ink the presenter showed for each well.
                ShownInks[well] = ink;
            }

            public void ShowColorLibrary(IList<TargetColor> colors)
            {
            }
        }
    }
}
