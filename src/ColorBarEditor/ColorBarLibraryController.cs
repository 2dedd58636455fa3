using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Library;
using ATSIICore.Library.Model;
using ATSIICore.Util;
using LibraryUI;
using NUnit.Framework;
using System.Diagnostics.CodeAnalysis;
using ColorBarEditor.UI;
using ColorBarEditor.View;
using GenericGUI;
using AlraLio.Help.UI;
using AlraLio.UI.TigerStudio.Dialogs;
using ColorBar;
using AlraLio.Utility.Application;

namespace ColorBarEditor
{
    // ITS Controller
    public class ColorBarLibraryController : LibraryController
    {
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpace;

        private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;

        private readonly EApplicationType _applicationType;

        /// <summary>
        /// Constructs a new instance of ColorBarLibraryController.
        /// </summary>
        /// <param name="userControl">Description of ILibraryUserControl param.</param>
        /// <param name="actionsView">Description of IEditorActionsView param.</param>
        /// <param name="model">Description of LibraryModel param.</param>
        /// <param name="shower">Description of Shower param.</param>
        /// <param name="helpEvent">Description of HelpEvent param.</param>
        /// <param name="ats2INIFile">Description of ATS2IniFile param.</param>
        /// <param name="instrumentOptions">Description of InstrumentOptions param.</param>
        /// <param name="measurementOptions">Description of IMeasurementOptions param.</param>
        /// <param name="currentSystemCalSpace">Description of ICurrentSystemCalSpaceType param.</param>
        /// <param name="currentMeasurementConditionHolder">Current measurement condition holder.</param>
        /// <param name="applicationType">Application the color bars are created for.</param>
        public ColorBarLibraryController(ILibraryUserControl userControl, IEditorActionsView actionsView, LibraryModel model, Shower shower, HelpEvent helpEvent, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions, 
            ICurrentSystemCalSpaceType currentSystemCalSpace, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, EApplicationType applicationType) : 
            base (userControl, actionsView, model, shower, helpEvent, ats2INIFile, instrumentOptions, measurementOptions)
        {
            _currentSystemCalSpace = currentSystemCalSpace;

            _currentMeasurementConditionHolder = currentMeasurementConditionHolder;
            _applicationType = applicationType;
        }

        #region BaseLibraryController Overrides

        /// <summary>
        /// BaseLibraryController Create event handler.
        /// </summary>
        /// <returns>Name of color bar created, or string.Empty if user cancel.</returns>
        protected override string CreateEventHandler()
        {
            return CreateColorBar();
        }
        /// <summary>
        /// Reload the list of items in the LibraryUserControl.
        /// </summary>
        public override void ReloadSelectionList()
        {
            PnlColorBarLibrary cbLibraryUserControl = (PnlColorBarLibrary)m_userControl;

            List<TemplateColorGroup> list = ((ColorBarLibraryModel)m_model).GetColorGroups();
            cbLibraryUserControl.ReloadLibrarySelectionList(list);

            if (list.Count == 0)
            {
                cbLibraryUserControl.ClearSelectionList();
                m_model.UnSelectListIndex();
                RefreshWidgetsEnabled();
            }
        }
        /// <summary>
        /// Reload the list of items in the LibraryUserControl and select the named item.
        /// </summary>
        /// <param name="strName">Name of item to select in LibraryUserControl.</param>
        protected override void ReloadSelectionList(string strName)
        {
            ((PnlColorBarLibrary)m_userControl).ReloadLibrarySelectionList( ((ColorBarLibraryModel)m_model).GetColorGroups(),  ((ColorBarLibraryModel)m_model).GetColorGroupItemIndex(strName));
        }
        /// <summary>
        /// Detect if the passed AddInEditorType is a color bar type.
        /// </summary>
        /// <param name="editorType">AddInEditorType enumerated type.</param>
        /// <returns>True if ColorBar target.</returns>
        protected override bool IsMatchingEditorType(EEditorType editorType)
        {
            return editorType == EEditorType.Colorbar;
        }

