/*
 * Stores two bars into one temporary .cbl file: a normal bar of four patches (solid, gray tint,
 * break, paper) and a solid bar of one tint patch. Each bar is stored through its own data source.
 * CblColorbarReader then reads the file back, and the test checks names, types, sizes, ink wells
 * and tints in store order. The file is deleted in finally even when an assertion fails.
 */
using System.IO;
using ColorBar;
using NUnit.Framework;

namespace ColorBarEditor.Test
{
    [TestFixture]
    public class TestCblLibraryFile
    {
        [Test]
        public void test_TwoColorBarsWrittenToACblFileReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cbl");
            try
            {
                ColorBarDataSourceFactory factory = new ColorBarDataSourceFactory();
                ColorBarDefinition normal = new ColorBarDefinitionNoPatches("Normal bar", 5, 6);
                normal.AddPatch(Patch.CreateSolid(1, 5, 6, true, 0));
                // Three ink wells (2, 3, 4) with tints 50, 40, 40, and a width of 5.5 that checks
                // a fractional width survives the round trip.
                normal.AddPatch(Patch.CreateGrayTint(2, 3, 4, 50, 40, 40, 5.5, 6, true, 1));
                normal.AddPatch(Patch.CreateBreak(22, 6, true, 2));
                normal.AddPatch(Patch.CreatePaper(5, 6, true, 3));
                ColorBarDefinition solid = new ColorBarDefinitionSolidNoPatches("Solid bar");
                solid.AddPatch(Patch.CreateTint(7, 30, 5, 5, true, 0));
                factory.CreateXMLColorBarDataSource(file).StoreColorBarDefinition(normal);
                // A second data source stores the solid bar with ECheckIfFileChanged; the
                // assertions expect both bars to be in the file afterwards.
                factory.CreateXMLColorBarDataSource(file).StoreColorBarDefinition(solid, XMLColorBarDataSource.EFileExistsMode.ECheckIfFileChanged);

                ColorBarDefinition[] read = new CblColorbarReader(factory).FromFile(file);

                // Bars come back in the order they were stored, so read[0] is the normal bar and
                // read[1] the solid one.
                Assert.AreEqual(2, read.Length);
                Assert.AreEqual("Normal bar", read[0].Name);
                Assert.AreEqual(EColorbarType.Normal, read[0].ColorbarType);
                Assert.AreEqual(5, read[0].StandardWidth);
                Assert.AreEqual(6, read[0].Height);
                Assert.AreEqual(4, read[0].PatchCount);
                // Index 1 is the gray tint patch, the second one added.
                Patch grayTint = read[0].GetPatch(1);
                Assert.AreEqual(EPatchType.GRAY_TINT, grayTint.Type);
                Assert.AreEqual(5.5, grayTint.WidthMM);
                Assert.AreEqual(new[] { 2, 3, 4 }, grayTint.GetInkwellsForPatch());
                Assert.AreEqual(new[] { 50, 40, 40 }, grayTint.GetTintsForPatch());
                Assert.AreEqual(EPatchType.BREAK, read[0].GetPatch(2).Type);
                Assert.AreEqual("Solid bar", read[1].Name);
                Assert.AreEqual(EColorbarType.Solid, read[1].ColorbarType);
                Assert.AreEqual(1, read[1].PatchCount);
                Assert.AreEqual(new[] { 30 }, read[1].GetPatch(0).GetTintsForPatch());
            }
            finally
            {
                // Runs whether or not the assertions pass, so no temp file is left behind.
                File.Delete(file);
            }
        }
    }
}
