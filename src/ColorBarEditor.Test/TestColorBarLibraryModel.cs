/*
 * Tests ColorBarLibraryModel, using hand-written fakes for the data-source factory, the template
 * data source, the XML data source and the default settings, and a Rhino strict mock for the
 * colorbar reader. SetUp builds the model and calls ReloadItemNames, so each test starts with the
 * template fake's three names. The fakes record the arguments they receive in public fields. Tests
 * read those fields back by casting the model's data-source properties, which checks what the
 * model passed on. Only test_GetColorBarDefinitions records expectations on the reader mock and
 * switches it to replay.
 */
using System;
using System.Collections;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Targets;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Application;
using AlraLio.Utility;
using ColorBar;
using AlraLio.ColorEnumerations;
using System.Windows.Forms;
using Rhino.Mocks;
using NUnit.Framework;

namespace ColorBarEditor.Test {
    [TestFixture]
    public class ColorBarLibraryModelTest {
        /// <summary>
        /// Rebuilt by SetUp before every test, so changes that one test makes to the model never
        /// reach another.
        /// </summary>
        public ColorBarLibraryModel Model;
        /// <summary>
        /// Held as the concrete fake type rather than the base factory so that
        /// testWriteColorBarDefinition can read back the XML source the factory created.
        /// </summary>
        private ColorBarDataSourceFactoryMock _factory;
        private MockRepository _mocks;
        /// <summary>
        /// A strict mock that is still in record mode unless a test calls PrepareToPlay.
        /// </summary>
        private IColorbarReader _colorbarReader;
        private ATS2IniFile _ats2INIFile;
        private IDefaultSystemCalSpaceType _defaultSystemCalSpace;

        [SetUp]
        public void SetUp() {
            this._mocks = new MockRepository();
            this._colorbarReader = (IColorbarReader) _mocks.CreateMock(typeof(IColorbarReader));
            this._factory = new ColorBarDataSourceFactoryMock();
            this._ats2INIFile = new ATS2IniFile(new TestingINIFileFactory());
            this._defaultSystemCalSpace = new DefaultSystemCalSpaceTypeMock();
            // The illuminant/observer and density status passed here are the values that
            // testConstructor and testEIllumOBS expect back from the model.
            this.Model = new ColorBarLibraryModel(
                _factory,
                new DefaultSettingsDataSourceMock(),
                this._colorbarReader,
                EIllumObs.ILLUM_A_OBS_2DEG,
                EDensityStatus.E_STATUS_T, 
                EApplicationType.EATSApp,
                false,
                _ats2INIFile,
                this._defaultSystemCalSpace);
            // Fills the model's name list from the template fake, which lists ColorBar1, ColorBar2
            // and ColorBar3. testGetItemNames and the selection tests depend on this call.
            this.Model.ReloadItemNames();
        }

        /// <summary>
        /// This only switches the mocks to replay. The fixture has no teardown, so expectations are
        /// checked only by the assertions inside each test.
        /// </summary>
        private void PrepareToPlay() 
        {
            this._mocks.ReplayAll();
        }

        [Test]
        public void testConstructor() {
            // This model skips ReloadItemNames, so its name list is empty (count 0) but not null,
            // unlike the list of three that SetUp leaves.
            this.Model = new ColorBarLibraryModel(
                new ColorBarDataSourceFactoryMock(),
                new DefaultSettingsDataSourceMock(),
                this._colorbarReader,
                EIllumObs.ILLUM_A_OBS_2DEG,
                EDensityStatus.E_STATUS_T, 
                EApplicationType.EATSApp,
                false,
                this._ats2INIFile,
                this._defaultSystemCalSpace);
            Assert.IsNotNull(this.Model.ColorBarDataSource);
            Assert.IsNotNull(this.Model.GetItemNames());
            Assert.AreEqual(0, this.Model.GetItemNames().Count);
            Assert.AreEqual(EIllumObs.ILLUM_A_OBS_2DEG, this.Model.EIllumOBS);
            Assert.AreEqual(EDensityStatus.E_STATUS_T, this.Model.EDensityStatus);
        }

        [Test]
        public void testColorBarDataSource() {
            // Two reads must return the same instance, so the data source is held by the model and
            // is not created again on each access.
            Assert.AreSame(this.Model.ColorBarDataSource, this.Model.ColorBarDataSource);
        }

