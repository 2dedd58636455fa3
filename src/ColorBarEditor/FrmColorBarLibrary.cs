/*
 * Lays out the program's main window: a centred 1090 by 700 form with the library panel filling
 * the space above an actions row that is docked to the bottom edge.
 */
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.Editors;
using AlraLio.UI.TigerStudio;
using ColorBarEditor.UI;

namespace ColorBarEditor
{
    /// <summary>
    /// The program's main window: the colour bar library's list and the row of its actions.
    /// </summary>
    public class FrmColorBarLibrary : FrmTemplate
    {
        public FrmColorBarLibrary()
        {
            TitleText = ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("COLOR BAR LIBRARY");
            HelpVisible = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1090, 700);

            // This is created before the panel, because the panel's height below is computed from
            // its Height.
            ActionsView = new EditorActionsView { Dock = DockStyle.Bottom, Height = 64 };
            // The panel has 16 px margins at the sides, 72 px at the top and 8 px above the
            // actions row, so it is 1090 − 32 = 1058 wide and 700 − 72 − 64 − 8 = 556 high;
            // anchoring on all sides keeps these margins when the window is resized.
            LibraryPanel = new PnlColorBarLibrary
            {
                Location = new Point(16, 72),
                Size = new Size(ClientSize.Width - 32, ClientSize.Height - 72 - ActionsView.Height - 8),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            Controls.Add(LibraryPanel);
            Controls.Add(ActionsView);
        }

        public PnlColorBarLibrary LibraryPanel { get; private set; }

        public EditorActionsView ActionsView { get; private set; }
    }
}
