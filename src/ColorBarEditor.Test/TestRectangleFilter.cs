/*
 * Tests RectangleFilter against a shared list of seven ColorRectangle values, checking that it
 * finds the most frequent height and width, and the result of keeping rectangles near a given
 * height.
 */
using System.Drawing;
using System.Collections.Generic;
using NUnit.Framework;

namespace ColorBarEditor.Test
{
	[TestFixture]
	public class TestRectangleFilter
	{
		private RectangleFilter target;
		private List<ColorRectangle> list;

		[SetUp]
		public void Setup()
		{
			target = new RectangleFilter();

			// The second constructor values (30, 40, 30, 10, 32, 30, 20) have 30 most often, and
			// the first (1, 2, 2, 3, 1, 2, 3) have 2 most often. These match the expected
			// CommonHeight of 30 and CommonWidth of 2.
			list = new List<ColorRectangle>(new ColorRectangle[]
			{
				new ColorRectangle(1,30),
				new ColorRectangle(2,40),
				new ColorRectangle(2,30),
				new ColorRectangle(3,10),
				new ColorRectangle(1,32),
				new ColorRectangle(2,30),
				new ColorRectangle(3,20),
			} );
		}


		[TearDown]
		public void Teardown()
		{
		}


		[Test]
		public void test_CommonHeight()
		{
			Assert.AreEqual(30, target.CommonHeight(list));
		}


		[Test]
		public void test_CommonWidth()
		{
			Assert.AreEqual(2, target.CommonWidth(list.ToArray()));
		}


		[Test]
		public void test_KeepRectanglesNearHeight()
		{
			// Filtering near height 30 is expected to return four rectangles, each reporting
			// height 30.
			ColorRectangle[] actual = target.KeepRectanglesNearHeight(list, 30);
			Assert.AreEqual(4, actual.Length);
			Assert.AreEqual(30, actual[0].Rectangle.Height);
			Assert.AreEqual(30, actual[1].Rectangle.Height);
			Assert.AreEqual(30, actual[2].Rectangle.Height);
			Assert.AreEqual(30, actual[3].Rectangle.Height);
		}
	}
}
