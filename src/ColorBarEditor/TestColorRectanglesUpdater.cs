/*
 * NUnit tests for ColorRectanglesUpdater that cover spot renumbering, gap filling and placeholder
 * handling. Each test builds a fresh array of default patches, which sit at the origin with zero
 * size and no spot. No gaps appear unless a test sets the rectangles.
 */
using System.Collections.Generic;
using System.Drawing;
using NUnit.Framework;

namespace ColorBarEditor
{
    [TestFixture()]
    public class TestColorRectanglesUpdater
    {
        private ColorRectanglesUpdater _target;

        [SetUp()]
        public void SetUp()
        {
            // A new updater is made for each test, although it keeps no state between calls.
            _target = new ColorRectanglesUpdater();
        }

        [Test()]
        public void test_NoSpots()
        {
            // Default patches keep SpotColor -1 and produce no holes, so the count stays 4.
            var rects = new[] { new ColorRectangle(), new ColorRectangle(), new ColorRectangle(), new ColorRectangle() };
            List<ColorRectangle> res = _target.UpdateColorRectangles(rects);
            Assert.AreEqual(4, res.Count);
            for (int i = 0; i < res.Count; i++)
                Assert.AreEqual(-1, res[i].SpotColor);
        }

        [Test()]
        public void test_SpotsInOrder()
        {
            var rects = new[] { new ColorRectangle(), new ColorRectangle(), new ColorRectangle(), new ColorRectangle() };
            for (int i = 0; i < rects.Length; i++)
                rects[i].SpotColor = i;
            List<ColorRectangle> res = _target.UpdateColorRectangles(rects);
            Assert.AreEqual(4, res.Count);
            // Spots that are already dense and in first-seen order keep their values.
            for (int i = 0; i < res.Count; i++)
                Assert.AreEqual(i, res[i].SpotColor);
        }

        [Test()]
        public void test_SpotsOutOfOrder()
        {
            var rects = new[] { new ColorRectangle(), new ColorRectangle(), new ColorRectangle(), new ColorRectangle() };
            // Assigns spots 3,2,1,0; renumbering by first appearance turns them into 0,1,2,3.
            for (int i = rects.Length - 1; i >= 0; i--)
                rects[i].SpotColor = rects.Length - 1 - i;
            List<ColorRectangle> res = _target.UpdateColorRectangles(rects);
            Assert.AreEqual(4, res.Count);
            for (int i = 0; i < res.Count; i++)
                Assert.AreEqual(i, res[i].SpotColor);
        }

        [Test()]
        public void test_SpotRepeat()
        {
            var rects = new[] { new ColorRectangle(), new ColorRectangle(), new ColorRectangle(), new ColorRectangle() };
            // Spots 1,0,1,0: spot 1 is seen first and becomes 0, spot 0 becomes 1, so the result
            // is 0,1,0,1.
            rects[0].SpotColor = 1;
            rects[1].SpotColor = 0;
            rects[2].SpotColor = 1;
            rects[3].SpotColor = 0;
            List<ColorRectangle> res = _target.UpdateColorRectangles(rects);
            Assert.AreEqual(4, res.Count);
            Assert.AreEqual(0, res[0].SpotColor);
            Assert.AreEqual(1, res[1].SpotColor);
            Assert.AreEqual(0, res[2].SpotColor);
            Assert.AreEqual(1, res[3].SpotColor);
        }

        [Test()]
        public void test_HolesInData()
        {
            var rects = new[] { new ColorRectangle(), new ColorRectangle(), new ColorRectangle(), new ColorRectangle() };
            // Gaps run from 5 to 10 and from 20 to 25. Each becomes a 5-wide patch at the start of
            // the gap, placed between its neighbours, which gives 6 patches.
            rects[0].Rectangle = new RectangleF(0, 0, 5, 5);
            rects[1].Rectangle = new RectangleF(10, 0, 5, 5);
            rects[2].Rectangle = new RectangleF(15, 0, 5, 5);
            rects[3].Rectangle = new RectangleF(25, 0, 5, 5);
            List<ColorRectangle> res = _target.UpdateColorRectangles(rects);
            Assert.AreEqual(6, res.Count);
            Assert.AreEqual(rects[0].Rectangle, res[0].Rectangle);
            Assert.AreEqual(new RectangleF(5, 0, 5, 5), res[1].Rectangle);
            Assert.AreEqual(rects[1].Rectangle, res[2].Rectangle);
            Assert.AreEqual(rects[2].Rectangle, res[3].Rectangle);
            Assert.AreEqual(new RectangleF(20, 0, 5, 5), res[4].Rectangle);
            Assert.AreEqual(rects[3].Rectangle, res[5].Rectangle);
        }

        [Test()]
        public void test_IsSpotColorPlaceholder_SetToZero()
        {
            var rects = new[] { new ColorRectangle(), new ColorRectangle() };
            // The only spot, 1, becomes 0, and the placeholder also takes 0 with its flag cleared.
            rects[0].SpotColor = 1;
            rects[1].IsSpotColorPlaceholder = true;
            List<ColorRectangle> res = _target.UpdateColorRectangles(rects);
            Assert.AreEqual(2, res.Count);
            Assert.AreEqual(0, res[0].SpotColor);
            Assert.IsFalse(res[0].IsSpotColorPlaceholder);
            Assert.AreEqual(0, res[1].SpotColor);
            Assert.IsFalse(res[1].IsSpotColorPlaceholder);
        }
    }
}
