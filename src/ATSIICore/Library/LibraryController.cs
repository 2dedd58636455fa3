/*
 * The constructor subscribes to the list's selection changes and to the seven action events, then
 * loads the names and sets which buttons are enabled. The model and both views must therefore be
 * ready before construction. A selection change stores the index in the model and refreshes the
 * buttons. Rename repeats the name dialog until it gets a valid name, then reloads the list with
 * the new name selected. Subclasses supply Create and the editor type check, and may override the
 * other handlers, which do nothing by default.
 */
using System;
using System.Windows.Forms;
using AlraLio.Help.UI;
using AlraLio.UI.TigerStudio.Dialogs;
using ATSIICore.Editors;
using ATSIICore.Library.Model;
using GenericGUI;
using LibraryUI;

namespace ATSIICore.Library
{
    /// <summary>
    /// Joins a library's list, its actions and its model: handles the actions and keeps them enabled as the selection allows.
    /// </summary>
    public abstract class LibraryController
    {
        protected ILibraryUserControl m_userControl;
        protected IEditorActionsView m_actionsView;
        protected LibraryModel m_model;
        protected Shower m_shower;
        protected HelpEvent m_helpEvent;
        protected ATS2IniFile _ats2INIFile;
        protected InstrumentOptions _instrumentOptions;
        protected IMeasurementOptions _measurementOptions;

        protected LibraryController(ILibraryUserControl userControl, IEditorActionsView actionsView, LibraryModel model, Shower shower, HelpEvent helpEvent,
            ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions)
        {
            m_userControl = userControl;
            m_actionsView = actionsView;
            m_model = model;
            m_shower = shower;
            m_helpEvent = helpEvent;
            _ats2INIFile = ats2INIFile;
            _instrumentOptions = instrumentOptions;
            _measurementOptions = measurementOptions;

            m_userControl.Title = m_model.GetLibraryType();
            m_userControl.SelectedIndexChanged += SelectedIndexChangedHandler;
            // CreateEventHandler returns a name, so a lambda wraps it to fit the Action event; the
            // returned name is dropped.
            m_actionsView.CreateClicked += () => CreateEventHandler();
            m_actionsView.EditClicked += EditEventHandler;
            m_actionsView.DuplicateClicked += DuplicateEventHandler;
            m_actionsView.RenameClicked += RenameEventHandler;
            m_actionsView.DeleteClicked += DeleteEventHandler;
            m_actionsView.ImportClicked += ImportEventHandler;
            m_actionsView.ExportClicked += ExportEventHandler;

            // An override of ReloadSelectionList runs here, before the subclass constructor's
            // body, so it must not rely on fields that body sets.
            ReloadSelectionList();
            RefreshWidgetsEnabled();
        }

        /// <returns>The name of the new item, or "" when none was made.</returns>
        protected abstract string CreateEventHandler();

        protected abstract bool IsMatchingEditorType(EEditorType editorType);

        protected virtual void EditEventHandler()
        {
        }

        protected virtual void DuplicateEventHandler()
        {
        }

        protected virtual void DeleteEventHandler()
        {
        }

        protected virtual void ExportEventHandler()
        {
        }

        protected virtual void ImportEventHandler()
        {
        }

        /// <summary>
        /// The base returns "" because it makes nothing; subclasses override this to return a new
        /// item's name.
        /// </summary>
        public virtual string LaunchImportColorbarSequence(IWin32Window owner)
        {
            return string.Empty;
        }

        public virtual string LaunchCreateSequence(IWin32Window owner)
        {
            return string.Empty;
        }

        /// <summary>Loads the item names again and shows them in the list.</summary>
        public virtual void ReloadSelectionList()
        {
            m_model.ReloadItemNames();
            m_userControl.ReloadSelectionList(m_model.GetItemNames(), m_model.ItemListIndex);
        }

        /// <summary>Loads the item names again and shows them with the named item selected.</summary>
        protected virtual void ReloadSelectionList(string name)
        {
            m_model.ReloadItemNames();
            // If the name is not in the reloaded list, IndexOf gives -1 and that index is passed
            // on.
            m_userControl.ReloadSelectionList(m_model.GetItemNames(), m_model.GetItemNames().IndexOf(name));
        }

        protected void RefreshWidgetsEnabled()
        {
            bool selected = m_model.IsItemSelectionListSelected;
            // Create and Import are always available. The rest need a selection, and Delete also
            // needs the model to allow removing the selected item.
            m_actionsView.CreateEnabled = true;
            m_actionsView.ImportEnabled = true;
            m_actionsView.EditEnabled = selected;
            m_actionsView.DuplicateEnabled = selected;
            m_actionsView.ExportEnabled = selected;
            m_actionsView.RenameEnabled = selected;
            m_actionsView.DeleteEnabled = selected && m_model.CanRemoveSelectedItem();
        }

        /// <summary>
        /// Shows the name dialog until it is closed without OK or holds a name that is neither empty nor already in the library.
        /// </summary>
        /// <returns>True when a good name was given.</returns>
        protected bool GetGoodItemNameInformation(INameUserControl nameUserControl)
        {
            try
            {
                // Each OK either accepts the name or shows a message and reopens the dialog with
                // the name highlighted. Any other result ends the loop with false. For example, "
                // Ink A " trims to "Ink A", and if that name is already in the library the
                // duplicate message is shown.
                while (m_shower.PopupDialogAndBlock(nameUserControl.UserControlForm) == DialogResult.OK)
                {
                    // A null name is treated as empty, so it gets the "Please enter a name."
                    // message.
                    string name = (nameUserControl.ItemName ?? "").Trim();
                    if (!m_model.IsInvalidItemName(name))
                    {
                        return true;
                    }
                    nameUserControl.HighlightName();
                    m_shower.PopupMessageBox(name.Length == 0
                        ? "Please enter a name."
                        : string.Format("A {0} named [{1}] is already in the library. Please enter another name.", m_model.GetLibraryType(), name));
                }
            }
            catch (Exception ex)
            {
                // An exception from the dialog or the model is shown to the user and counts as no
                // name given.
                m_shower.PopupErrorMessageBox(ex);
            }
            return false;
        }

        private void RenameEventHandler()
        {
            if (!m_model.IsItemSelectionListSelected)
            {
                return;
            }
            // The current name is captured before the dialog opens, because the dialog lets the
            // user edit it.
            string currentName = (string)m_model.GetItemNames()[m_model.ItemListIndex];
            FrmEditName editName = new FrmEditName();
            editName.TitleText = "Rename " + m_model.GetLibraryType();
            editName.ItemName = currentName;
            if (GetGoodItemNameInformation(editName))
            {
                try
                {
                    // The name is trimmed again because ItemName still holds the untrimmed text,
                    // even though it was checked after trimming.
                    m_model.RenameLibraryItem(currentName, editName.ItemName.Trim());
                    ReloadSelectionList(editName.ItemName.Trim());
                }
                catch (Exception ex)
                {
                    m_shower.PopupErrorMessageBox(ex);
                    // After a failure, the list reloads at the model's current index rather than
                    // by name.
                    ReloadSelectionList();
                }
                // The buttons are refreshed after both success and failure.
                RefreshWidgetsEnabled();
            }
        }

        private void SelectedIndexChangedHandler(int index)
        {
            // The index is stored first so that RefreshWidgetsEnabled sees the new selection.
            m_model.ItemListIndex = index;
            RefreshWidgetsEnabled();
        }
    }
}
