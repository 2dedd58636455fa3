/*
 * Shows color bar entries in a scalable list box and reports choices as positions through two
 * events. ReloadLibrarySelectionList turns each TemplateColorGroup into a LibraryContainer
 * carrying PantoneLIVE and G7 flags, while ReloadSelectionList wraps arbitrary objects as
 * ITargetColorContainer items. Both rebuild _listBoxColorBarItems in the same order as the list
 * box, so a position in that list is the index handed to subscribers. The list box's
 * ListBoxItemClicked is routed to SelectedIndexChanged, and SelectedLibraryIndexChanged fires only
 * from the preselection inside a library reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ATSIICore;
using LibraryUI;
using AlraLio;
using AlraLio.Containers;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.Utility;
using Point = System.Drawing.Point;

namespace ColorBarEditor.UI
{
    /// <summary>
    /// Implementing IWin32Window lets this panel be passed wherever an owner window handle is
    /// expected.
    /// </summary>
    public class PnlColorBarLibrary : ScalablePanel, ILibraryUserControl, IWin32Window
    {
        /// <summary>
        /// Carries the position of the chosen item in _listBoxColorBarItems, or -1 if IndexOf
        /// cannot find it. It is raised for list box clicks and for preselection in
        /// ReloadSelectionList.
        /// </summary>
        public event Action<int> SelectedIndexChanged;
        /// <summary>
        /// Raised only when ReloadLibrarySelectionList preselects an in-range index, with that
        /// index as the argument.
        /// </summary>
        public event Action<int> SelectedLibraryIndexChanged;
        /// <summary>
        /// Created in InitializeComponent; every reload and clear writes to it, so it is null until
        /// the constructor has run.
        /// </summary>
        private ScalableListBox _lstBoxColorBars;
        /// <summary>
        /// Mirror of the list box rows in display order, used to turn a ListBoxItem back into an
        /// index. It must be cleared and refilled together with the list box, or reported indexes
        /// no longer match the rows shown.
        /// </summary>
        private readonly IList<ListBoxItem> _listBoxColorBarItems = new List<ListBoxItem>();

        /// <summary>
        /// Builds the list box, adds it to the panel and subscribes ListboxTargetItemSelected to
        /// its item clicks.
        /// </summary>
        public PnlColorBarLibrary()
        {
            InitializeComponent();
        }

        public delegate void LibrarySelectedEventHandler(int index);

        #region ILibraryUserControl Members

        /// <summary>
        /// Preselects the first entry: with a non-empty list item 0 is marked selected and
        /// SelectedLibraryIndexChanged fires with 0. With an empty list the range check fails and
        /// nothing is selected.
        /// </summary>
        public virtual void ReloadLibrarySelectionList(List<TemplateColorGroup> list)
        {
            ReloadLibrarySelectionList(list, 0);
        }

        public virtual void ReloadLibrarySelectionList(List<TemplateColorGroup> list, int iIndexToSelect)
        {
            // The whole clear, refill and preselect sequence is passed as one delegate to
            // ExecuteOnCreateThread, together with this control.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                                           () =>
                                                           {
                                                               // Both collections are emptied first so the mirror
                                                               // list and the list box start from the same state.
                                                               _listBoxColorBarItems.Clear();
                                                               _lstBoxColorBars.ClearItems();

                                                               foreach (TemplateColorGroup colorBarSummary in list)
                                                               {
                                                                   // Maps one group to a display container. For
                                                                   // example, a PLExpiration earlier than DateTime.Now
                                                                   // with PLStatus removed makes IsRealPantoneLive,
                                                                   // IsPantoneLiveExpired and IsPantoneLiveDeleted all
                                                                   // true. With no PLExpiration, both the real and
                                                                   // expired flags are false whatever PLStatus holds.
                                                                   LibraryContainer newContainer = new LibraryContainer
                                                                                                   {
                                                                                                       Name =
                                                                                                           colorBarSummary.
                                                                                                           Name,
                                                                                                       IsRealPantoneLive =
                                                                                                           colorBarSummary.
                                                                                                           PLExpiration.
                                                                                                           HasValue,
                                                                                                       IsPantoneLiveExpired
                                                                                                           =(colorBarSummary.
                                                                                                               PLExpiration.
                                                                                                               HasValue &&
                                                                                                             colorBarSummary
                                                                                                                 .
                                                                                                                 PLExpiration
                                                                                                                 .Value <
                                                                                                             DateTime
                                                                                                                 .Now),
                                                                                                       IsPantoneLiveDeleted
                                                                                                           =
                                                                                                           (colorBarSummary.
                                                                                                                PLStatus ==
                                                                                                            TemplateColorGroup
                                                                                                                .PLStatus_t
                                                                                                                .
                                                                                                                PLStatusRemoved),
                                                                                                       IsPantoneLiveDeprecated
                                                                                                           =
                                                                                                           (colorBarSummary.
                                                                                                                PLStatus ==
                                                                                                            TemplateColorGroup
                                                                                                                .PLStatus_t
                                                                                                                .
                                                                                                                PLStatusDeprecated),
                                                                                                       PLExpiration
                                                                                                           =colorBarSummary.PLExpiration,
                                                                                                       IsG7Compatible =
                                                                                                           colorBarSummary.
                                                                                                           G7Compatible,
                                                                                                       IsDynamicG7Compatible =
                                                                                                           colorBarSummary.
                                                                                                           DynamicG7Compatible
                                                                                                   };

                                                                       // Each item goes into the mirror list and the list
                                                                       // box in the same step, keeping their positions
                                                                       // equal.
                                                                       var newItem = new ListBoxItem(newContainer);
                                                                       _listBoxColorBarItems.Add(newItem);
                                                                       _lstBoxColorBars.AddItem(newItem);
                                                                   }
                                                                   // Only 0 through list.Count - 1 are applied. For a
                                                                   // 3-element list, an index of 3 or -1 leaves nothing
                                                                   // selected and raises no event.
                                                                   if (iIndexToSelect > -1 && iIndexToSelect < list.Count)
                                                                   {
                                                                       _listBoxColorBarItems[iIndexToSelect].Selected = true;
                                                                       // Goes through the library path, so
                                                                       // SelectedLibraryIndexChanged fires here rather than
                                                                       // SelectedIndexChanged.
                                                                       ListboxLibraryItemSelected(_listBoxColorBarItems[iIndexToSelect]);
                                                                   }
                                                                   // Redraws once after all items and the selection
                                                                   // flag are in place.
                                                                   _lstBoxColorBars.Refresh();
                                                               });
        }

        /// <summary>
        /// Fills the list with arbitrary objects. Any object that is not an ITargetColorContainer
        /// becomes null through the as cast and is wrapped as that null. Selection uses the same
        /// range rule as the library reload but is reported through SelectedIndexChanged.
        /// </summary>
        public virtual void ReloadSelectionList(ArrayList list, int iIndexToSelect)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                                           () =>
                                                           {
                                                               // ClearSelectionList empties the mirror list and the
                                                               // list box together before the refill.
                                                               ClearSelectionList();
                                                               _lstBoxColorBars.ClearItems();
                                                               foreach (object obj in list)
                                                               {
                                                                   _listBoxColorBarItems.Add(new ListBoxItem(obj as ITargetColorContainer));
                                                               }

                                                               // Unlike the library reload, items are collected
                                                               // first and handed to the list box in a single
                                                               // AddItems call.
                                                               _lstBoxColorBars.AddItems(_listBoxColorBarItems);
                                                               if (iIndexToSelect > -1 && iIndexToSelect < list.Count)
                                                               {
                                                                   _listBoxColorBarItems[iIndexToSelect].Selected = true;
                                                                   // The preselected position is reported the same way
                                                                   // a click would be.
                                                                   ListboxTargetItemSelected(_listBoxColorBarItems[iIndexToSelect]);
                                                               }
                                                               _lstBoxColorBars.Refresh();
                                                           });
        }

        /// <summary>
        /// The setter discards the assigned value, so the panel displays no title.
        /// </summary>
        public string Title
        {
            set
            {
            }
        }

        /// <summary>
        /// Clears both collections together; clearing only one would let IndexOf return positions
        /// for rows that are no longer shown.
        /// </summary>
        public virtual void ClearSelectionList()
        {
            _listBoxColorBarItems.Clear();
            _lstBoxColorBars.ClearItems();
        }
        #endregion

        /// <summary>
        /// Finds the item's position with IndexOf in the mirror list and reports -1 when it is
        /// absent. Nothing is raised if no one subscribes.
        /// </summary>
        private void ListboxLibraryItemSelected(ListBoxItem selectedItem)
        {
            int iIndex = _listBoxColorBarItems.IndexOf(selectedItem);
            SelectedLibraryIndexChanged?.Invoke(iIndex);
        }

        /// <summary>
        /// Also the handler for the list box's ListBoxItemClicked, so user clicks arrive here. The
        /// index comes from the mirror list, not from the list box itself.
        /// </summary>
        private void ListboxTargetItemSelected(ListBoxItem selectedItem)
        {
            int iIndex = _listBoxColorBarItems.IndexOf(selectedItem);
            SelectedIndexChanged?.Invoke(iIndex);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Ignore.")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
             Justification = "AddItem returns a control reference for use with code that initializes the components on a form method in a designer.")]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PnlColorBarLibrary));
            _lstBoxColorBars = new ScalableListBox();
            SuspendLayout();
            //
            // _lstBoxColorBars
            //
            _lstBoxColorBars.BackColor = Color.FromArgb(242, 242, 242);
            _lstBoxColorBars.BackGroundImageSelected = null;
            _lstBoxColorBars.BackGroundImageUnSelected = null;
            resources.ApplyResources(_lstBoxColorBars, "_lstBoxColorBars");
            _lstBoxColorBars.Name = "_lstBoxColorBars";
            _lstBoxColorBars.Selected = false;
            _lstBoxColorBars.ListBoxItemClicked += ListboxTargetItemSelected;
            //
            // PnlColorBarLibrary
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add(_lstBoxColorBars);
            Name = "PnlColorBarLibrary";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }

        #endregion
    }
}
