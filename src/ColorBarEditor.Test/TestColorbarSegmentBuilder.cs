/*
 * Checks how ColorbarSegmentBuilder turns color rectangles into one segment. It gets a segment
 * from the factory and passes the rectangles through ColorRectanglesUpdater. It then numbers a
 * patch for each rectangle from 1, in ascending order of the first constructor value, and adds up
 * the patch widths. While that sum does not exceed the sheet width, patches already in the segment
 * are added again in list order. Each test records expectations on strict mocks, replays them
 * through PrepareToPlay and calls Build once, and TearDown then verifies every recorded call.
 */
using System.Collections;
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;

namespace ColorBarEditor.Test
{
    [TestFixture]
    public class TestColorbarSegmentBuilder
    {
        /// <summary>
        /// Every mock below comes from this one repository, so ReplayAll and VerifyAll act on all
        /// of them together.
        /// </summary>
        MockRepository mocks;
        ColorbarSegmentBuilder target;
        PatchBuilder patchBuilder;
        ColorBar.ColorBarSegmentFactory factory;
        ColorBar.ColorBarSegment segment;
        ColorRectanglesUpdater colorRectanglesUpdater;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            // CreateMock gives strict mocks, so any call a test did not record throws during
            // replay.
            factory = mocks.CreateMock<ColorBar.ColorBarSegmentFactory>();
            patchBuilder = mocks.CreateMock<PatchBuilder>();
            colorRectanglesUpdater = mocks.CreateMock<ColorRectanglesUpdater>();
            segment = mocks.CreateMock<ColorBar.ColorBarSegment>();
        }
        [TearDown]
        public void Teardown()
        {
            // Fails the test if any recorded call, such as a segment.Add or a WidthMM read, was
            // never made.
            mocks.VerifyAll();
        }
        private void PrepareToPlay()
        {
            // Replay has to come before the target is built, so that calls from here on are
            // checked against the recorded expectations instead of being recorded as new ones.
            mocks.ReplayAll();
            target = new ColorbarSegmentBuilder(factory, patchBuilder, colorRectanglesUpdater);
        }

        /// <summary>
        /// Has the same shape as UpdateColorRectangles, because LastCall.Do needs a delegate
        /// matching the recorded method in order to supply its return value.
        /// </summary>
        private delegate List<ColorRectangle> UpdateColorRectanglesDelegate(ColorRectangle[] sortedRects);
        [Test]
        public void test_Build()
        {
            // The first constructor value orders the rectangles (black 1, red 3, blue 5), so the
            // patches are numbered black 1, red 2, blue 3 even though the array lists red first.
            ColorRectangle redRect = new ColorRectangle(3f, 0f, 5f, 5f);
            ColorRectangle blueRect = new ColorRectangle(5f, 0f, 5f, 5f);
            ColorRectangle blackRect = new ColorRectangle(1f, 0f, 5f, 5f);
            ColorRectangle[] colorRectangles = new ColorRectangle[] { redRect, blueRect, blackRect };
            ColorBar.Patch patch1 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch2 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch3 = mocks.CreateMock<ColorBar.Patch>();

            Expect.Call(factory.Create()).Return(segment);
            // Recorded as a plain statement because its result comes from the delegate below and
            // not from Expect.Call; the copy keeps the input order, so the renumbering seen below
            // is done by the builder itself.
            colorRectanglesUpdater.UpdateColorRectangles(colorRectangles);
            LastCall.Do(new UpdateColorRectanglesDelegate(sortedRects =>
            {
                return new List<ColorRectangle>(sortedRects);
            }));
            // Without mocks.Ordered() the order of calls is not checked, but the index argument
            // is, so each rectangle must get exactly this number.
            Expect.Call(patchBuilder.Build(blackRect, 1)).Return(patch1);
            segment.Add(patch1);
            // The widths 5 + 6 + 7 make 18, which already exceeds the sheet width of 17, so no
            // patch is repeated and segment.Patches is never read.
            Expect.Call(patch1.WidthMM).Return(5);
            Expect.Call(patchBuilder.Build(redRect, 2)).Return(patch2);
            segment.Add(patch2);
            Expect.Call(patch2.WidthMM).Return(6);
            Expect.Call(patchBuilder.Build(blueRect, 3)).Return(patch3);
            segment.Add(patch3);
            Expect.Call(patch3.WidthMM).Return(7);
            PrepareToPlay();
            ColorBar.ColorBarSegment result = target.Build(colorRectangles, 17);
            Assert.AreSame(segment, result);
        }

