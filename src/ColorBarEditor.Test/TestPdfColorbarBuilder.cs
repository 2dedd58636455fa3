/*
 * Covers the two steps of PdfColorbarBuilder. GetColorRectangles runs the parser's block
 * extraction and its filter for filled rectangles, turns each remaining block into a rectangle,
 * then asks RectangleFilter for the common height and keeps the rectangles near it.
 * CreateColorbarDefinition builds a segment for the sheet width, takes the common width, and
 * passes both to the definition factory.
 */
using System.Collections.Generic;
using System.IO;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;

namespace ColorBarEditor.Test
{
    [TestFixture]
    public class TestPdfColorbarBuilder : TestHelper
    {
        MockRepository mocks;
        PdfColorbarBuilder target;
        PdfRectangleParser parser;
        Stream stream;
        RectangleFilter filter;
        ColorBarDefinitionFactory factory;
        ColorbarSegmentBuilder segmentBuilder;
        ColorBarSegment segment;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            factory = mocks.CreateMock<ColorBarDefinitionFactory>();
            parser = mocks.CreateMock<PdfRectangleParser>();
            filter = mocks.CreateMock<RectangleFilter>();
            segmentBuilder = mocks.CreateMock<ColorbarSegmentBuilder>();
            stream = mocks.CreateMock<Stream>();
            segment = mocks.CreateMock<ColorBarSegment>();
        }
        [TearDown]
        public void Teardown()
        {
            mocks.VerifyAll();
        }
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
            target = new PdfColorbarBuilder(factory, parser, filter, segmentBuilder);
        }

        [Test]
        public void test_GetColorRectangles()
        {
            List<long> offsets = new List<long>();
            // An empty array is enough here, since it only flows from GetRectangleBlocks into the
            // filter; the two filtered blocks drive the rest.
            string[][] blocks = new string[0][];
            string[] block1 = SArray("A", "B");
            string[] block2 = SArray("C", "D");
            string[][] filteredBlocks = new string[][] { block1, block2 };
            ColorRectangle r1 = new ColorRectangle();
            ColorRectangle r2 = new ColorRectangle();
            // This is a separate list holding r1 and r2 in block order; the expectations match it
            // by contents, so the converted rectangles must be collected in that order.
            List<ColorRectangle> allRectangles = new List<ColorRectangle>(new ColorRectangle[] { r1, r2 });
            ColorRectangle[] filteredRectangles = new ColorRectangle[0];

            Expect.Call(parser.GetRectangleBlocks(offsets, stream)).Return(blocks);
            Expect.Call(parser.FilterBlocksForFilledRectangles(blocks)).Return(filteredBlocks);
            Expect.Call(parser.TextToRectangle(block1)).Return(r1);
            Expect.Call(parser.TextToRectangle(block2)).Return(r2);
            Expect.Call(filter.CommonHeight(allRectangles)).Return(123.4f);
            Expect.Call(filter.KeepRectanglesNearHeight(allRectangles, 123.4f)).Return(filteredRectangles);
            PrepareToPlay();
            // The result is the filter's own array, returned as is.
            Assert.AreSame(filteredRectangles, target.GetColorRectangles(offsets, stream));
        }
        [Test]
        public void test_CreateColorbarDefinition()
        {
            ColorRectangle[] colorRectangles = new ColorRectangle[] { new ColorRectangle(5) };
            ColorBarDefinition expectedResult = mocks.CreateMock<ColorBarDefinition>();
            Expect.Call(segmentBuilder.Build(colorRectangles, 350)).Return(segment);
            // The 6 from CommonWidth is passed to the factory right after the 5 the single
            // rectangle was constructed with.
            Expect.Call(filter.CommonWidth(colorRectangles)).Return(6);
            // The name is the path's file name without its extension, and the description puts a
            // fixed prefix before the full path.
            Expect.Call(factory.CreateColorBarDefinition("name", EColorbarType.BuiltFromPDF,
                "Created from colorbar PDF file: full/file/name.ext", 5, 6, segment)).Return(expectedResult);
            PrepareToPlay();
            ColorBarDefinition result = target.CreateColorbarDefinition(colorRectangles, "full/file/name.ext", 350);
            Assert.AreSame(expectedResult, result);
        }
    }
}
