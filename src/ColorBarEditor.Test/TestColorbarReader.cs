/*
 * Tests that ColorbarReader chooses a reader by file extension: ".pdf" goes to the PDF reader,
 * while ".cbl" and the unknown ".xxx" go to the CBL reader. Both readers are strict mocks that are
 * verified in Teardown. A null file name must raise ArgumentNullException before either reader is
 * called.
 */
using System;

using Rhino.Mocks;

using NUnit.Framework;

using ColorBarEditor;
using ColorBar;

namespace ColorBarEditor.Test
{
	[TestFixture]
	public class TestColorbarReader
	{
		private MockRepository mocks;
		private ColorbarReader target;
		private IColorbarReader pdfReader;
		private IColorbarReader cblReader;
		private ColorBarDefinition[] bars;
		
		[SetUp]
		public void Setup() 
		{
			this.mocks = new MockRepository();
			this.cblReader = (IColorbarReader) mocks.CreateMock(typeof(IColorbarReader));
			this.pdfReader = (IColorbarReader) mocks.CreateMock(typeof(IColorbarReader));
			this.bars = new ColorBarDefinition[0];
		}
		
		[TearDown]
		public void Teardown() 
		{
			mocks.VerifyAll();
		}
		
		private void PrepareToPlay() 
		{
			this.mocks.ReplayAll();
			// The CBL reader comes first and the PDF reader second. Swapping them would send the
			// call to the wrong strict mock, which throws on the unrecorded call.
			this.target = new ColorbarReader(this.cblReader, this.pdfReader);
		}
		
		[Test]
		public void test_FromFile_PDF() 
		{
			Expect.Call(this.pdfReader.FromFile("file.pdf")).Return(this.bars);
			
			this.PrepareToPlay();
			Assert.AreSame(this.bars, this.target.FromFile("file.pdf"));
		}
		
		[Test]
		public void test_FromFile_CBL() 
		{
			Expect.Call(this.cblReader.FromFile("file.cbl")).Return(this.bars);
			
			this.PrepareToPlay();
			Assert.AreSame(this.bars, this.target.FromFile("file.cbl"));
		}
		
		[Test]
		public void test_FromFile_Unknown() 
		{
			// An unknown extension falls back to the CBL reader, not the PDF reader.
			Expect.Call(this.cblReader.FromFile("file.xxx")).Return(this.bars);
			
			this.PrepareToPlay();
			Assert.AreSame(this.bars, this.target.FromFile("file.xxx"));
		}
		
		[Test] [ExpectedException(typeof(ArgumentNullException))]
		public void test_FromFile_nullFileName() 
		{
			// Nothing is recorded, so any call to a reader would throw a mock error instead of the
			// expected ArgumentNullException.
			this.PrepareToPlay();
			this.target.FromFile(null);
		}
	}
}