        [Test]
        public void testGrayBalanceValues1() {
            // The fake stores the last gray-balance type it was asked for in gbType. The assertion
            // therefore shows which type each property requests: 1 requests D50_Lab, 2 requests
            // D65_Lab and 3 requests Stat_E_Lab.
            GrayBalanceTintValues tintValues = this.Model.GrayBalanceTintValues1;
            Assert.AreEqual(((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbTintValues, tintValues);
            Assert.AreEqual(((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbType, EGrayBalanceType.D50_Lab);
        }

        [Test]
        public void testGrayBalanceValues2() {
            GrayBalanceTintValues tintValues = this.Model.GrayBalanceTintValues2;
            Assert.AreEqual(((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbTintValues, tintValues);
            Assert.AreEqual(((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbType, EGrayBalanceType.D65_Lab);
        }

        [Test]
        public void testGrayBalanceValues3() {
            GrayBalanceTintValues tintValues = this.Model.GrayBalanceTintValues3;
            Assert.AreEqual(((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbTintValues, tintValues);
            Assert.AreEqual(((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbType, EGrayBalanceType.Stat_E_Lab);
        }

        [Test]
        public void testGetColorBarPatchTypeMapper()
        {
            ColorBarPatchTypeMapper mapper = this.Model.GetColorBarPatchTypeMapper();
            Assert.IsNotNull(mapper);
            // The fake returns the same (10, 10, 10) object for every type, so these three checks
            // confirm that the values come from the settings source but cannot tell the three
            // slots apart.
            GrayBalanceTintValues values = ((DefaultSettingsDataSourceMock) this.Model.DefaultSettingsDataSource).gbTintValues;
            Assert.AreEqual(values, mapper.GrayBalanceTintValues1);   
            Assert.AreEqual(values, mapper.GrayBalanceTintValues2);   
            Assert.AreEqual(values, mapper.GrayBalanceTintValues3);   
        }

        [Test]
        public void testGetItemNames() {
            
            ArrayList result = this.Model.GetItemNames();
            
            // The order ColorBar1, ColorBar2, ColorBar3 comes from the template fake's
            // constructor. The AreSame check below shows that GetItemNames returns the stored
            // list, not a new copy.
            Assert.AreEqual(3, result.Count);
            Assert.AreEqual("ColorBar1", result[0]);
            Assert.AreEqual("ColorBar2", result[1]);
            Assert.AreEqual("ColorBar3", result[2]);
            Assert.AreSame(result, this.Model.GetItemNames());
        }

        [Test]
        public void testReloadItemNames() {
            this.Model.ReloadItemNames();
            // After a reload the model holds the fake's own ArrayList instance. Any change the
            // fake makes to m_cbNameList, such as a removal, is therefore visible through
            // GetItemNames.
            Assert.AreSame(this.Model.GetItemNames(), ((ColorBarDataSourceMock) this.Model.ColorBarDataSource).m_cbNameList);
        }

        [Test]
        public void testGetLibraryType() {
            Assert.AreEqual("Color Bar", this.Model.GetLibraryType());
        }

        [Test] [ExpectedException(typeof(ApplicationException))]
        public void testGetSelectedColorBarDefinition_NoneSelected() {
            // With no index set there is no selection, and the model must throw
            // ApplicationException itself (NUnit matches the exact type).
            this.Model.GetSelectedColorBarDefinition();
        }

        [Test]
        public void testGetSelectedColorBarDefinition() {
            // The template fake fails the test for any name except ColorBar1, which is the first
            // entry in the name list. Index 0 is therefore the only index this fake accepts.
            this.Model.ItemListIndex = 0;
            Assert.IsNotNull(this.Model.GetSelectedColorBarDefinition());
        }

        [Test]
        public void testGetSelectedItem() {
            this.Model.ItemListIndex = 0;
            Assert.IsNotNull(this.Model.GetSelectedColorBarDefinition());
        }

        [Test]
        public void testRemoveLibraryItem() {
            // Removal is passed on to the data source. The fake records the name and also removes
            // it from its name list.
            this.Model.RemoveLibraryItem("ColorBar1");
            Assert.AreEqual("ColorBar1", ((ColorBarDataSourceMock) this.Model.ColorBarDataSource).m_strRemoveColorBarDefinitionName);
        }

        [Test]
        public void testGetBlankColorBarDefinition() {
            ColorBarDefinition cbd = this.Model.GetBlankColorBarDefinition("name", 5d, 5d);
            // The type is compared with == rather than checked with "is", so a blank definition
            // must be exactly ColorBarDefinitionNoPatches and not a subclass. The name, width and
            // height are copied from the arguments.
            Assert.IsTrue(cbd.GetType() == typeof(ColorBarDefinitionNoPatches));
            Assert.AreEqual("name", cbd.Name);
            Assert.AreEqual(5, cbd.StandardWidth);
            Assert.AreEqual(5, cbd.Height);
        }

        [Test]
        public void testInkWells() {
            // Only a lower bound of four used inks is checked, not an exact count.
            Assert.IsTrue(this.Model.InkWells.GetNumberOfUsedInks() >= 4);
        }

        [Test]
        public void testEIllumOBS() {
            Assert.AreEqual(EIllumObs.ILLUM_A_OBS_2DEG, this.Model.EIllumOBS);
        }

        [Test]
        public void testPaperReflectances() {
            Assert.AreEqual(31, this.Model.PaperColor.GetRefls().Length);
        }

        [Test]
        public void test_GetColorBarDefinitions() {
            ColorBarDefinition[] def = new ColorBarDefinition[]{};
            // The strict mock expects FromFile("file") once. The model must hand back the reader's
            // array itself, which AreSame checks.
            Expect.Call(this._colorbarReader.FromFile("file")).Return(def);
            this.PrepareToPlay();
            Assert.AreSame(def, this.Model.GetColorBarDefinitions("file"));
        }

        [Test]
        public void testWriteColorBarDefinition() {
            ColorBarDefinitionWithAllTypePatchMock cbd = new ColorBarDefinitionWithAllTypePatchMock();
            // Writing with a file name goes through the factory. Because
            // m_tryMeFirstCBDataSourceMock is null, the factory creates a new XML fake and keeps
            // it in m_colorBarDataSourceMock, which the assertions below read.
            this.Model.WriteColorBarDefinition(cbd, "filename.cbl");
            XMLColorBarDataSourceMock dataSource = this._factory.m_colorBarDataSourceMock;
            Assert.AreEqual(dataSource.m_strFileName, "filename.cbl");
            Assert.AreSame(dataSource.m_cbDefn, cbd);
            Assert.AreEqual(XMLColorBarDataSource.EFileExistsMode.ECheckIfFileChanged, dataSource.m_EFileExistsMode);
        }

        [Test]
        public void testWriteColorBarDefinition_SameFile() {
            ColorBarDefinitionWithAllTypePatchMock cbd = new ColorBarDefinitionWithAllTypePatchMock();
            // Without a file name, the definition goes to the model's own template data source
            // through the single-argument StoreColorBarDefinition.
            this.Model.WriteColorBarDefinition(cbd);
            Assert.AreSame(cbd, ((ColorBarDataSourceMock) this.Model.ColorBarDataSource).m_cbDefn);
        }


        [Test]
        public void testGetFileFilterString() {
            // Passing true must produce a filter that offers both .cbl and .pdf files.
            Assert.AreEqual("Color Bar Library files (*.cbl)|*.cbl|PDF Color Bar files (*.pdf)|*.pdf", this.Model.GetFileFilterString(true));
        }

        [Test]
        public void testRenameLibraryItem() {
            // The fake records the arguments in order, so the assertions would catch the current
            // and new names being swapped.
            this.Model.RenameLibraryItem("one", "two");
            Assert.AreEqual("one", ((ColorBarDataSourceMock) this.Model.ColorBarDataSource).m_strCurrentName);
            Assert.AreEqual("two", ((ColorBarDataSourceMock) this.Model.ColorBarDataSource).m_strNewName);
        }

        [Test]
        public void testCanRemoveLibraryItem() {
            // The fake always answers true, so this checks only that the call is passed on with
            // the same name.
            Assert.IsTrue(this.Model.CanRemoveLibraryItem("one"));
            Assert.AreEqual("one", ((ColorBarDataSourceMock) this.Model.ColorBarDataSource).m_strCanRemoveColorBarDefinition);
        }

        /// <summary>
        /// Stands in for the default settings. It returns fixed values and records the gray-balance
        /// type it was last asked for.
        /// </summary>
        public class DefaultSettingsDataSourceMock : IDefaultSettingsDataSource {

            public GrayBalanceTintValues LoadDefaultGrayBalancePercents(EGrayBalanceType eGrayBalanceType) {
                // Recording the requested type here is what lets the GrayBalanceTintValues tests
                // tell which type each model property asks for.
                this.gbType = eGrayBalanceType;
                return this.gbTintValues;
            }

            public int GetDefaultPrintContrast()
            {
                return -1;
            }

            public EDeltaECalculation DefaultDeltaECalculation
            {
                get
                {
                    return EDeltaECalculation.DIN99;
                }
                set
                {
                    ;
                }
            }

            public ATSIICore.TargetTolerance.TarTolData LoadDefaultTargetTolerance(EAttributeType eAttributeType, ColorBar.EPatchType ePatchType)
            {
                return null;
            }

            public ATSIICore.TargetTolerance.TarTolData LoadDefaultTargetTolerance(EAttributeType eAttributeType, EPatchType ePatchType, AlraLio.ColorEnumerations.DeviceMeasurementCondition mc)
            {
                throw new System.NotImplementedException();
            }

            public System.Collections.Generic.List<ATSIICore.TargetTolerance.TarTolData> LoadDefaultTargetToleranceList(EAttributeType eAttributeType, EPatchType ePatchType, System.Collections.Generic.IList<AlraLio.ColorEnumerations.DeviceMeasurementCondition> availableMeasConds)
            {
                throw new System.NotImplementedException();
            }

            public void StoreDefaultTintPercents(int[] arrPercents) {
                ;;
            }

            public int[] LoadDefaultTintPercents() {
                return new int[]{ 25, 50, 75};
            }

            public void StoreDefaultTargetTolerance(ATSIICore.TargetTolerance.TarTolData tarTolData, EAttributeType eAttributeType, EPatchType ePatchType)
            {
                ;;
            }

            /// <summary>
            /// A single instance is shared by every call, so all gray-balance lookups return the
            /// same object whatever type is requested.
            /// </summary>
            public GrayBalanceTintValues gbTintValues = new GrayBalanceTintValues(10, 10, 10);
            public EGrayBalanceType gbType;

            public void StoreDefaultGrayBalancePercents(GrayBalanceTintValues tGrayBalanceTintValues, EGrayBalanceType eGrayBalanceType) {
                ;;
            }

            /// <summary>
            /// Implemented explicitly because its parameters match the public
            /// LoadDefaultTargetTolerance overload, and C# does not allow two methods that differ
            /// only in return type.
            /// </summary>
            System.Collections.Generic.List<ATSIICore.TargetTolerance.TarTolData> IDefaultSettingsDataSource.LoadDefaultTargetTolerance(EAttributeType eAttributeType, EPatchType ePatchType)
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// A definition holding nine patches: solids, tints, an overprint, a not-used patch, a
        /// paper patch and gray tints. It serves as a non-trivial value to store.
        /// </summary>
        public class ColorBarDefinitionWithAllTypePatchMock : ColorBarDefinition {

            public ColorBarDefinitionWithAllTypePatchMock() {
                this.AddPatch(Patch.CreateSolid(1, 4, 5, true, 0));
                this.AddPatch(Patch.CreateSolid(2, 4, 5, true, 1));
                this.AddPatch(Patch.CreateTint(1, 50, 4, 5, true, 2));
                this.AddPatch(Patch.CreateOverPrint(1, 2, 4, 5, true, 3));
                this.AddPatch(Patch.CreateTint(2, 50, 4, 5, true, 4));
                this.AddPatch(Patch.CreateNotUsed(8, 5, 5));
                this.AddPatch(Patch.CreatePaper(4, 5, true, 6));
                this.AddPatch(Patch.CreateGrayTint(1, 2, 3, 100, 100, 100, 4, 5, true, 7));
                this.AddPatch(Patch.CreateGrayTint(1, 2, 3, 50, 50, 50, 4, 5, true, 8));
            }
        }

        /// <summary>
        /// CreateTemplateColorBarDataSource returns a new template fake each time it is called.
        /// Tests reach the one in use through the model's ColorBarDataSource property.
        /// </summary>
        public class ColorBarDataSourceFactoryMock : ColorBarDataSourceFactory {

            public XMLColorBarDataSourceMock m_colorBarDataSourceMock;
            public XMLColorBarDataSourceMock m_tryMeFirstCBDataSourceMock;
            public string m_strFileName;

            public override ColorBarDataSource CreateTemplateColorBarDataSource() {
                return new ColorBarDataSourceMock();
            }

            public override XMLColorBarDataSource CreateXMLColorBarDataSource(string file) {
                this.m_strFileName = file;
                // A preset m_tryMeFirstCBDataSourceMock is returned to every caller. Otherwise
                // each call creates a new fake, and only the most recent one is kept in
                // m_colorBarDataSourceMock.
                if (this.m_tryMeFirstCBDataSourceMock != null) {
                    return this.m_tryMeFirstCBDataSourceMock;
                }
                this.m_colorBarDataSourceMock = new XMLColorBarDataSourceMock(file, new ApplicationOptionsMock());
                return this.m_colorBarDataSourceMock;
            }
        }

        /// <summary>
        /// Serves definitions from the in-memory m_colorBarDefns list. Setting m_loadEx makes
        /// ListColorBarNames throw that exception.
        /// </summary>
        public class XMLColorBarDataSourceMock : XMLColorBarDataSource {

            public string m_strFileName;
            public ArrayList m_colorBarDefns;
            public Exception m_loadEx;

            public XMLColorBarDataSourceMock(string fName, IApplicationTypeSettings appSettings) : 
                    base(fName, appSettings) {

                this.m_strFileName = fName;
                this.m_colorBarDefns = new ArrayList();
            }

            public EFileExistsMode m_EFileExistsMode;
            public ColorBarDefinition m_cbDefn;

            public override int StoreColorBarDefinition(ColorBarDefinition cbd, EFileExistsMode eExistingFileMode) {
                this.m_cbDefn = cbd;
                this.m_EFileExistsMode = eExistingFileMode;
                return -1;
            }

            public override ArrayList ListColorBarNames() {
                if (this.m_loadEx != null) {
                    throw this.m_loadEx;
                }
                ArrayList result = new ArrayList();
                foreach (ColorBarDefinition cbd in this.m_colorBarDefns) {
                    result.Add(cbd.Name);
                }
                return result;
            }

            public override ColorBarDefinition LoadColorBarDefinition(string name) {
                foreach (ColorBarDefinition cbd in this.m_colorBarDefns) {
                    // Returns the first definition whose name matches, so with duplicate names the
                    // later ones are never returned. An unknown name raises ApplicationException
                    // with the name in the message.
                    if (cbd.Name.Equals(name)) {
                        return cbd;
                    }
                }
                throw new ApplicationException("color bar [" + name + "] not found");
            }
        }

        /// <summary>
        /// The template fake. It starts with three names, records the arguments of rename, remove
        /// and can-remove calls, and keeps the last stored definition.
        /// </summary>
        public class ColorBarDataSourceMock : ColorBarDataSource {

            public ArrayList m_cbNameList;
            public string m_strCurrentName;
            public string m_strNewName;
            public string m_strRemoveColorBarDefinitionName;
            public string m_strCanRemoveColorBarDefinition;

            public ColorBarDataSourceMock() {
                this.m_cbNameList = new ArrayList();
                this.m_cbNameList.Add("ColorBar1");
                this.m_cbNameList.Add("ColorBar2");
                this.m_cbNameList.Add("ColorBar3");
            }

            public override int RenameColorBarDefinition(string strCurrentName, string strNewName) {
                this.m_strCurrentName = strCurrentName;
                this.m_strNewName = strNewName;
                return 0;
            }

            public override void RemoveColorBarDefinition(string name) {
                this.m_strRemoveColorBarDefinitionName = name;
                // ArrayList.Remove removes only the first matching entry and does nothing if the
                // name is absent.
                this.m_cbNameList.Remove(name);
            }

            public override ColorBarDefinition LoadColorBarDefinition(string name, EColorBarTier eTier, bool bIsFront) {
                return null;
            }

            public override bool CanRemoveColorBarDefinition(string strName) {
                this.m_strCanRemoveColorBarDefinition = strName;
                return true;
            }

            public ColorBarDefinition m_cbDefn;

            public override ColorBarDefinition LoadColorBarDefinition(string name) {
                // Any name other than ColorBar1 fails the running test at once. A matching name
                // gets a new nine-patch definition with Name set to that name.
                if (! "ColorBar1".Equals(name)) {
                    Assert.Fail("Bad color bar name [" + name + "] was entered");
                }
                    return new ColorBarDefinitionWithAllTypePatchMock() { Name=name };
            }

            public override ArrayList ListColorBarNames() {
                // Returns its own list rather than a copy, which is why the AreSame checks on
                // GetItemNames pass.
                return this.m_cbNameList;
            }

            public override int StoreColorBarDefinition(ColorBarDefinition cbd) {
                this.m_cbDefn = cbd;
                return -1;
            }
        }
    }
}