        private string CreateColorBar()
        {
            try
            {

                ColorBarLibraryModel colorBarLibraryModel = m_model as ColorBarLibraryModel;
                if (colorBarLibraryModel == null)
                {
                    throw new NullReferenceException("colorBarLibraryModel");
                }

                ICreateColorbarView createColorBarForm;

                switch (_applicationType)
                {
                    case EApplicationType.ColorBarEditor:
                        createColorBarForm = new FrmCreateColorBar();
                        break;
                    case EApplicationType.CapricornColorBarEditor:
                        createColorBarForm = new FrmCreateColorBarCapricorn();
                         break;
                    case EApplicationType.XTiger:
                        createColorBarForm = new FrmCreateColorBar();
                         break;
                    default:
                        throw new System.ArgumentOutOfRangeException(string.Format("ApplicationType [{0}] is not recognized by this software", _applicationType));
                }

                createColorBarForm.Load += FrmCreateColorBarLoad;
                createColorBarForm.MinimumPatchWidth = (float)ColorBarDefinition.GetMinimumPatchWidth(colorBarLibraryModel.GetApplicationType());
                if (GetGoodItemNameInformation(createColorBarForm.NameUserControl))
                {
                    ColorBarDefinition newDefn;
                    if (createColorBarForm.ColorbarType == EColorbarType.Halftone)
                    {
                        newDefn = colorBarLibraryModel.GetBlankColorBarDefinition(createColorBarForm.NameUserControl.ItemName.Trim(), (double)createColorBarForm.StdPatchWidth, (double)createColorBarForm.ColorBarHeight);
                    }
                    else // Its a solid colorbar
                    {
                        newDefn = colorBarLibraryModel.GetBlankSolidColorBarDefinition(createColorBarForm.NameUserControl.ItemName.Trim());
                    }
                    return ShowDialogColorBarEditor(newDefn);
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
                return string.Empty;
            }
        }

        private static void FrmCreateColorBarLoad(object sender, EventArgs e)
        {
            ((ICreateColorbarView)sender).FireEditBoxClick();
        }

        /// <summary>
        /// BaseLibraryController Edit event handler.
        /// </summary>
        protected override void EditEventHandler()
        {
            if (m_model.IsItemSelectionListSelected)
            {
                try
                {
                    ShowDialogColorBarEditor(((ColorBarLibraryModel)m_model).GetSelectedColorBarDefinition());
                }
                catch (Exception ex)
                {
                    m_shower.PopupErrorMessageBox(ex);
                    ReloadSelectionList();
                    RefreshWidgetsEnabled();
                }
            }
        }

        private string ShowDialogColorBarEditor(ColorBarDefinition defn)
        {
            ColorBarLibraryModel colorBarLibraryModel = m_model as ColorBarLibraryModel;
            if (colorBarLibraryModel == null)
            {
                throw new ApplicationException("Could not cast m_model as ColorBarLibraryModel");
            }

            ColorBarEditorModel editorModel = new ColorBarEditorModel(colorBarLibraryModel.ColorBarDataSource, defn,
                                                      colorBarLibraryModel.GetColorBarPatchTypeMapper(),
                                                      colorBarLibraryModel.TintPercentages,
                                                      colorBarLibraryModel.InkWells, colorBarLibraryModel.EIllumOBS,
                                                      colorBarLibraryModel.EDensityStatus,
                                                      colorBarLibraryModel.PaperColor, colorBarLibraryModel.GetApplicationType(),
                                                      _ats2INIFile,
                                                      new DefaultSystemCalSpaceType(_measurementOptions,
                                                      _instrumentOptions, _applicationType)
                                                      );

            FormColorBarEditor colorBarForm = new FormColorBarEditor();
            colorBarForm.SetPaperColor(colorBarLibraryModel.PaperColor);
            colorBarForm.SetEIllumOBS(colorBarLibraryModel.EIllumOBS);

            ((ColorBarLibraryShower)m_shower).PopupColorBarEditor(colorBarForm, editorModel, _ats2INIFile, _instrumentOptions, _currentSystemCalSpace, _currentMeasurementConditionHolder);
           
            ReloadSelectionList();
            RefreshWidgetsEnabled();
            if (editorModel.SaveButtonClicked)
            {
                return editorModel.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// BaseLibraryController Duplicate event handler.
        /// </summary>
        protected override void DuplicateEventHandler()
        {
            if (m_model.IsItemSelectionListSelected)
            {
                FrmDuplicateColorBar duplicateColorBarForm = new FrmDuplicateColorBar();
                duplicateColorBarForm.DuplicateColorBarUserControl.NameUserControl.ItemName = m_model.GetItemNames()[m_model.ItemListIndex] as string;
                duplicateColorBarForm.TitleText = string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Duplicate: {0}"), m_model.GetLibraryType());
                duplicateColorBarForm.Load += FrmDuplicateColorBarLoad;
                DuplicateColorBarUserControl cbUserControl = duplicateColorBarForm.DuplicateColorBarUserControl;
                NameUserControl nameUserControl = cbUserControl.NameUserControl;
                if (GetGoodItemNameInformation(nameUserControl))
                {
                    try
                    {
                        ColorBarDefinition defn = ((ColorBarLibraryModel)m_model).GetSelectedColorBarDefinition();
                        defn.Name = nameUserControl.ItemName;
                        if (cbUserControl.FlopColorBar)
                        {
                            defn.ReversePatches();
                        }
                        ShowDialogColorBarEditor(defn);
                    }
                    catch (Exception ex)
                    {
                        m_shower.PopupErrorMessageBox(ex);
                        ReloadSelectionList();
                        RefreshWidgetsEnabled();
                    }
                }
            }
        }

        private static void FrmDuplicateColorBarLoad(object sender, EventArgs e)
        {
            ((FrmDuplicateColorBar)sender).FireEditBoxClick();
        }

        /// <summary>
        /// BaseLibraryController Delete event handler.
        /// </summary>
        protected override void DeleteEventHandler()
        {
            if (m_model.IsItemSelectionListSelected  && m_shower.PopupYesNoMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Color bar [{0}] will be permanently deleted. Are you sure?"), m_model.GetItemNames()[m_model.ItemListIndex]),
                       ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Delete Confirmation")))
            {
                try
                {
                    m_model.RemoveSelectedItem();
                }
                catch (Exception ex)
                {
                    m_shower.PopupErrorMessageBox(ex);
                }
                ReloadSelectionList();
                RefreshWidgetsEnabled();
            }
        }

        /// <summary>
        /// BaseLibraryController Export event handler.
        /// </summary>
        protected override void ExportEventHandler()
        {
            if (m_model.IsItemSelectionListSelected)
            {
                ColorBarLibraryModel model = (ColorBarLibraryModel)m_model;
                ColorBarDefinition colorBarDefinition;
                try
                {
                    colorBarDefinition = model.GetSelectedColorBarDefinition();
                }
                catch (Exception ex)
                {
                    m_shower.PopupErrorMessageBox(ex);
                    return;
                }

                string filename = m_shower.PopupExportFileDialogWithDefaultFileName(m_model.GetFileFilterString(false), colorBarDefinition.Name);

                if (filename != null)
                {
                    try
                    {
                        model.WriteColorBarDefinition(colorBarDefinition, filename);
                    }
                    catch (Exception ex)
                    {
                        m_shower.PopupErrorMessageBox(ex);
                    }
                    ReloadSelectionList();
                    RefreshWidgetsEnabled();
                }
            }
        }

        /// <summary>
        /// Launch the color bar import sequence.
        /// </summary>
        /// <param name="owner">Window the launches this.</param>
        /// <returns>Imported color bar name or empty string.</returns>
        public override string LaunchImportColorbarSequence(IWin32Window owner)
        {
            IWin32Window viewParent = m_shower.Parent;
            m_shower.Parent = owner;
            try
            {
                return ImportColorbar();
            }
            finally
            {
                m_shower.Parent = viewParent;
            }
        }

        /// <summary>
        /// Launch the Create Sequence within the current application..
        /// </summary>
        /// <param name="owner">Window the launches this.</param>
        /// <returns>New color bar name or empty string.</returns>
        public override string LaunchCreateSequence(IWin32Window owner)
        {
            IWin32Window viewParent = m_shower.Parent;
            m_shower.Parent = owner;
            try
            {
                return CreateColorBar();
            }
            finally
            {
                m_shower.Parent = viewParent;
            }
        }


        /// <summary>
        /// BaseLibraryController Import event handler.
        /// </summary>
        protected override void ImportEventHandler()
        {
            ImportColorbar();
        }

        private string ImportColorbar()
        {
            string strColorbarName = string.Empty;

            string importFName = m_shower.PopupImportFileDialog(m_model.GetFileFilterString(true), m_model.GetLibraryType(), _ats2INIFile.GetImportFileDirectory());

            if (importFName != null)
            {
                _ats2INIFile.SetImportFileDirectory(importFName);
                try
                {
                    ColorBarDefinition[] definitions = ((ColorBarLibraryModel)m_model).GetColorBarDefinitions(importFName);
                    if (definitions == null || definitions.Length == 0)
                    {
                        return string.Empty;
                    }

                    m_model.ReloadItemNames();
                    foreach (ColorBarDefinition definition in definitions)
                    {
                        if (m_model.IsInvalidItemName(definition.Name))
                        {
                            DialogResult doOverwrite = m_shower.PopupYesNoCancelMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Color bar already exists in library named [{0}].  Overwrite it?"), definition.Name), ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Overwrite Color Bar"));
                            if (doOverwrite == DialogResult.Yes)
                            {
                                strColorbarName = WriteColorBarDefinition(definition, importFName);
                            }
                            else if (doOverwrite == DialogResult.No)
                            {
                                FrmEditName editName = new FrmEditName();
                                editName.TitleText = string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Import {0}"), m_model.GetLibraryType());

                                if (GetGoodItemNameInformation(editName))
                                {
                                    definition.Name = editName.ItemName;
                                    strColorbarName = WriteColorBarDefinition(definition, importFName);

                                    strColorbarName = definition.Name;

                                }
                            }
                        }
                        else
                        {
                            strColorbarName = WriteColorBarDefinition(definition, importFName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_shower.PopupMessageBox(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("Could not import [{0}]"), importFName) + "\r\n" + ex.Message);
                }
                ReloadSelectionList();
                RefreshWidgetsEnabled();
            }

            return strColorbarName;
        }

        private string WriteColorBarDefinition(ColorBarDefinition cbdef, string fileName)
        {
            if (cbdef.ColorBarSegment == null)
            {
                throw new ApplicationException(string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("No color bars found in file."), fileName));
            }
            if (_applicationType == EApplicationType.XTiger)
            {
                if (cbdef.ColorBarSegment.IsAnyColorbarSegmentTooLong(1200.0))
                {
                    throw new ApplicationException(
                        string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("ColorBarIsTooLong"),
                            cbdef.ColorBarSegment.PatchNumberOfFirstPatchPastLengthLimit(1200.0),
                            cbdef.ColorBarSegment.TooLongSegmentNumber(1200.0),
                            1200));
                }

                int firstBadPatchNumber = cbdef.ColorBarSegment.IsAnyPatchDifferentWidth();
                if (firstBadPatchNumber > 0)
                {
                    throw new ApplicationException(
                        string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("ColorBarPatchWidthsMustBeTheSame"),
                            firstBadPatchNumber));
                }

                // All patches now have the same width - set the standard width of this color bar to the FirstPatchWidth 
                cbdef.StandardWidth = cbdef.ColorBarSegment.FirstPatchWidth;

                double firstBadPatchWidth = cbdef.ColorBarSegment.IsAnyPatchTooShort();
                if (firstBadPatchWidth > 0)
                {
                    throw new ApplicationException(
                        string.Format(ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("ColorBarPatchWidthsTooShort"),
                            firstBadPatchWidth));
                }
            }

            ((ColorBarLibraryModel)m_model).WriteColorBarDefinition(cbdef);

            return cbdef.Name;
        }
        #endregion BaseLibraryController Overrides

        #region Test Support
#if EARLIER_CONTROLLER_TEST // never defined: this fixture tests an earlier version of the controller
        /// <summary>
        /// Color Bar Controller Test
        /// </summary>
        [TestFixture]
        public class ColorBarLibraryControllerTest
        {
            /// <summary>
            /// Model mockup.
            /// </summary>
            public ColorBarLibraryModelMock m_model;
            /// <summary>
            /// Controller.
            /// </summary>
            public ColorBarLibraryController m_controller;
            /// <summary>
            /// Library UserControl mockup.
            /// </summary>
            public LibraryUserControlMock m_cbLibraryUserControl;
            /// <summary>
            /// Help Event mockup.
            /// </summary>
            public HelpEventMock m_helpEventMock;
            /// <summary>
            /// ViewMock.
            /// </summary>
            private EditorActionsViewMock _actionViewMock;
            /// <summary>
            /// Color Bar Library Shower Mock.
            /// </summary>
            public ColorBarLibraryShowerMock m_showerMock;

            /// <summary>
            /// First test patch.
            /// </summary>
            public static Patch Patch1 = Patch.CreateSolid(1, 4.0, 5.0, true, 0);
            /// <summary>
            /// Second test patch.
            /// </summary>
            public static Patch Patch2 = Patch.CreateSolid(2, 4.0, 5.0, true, 1);

            /// <summary>
            /// SetUp test.
            /// </summary>
            [SetUp]
            public void SetUp()
            {
                ATS2IniFile file = new ATS2IniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory()); 
                m_cbLibraryUserControl = new LibraryUserControlMock();
                _actionViewMock = new EditorActionsViewMock();
                m_model = new ColorBarLibraryModelMock(file);
                m_showerMock = new ColorBarLibraryShowerMock(new Form());
                m_helpEventMock = new HelpEventMock();
                m_controller = new ColorBarLibraryController(m_cbLibraryUserControl, _actionViewMock, m_model, m_showerMock, m_helpEventMock,
                    file, new InstrumentOptions(new AlraLio.Utility.IniFile.TestingINIFileFactory()),
                    new PressToolOptionsFromIniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory()),
                    new CurrentSystemCalSpaceTypeMock(), new CurrentMeasurementConditionHolderMock(), EApplicationType.ColorBarEditor);
                Patch1 = Patch.CreateSolid(1, 4.0, 5.0, true, 0);
                Patch2 = Patch.CreateSolid(2, 4.0, 5.0, true, 1);
            }

