/*
 * Tests that CblColorbarReader.FromFile opens an XML color bar source for the given path through
 * the factory, asks it for the bar names and loads one definition per name, returning them in the
 * listed order. Every collaborator is a strict Rhino Mocks mock. Each test records its expected
 * calls, then PrepareToPlay switches to replay and builds the reader, and Teardown verifies that
 * every recorded call happened. The cases cover one name, several names, no names (an empty array
 * with no loads) and a listing failure that must reach the caller.
 */
using System;
using System.Collections;

using Rhino.Mocks;

using NUnit.Framework;

using ColorBarEditor;
using ColorBar;

using AlraLio.Utility;

namespace ColorBarEditor.Test
{
	[TestFixture]
	public class TestCblColorbarReader : TestHelper
	{
		/// <summary>
		/// Owns every mock in this fixture, so the single VerifyAll in Teardown checks the
		/// expectations of the factory, the source and both definitions together.
		/// </summary>
		private MockRepository mocks;
		private CblColorbarReader target;
		private ColorBarDataSourceFactory factory;
		private XMLColorBarDataSource source;
		private ColorBarDefinition def0;
		private ColorBarDefinition def1;
		
		[SetUp]
		public void Setup() 
		{
			this.mocks = new MockRepository();
			this.factory = (ColorBarDataSourceFactory) mocks.CreateMock(typeof(ColorBarDataSourceFactory));
			this.source = (XMLColorBarDataSource) mocks.CreateMock(typeof(XMLColorBarDataSource));
			this.def0 = (ColorBarDefinition) mocks.CreateMock(typeof(ColorBarDefinition));
			this.def1 = (ColorBarDefinition) mocks.CreateMock(typeof(ColorBarDefinition));
		}
		
		[TearDown]
		public void Teardown() 
		{
			mocks.VerifyAll();
		}
		
		/// <summary>
		/// Call this only after all Expect.Call lines: calls made after ReplayAll are matched
		/// against the recorded ones, and an unrecorded call on a strict mock throws.
		/// </summary>
		private void PrepareToPlay() 
		{
			this.mocks.ReplayAll();
			this.target = new CblColorbarReader(this.factory);
		}

		[Test]
		public void test_FromFile_oneCB() 
		{
			ArrayList arr = new ArrayList(SArray("A"));
			Expect.Call(factory.CreateXMLColorBarDataSource("file")).Return(this.source);
			Expect.Call(this.source.ListColorBarNames()).Return(arr);
			Expect.Call(this.source.LoadColorBarDefinition("A")).Return(this.def0);
			
			this.PrepareToPlay();
			// Trace: "file" gives source, source lists ["A"], "A" loads def0, so the result is
			// exactly [def0].
			ColorBarDefinition[] res = this.target.FromFile("file");
			
			Assert.AreEqual(1, res.Length);
			Assert.AreSame(this.def0, res[0]);
		}
		
		[Test]
		public void test_FromFile_noCB() 
		{
			ArrayList arr = new ArrayList();
			Expect.Call(factory.CreateXMLColorBarDataSource("file")).Return(this.source);
			// No LoadColorBarDefinition is recorded, so the reader must not load anything when the
			// name list is empty.
			Expect.Call(this.source.ListColorBarNames()).Return(arr);
			
			this.PrepareToPlay();
			Assert.AreEqual(0, this.target.FromFile("file").Length);
		}
		
		[Test]
		public void test_FromFile_manyCB() 
		{
			ArrayList arr = new ArrayList(SArray("A", "B"));
			Expect.Call(factory.CreateXMLColorBarDataSource("file")).Return(this.source);
			Expect.Call(this.source.ListColorBarNames()).Return(arr);
			Expect.Call(this.source.LoadColorBarDefinition("A")).Return(this.def0);
			Expect.Call(this.source.LoadColorBarDefinition("B")).Return(this.def1);
			
			this.PrepareToPlay();
			ColorBarDefinition[] res = this.target.FromFile("file");
			
			Assert.AreEqual(2, res.Length);
			// Checking both indexes shows that the array follows the order of the name list: "A"
			// comes first and "B" second.
			Assert.AreSame(this.def0, res[0]);
			Assert.AreSame(this.def1, res[1]);
		}
		
		/// <summary>
		/// NUnit's ExpectedException matches the exact type, so the reader must let the plain
		/// Exception from ListColorBarNames through rather than wrap it in another type.
		/// </summary>
		[Test] [ExpectedException(typeof(System.Exception))]
		public void test_FromFile_badCBLFile() 
		{
			Expect.Call(this.factory.CreateXMLColorBarDataSource("file")).Return(this.source);
			Expect.Call(this.source.ListColorBarNames()).Throw(new Exception());
			
			this.PrepareToPlay();
			this.target.FromFile("file");
		}
	}
}