        [Test]
        public void test_Build_extendSegmentToFillSheet()
        {
            ColorRectangle redRect = new ColorRectangle(3f, 0f, 5f, 5f);
            ColorRectangle blueRect = new ColorRectangle(5f, 0f, 5f, 5f);
            ColorRectangle blackRect = new ColorRectangle(1f, 0f, 5f, 5f);
            ColorRectangle[] colorRectangles = new ColorRectangle[] { redRect, blueRect, blackRect };
            ColorBar.Patch patch1 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch2 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch3 = mocks.CreateMock<ColorBar.Patch>();

            Expect.Call(factory.Create()).Return(segment);
            colorRectanglesUpdater.UpdateColorRectangles(colorRectangles);
            LastCall.Do(new UpdateColorRectanglesDelegate(sortedRects =>
            {
                return new List<ColorRectangle>(sortedRects);
            }));
            Expect.Call(patchBuilder.Build(blackRect, 1)).Return(patch1);
            segment.Add(patch1);
            Expect.Call(patch1.WidthMM).Return(5);
            Expect.Call(patchBuilder.Build(redRect, 2)).Return(patch2);
            segment.Add(patch2);
            Expect.Call(patch2.WidthMM).Return(6);
            Expect.Call(patchBuilder.Build(blueRect, 3)).Return(patch3);
            segment.Add(patch3);
            Expect.Call(patch3.WidthMM).Return(7);

            // Returned for every Patches read; the test appends to it after each repeat so that
            // the next read sees the list as segment.Add would have grown it.
            ArrayList patchesAfterFirstPass = new ArrayList(new ColorBar.Patch[] { patch1, patch2, patch3 });
            Expect.Call(segment.Patches).Return(patchesAfterFirstPass);
            // With a sheet width of 28, the total of 18 is not above it, so the same patch1
            // instance is added again (18 + 5 = 23) without calling patchBuilder; 23 is still not
            // above 28, so patch2 follows (29), and that ends the loop.
            segment.Add(patch1); // black, width 5
            Expect.Call(patch1.WidthMM).Return(5);
            patchesAfterFirstPass.Add(patch1);

            // Repeats walk the list by position, so the second repeat takes index 1, which is
            // patch2.
            Expect.Call(segment.Patches).Return(patchesAfterFirstPass);
            segment.Add(patch2); // red, width 6
            Expect.Call(patch2.WidthMM).Return(6);
            PrepareToPlay();
            ColorBar.ColorBarSegment result = target.Build(colorRectangles, 28); 
            Assert.AreSame(segment, result);
        }