            /// <summary>
            /// Test for Constructor.
            /// </summary>
            [Test]
            public void TestConstructor()
            {
                Assert.AreSame(m_model, m_controller.m_model);
                Assert.AreSame(m_showerMock, m_controller.m_shower);
                Assert.AreSame(m_cbLibraryUserControl, m_controller.m_userControl);
                Assert.AreEqual(3, m_cbLibraryUserControl.m_ArrayListSelectionList.Count);
                Assert.AreEqual("ColorBar1", m_cbLibraryUserControl.m_ArrayListSelectionList[0]);
                Assert.AreEqual("ColorBar2", m_cbLibraryUserControl.m_ArrayListSelectionList[1]);
                Assert.AreEqual("ColorBar3", m_cbLibraryUserControl.m_ArrayListSelectionList[2]);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
                Assert.AreEqual(1, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual(m_model.GetLibraryType(), m_cbLibraryUserControl.Title);
            }

            /// <summary>
            /// Test for the CreateEventHandler.
            /// </summary>
            [Test]
            public void TestCreateHandler()
            {
                m_model.m_bIsItemSelectionListSelected = false;
                m_showerMock.m_firstName = "UniqueName";
                m_showerMock.m_stdWidth = 13.0;
                m_showerMock.m_height = 19.0;
                m_controller.CreateEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.AreEqual(1, m_showerMock.m_iNumTimes);
                Assert.IsNotNull(m_showerMock.m_createForm);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNotNull(m_showerMock.m_form);
                Assert.IsNotNull(m_showerMock.m_model);
                Assert.AreEqual("UniqueName", m_showerMock.m_model.Name);
                Assert.AreEqual(19.0, m_showerMock.m_model.Height, 0.00001f);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the CreateEventHandler with a bad name specified.
            /// </summary>
            [Test]
            public void TestCreateHandlerBadName()
            {
                m_model.m_bIsItemSelectionListSelected = false;
                m_model.m_invalidNames.Add("ColorBar2");
                m_showerMock.m_firstName = "ColorBar2";
                m_showerMock.m_secondName = "UniqueName";
                m_showerMock.m_stdWidth = 13.0;
                m_showerMock.m_height = 19.0;
                m_controller.CreateEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.AreEqual(2, m_showerMock.m_iNumTimes);
                Assert.IsNotNull(m_showerMock.m_createForm);
                Assert.IsTrue(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNotNull(m_showerMock.m_form);
                Assert.IsNotNull(m_showerMock.m_model);
                Assert.AreEqual("UniqueName", m_showerMock.m_model.Name);
                Assert.AreEqual(19.0, m_showerMock.m_model.Height, 0.00001f);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the CreateEventHandler that cannot be made.
            /// </summary>
            [Test]
            public void TestCreateHandlerCancel()
            {
                _actionViewMock.CreateEnabled = false;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = false;
                _actionViewMock.RenameEnabled = false;

                m_model.m_bIsItemSelectionListSelected = false;
                m_showerMock.m_FirstException = new Exception("gotcha");
                m_controller.CreateEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.AreEqual(1, m_showerMock.m_iNumTimes);
                Assert.IsNull(m_showerMock.m_createForm);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNull(m_showerMock.m_form);
                Assert.IsNull(m_showerMock.m_model);

                Assert.IsFalse(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsFalse(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the EditEventHandler.
            /// </summary>
            [Test]
            public void TestEditHandler()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_controller.EditEventHandler();

                Assert.IsFalse(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNotNull(m_showerMock.m_form);
                Assert.IsNotNull(m_showerMock.m_model);
                Assert.AreEqual("AnotherColorBar", m_showerMock.m_model.Name);
                Assert.AreEqual(33.0, m_showerMock.m_model.Height);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the EditEventHandler with no color bar name selected.
            /// </summary>
            [Test]
            public void TestEditHandlerNoCBSelected()
            {
                m_model.m_bIsItemSelectionListSelected = false;
                _actionViewMock.CreateEnabled = false;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = false;
                _actionViewMock.RenameEnabled = false;
                m_controller.EditEventHandler();

                Assert.IsFalse(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupColorBarEditorCalled);

                Assert.IsFalse(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsFalse(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the EditEventHandler with bad color bar name.
            /// </summary>
            [Test]
            public void TestEditHandlerBadCB()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_model.m_exGetSelectedColorBarDefinition = new Exception("gotcha");

                _actionViewMock.CreateEnabled = false;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = false;
                _actionViewMock.RenameEnabled = false;

                m_controller.EditEventHandler();

                Assert.AreSame(m_model.m_exGetSelectedColorBarDefinition, m_showerMock.m_exPopupErrorMessageBox);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsFalse(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupColorBarEditorCalled);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the DeleteEventHandler with user saying yes.
            /// </summary>
            [Test]
            public void TestDeleteUserSaysYes()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_model.m_iSelectedIndex = 1;
                m_showerMock.m_bYesNoResult = true;
                m_controller.DeleteEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.IsTrue(m_model.m_bRemoveSelectedColorBarDefinition);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);

            }

            /// <summary>
            /// Test for the DeleteEventHandler with user saying no.
            /// </summary>
            [Test]
            public void TestDeleteUserSaysNo()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_model.m_iSelectedIndex = 1;
                m_showerMock.m_bYesNoResult = false;
                m_controller.DeleteEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.IsFalse(m_model.m_bRemoveSelectedColorBarDefinition);
            }

            /// <summary>
            /// Test for the DeleteEventHandler.
            /// </summary>
            [Test]
            public void TestDeleteNoCBSelected()
            {
                m_model.m_bIsItemSelectionListSelected = false;

                m_controller.DeleteEventHandler();

                Assert.IsFalse(m_model.m_bRemoveSelectedColorBarDefinition);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
            }

            /// <summary>
            /// Test for the ShowDialogColorBarEditor.
            /// </summary>
            [Test]
            public void TestShowDialogColorBarEditor()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                ColorBarDefinitionSmall definition = new ColorBarDefinitionSmall();
                m_controller.ShowDialogColorBarEditor(definition);

                Assert.IsTrue(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.AreEqual(m_showerMock.m_model.CBSegment, definition.ColorBarSegment);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the DuplicateEventHandler with no flipping.
            /// </summary>
            [Test]
            public void TestDuplicateEventHandlerNoFlop()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_showerMock.m_firstName = "UniqueName";
                m_model.m_iSelectedIndex = 0;
                m_controller.DuplicateEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.AreEqual(1, m_showerMock.m_iNumTimes);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNotNull(m_showerMock.m_form);
                Assert.IsNotNull(m_showerMock.m_model);
                Assert.AreEqual("UniqueName", m_showerMock.m_model.Name);
                Assert.AreEqual(33.0, m_showerMock.m_model.Height);

                ColorBarSegment segment = m_showerMock.m_model.CBSegment;
                Assert.AreSame(Patch1, segment.Patches[0]);
                Assert.AreEqual(0, Patch1.PatchNumber);
                Assert.AreSame(Patch2, segment.Patches[1]);
                Assert.AreEqual(1, Patch2.PatchNumber);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the DuplicateEventHandler with flipping.
            /// </summary>
            [Test]
            public void TestDuplicateEventHandlerFlop()
            {
                m_model.m_bIsItemSelectionListSelected = true;
                m_showerMock.m_firstName = "UniqueName";
                m_showerMock.m_bFlop = true;
                m_model.m_iSelectedIndex = 0;
                m_controller.DuplicateEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.AreEqual(1, m_showerMock.m_iNumTimes);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNotNull(m_showerMock.m_form);
                Assert.IsNotNull(m_showerMock.m_model);
                Assert.AreEqual("UniqueName", m_showerMock.m_model.Name);
                Assert.AreEqual(33.0, m_showerMock.m_model.Height);

                ColorBarSegment segment = m_showerMock.m_model.CBSegment;
                Assert.AreSame(Patch1, segment.Patches[1]);
                Assert.AreEqual(1, Patch1.PatchNumber);
                Assert.AreSame(Patch2, segment.Patches[0]);
                Assert.AreEqual(0, Patch2.PatchNumber);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the DuplicateEventHandler with an exception on create form.
            /// </summary>
            [Test]
            public void TestDuplicateEventHandlerCancel()
            {
                _actionViewMock.CreateEnabled = true;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = true;
                _actionViewMock.RenameEnabled = false;

                m_model.m_bIsItemSelectionListSelected = true;
                m_model.m_iSelectedIndex = 0;
                m_showerMock.m_FirstException = new Exception("gotcha");
                m_controller.DuplicateEventHandler();

                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.AreEqual(1, m_showerMock.m_iNumTimes);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.IsNull(m_showerMock.m_form);
                Assert.IsNull(m_showerMock.m_model);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the DuplicateEventHandler that is not selected.
            /// </summary>
            [Test]
            public void TestDuplicateEventHandlerNotSelected()
            {
                _actionViewMock.CreateEnabled = true;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = true;
                _actionViewMock.RenameEnabled = false;

                m_model.m_bIsItemSelectionListSelected = false;
                m_controller.DuplicateEventHandler();

                Assert.IsFalse(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupColorBarEditorCalled);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the DuplicateEventHandler that bad color bar.
            /// </summary>
            [Test]
            public void TestDuplicateEventHandlerBadColorBar()
            {
                _actionViewMock.CreateEnabled = true;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = true;
                _actionViewMock.RenameEnabled = false;

                m_model.m_bIsItemSelectionListSelected = true;
                m_model.m_iSelectedIndex = 0;
                m_model.m_exGetSelectedColorBarDefinition = new Exception("gotcha");
                m_showerMock.m_firstName = "UniqueName";
                m_controller.DuplicateEventHandler();

                Assert.AreSame(m_model.m_exGetSelectedColorBarDefinition, m_showerMock.m_exPopupErrorMessageBox);
                Assert.IsTrue(m_showerMock.m_bPopupDialogAndBlockCalled);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupColorBarEditorCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ExportEventHandler.
            /// </summary>
            [Test]
            public void TestExportEventHandler()
            {
                m_showerMock.m_exportFName = "bogusFileName";
                m_model.m_bIsItemSelectionListSelected = true;

                m_controller.ExportEventHandler();

                Assert.AreEqual(m_model.GetFileFilterString(false), m_showerMock.m_exportFileFilter);
                Assert.AreEqual("AnotherColorBar", m_showerMock.m_exportDefaultFileName);

                Assert.IsTrue(m_model.m_bWriteColorBarDefinitionCalled);
                Assert.AreEqual("bogusFileName", m_model.m_writtenFileName);
                Assert.IsTrue(m_model.m_writtenCBDef is ColorBarDefinitionSmall);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsTrue(_actionViewMock.EditEnabled);
                Assert.IsTrue(_actionViewMock.DuplicateEnabled);
                Assert.IsTrue(_actionViewMock.DeleteEnabled);
                Assert.IsTrue(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsTrue(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ExportEventHandler with null file name.
            /// </summary>
            [Test]
            public void TestExportEventHandlerNullFileName()
            {
                m_showerMock.m_exportFName = null;
                m_model.m_bIsItemSelectionListSelected = true;

                _actionViewMock.CreateEnabled = false;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = false;
                _actionViewMock.RenameEnabled = false;
                m_cbLibraryUserControl.m_ArrayListSelectionList = null;

                m_controller.ExportEventHandler();

                Assert.AreEqual(m_model.GetFileFilterString(false), m_showerMock.m_exportFileFilter);
                Assert.AreEqual("AnotherColorBar", m_showerMock.m_exportDefaultFileName);

                Assert.IsFalse(m_model.m_bWriteColorBarDefinitionCalled);
                Assert.IsFalse(m_model.m_cbNameList.Equals(m_cbLibraryUserControl.m_ArrayListSelectionList));

                Assert.IsFalse(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsFalse(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ExportEventHandler with no color bar selected.
            /// </summary>
            [Test]
            public void TestExportEventHandlerNoCBSelected()
            {
                m_showerMock.m_exportFName = null;
                m_model.m_bIsItemSelectionListSelected = false;

                _actionViewMock.CreateEnabled = false;
                _actionViewMock.EditEnabled = false;
                _actionViewMock.DuplicateEnabled = false;
                _actionViewMock.DeleteEnabled = false;
                _actionViewMock.ExportEnabled = false;
                _actionViewMock.ImportEnabled = false;
                _actionViewMock.RenameEnabled = false;
                m_cbLibraryUserControl.m_ArrayListSelectionList = null;

                m_controller.ExportEventHandler();

                Assert.IsFalse(m_model.m_bWriteColorBarDefinitionCalled);
                Assert.IsFalse(m_model.m_cbNameList.Equals(m_cbLibraryUserControl.m_ArrayListSelectionList));

                Assert.IsFalse(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsFalse(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler with good color bar.
            /// </summary>
            [Test]
            [SuppressMessage("ReSharper", "InconsistentNaming")]
            public void TestImportEventHandler1()
            {
                m_model.m_bIsItemSelectionListSelected = false;
                ColorBarDefinition colorBarDefinition1 = new ColorBarDefinitionSmall();
                colorBarDefinition1.Name = "validName";
                m_model.m_cbDefns.Add(colorBarDefinition1);
                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_model.m_strFName);
                Assert.IsTrue(m_model.m_bMainWriteColorBarDefinitionCalled);
                Assert.AreEqual(1, m_model.m_writtenCBDefns.Count);
                Assert.AreSame(colorBarDefinition1, m_model.m_writtenCBDefns[0]);
                Assert.AreEqual("validName", ((ColorBarDefinition)m_model.m_writtenCBDefns[0]).Name);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler with 3 color bars.
            /// </summary>
            [Test]
            [SuppressMessage("ReSharper", "InconsistentNaming")]
            public void TestImportEventHandler2()
            {
                m_model.m_bIsItemSelectionListSelected = false;
                ColorBarDefinition colorBarDefinition1 = new ColorBarDefinitionSmall();
                colorBarDefinition1.Name = "validName1";
                ColorBarDefinition colorBarDefinition2 = new ColorBarDefinitionSmall();
                colorBarDefinition2.Name = "validName2";
                ColorBarDefinition colorBarDefinition3 = new ColorBarDefinitionSmall();
                colorBarDefinition3.Name = "validName3";
                m_model.m_cbDefns.Add(colorBarDefinition1);
                m_model.m_cbDefns.Add(colorBarDefinition2);
                m_model.m_cbDefns.Add(colorBarDefinition3);
                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_model.m_strFName);
                Assert.IsTrue(m_model.m_bMainWriteColorBarDefinitionCalled);

                Assert.AreEqual(3, m_model.m_writtenCBDefns.Count);
                Assert.AreSame(colorBarDefinition1, m_model.m_writtenCBDefns[0]);
                Assert.AreEqual("validName1", ((ColorBarDefinition)m_model.m_writtenCBDefns[0]).Name);
                Assert.AreSame(colorBarDefinition2, m_model.m_writtenCBDefns[1]);
                Assert.AreEqual("validName2", ((ColorBarDefinition)m_model.m_writtenCBDefns[1]).Name);
                Assert.AreSame(colorBarDefinition3, m_model.m_writtenCBDefns[2]);
                Assert.AreEqual("validName3", ((ColorBarDefinition)m_model.m_writtenCBDefns[2]).Name);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler with a bad color bar name.
            /// </summary>
            [Test]
            [SuppressMessage("ReSharper", "InconsistentNaming")]
            public void TestImportEventHandler3()
            {
                m_showerMock.m_importNewNames.Add("betterName");
                m_showerMock.m_yesNoCancelResult = DialogResult.No;
                m_model.m_bIsItemSelectionListSelected = false;
                m_model.m_invalidNames.Add("InvalidName");
                ColorBarDefinition colorBarDefinition1 = new ColorBarDefinitionSmall();
                colorBarDefinition1.Name = "validName";
                ColorBarDefinition colorBarDefinition2 = new ColorBarDefinitionSmall();
                colorBarDefinition2.Name = "InvalidName";
                m_model.m_cbDefns.Add(colorBarDefinition1);
                m_model.m_cbDefns.Add(colorBarDefinition2);
                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_model.m_strFName);
                Assert.IsTrue(m_model.m_bMainWriteColorBarDefinitionCalled);

                Assert.AreEqual(2, m_model.m_writtenCBDefns.Count);
                Assert.AreSame(colorBarDefinition1, m_model.m_writtenCBDefns[0]);
                Assert.AreEqual("validName", ((ColorBarDefinition)m_model.m_writtenCBDefns[0]).Name);
                Assert.AreSame(colorBarDefinition2, m_model.m_writtenCBDefns[1]);
                Assert.AreEqual("betterName", ((ColorBarDefinition)m_model.m_writtenCBDefns[1]).Name);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupYesNoCancelMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler with 2 bad color bar names.
            /// </summary>
            [Test]
            [SuppressMessage("ReSharper", "InconsistentNaming")]
            public void TestImportEventHandler4()
            {
                m_showerMock.m_importNewNames.Add("validName");
                m_showerMock.m_importNewNames.Add("betterName");
                m_showerMock.m_yesNoCancelResult = DialogResult.No;
                m_model.m_bIsItemSelectionListSelected = false;
                m_model.m_invalidNames.Add("InvalidName");
                ColorBarDefinition colorBarDefinition1 = new ColorBarDefinitionSmall();
                colorBarDefinition1.Name = "validName";
                ColorBarDefinition colorBarDefinition2 = new ColorBarDefinitionSmall();
                colorBarDefinition2.Name = "InvalidName";
                m_model.m_cbDefns.Add(colorBarDefinition1);
                m_model.m_cbDefns.Add(colorBarDefinition2);
                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_model.m_strFName);
                Assert.IsTrue(m_model.m_bMainWriteColorBarDefinitionCalled);

                Assert.AreEqual(2, m_model.m_writtenCBDefns.Count);
                Assert.AreSame(colorBarDefinition1, m_model.m_writtenCBDefns[0]);
                Assert.AreEqual("validName", ((ColorBarDefinition)m_model.m_writtenCBDefns[0]).Name);
                Assert.AreSame(colorBarDefinition2, m_model.m_writtenCBDefns[1]);
                Assert.AreEqual("betterName", ((ColorBarDefinition)m_model.m_writtenCBDefns[1]).Name);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupYesNoCancelMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler when import color bar definitions throws exception.
            /// </summary>
            [Test]
            public void TestImportEventHandler5()
            {
                m_model.m_bIsItemSelectionListSelected = false;
                m_model.m_getCBDefnsEx = new Exception("gotcha");
                m_showerMock.m_strImportFName = "badfilename";
                m_controller.ImportEventHandler();

                Assert.AreEqual(2, m_model.m_iReloadItemNamesCalled);
                Assert.IsFalse(m_model.m_bMainWriteColorBarDefinitionCalled);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsTrue(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsFalse(m_showerMock.m_bPopupYesNoMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler when user says yes to overwrite name.
            /// </summary>
            [Test]
            [SuppressMessage("ReSharper", "InconsistentNaming")]
            public void TestImportEventHandler6()
            {
                m_showerMock.m_yesNoCancelResult = DialogResult.Yes;
                m_model.m_bIsItemSelectionListSelected = false;
                m_model.m_invalidNames.Add("InvalidName");
                ColorBarDefinition colorBarDefinition1 = new ColorBarDefinitionSmall();
                colorBarDefinition1.Name = "InvalidName";
                m_model.m_cbDefns.Add(colorBarDefinition1);
                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_model.m_strFName);
                Assert.IsTrue(m_model.m_bMainWriteColorBarDefinitionCalled);

                Assert.AreEqual(1, m_model.m_writtenCBDefns.Count);
                Assert.AreSame(colorBarDefinition1, m_model.m_writtenCBDefns[0]);
                Assert.AreEqual("InvalidName", ((ColorBarDefinition)m_model.m_writtenCBDefns[0]).Name);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupYesNoCancelMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test for the ImportEventHandler when user says no to overwrite name.
            /// </summary>
            [Test]
            [SuppressMessage("ReSharper", "InconsistentNaming")]
            public void TestImportEventHandler7()
            {
                m_showerMock.m_yesNoCancelResult = DialogResult.No;
                m_model.m_bIsItemSelectionListSelected = false;
                m_model.m_invalidNames.Add("InvalidName");
                ColorBarDefinition colorBarDefinition1 = new ColorBarDefinitionSmall();
                colorBarDefinition1.Name = "InvalidName";
                m_model.m_cbDefns.Add(colorBarDefinition1);
                m_showerMock.m_FirstException = new Exception("gotcha");
                m_showerMock.m_strImportFName = "goodFileName";
                m_controller.ImportEventHandler();

                Assert.AreEqual(3, m_model.m_iReloadItemNamesCalled);
                Assert.AreEqual("goodFileName", m_model.m_strFName);

                Assert.AreEqual(0, m_model.m_writtenCBDefns.Count);

                Assert.IsTrue(m_showerMock.m_bPopupImportFileDialogCalled);
                Assert.AreEqual(m_model.GetFileFilterString(true), m_showerMock.m_importFileFilter);
                Assert.AreEqual(m_model.GetLibraryType(), m_showerMock.m_importLibType);
                Assert.AreEqual("", m_showerMock.PopupImportFileDialog_directory);
                Assert.IsFalse(m_showerMock.m_bPopupMessageBoxCalled);
                Assert.IsTrue(m_showerMock.m_bPopupYesNoCancelMessageBoxCalled);
                Assert.AreSame(m_model.m_cbNameList, m_cbLibraryUserControl.m_ArrayListSelectionList);

                Assert.IsTrue(_actionViewMock.CreateEnabled);
                Assert.IsFalse(_actionViewMock.EditEnabled);
                Assert.IsFalse(_actionViewMock.DuplicateEnabled);
                Assert.IsFalse(_actionViewMock.DeleteEnabled);
                Assert.IsFalse(_actionViewMock.ExportEnabled);
                Assert.IsTrue(_actionViewMock.ImportEnabled);
                Assert.IsFalse(_actionViewMock.RenameEnabled);
            }

            /// <summary>
            /// Test Mock for ColorBarDataSource.
            /// </summary>
            public class ColorBarDataSourceMock : ColorBarDataSource
            {
                /// <summary>
                /// name list read from Mock data source
                /// </summary>
                public ArrayList m_cbNameList;

                /// <summary>
                /// Constructs a new instance of ColorBarDataSourceMock.
                /// </summary>
                public ColorBarDataSourceMock()
                {
                    m_cbNameList = new ArrayList();
                    m_cbNameList.Add("ColorBar1");
                    m_cbNameList.Add("ColorBar2");
                    m_cbNameList.Add("ColorBar3");
                }

                /// <summary>
                /// IDataSource RenameColorBarDefinition method.
                /// </summary>
                /// <param name="strCurrentColorBarName">Current name of color bar.</param>
                /// <param name="strNewColorBarName">New name for color bar.</param>
                /// <returns>Always 0.</returns>
                public override int RenameColorBarDefinition(string strCurrentColorBarName, string strNewColorBarName)
                {
                    return 0;
                }

                /// <summary>
                /// DataSource RemoveColorBarDefinition property.
                /// </summary>
                /// <param name="strName">Name of color bar.</param>
                /// <returns>Always true.</returns>
                public override bool CanRemoveColorBarDefinition(string strName)
                {
                    return true;
                }

                /// <summary>
                /// DataSource RemoveColorBarDefinition method.
                /// </summary>
                /// <param name="name">Name of the color bar definition to remove.</param>
                public override void RemoveColorBarDefinition(string name)
                {
                }

                /// <summary>
                /// IDataSource LoadColorBarDefinition method.
                /// </summary>
                /// <param name="name">Name of color bar.</param>
                /// <returns>Returns a color bar definition.</returns>
                public override ColorBarDefinition LoadColorBarDefinition(string name)
                {
                    if (!"ColorBar1".Equals(name))
                    {
                        Assert.Fail("Bad color bar name [" + name + "] was entered");
                    }
                    return new ColorBarDefinitionWithAllTypePatchMock { Name = name };
                }
                /// <summary>
                /// DataSource LoadColorBarDefinition method.
                /// </summary>
                /// <param name="name">color bar name</param>
                /// <param name="tier">tier size</param>
                /// <param name="bIsFront">front or not</param>
                /// <returns>Always null.</returns>
                public override ColorBarDefinition LoadColorBarDefinition(string name, EColorBarTier tier, bool bIsFront)
                {
                    return null;
                }

                /// <summary>
                /// DataSource ListColorBarNames method
                /// </summary>
                /// <returns>Returns an ArrayList of color bar names.</returns>
                public override ArrayList ListColorBarNames()
                {
                    return m_cbNameList;
                }

                /// <summary>
                /// DataSource StoreColorBarDefinition method
                /// </summary>
                /// <param name="cbd">ColorBarDefinition</param>
                /// <returns>Always -1.</returns>
                public override int StoreColorBarDefinition(ColorBarDefinition cbd)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Another test Mock for a color bar definition.
            /// </summary>
            public sealed class ColorBarDefinitionSmall : ColorBarDefinition
            {
                #region Constructor
                /// <summary>
                /// Constructs a new instance of ColorBarDefinitionSmall.
                /// </summary>
                public ColorBarDefinitionSmall()
                {
                    Name = "AnotherColorBar";
                    StandardWidth = 22.0;
                    Height = 33.0;

                    AddPatch(Patch1);
                    AddPatch(Patch2);
                }

                #endregion
            }

            /// <summary>
            /// Test Mock for a Color bar library shower
            /// </summary>
            public class ColorBarLibraryShowerMock : ColorBarLibraryShower
            {
                /// <summary>
                /// First name to be used as a NameUserControl.ItemName from a dialog.
                /// </summary>
                public string m_firstName;
                /// <summary>
                /// Second name to be used as a NameUserControl.ItemName from a dialog.
                /// </summary>
                public string m_secondName;
                /// <summary>
                /// m_stdWidth
                /// </summary>
                public double m_stdWidth;
                /// <summary>
                /// m_height
                /// </summary>
                public double m_height;
                /// <summary>
                /// m_bFirstTime
                /// </summary>
                public bool m_bFirstTime;
                /// <summary>
                /// Let's see how many times we actually used PopupDialogAndBlock.
                /// </summary>
                public int m_iNumTimes;
                /// <summary>
                /// ColorBar Editor form
                /// </summary>
                public FormColorBarEditor m_form;
                /// <summary>
                /// Model for the editor
                /// </summary>
                public ColorBarEditorModel m_model;
                /// <summary>
                /// any message
                /// </summary>
                public string m_message;
                ///<summary>
                /// Flavor depending on ApplicationType of the CreateColorBar
                ///</summary>
                public ICreateColorbarView m_createForm;
                /// <summary>
                /// m_bFlop
                /// </summary>
                public bool m_bFlop;
                /// <summary>
                /// DuplicateColorBarForm
                /// </summary>
                public FrmDuplicateColorBar m_duplicateForm;
                /// <summary>
                /// m_exportFName
                /// </summary>
                public string m_exportFName;
                /// <summary>
                /// m_exportFileFilter
                /// </summary>
                public string m_exportFileFilter;
                /// <summary>
                /// m_exportDefaultFileName
                /// </summary>
                public string m_exportDefaultFileName;
                /// <summary>
                /// exception passed to PopupErrorMessageBox
                /// </summary>
                public Exception m_exPopupErrorMessageBox;
                /// <summary>
                /// Color bar editor popup was called
                /// </summary>
                public bool m_bPopupColorBarEditorCalled;
                /// <summary>
                /// m_bPopupMessageBoxCalled
                /// </summary>
                public bool m_bPopupMessageBoxCalled;
                /// <summary>
                /// m_strImportFName
                /// </summary>
                public string m_strImportFName;
                /// <summary>
                /// m_bPopupImportFileDialogCalled
                /// </summary>
                public bool m_bPopupImportFileDialogCalled;
                /// <summary>
                /// m_importFileFilter
                /// </summary>
                public string m_importFileFilter;
                /// <summary>
                /// m_importLibType
                /// </summary>
                public string m_importLibType;
                /// <summary>
                /// Import directory passed
                /// </summary>
                public string PopupImportFileDialog_directory;
                /// <summary>
                /// m_bYesNoResult
                /// </summary>
                public bool m_bYesNoResult;
                /// <summary>
                /// m_bPopupYesNoMessageBoxCalled
                /// </summary>
                public bool m_bPopupYesNoMessageBoxCalled;
                /// <summary>
                /// m_yesNoCancelResult
                /// </summary>
                public DialogResult m_yesNoCancelResult;
                /// <summary>
                /// m_bPopupYesNoCancelMessageBoxCalled
                /// </summary>
                public bool m_bPopupYesNoCancelMessageBoxCalled;

                /// <summary>
                /// Generate exception the first time PopupDialogAndBlock is called.
                /// </summary>
                public Exception m_FirstException;

                /// <summary>
                /// Generate exception the second time PopupDialogAndBlock is called.
                /// </summary>
                public Exception m_SecondException;
                /// <summary>
                /// m_bPopupDialogAndBlockCalled
                /// </summary>
                public bool m_bPopupDialogAndBlockCalled;
                /// <summary>
                /// Database import name dialog.
                /// </summary>
                public FrmEditName m_importDialogForm;
                /// <summary>
                /// Holds import name(s)
                /// </summary>
                public ArrayList m_importNewNames = new ArrayList();
                /// <summary>
                /// Constructs a new instance of ColorBarLibraryShowerMock.
                /// </summary>
                /// <param name="parent">Parent window.</param>
                public ColorBarLibraryShowerMock(Form parent) : base(parent)
                {
                    m_bFirstTime = true;
                    m_iNumTimes = 0;
                }

                #region Shower overrides
                /// <summary>
                /// Get the export file name.
                /// </summary>
                /// <param name="fileFilter">File Filter.</param>
                /// <param name="strDefaultFileName">Default file name.</param>
                /// <returns>Export file name.</returns>
                public override string PopupExportFileDialogWithDefaultFileName(string fileFilter, string strDefaultFileName)
                {
                    m_exportFileFilter = fileFilter;
                    m_exportDefaultFileName = strDefaultFileName;
                    return m_exportFName;
                }

                /// <summary>
                /// Inform the user of an error via a dialog.
                /// </summary>
                /// <param name="ex">Exception from which to extract info.</param>
                public override void PopupErrorMessageBox(Exception ex)
                {
                    m_exPopupErrorMessageBox = ex;
                }

                /// <summary>
                /// Popup the color bar editor.
                /// </summary>
                /// <param name="cbForm">Color bar editor.</param>
                /// <param name="model">Model for the editor.</param>
                /// <param name="ats2INIFile">ATS2IniFile</param>
                /// <param name="instrumentOptions">Instrument Options</param>
                /// <param name="calSpaceTypeHolder">Calibration space type data holder.</param>
                /// <param name="currentMeasurementConditionHolder">Current measure condition holder</param>
                public override void PopupColorBarEditor(FormColorBarEditor cbForm, ColorBarEditorModel model, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType calSpaceTypeHolder, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
                {
                    m_bPopupColorBarEditorCalled = true;

                    m_form = cbForm;
                    m_model = model;
                }

                /// <summary>
                /// Display a message via messages dialog box.
                /// </summary>
                /// <param name="message">Message to be displayed.</param>
                public override void PopupMessageBox(string message)
                {
                    m_bPopupMessageBoxCalled = true;
                    m_message = message;
                }

                /// <summary>
                /// Get the import file name.
                /// </summary>
                /// <param name="fileFilter">File filter.</param>
                /// <param name="libraryType">type of library.</param>
                /// <param name="directory">Import directory at time of dialog launch.</param>
                /// <returns>Name of import file.</returns>
                public override string PopupImportFileDialog(string fileFilter, string libraryType, string directory)
                {
                    m_importLibType = libraryType;
                    m_importFileFilter = fileFilter;
                    m_bPopupImportFileDialogCalled = true;
                    PopupImportFileDialog_directory = directory;
                    return m_strImportFName;
                }

                /// <summary>
                /// Let user decide yes or no.
                /// </summary>
                /// <param name="message">Message to be displayed.</param>
                /// <param name="title">Title of message box.</param>
                /// <returns>true if yes.</returns>
                public override bool PopupYesNoMessageBox(string message, string title)
                {
                    m_bPopupYesNoMessageBoxCalled = true;
                    return m_bYesNoResult;
                }

                /// <summary>
                /// Let user decide yes, no, or cancel.
                /// </summary>
                /// <param name="message">Message to be displayed.</param>
                /// <param name="title">Title of message box.</param>
                /// <returns>Result from dialog box.</returns>
                public override DialogResult PopupYesNoCancelMessageBox(string message, string title)
                {
                    m_bPopupYesNoCancelMessageBoxCalled = true;
                    return m_yesNoCancelResult;
                }

                /// <summary>
                /// Mock dialog display supporting the create, duplicate and import tests.
                /// </summary>
                /// <param name="form">Form to be displayed.</param>
                /// <returns>DialogResult</returns>
                public override DialogResult PopupDialogAndBlock(Form form)
                {
                    m_bPopupDialogAndBlockCalled = true;
                    m_iNumTimes++;

                    if (m_bFirstTime
                            ? m_FirstException != null
                            : m_SecondException != null)
                    {
                        throw m_bFirstTime
                                ? m_FirstException
                                : m_SecondException;
                    }

                    if (form.GetType() == typeof(ICreateColorbarView)
                        || form.GetType() == typeof(FrmCreateColorBar)
                            || form.GetType() == typeof(FrmCreateColorBarCapricorn))
                    {
                        ICreateColorbarView createColorBarForm = (ICreateColorbarView)form;
                        m_createForm = createColorBarForm;
                        if (m_bFirstTime)
                        {
                            createColorBarForm.NameUserControl.ItemName = m_firstName;
                            m_bFirstTime = false;
                        }
                        else
                        {
                            createColorBarForm.NameUserControl.ItemName = m_secondName;
                        }

                        createColorBarForm.ColorBarHeight = (decimal)m_height;
                        createColorBarForm.StdPatchWidth = (decimal)m_stdWidth;
                    }
                    else if (form.GetType() == typeof(FrmDuplicateColorBar))
                    {
                        FrmDuplicateColorBar duplicateColorBarForm = (FrmDuplicateColorBar)form;
                        m_duplicateForm = duplicateColorBarForm;
                        if (m_bFirstTime)
                        {
                            duplicateColorBarForm.DuplicateColorBarUserControl.NameUserControl.ItemName = m_firstName;
                            m_bFirstTime = false;
                        }
                        else
                        {
                            duplicateColorBarForm.DuplicateColorBarUserControl.NameUserControl.ItemName =
                                m_secondName;
                        }

                        if (m_bFlop)
                        {
                            duplicateColorBarForm.DuplicateColorBarUserControl.FlopColorBar = true;
                        }
                    }
                    else if (form.GetType() == typeof(FrmEditName))
                    {
                        FrmEditName frmEditName = (FrmEditName)form;
                        m_importDialogForm = frmEditName;
                        frmEditName.ItemName = (string)m_importNewNames[m_importNewNames.Count - 1];
                        m_importNewNames.Remove(m_importNewNames[m_importNewNames.Count - 1]);
                    }

                    return DialogResult.OK;
                }
                #endregion Shower overrides
            }

            /// <summary>
            /// Test Mock for ColorBarLibraryModel
            /// </summary>
            public class ColorBarLibraryModelMock : ColorBarLibraryModel
            {
                /// <summary>
                /// List of color bar names.
                /// </summary>
                public ArrayList m_cbNameList;
                /// <summary>
                /// Data source;
                /// </summary>
                public ColorBarDataSourceMock m_dataSource;
                /// <summary>
                /// Written color bar definition.
                /// </summary>
                public ColorBarDefinition m_writtenCBDef;
                /// <summary>
                /// Color bar write file name.
                /// </summary>
                public string m_writtenFileName;
                /// <summary>
                /// Paper color.
                /// </summary>
                public ColorData PaperColorMock;
                /// <summary>
                /// Reload item in model was called.
                /// </summary>
                public int m_iReloadItemNamesCalled;
                /// <summary>
                /// Imported colorbar file name.
                /// </summary>
                public string m_strFName;
                /// <summary>
                /// Exception from getting color bars.
                /// </summary>
                public Exception m_getCBDefnsEx;
                /// <summary>
                /// Main WriteColorBarDefinition was called
                /// </summary>
                public bool m_bMainWriteColorBarDefinitionCalled;
                /// <summary>
                /// WriteColorBarDefinition 2 parameter was called
                /// </summary>
                public bool m_bWriteColorBarDefinitionCalled;
                /// <summary>
                /// Exception from get selected color bar definition.
                /// </summary>
                public Exception m_exGetSelectedColorBarDefinition;
                /// <summary>
                /// m_bRemoveSelectedColorBarDefinition
                /// </summary>
                public bool m_bRemoveSelectedColorBarDefinition;

                /// <summary>
                /// integers
                /// </summary>
                public int[] m_arrITints = { 25, 50, 75 };

                /// <summary>
                /// Patch type mapper built from fixed gray balance tint values.
                /// </summary>
                private readonly ColorBarPatchTypeMapper m_mapper =
                    new ColorBarPatchTypeMapper(new ATSIICore.DefaultSettings.GrayBalanceTintValues(10, 10, 10), new ATSIICore.DefaultSettings.GrayBalanceTintValues(20, 20, 20), new ATSIICore.DefaultSettings.GrayBalanceTintValues(30, 30, 30));

                /// <summary>
                /// Color Bar defns
                /// </summary>
                public ArrayList m_cbDefns = new ArrayList();
                /// <summary>
                /// Invalid names
                /// </summary>
                public ArrayList m_invalidNames = new ArrayList();
                /// <summary>
                /// List of color bars writen
                /// </summary>
                public ArrayList m_writtenCBDefns = new ArrayList();
                /// <summary>
                /// List index
                /// </summary>
                public int m_iSelectedIndex = -1;
                /// <summary>
                /// Is it selected
                /// </summary>
                public bool m_bIsItemSelectionListSelected = true;

                /// <summary>
                /// Constructs a new instance of ColorBarLibraryModelMock.
                /// </summary>
                /// <param name="ats2INIFile">ATS2IniFile</param>
                public ColorBarLibraryModelMock(ATS2IniFile ats2INIFile)
                {
                    Ats2INIFile = ats2INIFile;
                    m_dataSource = new ColorBarDataSourceMock();
                    m_cbNameList = new ArrayList();
                    m_cbNameList.Add("ColorBar1");
                    m_cbNameList.Add("ColorBar2");
                    m_cbNameList.Add("ColorBar3");
                }

                /// <summary>
                /// Tint Percentage - array of 1, 2 or 3 ints
                /// </summary>
                public override int[] TintPercentages
                {
                    get
                    {
                        return m_arrITints;
                    }
                }

                /// <summary>
                /// Paper Color
                /// </summary>
                public override ColorData PaperColor
                {
                    get
                    {
                        return PaperColorMock;
                    }
                }

                /// <summary>
                /// Reload items
                /// </summary>
                public override void ReloadItemNames()
                {
                    m_iReloadItemNamesCalled++;
                }

                /// <summary>
                /// Getter for ColorBarPatchTypeMapper.
                /// </summary>
                /// <returns>Instance of ColorBarPatchTypeMapper.</returns>
                public override ColorBarPatchTypeMapper GetColorBarPatchTypeMapper()
                {
                    return m_mapper;
                }

                /// <summary>
                /// Get the color bar definitions from the file.
                /// </summary>
                /// <param name="fName">File name.</param>
                /// <returns>Array of ColorBarDefinitions</returns>
                public override ColorBarDefinition[] GetColorBarDefinitions(string fName)
                {
                    if (m_getCBDefnsEx != null)
                    {
                        throw m_getCBDefnsEx;
                    }
                    m_strFName = fName;
                    ColorBarDefinition[] colorBarDefinitions = new ColorBarDefinition[m_cbDefns.Count];
                    for (int i = 0; i < colorBarDefinitions.Length; i++)
                    {
                        colorBarDefinitions[i] = (ColorBarDefinition)m_cbDefns[i];
                    }
                    return colorBarDefinitions;
                }

                /// <summary>
                /// Is item name invalid.
                /// </summary>
                /// <param name="name">Name to test.</param>
                /// <returns>True if name in invalid list.</returns>
                public override bool IsInvalidItemName(string name)
                {
                    return m_invalidNames.Contains(name);
                }

                /// <summary>
                /// Write the color bar definition.
                /// </summary>
                /// <param name="defn">Color bar definition to be written.</param>
                public override void WriteColorBarDefinition(ColorBarDefinition defn)
                {
                    m_bMainWriteColorBarDefinitionCalled = true;
                    m_invalidNames.Add(defn.Name);
                    m_writtenCBDefns.Add(defn);
                }

                /// <summary>
                /// Write the color bar definition.
                /// </summary>
                /// <param name="defn">Color bar definition to write.</param>
                /// <param name="fName">File name to write to.</param>
                public override void WriteColorBarDefinition(ColorBarDefinition defn, string fName)
                {
                    m_bWriteColorBarDefinitionCalled = true;
                    m_writtenCBDef = defn;
                    m_writtenFileName = fName;
                }

                /// <summary>
                /// Get the selected color bar definition from the library.
                /// </summary>
                /// <returns>The current color bar definition.</returns>
                public override ColorBarDefinition GetSelectedColorBarDefinition()
                {
                    if (m_exGetSelectedColorBarDefinition != null)
                    {
                        throw m_exGetSelectedColorBarDefinition;
                    }
                    return new ColorBarDefinitionSmall();
                }
                /// <summary>
                /// Removes the selected color bar definition from the library.
                /// </summary>
                public override void RemoveSelectedItem()
                {
                    m_bRemoveSelectedColorBarDefinition = true;
                }
                /// <summary>
                /// Color Bar Data source.
                /// </summary>
                public override ColorBarDataSource ColorBarDataSource
                {
                    get
                    {
                        return m_dataSource;
                    }
                }

                /// <inheritdoc />
                public override ArrayList GetItemNames()
                {
                    return m_cbNameList;
                }

                /// <inheritdoc />
                public override int ItemListIndex
                {
                    get
                    {
                        return m_iSelectedIndex;
                    }
                    set
                    {
                        m_iSelectedIndex = value;
                    }
                }

                /// <inheritdoc />
                public override bool IsItemSelectionListSelected
                {
                    get { return m_bIsItemSelectionListSelected; }
                }
                /// <inheritdoc />
                public override bool CanRemoveSelectedItem()
                {
                    return true;
                }
            }

            /// <summary>
            /// Test Mock for ILibraryUserControl
            /// </summary>
            public class LibraryUserControlMock : ILibraryUserControl, IWin32Window
            {
                /// <summary>
                /// Selection list of strings.
                /// </summary>
                public ArrayList m_ArrayListSelectionList;
                /// <summary>
                /// Index we will want to select.
                /// </summary>
                public int ReloadSelectionList_iIndexToSelect;
                /// <summary>
                /// SelectedIndexChanged event.
                /// </summary>
                public event Action<int> SelectedIndexChanged;
                #region ILibraryUserControl Members
                /// <inheritdoc />
                public void Scale()
                {
                }

                /// <inheritdoc />
                public System.Drawing.Point GetOriginalLocation()
                {
                    return default(System.Drawing.Point);
                }

                /// <inheritdoc />
                public void SaveCurrentLocationAsOriginal()
                {
                }

                /// <inheritdoc />
                public void ReloadSelectionList(ArrayList list, int iIndexToSelect)
                {
                    m_ArrayListSelectionList = list;
                    ReloadSelectionList_iIndexToSelect = iIndexToSelect;
                }

                /// <summary>
                /// Title of library user control.
                /// </summary>
                public string Title { get; set; }

                /// <summary>
                /// Get the library event handler.
                /// </summary>
                /// <returns>Library event handler.</returns>
                public LibraryEventHandler GetLibraryEventHandler()
                {
                    return m_LibraryEventHandler;
                }
                #endregion ILibraryUserControl Members
                #region IWin32Window Members
                /// <inheritdoc />
                public IntPtr Handle
                {
                    get { return IntPtr.Zero; }
                }
                #endregion
                /// <summary>
                /// Gets the LibraryUserControl event handler.
                /// </summary>
                public LibraryEventHandler m_LibraryEventHandler = new LibraryUI.LibraryEventHandler();
            }

            /// <summary>
            /// Test Help Event Mockup
            /// </summary>
            public class HelpEventMock : HelpEvent
            {
            }
        }
#endif
        #endregion Test Support
    }
}
