/*
 * Pins down how PatchBuilder.Build classifies the ink values of one rectangle and which
 * PatchFactory method it calls, passing the rectangle's width, height and the given index through.
 * The tests show ink numbers K=1, C=2, M=3 and Y=4, and a spot color numbered SpotColor + 5. All
 * zeros give paper, one ink at 100 a solid, and one ink below 100 a tint. Two inks at 100 give an
 * overprint, three at 100 a grey solid, and three not all at 100 a grey tint. Any other shape, or
 * an extra color key, gives a not-used patch.
 */
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using ColorBar;

namespace ColorBarEditor.Test
{
    [TestFixture]
    public class TestPatchBuilder
    {
        MockRepository mocks;
        PatchBuilder target;
        PatchFactory factory;
        Patch patch;


        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            factory = mocks.CreateMock<PatchFactory>();
            // Every case returns this single mock, and the assertions check that Build hands back
            // the factory's result unchanged.
            patch = mocks.CreateMock<Patch>();
        }
        [TearDown]
        public void Teardown()
        {
            mocks.VerifyAll();
        }
        private void PrepareToPlay()
        {
            mocks.ReplayAll();
            // The target is rebuilt each time this helper runs, so the second case in a test gets
            // a fresh one.
            target = new PatchBuilder(factory);
        }

        /// <summary>
        /// Sets only the C, M, Y and K keys; the width and height go to the constructor and come
        /// back as the factory's size arguments, so 8 and 13 become 8d and 13d.
        /// </summary>
        private static ColorRectangle MakeColorRectangle(int c, int m, int y, int k, int w, int h)
        {
            ColorRectangle result = new ColorRectangle(w, h);
            result.Color["C"] = c;
            result.Color["M"] = m;
            result.Color["Y"] = y;
            result.Color["K"] = k;
            return result;
        }


        [Test]
        public void test_Build_paper()
        {
            ColorRectangle rectangle = MakeColorRectangle(0, 0, 0, 0, 4, 5);
            Expect.Call(factory.CreatePaper(4, 5, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_solid()
        {
            ColorRectangle rectangle = MakeColorRectangle(100, 0, 0, 0, 8, 13);
            // C at 100 on its own is a solid of ink 2, and Y on its own (below) is ink 4; the
            // boolean argument is true in every colored case here.
            Expect.Call(factory.CreateSolid(2, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            // Returns every mock to record mode so the second case can record its own expectation
            // before PrepareToPlay replays it.
            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(0, 0, 100, 0, 8, 13);
            Expect.Call(factory.CreateSolid(4, 8d, 13d, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_spotColor()
        {
            ColorRectangle rectangle = MakeColorRectangle(100, 0, 0, 0, 8, 13);
            // A spot color takes precedence over the CMYK ink: SpotColor 2 gives ink 7 although C
            // is 100, and SpotColor 0 gives ink 5.
            rectangle.SpotColor = 2;
            Expect.Call(factory.CreateSolid(7, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(0, 0, 100, 0, 8, 13);
            rectangle.SpotColor = 0;
            Expect.Call(factory.CreateSolid(5, 8d, 13d, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_tintSpotColor()
        {
            ColorRectangle rectangle = MakeColorRectangle(100, 0, 0, 0, 8, 13);
            rectangle.SpotColor = 2;
            // With a spot color, the Pct key supplies the tint value, so 75 here yields a tint of
            // ink 7 at 75.
            rectangle.Color["Pct"] = 75;
            Expect.Call(factory.CreateTint(7, 75, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));
        }
        [Test]
        public void test_Build_UnrecognizedWellCreates_NotUsed()
        {
            ColorRectangle rectangle = new ColorRectangle(4, 8);
            // An extra key such as this one stops recognition; CreateNotUsed then gets only the
            // size and the index.
            rectangle.Color["Unknown"] = 100; // throw off recognition
            Expect.Call(factory.CreateNotUsed(4, 8, 1)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 1)); 
        }

        [Test]
        public void test_Build_tint()
        {
            ColorRectangle rectangle = MakeColorRectangle(0, 67, 0, 0, 8, 13);
            // M at 67 on its own is a tint of ink 3 at 67, and K at 55 (below) is ink 1 at 55.
            Expect.Call(factory.CreateTint(3, 67, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(0, 0, 0, 55, 8, 13);
            Expect.Call(factory.CreateTint(1, 55, 8d, 13d, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_overPrint()
        {
            ColorRectangle rectangle = MakeColorRectangle(100, 0, 100, 0, 8, 13);
            // C and Y at 100 give an overprint of inks 2 and 4, and M and Y give 3 and 4.
            Expect.Call(factory.CreateOverPrint(2, 4, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(0, 100, 100, 0, 8, 13);
            Expect.Call(factory.CreateOverPrint(3, 4, 8d, 13d, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_GreySolid()
        {
            ColorRectangle rectangle = MakeColorRectangle(100, 100, 100, 0, 8, 13);
            // C, M and Y at 100 give inks 2, 3 and 4; with K in place of Y the third ink is 1.
            Expect.Call(factory.CreateGreySolid(2, 3, 4, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(100, 100, 0, 100, 8, 13);
            Expect.Call(factory.CreateGreySolid(2, 3, 1, 8d, 13d, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_GreyTint()
        {
            ColorRectangle rectangle = MakeColorRectangle(100, 34, 100, 0, 8, 13);
            // Inks and values are passed as two matching triples: C and Y at 100 come before M at
            // 34, giving inks 2, 4, 3 with 100, 100, 34, while C 30, M 30, K 40 give 2, 3, 1 with
            // 30, 30, 40.
            Expect.Call(factory.CreateGreyTint(2, 4, 3, 100, 100, 34, 8d, 13d, true, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(30, 30, 0, 40, 8, 13);
            Expect.Call(factory.CreateGreyTint(2, 3, 1, 30, 30, 40, 8d, 13d, true, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
        [Test]
        public void test_Build_UnrecognizedFormation_buildsNotUsed()
        {
            // Four inks in use, or two inks below 100, match no shape and give a not-used patch
            // sized 8 by 13.
            ColorRectangle rectangle = MakeColorRectangle(100, 34, 100, 100, 8, 13);
            Expect.Call(factory.CreateNotUsed(8d, 13d, 4)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 4));

            mocks.BackToRecordAll();
            rectangle = MakeColorRectangle(30, 30, 0, 0, 8, 13);
            Expect.Call(factory.CreateNotUsed(8d, 13d, 7)).Return(patch);
            PrepareToPlay();
            Assert.AreSame(patch, target.Build(rectangle, 7));
        }
    }
}