        [Test]
        public void test_Build_extendSegmentToFillSheet_multipleRepeats()
        {
            ColorRectangle redRect = new ColorRectangle(3f, 0f, 5f, 5f);
            ColorRectangle blueRect = new ColorRectangle(5f, 0f, 5f, 5f);
            ColorRectangle blackRect = new ColorRectangle(1f, 0f, 5f, 5f);
            ColorRectangle[] colorRectangles = new ColorRectangle[] { redRect, blueRect, blackRect };
            ColorBar.Patch patch1 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch2 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch3 = mocks.CreateMock<ColorBar.Patch>();

            Expect.Call(factory.Create()).Return(segment);
            colorRectanglesUpdater.UpdateColorRectangles(colorRectangles);
            LastCall.Do(new UpdateColorRectanglesDelegate(sortedRects =>
            {
                return new List<ColorRectangle>(sortedRects);
            }));
            Expect.Call(patchBuilder.Build(blackRect, 1)).Return(patch1);
            segment.Add(patch1);
            Expect.Call(patch1.WidthMM).Return(5);
            Expect.Call(patchBuilder.Build(redRect, 2)).Return(patch2);
            segment.Add(patch2);
            Expect.Call(patch2.WidthMM).Return(6);
            Expect.Call(patchBuilder.Build(blueRect, 3)).Return(patch3); 
            segment.Add(patch3);
            Expect.Call(patch3.WidthMM).Return(7);

            ArrayList patchesAfterFirstPass = new ArrayList(new ColorBar.Patch[] { patch1, patch2, patch3 });
            Expect.Call(segment.Patches).Return(patchesAfterFirstPass);
            // With a sheet width of 36 the total runs 18, 23, 29, 36; because 36 does not exceed
            // the width, one more patch is added, cycling back to patch1 at index 3 of the
            // six-item list, for 41 in total.
            segment.Add(patch1); // black, width 5
            Expect.Call(patch1.WidthMM).Return(5);
            patchesAfterFirstPass.Add(patch1);

            Expect.Call(segment.Patches).Return(patchesAfterFirstPass);
            segment.Add(patch2); // red, width 6
            Expect.Call(patch2.WidthMM).Return(6);
            patchesAfterFirstPass.Add(patch2);

            Expect.Call(segment.Patches).Return(patchesAfterFirstPass);
            segment.Add(patch3); // blue, width 7
            Expect.Call(patch3.WidthMM).Return(7);
            patchesAfterFirstPass.Add(patch3);

            Expect.Call(segment.Patches).Return(patchesAfterFirstPass);
            // No append follows this add, because 41 exceeds 36 and Patches is not read again.
            segment.Add(patch1); // black, width 5
            Expect.Call(patch1.WidthMM).Return(5);

            PrepareToPlay();
            ColorBar.ColorBarSegment result = target.Build(colorRectangles, 36);
            Assert.AreSame(segment, result);
        }

        [Test]
        public void test_Build_invalidPatch()
        {
            ColorRectangle redRect = new ColorRectangle(3f, 0f, 5f, 5f);
            ColorRectangle blueRect = new ColorRectangle(5f, 0f, 5f, 5f);
            ColorRectangle blackRect = new ColorRectangle(1f, 0f, 5f, 5f);
            ColorRectangle[] colorRectangles = new ColorRectangle[] { redRect, blueRect, blackRect };
            ColorBar.Patch patch1 = mocks.CreateMock<ColorBar.Patch>();
            ColorBar.Patch patch2 = mocks.CreateMock<ColorBar.Patch>();

            Expect.Call(factory.Create()).Return(segment);
            colorRectanglesUpdater.UpdateColorRectangles(colorRectangles);
            LastCall.Do(new UpdateColorRectanglesDelegate(sortedRects =>
            {
                return new List<ColorRectangle>(sortedRects);
            }));
            Expect.Call(patchBuilder.Build(blackRect, 1)).Return(patch1);
            segment.Add(patch1);
            Expect.Call(patch1.WidthMM).Return(5);
            // A null from patchBuilder means no Add and no WidthMM read for red, yet blue still
            // gets index 3, so the numbering follows position in the ordered list and not the
            // count of patches added.
            Expect.Call(patchBuilder.Build(redRect, 2)).Return(null); // red patch gets skipped
            Expect.Call(patchBuilder.Build(blueRect, 3)).Return(patch2);
            segment.Add(patch2);
            // The widths 5 + 7 = 12 already exceed 11, so nothing is repeated.
            Expect.Call(patch2.WidthMM).Return(7);
            PrepareToPlay();
            ColorBar.ColorBarSegment result = target.Build(colorRectangles, 11);
            Assert.AreSame(segment, result);
        }
    }
}
