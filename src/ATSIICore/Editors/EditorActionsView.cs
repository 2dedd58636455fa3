/*
 * Seven buttons go into a white flow panel, laid out in the order they are added. A click on a
 * button clears its Selected state and then raises the matching event. Each Enabled property reads
 * and writes its button directly, so a controller can switch actions on and off without touching
 * the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio.Buttons;

namespace ATSIICore.Editors
{
    /// <summary>
    /// A row of the library's action buttons: Create, Edit, Duplicate, Rename, Delete, Import, Export.
    /// </summary>
    public class EditorActionsView : FlowLayoutPanel, IEditorActionsView
    {
        public event Action CreateClicked;
        public event Action EditClicked;
        public event Action DuplicateClicked;
        public event Action RenameClicked;
        public event Action DeleteClicked;
        public event Action ImportClicked;
        public event Action ExportClicked;

        private readonly BtnAction m_btnCreate;
        private readonly BtnAction m_btnEdit;
        private readonly BtnAction m_btnDuplicate;
        private readonly BtnAction m_btnRename;
        private readonly BtnAction m_btnDelete;
        private readonly BtnAction m_btnImport;
        private readonly BtnAction m_btnExport;

        public EditorActionsView()
        {
            BackColor = Color.White;
            Padding = new Padding(10, 8, 10, 8);
            // Each lambda reads its event when the click happens, so handlers added after
            // construction are still called. A click with no handler does nothing.
            m_btnCreate = AddButton("CREATE", () => CreateClicked?.Invoke());
            m_btnEdit = AddButton("EDIT", () => EditClicked?.Invoke());
            m_btnDuplicate = AddButton("DUPLICATE", () => DuplicateClicked?.Invoke());
            m_btnRename = AddButton("RENAME", () => RenameClicked?.Invoke());
            m_btnDelete = AddButton("DELETE", () => DeleteClicked?.Invoke());
            m_btnImport = AddButton("IMPORT", () => ImportClicked?.Invoke());
            m_btnExport = AddButton("EXPORT", () => ExportClicked?.Invoke());
        }

        /// <summary>
        /// These properties hold no state of their own; the value always comes from the button
        /// itself.
        /// </summary>
        public bool CreateEnabled { get { return m_btnCreate.Enabled; } set { m_btnCreate.Enabled = value; } }
        public bool EditEnabled { get { return m_btnEdit.Enabled; } set { m_btnEdit.Enabled = value; } }
        public bool DuplicateEnabled { get { return m_btnDuplicate.Enabled; } set { m_btnDuplicate.Enabled = value; } }
        public bool RenameEnabled { get { return m_btnRename.Enabled; } set { m_btnRename.Enabled = value; } }
        public bool DeleteEnabled { get { return m_btnDelete.Enabled; } set { m_btnDelete.Enabled = value; } }
        public bool ImportEnabled { get { return m_btnImport.Enabled; } set { m_btnImport.Enabled = value; } }
        public bool ExportEnabled { get { return m_btnExport.Enabled; } set { m_btnExport.Enabled = value; } }

        private BtnAction AddButton(string text, Action clicked)
        {
            // Every button gets the same 140 × 44 size and a 4-pixel margin.
            BtnAction button = new BtnAction { Text = text, Size = new Size(140, 44), Margin = new Padding(4) };
            button.Click += (sender, e) =>
            {
                // Selected is reset before the handler runs, so it is already cleared if the
                // handler opens a blocking dialog.
                button.Selected = false;
                clicked();
            };
            // The panel places buttons in the order they are added, so Create comes first and
            // Export last.
            Controls.Add(button);
            return button;
        }
    }
}
