/*
 * Unit tests for PdfRectangleParser, which turns PDF content-stream text into colour rectangles in
 * three stages that are tested separately. GetRectangleBlocks reads line blocks from a real file
 * at the object offsets XRefReader finds. FilterBlocksForFilledRectangles reduces each block to
 * two-line pairs: a colour line followed by a 're' rectangle line. TextToRectangle parses one such
 * pair into a ColorRectangle. The tests expect stroked or stroke-coloured rectangles to be
 * labelled 'not used', and rectangles with no colour operator to be labelled 'Spot0'.
 */
using System;
using System.IO;
using System.Drawing;
using NUnit.Framework;
using AlraLio.Localization;
using AlraLio.Utility;


namespace ColorBarEditor.Test
{
	[TestFixture]
	public class TestPdfRectangleParser : TestHelper
	{
		private PdfRectangleParser target;
		private AlraLio.Utility.PDF.XRefReader xRefReader;


		/// <summary>
		/// Builds a fresh parser and reader before every test, so no state carries over between
		/// tests.
		/// </summary>
		[SetUp]
		public void Setup()
		{
			target = new PdfRectangleParser();
			xRefReader = new AlraLio.Utility.PDF.XRefReader();
		}


		[TearDown]
		public void Teardown()
		{
		}


		[Test]
		public void  test_GetRectangleBlocks()
		{
			using Stream stream = new FileStream(@"..\..\..\Components\AlraLio.Utility\TestData\5_color_dp.pdf", FileMode.Open);			

			// The same open stream goes to both calls, so the parser reads blocks at the offsets
			// the reader found in that file.
			var offsets = xRefReader.FindUniqueNonFreeOffsets(stream);
			string[][] blocks = target.GetRectangleBlocks(offsets, stream);
			// The sample file is expected to give one block of 427 lines, starting at its object
			// header line.
			Assert.AreEqual(1, blocks.Length);
			Assert.AreEqual(427, blocks[0].Length);
			Assert.AreEqual("9 0 obj", blocks[0][0]);
		}


