/*
 * Drives PdfColorbarReader.FromFile through its three outcomes. FromFile opens the file through
 * StreamFactory, reads the cross-reference offsets, gets rectangles from PdfColorbarBuilder and
 * closes the stream. If there are no rectangles it shows a message and returns null. Otherwise it
 * asks for a sheet size and returns null on cancel, or a one-element array holding the built
 * definition.
 */
using System.Collections.Generic;
using System.IO;
using ColorBar;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.PDF;

namespace ColorBarEditor.Test
{
    [TestFixture]
    public class TestPdfColorbarReader
    {
        MockRepository mocks;
        PdfColorbarReader target;
        PdfColorbarBuilder builder;
        XRefReader xRefReader;
        StreamFactory streamFactory;
        ISheetSizeShower sheetSizeShower;
        Shower messageboxShower;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            xRefReader = mocks.CreateMock<XRefReader>();
            builder = mocks.CreateMock<PdfColorbarBuilder>();
            streamFactory = mocks.CreateMock<StreamFactory>();
            sheetSizeShower = mocks.CreateMock<ISheetSizeShower>();
            messageboxShower = mocks.CreateMock<Shower>();
        }
        [TearDown]
        public void Teardown()
        {
            mocks.VerifyAll();
        }
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
            // The constructor takes the message shower before the sheet-size shower, the reverse
            // of the field order.
            target = new PdfColorbarReader(xRefReader, builder, streamFactory, messageboxShower, sheetSizeShower);
        }

        [Test]
        public void test_FromFile()
        {
            Stream mockStream = mocks.CreateMock<Stream>();
            List<long> offsets = new List<long>();
            ColorRectangle[] rectangles = new ColorRectangle[] { new ColorRectangle() };
            ColorBarDefinition mockColorbarDefinition = mocks.CreateMock<ColorBarDefinition>();


            Expect.Call(streamFactory.CreateFileStream("file", FileMode.Open)).Return(mockStream);
            Expect.Call(xRefReader.FindUniqueNonFreeOffsets(mockStream)).Return(offsets);
            Expect.Call(builder.GetColorRectangles(offsets, mockStream)).Return(rectangles);
            // Close is recorded in all three tests, so the stream must be closed whether
            // rectangles were found or not and whether or not the dialog is cancelled.
            mockStream.Close();
            Expect.Call(sheetSizeShower.Show()).Return(true);
            // SheetSize is read only after Show returns true, and the 350 goes to
            // CreateColorbarDefinition together with the file name as given.
            Expect.Call(sheetSizeShower.SheetSize).Return(350);
            Expect.Call(builder.CreateColorbarDefinition(rectangles, "file", 350)).Return(mockColorbarDefinition);
            PrepareToPlay();
            ColorBarDefinition[] result = target.FromFile("file");
            Assert.AreEqual(1, result.Length);
            Assert.AreSame(mockColorbarDefinition, result[0]);
        }
        [Test]
        public void test_FromFile_sheetSizeShowerCancelled()
        {
            Stream mockStream = mocks.CreateMock<Stream>();
            List<long> offsets = new List<long>();
            ColorRectangle[] rectangles = new ColorRectangle[] { new ColorRectangle() };

            Expect.Call(streamFactory.CreateFileStream("file", FileMode.Open)).Return(mockStream);
            Expect.Call(xRefReader.FindUniqueNonFreeOffsets(mockStream)).Return(offsets);
            Expect.Call(builder.GetColorRectangles(offsets, mockStream)).Return(rectangles);
            mockStream.Close();
            // When Show returns false, FromFile returns null; SheetSize and
            // CreateColorbarDefinition are not recorded, so calling them would throw on the strict
            // mocks.
            Expect.Call(sheetSizeShower.Show()).Return(false);
            PrepareToPlay();

            ColorBarDefinition[] result = target.FromFile("file");
            Assert.IsNull(result);
        }
        [Test]
        public void test_FromFile_noRectanglesFound()
        {
            Stream mockStream = mocks.CreateMock<Stream>();
            List<long> offsets = new List<long>();
            // An empty array stops FromFile before the sheet-size dialog, which is why Show is not
            // recorded here.
            ColorRectangle[] rectangles = new ColorRectangle[0];

            Expect.Call(streamFactory.CreateFileStream("file", FileMode.Open)).Return(mockStream);
            Expect.Call(xRefReader.FindUniqueNonFreeOffsets(mockStream)).Return(offsets);
            Expect.Call(builder.GetColorRectangles(offsets, mockStream)).Return(rectangles);
            mockStream.Close();
            // The text and the title must both match exactly for this expectation to be met.
            messageboxShower.PopupMessageBoxWithTitle(
                "The PDF file does not contain any rectangle definitions to build a "
              + "colorbar from.", "Import PDF Color bar");
            PrepareToPlay();

            ColorBarDefinition[] result = target.FromFile("file");
            Assert.IsNull(result);
        }
    }
}