		[Test]
		public void  test_FilterBlocksForFilledRectangles_oneRect()
		{
			string[][] input = new string[][]
			{ SArray(
			  "9 0 obj",
			  "<</Length 7307>>stream",
			  "/Layer /MC0 BDC ",
			  "0 0 0 1 k",
			  "16.271 1992.907 -9.921 9.921 re", 
			  "f") };

			// The object header, 'stream' line and BDC marker are expected to be dropped, leaving
			// only the 'k' fill colour and its 're' line.
			string[][] actual = target.FilterBlocksForFilledRectangles(input);

			Assert.AreEqual(1, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("0 0 0 1 k", actual[0][0]); 
			Assert.AreEqual("16.271 1992.907 -9.921 9.921 re", actual[0][1]); 
		}

		[Test]
		public void test_FilterBlocksForFilledRectangles_cmLine()
		{
			string[][] input = new string[][]
			{ SArray(
			  "9 0 obj",
			  "<</Length 7307>>stream",
			  "/Layer /MC0 BDC ",
			  "0 0 0 1 k",
			  "q 1 0 0 1 212.1958 2003.5752 cm", 
			  "0 0 m",
			  "8.504 0 l",
			  "8.504 -11.338 l",
			  "0 -11.338 l",
			  "f",
			  "Q") };

			string[][] actual = target.FilterBlocksForFilledRectangles(input);
			Assert.AreEqual(1, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("0 0 0 1 k", actual[0][0]);
			// The q/cm group and its m/l path are expected to collapse into one 're'. The origin
			// 212.1958 2003.5752 comes from the cm translation, and width 8.504 and height -11.338
			// come from the path's far corner.
			Assert.AreEqual("212.1958 2003.5752 8.504 -11.338 re", actual[0][1]);
		}

		[Test]
		public void test_FilterBlocksForFilledRectangles_cmLine_S()
		{
			string[][] input = new string[][]
			{ SArray(  
			  "",
			  "",
			  "",
			  "",
			  "q 1 0 0 1 339.2539 1996.5317 cm",
			  "0 0 m",
			  "-0.458 0 l",
			  "-0.034 0.563 m",
			  "-0.946 0.563 l",
			  "-0.057 1.121 m",
			  "-1.483 1.121 l",
			  "-0.034 1.682 m",
			  "-1.997 1.682 l",
			  "-0.125 2.242 m",
			  "-2.555 2.242 l",
			  "-0.068 2.804 m",
			  "-3.08 2.804 l",
			  "-0.091 3.364 m",
			  "-3.547 3.364 l",
			  "-0.068 3.925 m",
			  "-4.106 3.925 l",
			  "0.021 4.486 m",
			  "-4.643 4.486 l",
			  "-0.091 5.047 m",
			  "-5.19 5.047 l",
			  "-0.057 5.607 m",
			  "-5.703 5.607 l",
			  "-6.171 6.167 m",
			  "-0.013 6.167 l",
			  "-0.423 -3.217 m",
			  "-0.423 -4.277 l",
			  "-0.924 -2.729 m",
			  "-0.924 -4.192 l",
			  "-1.46 -2.205 m",
			  "-1.46 -4.314 l",
			  "-1.984 -1.657 m",
			  "-1.984 -4.192 l",
			  "-2.511 -1.061 m",
			  "-2.511 -4.375 l",
			  "-3.034 -0.425 m",
			  "-3.034 -4.192 l",
			  "-3.559 0.073 m",
			  "-3.559 -4.24 l",
			  "-4.084 0.563 m",
			  "-4.084 -4.314 l",
			  "-4.608 1.231 m",
			  "-4.608 -4.229 l",
			  "-5.133 1.756 m",
			  "-5.133 -4.351 l",
			  "-5.658 2.268 m",
			  "-5.658 -4.266 l",
			  "-6.182 2.889 m",
			  "-6.182 -4.229 l",
			  "-6.707 3.449 m",
			  "-6.707 -4.266 l",
			  "-7.232 3.986 m",
			  "-7.232 -4.192 l",
			  "-7.756 4.522 m",
			  "-7.756 -4.302 l",
			  "-8.293 5.132 m",
			  "0.022 -3.754 l",
			  "-8.293 5.936 m",
			  "0.034 -2.961 l",
			  "-6.73 6.692 m",
			  "0 -0.498 l",
			  "-7.541 6.74 m",
			  "0.021 -1.34 l",
			  "-8.282 6.729 m",
			  "0.022 -2.145 l",
			  "-8.282 6.729 8.277 -11.054 re",
			  "S",
			  "Q") };

			string[][] actual = target.FilterBlocksForFilledRectangles(input);
			Assert.AreEqual(1, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("not used", actual[0][0]);
			// The 're' inside the cm group is expected shifted by the translation: 339.2539 +
			// -8.282 = 330.9719 and 1996.5317 + 6.729 = 2003.2607, shown as 2003.261. The many m/l
			// strokes add no entries, and the closing 'S' with no colour line gives the label 'not
			// used'.
			Assert.AreEqual("330.9719 2003.261 8.277 -11.054 re", actual[0][1]);
		}

		[Test]
		public void test_FilterBlocksForFilledRectangles_cmLine_S_Fr()
		{
			// Reruns the stroked-path test under fr-FR, where the decimal separator is a comma, so
			// values such as '339.2539' must parse the same whatever the current culture is.
			var currentCulture = CultureManager.Culture;
		    CultureManager.SetCurrentCulture(new System.Globalization.CultureInfo("fr-FR"));
			try
			{
				test_FilterBlocksForFilledRectangles_cmLine_S();
			}
			finally
			{
				// Restores the previous culture even if the inner test fails, so later tests do
				// not run under fr-FR.
				CultureManager.SetCurrentCulture(currentCulture);
			}
		}


		[Test]
		public void  test_FilterBlocksForFilledRectangles_severalRect()
		{
			string[][] input = new string[][]
			{ SArray(  
			  "9 0 obj",
			  "<</Length 7307>>stream",
			  "/Layer /MC0 BDC ",
			  "0 0 0 1 k",
			  "16.271 1992.907 -9.921 9.921 re",
			  "f",
			  "0.5 0.4 0.4 0 k",
			  "65.909 1992.914 -9.921 9.921 re",
			  "f",
			  "0 1 0 0 k",
			  "55.992 1992.914 -9.921 9.921 re",
			  "f",
			  "0.5 0 0 0 k",
			  "85.71 1992.907 -9.921 9.921 re",
			  "f") };

			// Each 'k' line is expected to pair with the 're' that follows it, in input order,
			// giving four pairs.
			string[][] actual = target.FilterBlocksForFilledRectangles(input);
			Assert.AreEqual(4, actual.Length);
			Assert.AreEqual("0 0 0 1 k", actual[0][0]);
			Assert.AreEqual("16.271 1992.907 -9.921 9.921 re", actual[0][1]);
			Assert.AreEqual("0.5 0.4 0.4 0 k", actual[1][0]);
			Assert.AreEqual("65.909 1992.914 -9.921 9.921 re", actual[1][1]);
			Assert.AreEqual("0 1 0 0 k", actual[2][0]);
			Assert.AreEqual("55.992 1992.914 -9.921 9.921 re", actual[2][1]);
			Assert.AreEqual("0.5 0 0 0 k", actual[3][0]);
			Assert.AreEqual("85.71 1992.907 -9.921 9.921 re", actual[3][1]);
		}


		[Test]
		public void  test_FilterBlocksForFilledRectangles_oneRect_withGS0Tag()
		{
			string[][] input = new string[][]
			{ SArray(
			  "9 0 obj",
			  "<</Length 7307>>stream",
			  "/Layer /MC0 BDC ",
			  "0 0 0 1 k",
			  "/GS0 gs",
			  "16.271 1992.907 -9.921 9.921 re", 
			  "f") };

			// The '/GS0 gs' line between the colour and the rectangle is expected to be ignored,
			// so the colour still attaches to the 're'.
			string[][] actual = target.FilterBlocksForFilledRectangles(input);

			Assert.AreEqual(1, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("0 0 0 1 k", actual[0][0]); 
			Assert.AreEqual("16.271 1992.907 -9.921 9.921 re", actual[0][1]); 
		}


		[Test]
		public void  test_FilterBlocksForFilledRectangles_skipNonFilled()
		{
			string[][] input = new string[][]
			{ SArray(
			  "9 0 obj",
			  "<</Length 7307>>stream",
			  "/Layer /MC0 BDC ",
			  "0 0 0 1 K",
			  "0.267 w 3.864 M",
			  "363.722 2002.71 9.656 -9.672 re",
			  "363.722 2002.71 m",
			  "0 0 0 1 k",
			  "/GS0 gs",
			  "16.271 1992.907 -9.921 9.921 re", 
			  "f",
			  "0 0 0 1 k",
			  "16.271 1992.907 -9.921 9.921 re", 
			  "x") };

			string[][] actual = target.FilterBlocksForFilledRectangles(input);

			// The rectangle after the uppercase 'K' stroke colour, followed by an 'm' instead of
			// 'f', is expected as a 'not used' pair. The repeated rectangle that ends in 'x' is
			// not expected as a third entry.
			Assert.AreEqual(2, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("not used", actual[0][0]); 
			Assert.AreEqual("363.722 2002.71 9.656 -9.672 re", actual[0][1]);
			Assert.AreEqual("0 0 0 1 k", actual[1][0]); 
			Assert.AreEqual("16.271 1992.907 -9.921 9.921 re", actual[1][1]); 
		}


		[Test]
		public void  test_FilterBlocksForFilledRectangles_skipUnrecognizedColorSchemes()
		{
			string[][] input = new string[][]
			{ SArray(
			  "9 0 obj",
			  "<</Length 7307>>stream",
			  "/Layer /MC0 BDC ",
			  "0 0 0 1 K",
			  "0.267 w 3.864 M",
			  "363.722 2002.71 9.656 -9.672 re",
			  "f",
			  "0 0 0 1 k",
			  "/GS0 gs",
			  "16.271 1992.907 -9.921 9.921 re", 
			  "f") };

			string[][] actual = target.FilterBlocksForFilledRectangles(input);

			// Unlike the previous test, this 'K'-coloured rectangle is filled with 'f', and it is
			// expected to be dropped entirely rather than labelled 'not used'.
			Assert.AreEqual(1, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("0 0 0 1 k", actual[0][0]);
			Assert.AreEqual("16.271 1992.907 -9.921 9.921 re", actual[0][1]); 
		}


		[Test]
		public void test_FilterBlocksForFilledRectangles_UnlabeledSpotColor()
		{
			string[][] input = new string[][]
			{
				SArray(
				"373.625 2002.71 9.657 -9.674 re",
				"383.286 1996.821 m",
				"382.754 1996.821 l",
				"S",
				"16.271 1992.907 -9.921 9.921 re", 
				"f",
				"155.213 1992.914 -9.921 9.921 re", 
				"f") 
			};

			string[][] actual = target.FilterBlocksForFilledRectangles(input);

			// No colour operator appears at all. The stroked rectangle ending in 'S' is expected
			// to be left out, and each filled one is labelled with the 'Spot0' placeholder.
			Assert.AreEqual(2, actual.Length);
			Assert.AreEqual(2, actual[0].Length);
			Assert.AreEqual("Spot0", actual[0][0]); 
			Assert.AreEqual("16.271 1992.907 -9.921 9.921 re", actual[0][1]);
			Assert.AreEqual(2, actual[1].Length);
			Assert.AreEqual("Spot0", actual[1][0]); 
			Assert.AreEqual("155.213 1992.914 -9.921 9.921 re", actual[1][1]);
		}


		[Test]
		public void  test_TextToRectangle()
		{
			string[] block = SArray(
			  "0 1 0 0 k",
			  "8.8 2.2 -3.3 4.4 re");

            ColorRectangle rect = target.TextToRectangle(block);
			// The expected values equal the 're' operands scaled by 25.4/72 (PDF points to
			// millimetres) and rounded to two places. A negative width moves x to the left edge:
			// 8.8 - 3.3 = 5.5 becomes 1.94, 2.2 becomes 0.78, 3.3 becomes 1.16 and 4.4 becomes
			// 1.55.
			Assert.AreEqual(new RectangleF(1.94f, 0.78f, 1.16f, 1.55f), rect.Rectangle);
			// The 'k' operands are expected scaled by 100 into C, M, Y and K, so 0 1 0 0 gives M =
			// 100 and the other components 0.
			Assert.AreEqual(0, rect.Color["C"]);
			Assert.AreEqual(100, rect.Color["M"]);
			Assert.AreEqual(0, rect.Color["Y"]);
			Assert.AreEqual(0, rect.Color["K"]);
			Assert.IsFalse(rect.IsSpotColor);
		}


		[Test]
		public void  test_TextToRectangle_floatingColorValues()
		{
			string[] block = SArray(
			  "0.2 0.4 0.6 0.8 k",
			  "8.8 2.2 -3.3 4.4 re");

			ColorRectangle rect = target.TextToRectangle(block);
			Assert.AreEqual(new RectangleF(1.94f, 0.78f, 1.16f, 1.55f), rect.Rectangle);
			Assert.AreEqual(20, rect.Color["C"]);
			Assert.AreEqual(40, rect.Color["M"]);
			Assert.AreEqual(60, rect.Color["Y"]);
			Assert.AreEqual(80, rect.Color["K"]);
			Assert.IsFalse(rect.IsSpotColor);
		}


		[Test]
		public void  test_TextToRectangle_spot()
		{
			string[] block = SArray(
			  "/CS2 cs 1  scn",
			  "8.8 2.2 -3.3 4.4 re");           

			ColorRectangle rect = target.TextToRectangle(block);
			Assert.AreEqual(new RectangleF(1.94f, 0.78f, 1.16f, 1.55f), rect.Rectangle);
			Assert.IsTrue(rect.IsSpotColor);
			// The number in the colour space name '/CS2' is expected as SpotColor, and the 'scn'
			// value of 1 marks the rectangle as a spot colour.
			Assert.AreEqual(2, rect.SpotColor);
		}


		[Test]
		public void  test_TextToRectangle_spot_badFormat_resultsIn_notUsedRect()
		{
			string[] block = SArray(
			  "0.5  scn",
			  "8.8 2.2 -3.3 4.4 re");

			ColorRectangle rect = target.TextToRectangle(block);
			Assert.AreEqual(new RectangleF(1.94f, 0.78f, 1.16f, 1.55f), rect.Rectangle);
			// An 'scn' with no '/CSn cs' name before it is expected to keep the rectangle's
			// geometry but flag it NotUsed.
			Assert.IsTrue(rect.NotUsed);
		}


		[Test]
		public void  test_TextToRectangle_tintSpot()
		{
			string[] block = SArray(
			  "/CS2 cs 0.75  scn",
			  "8.8 2.2 -3.3 4.4 re");

            ColorRectangle rect = target.TextToRectangle(block);
			Assert.AreEqual(new RectangleF(1.94f, 0.78f, 1.16f, 1.55f), rect.Rectangle);
			Assert.IsTrue(rect.IsSpotColor);
			Assert.IsTrue(rect.Color.ContainsKey("Pct"));
			// A tint below 1 is expected to add a 'Pct' entry scaled by 100, so 0.75 gives 75.
			Assert.AreEqual(75, rect.Color["Pct"]);
			Assert.AreEqual(2, rect.SpotColor);
		}


		[Test]
		public void test_TextToRectangle_IsSpotColorPlaceholder()
		{
			string[] block = SArray(
			  "Spot0",
			  "8.8 2.2 -3.3 4.4 re");

			ColorRectangle rect = target.TextToRectangle(block);
			Assert.AreEqual(new RectangleF(1.94f, 0.78f, 1.16f, 1.55f), rect.Rectangle);
			Assert.IsFalse(rect.IsSpotColor);
			Assert.IsTrue(rect.IsSpotColorPlaceholder);
			// The 'Spot0' label from the filter step is expected to give a placeholder flag, not a
			// spot colour, with no colour components.
			Assert.AreEqual(0, rect.Color.Count);
		}
	}
}
