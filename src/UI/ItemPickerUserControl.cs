/*
 * A WinForms picker control: the user browses items in two trees (group and server tabs), narrows
 * them with category and kind drop-downs, and moves chosen items into a "selected" list. Assigning
 * an item list sorts it by name, keeps only items that pass IsItemVisible, and builds nodes with a
 * loading placeholder; expanding a node fetches its children asynchronously through BuildNodes.
 * Picking a node runs SelectItem, which decides whether Add is enabled. OnAdd stores the item in a
 * hashtable keyed by SelectedItemKey and raises ItemsSelectedChangedEvent. Changing a drop-down
 * swaps the filter hashtables and re-assigns the stored lists so both trees rebuild;
 * RebuildDropdowns sets a flag so its own combo changes do not start that rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform.Admin;

namespace VideoOS.Platform.UI
{
    /// <summary>
    /// Filter setters only rebuild the drop-downs, not the trees, so set CategoryFilter and
    /// KindFilter before assigning ItemsToSelectFrom or the static lists. Init sets the tab layout
    /// for the connected server type.
    /// </summary>
    public class ItemPickerUserControl : UserControl
    {
        /// <summary>
        /// Raised only on the single-select path in SelectItem, just before
        /// ItemsSelectedChangedEvent, once an item has been accepted.
        /// </summary>
        public event EventHandler CloseDialog;
        /// <summary>
        /// Set by Init. While true, GroupTabVisible always removes the group tab and
        /// ServerTabVisible always shows the server tab.
        /// </summary>
        private bool _XPEsystem = false;

        /// <summary>
        /// The most recently assigned list is kept so OnCategoryChanged and OnTypeFilterChanged can
        /// rebuild the trees under a new filter. A non-empty list here takes precedence over the
        /// two static lists below.
        /// </summary>
        private List<Item> _itemsToSelectFrom = new List<Item>();
        /// <summary>
        /// Rebuilt into the server tree by the filter handlers only while _itemsToSelectFrom is
        /// empty.
        /// </summary>
        private List<Item> _itemsToSelectFromServer = new List<Item>();
        /// <summary>
        /// Rebuilt into the group tree by the filter handlers only while _itemsToSelectFrom is
        /// empty.
        /// </summary>
        private List<Item> _itemsToSelectFromGroup = new List<Item>();
        /// <summary>
        /// Keys come from SelectedItemKey, so two Item objects with the same FQID parts occupy one
        /// entry.
        /// </summary>
        private Hashtable _selectedItems = new Hashtable();      // List of Server.Id+Item.Id, value Item
        /// <summary>
        /// An empty table means no category restriction. A missing key reads as null, which is how
        /// matches are tested.
        /// </summary>
        private Hashtable _categoryFilter = new Hashtable();     // Key Category, value true
        private Hashtable _kindFilterProgram = new Hashtable();  // Key Kind, value true
        /// <summary>
        /// IsItemVisible reads this table. SelectItem and the kind drop-down read
        /// _kindFilterProgram instead, so a kind shown only as an ancestor can be browsed but not
        /// added.
        /// </summary>
        private Hashtable _kindFilterUser = new Hashtable();     // Key Kind, value true  - All parent kinds to the types in program filter
        private bool _singleSelect = false;                      // If true then do not have a selected Item select component and single click will select.

        /// <summary>
        /// Restored by AdjustHeaderLocation whenever the header is visible, before the trees panel
        /// is moved below the header.
        /// </summary>
        private Point _panelTreesOriginalLocation = new Point(0, 42);
        /// <summary>
        /// These four positions are read from the designer layout in the constructor, so
        /// AdjustHeaderLocation can move a label and combo into the other pair's slot and back
        /// again.
        /// </summary>
        private Point _labelCategoryLocation;
        private Point _comboBoxCategoryFilterLocation;
        private Point _labelKindLocation;
        private Point _comboBoxKindFilterLocation;

        private bool _categoryUserSelectable = true;
        private bool _kindUserSelectable = true;

        /// <summary>
        /// Header height used by AdjustHeaderLocation when only one of the two drop-downs is shown.
        /// </summary>
        private int _topPanelComboboxHeight = 42;

        /// <summary>
        /// True while RebuildDropdowns repopulates the combos. The SelectedIndexChanged handlers
        /// return at once while it is set, so repopulating never resets the filters or rebuilds the
        /// trees.
        /// </summary>
        private bool _buildingDropDowns;
        private IContainer components;

        // Copy of the shared image list, so icons of individual items can be added to it
        private ImageList _modifiedImageList;
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public ItemPickerUserControl()
        {
            // The designer positions below are captured only after InitializeComponent has created
            // and placed the controls.
            InitializeComponent();
            ShowDisabledItems = false;

            _labelCategoryLocation = labelCategory.Location;
            _labelKindLocation = labelKind.Location;
            _comboBoxCategoryFilterLocation = comboBoxCategoryFilter.Location;
            _comboBoxKindFilterLocation = comboBoxKind.Location;
            // All three trees share one clone of the shared image list, so BuildTreeNode can
            // append per-item icons and the same index is valid in every tree. A node copied
            // between trees keeps its ImageIndex.
            _modifiedImageList = Util.ImageListClone;
            treeViewGroup.ImageList = _modifiedImageList;
            treeViewServer.ImageList = _modifiedImageList;
            treeViewSelected.ImageList = _modifiedImageList;
        }

        /// <summary>
        /// init
        /// </summary>
        public void Init()
        {
            // Runs before _XPEsystem is computed. The tab setters below then use the new value,
            // hiding the group tab and forcing the server tab for that server type.
            RebuildDropdowns();
            _XPEsystem = EnvironmentManager.Instance.Mode == Mode.Client &&
                         Configuration.Instance.ServerFQID.ServerId.ServerType == "XPE";
            if (_XPEsystem)
            {
                GroupTabVisible = false;
                ServerTabVisible = true;
            }
        }

        /// <summary>
        /// Registrer for this to validate selections and custumize the selection text
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event ItemPickerForm.ValidateSelectionHandler ValidateSelectionEvent;

        /// <summary>
        /// Register for this to be able to change visibility of the item.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event ItemPickerForm.IsItemVisibleHandler IsItemVisibleEvent;

        /// <summary>
        /// Register for this to make dynamic lists e.g. lists of selected cameras. Changes to the currently selected items are notified.
        /// OBS: When you register for this you should also call the Init method to get retrieve the initial selection passed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event EventHandler ItemsSelectedChangedEvent;

        /// <summary>
        /// Specifying the list of Items in hierarchical structure to choose from.
        /// OBS: GetChildren is used when asking for more items!
        /// </summary>
        public List<Item> ItemsToSelectFrom
        {
            // Write-only: assigning clears both trees and rebuilds them from the list. Each item
            // is tested separately for each tree, so one item can get a node in both trees or in
            // neither. A null value leaves both trees empty.
            set
            {
                _itemsToSelectFrom = value;
                treeViewGroup.Nodes.Clear();
                treeViewServer.Nodes.Clear();
                if (value != null)
                {
                    // List.Sort reorders the caller's list in place. NumericStringCompare orders
                    // names by numeric value rather than character by character.
                    value.Sort((i1, i2) => VideoOS.Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                    foreach (Item item in value)
                    {
                        // A failure on one item is reported through the exception handler and the
                        // loop continues with the next item.
                        try
                        {
                            if (IsItemVisible(item, true, false)) // should server nodes be added to serverlist
                            {
                                TreeNode node = BuildTreeNode(item);
                                treeViewServer.Nodes.Add(node);
                            }

                            if (IsItemVisible(item, true, true)) // should server nodes be added to grouplist
                            {
                                TreeNode node = BuildTreeNode(item);
                                treeViewGroup.Nodes.Add(node);
                            }
                        }
                        catch (Exception ex)
                        {
                            EnvironmentManager.Instance.ExceptionHandler("ItemPickerUserControll::ItemsToSelectFrom", ex);
                        }
                    }

                    // Setting which tab is present as active first tab
                    if (treeViewGroup.Nodes.Count == 0)
                    {
                        tabPageGroup.SendToBack();
                    }
                    else
                    {
                        tabPageServer.SendToBack();
                    }
                }
            }
        }

        /// <summary>
        /// Top-level nodes always get the loading placeholder when their item might have children.
        /// </summary>
        private TreeNode BuildTreeNode(Item item)
        {
            return BuildTreeNode(item, true);
        }

        /// <summary>
        /// Builds a node tagged with its Item. If addLoading is true and HasChildren is anything
        /// but No, a placeholder child is added so the tree draws an expand glyph; OnBeforeExpand
        /// recognises it by its text and replaces it with real children.
        /// </summary>
        private TreeNode BuildTreeNode(Item item, bool addLoading)
        {
            TreeNode node = new TreeNode(item.Name) { Tag = item };
            Image icon = item.IconWithOverlay();
            if (icon != null)
            {
                // The index is taken from the image count before the Add, so it points at the icon
                // appended next. treeViewGroup.ImageList is the same _modifiedImageList, so the
                // index holds in every tree. Every node built with an icon appends a new image,
                // including nodes rebuilt after a filter change.
                node.ImageIndex = node.SelectedImageIndex = treeViewGroup.ImageList.Images.Count;
                _modifiedImageList.Images.Add(icon);
            }
            else
                node.ImageIndex = node.SelectedImageIndex = Util.BuiltInItemToImageIndex(item);

            if (item.HasChildren != VideoOS.Platform.HasChildren.No)
            {
                if (addLoading)
                    node.Nodes.Add(VideoOS.Platform.Resources.Strings.Loading);
            }
            return node;
        }

        /// <summary>
        /// Instead of making one giant tree structure if a client needs a static list of selectable items
        /// from its point aof view this method can be used on a list containing only the static list of items.
        /// If this list is filled then the ItemsToSelectFrom property is ignored and the tab for group.
        /// </summary>
        public List<Item> ItemsToSelectFromGroup
        {
            // Rebuilds only the group tree and tests items with the group-tree visibility rules.
            // The server tree and _itemsToSelectFrom are not touched.
            set
            {
                _itemsToSelectFromGroup = value;
                treeViewGroup.Nodes.Clear();
                if (value != null)
                {
                    value.Sort((i1, i2) => VideoOS.Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                    foreach (Item item in value)
                    {
                        try
                        {
                            if (IsItemVisible(item, true, true))
                            {
                                TreeNode node = BuildTreeNode(item);
                                treeViewGroup.Nodes.Add(node);
                            }
                        }
                        catch (Exception ex)
                        {
                            EnvironmentManager.Instance.ExceptionHandler("ItemPickerUserControll::ItemsToSelectFrom", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Instead of making one giant tree structure if a client needs a static list of selectable items
        /// from its point aof view this method can be used on a list containing only the static list of items.
        /// If this list is filled then the ItemsToSelectFrom property is ignored and the tab for server.
        /// </summary>
        public List<Item> ItemsToSelectFromServer
        {
            // Rebuilds only the server tree and tests items with the server-tree visibility rules
            // (system-defined folders allowed).
            set
            {
                _itemsToSelectFromServer = value;
                treeViewServer.Nodes.Clear();
                if (value != null)
                {
                    value.Sort((i1, i2) => VideoOS.Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                    foreach (Item item in value)
                    {
                        try
                        {
                            if (IsItemVisible(item, true, false))
                            {
                                TreeNode node = BuildTreeNode(item);
                                treeViewServer.Nodes.Add(node);
                            }
                        }
                        catch (Exception ex)
                        {
                            EnvironmentManager.Instance.ExceptionHandler("ItemPickerUserControl::ItemsToSelectFromServer", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set to expand selected Items on initialization.
        /// </summary>
        public List<Item> ItemsSelected
        {
            // Returns a new list built from the hashtable values, so its order follows the
            // Hashtable, not the order items were added. Changing the returned list does not
            // change the selection.
            get
            {
                var items = new List<Item>();
                foreach (Item item in _selectedItems.Values)
                    items.Add(item);

                return items;
            }

            set
            {
                // Replaces the selection wholesale: the old table and the nodes in the selected
                // tree are discarded.
                _selectedItems = new Hashtable();
                treeViewSelected.Nodes.Clear();
                if (value != null)
                {
                    foreach (Item item in value)
                    {
                        TreeNode node = BuildTreeNode(item);
                        treeViewSelected.Nodes.Add(node);
                        // Hashtable.Add throws ArgumentException on a repeated key, so two items
                        // in the value with equal SelectedItemKey values make the setter fail
                        // part-way, after the first one's node was already added.
                        _selectedItems.Add(SelectedItemKey(item), item);
                    }
                }

                // Raised even when the value is null, which leaves the selection empty.
                FireSelectionChangedEvent();
            }
        }

        /// <summary>
        /// Should be combined with ItemsToSelectFrom.
        /// Only Items of the Category in this list will be visible.
        /// </summary>
        public List<Category> CategoryFilter
        {
            // Replaces the category filter. An empty or null list removes any category
            // restriction. Existing trees are not rebuilt here.
            set
            {
                _categoryFilter = new Hashtable();
                if (value != null)
                {
                    foreach (Category c in value)
                        _categoryFilter[c] = true;
                }

                // Rebuilds the drop-downs, which resets the category combo to its first entry;
                // _buildingDropDowns stops that reset from overwriting the filter just set.
                RebuildDropdowns();
            }
        }

        /// <summary>
        /// Add Category.User to selectable Categories
        /// </summary>
        public bool CategoryUserSelectable
        {
            get { return _categoryUserSelectable; }
            // Showing or hiding the category controls changes the header layout, so positions are
            // recalculated immediately.
            set
            {
                _categoryUserSelectable = value;
                labelCategory.Visible = value;
                comboBoxCategoryFilter.Visible = value;
                AdjustHeaderLocation();
            }
        }

        /// <summary>
        /// Should be combined with ItemsToSelectFrom.
        /// Only Items of the Kind in this list will be visible.
        /// </summary>
        public List<Guid> KindFilter
        {
            // Builds two tables from the requested kinds. _kindFilterProgram holds exactly the
            // requested kinds. _kindFilterUser also gets every ancestor kind reached through
            // PluginManager's ParentKind chain, so container nodes above the requested kinds stay
            // visible. Example: kind K whose ItemNode has parent P, and P's parent is Guid.Empty,
            // gives program {K} and user {K, P}.
            set
            {
                _kindFilterProgram = new Hashtable();
                _kindFilterUser = new Hashtable();
                if (value != null)
                {
                    foreach (Guid kind in value)
                    {
                        _kindFilterProgram[kind] = true;
                        _kindFilterUser[kind] = true;
                        ItemNode item = VideoOS.Platform.Util.PluginManager.GetItemNode(kind);
                        // The walk stops at an empty ParentKind or at a kind PluginManager does
                        // not know. A kind with no ItemNode adds only itself.
                        while (item != null && item.ParentKind != Guid.Empty)
                        {
                            item = VideoOS.Platform.Util.PluginManager.GetItemNode(item.ParentKind);
                            if (item != null)
                                _kindFilterUser[item.ItemKind] = true;
                        }
                    }
                }
                RebuildDropdowns();
            }
        }

        /// <summary>
        /// Add Kind specific Kinds to selectable Kinds
        /// </summary>
        public bool KindUserSelectable
        {
            get { return _kindUserSelectable; }
            // Same layout effect as CategoryUserSelectable, for the kind label and combo.
            set
            {
                _kindUserSelectable = value;
                labelKind.Visible = value;
                comboBoxKind.Visible = value;
                AdjustHeaderLocation();
            }
        }

        /// <summary>
        /// Getter for currently selected Kind.
        /// </summary>
        public Guid KindSelected
        {
            // The first combo entry ("All") is a plain string, not a TaggedItem, so choosing it
            // reads as Guid.Empty.
            get
            {
                TaggedItem ti = comboBoxKind.SelectedItem as TaggedItem;
                if (ti == null)
                    return Guid.Empty;

                return ti.Tag;
            }
            set
            {
                // Selects the matching TaggedItem. Guid.Empty, or a kind no longer in the list,
                // falls through to the first entry ("All"). With an empty combo nothing is
                // selected.
                if (value != Guid.Empty)
                {
                    foreach (object o in comboBoxKind.Items)
                    {
                        TaggedItem ti = o as TaggedItem;
                        if (ti != null && ti.Tag == value)
                        {
                            comboBoxKind.SelectedItem = ti;
                            return;
                        }
                    }
                }

                if (comboBoxKind.Items.Count > 0)
                    comboBoxKind.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Visibility of the Group tab.
        /// </summary>
        public bool GroupTabVisible
        {
            // Visibility means membership in the tab control's pages: hiding removes the page and
            // showing re-adds it at the end. The page object itself is kept.
            get { return tabControl1.TabPages.Contains(tabPageGroup); }
            set
            {
                // On the XPE server type a request to show the group tab is treated as a request
                // to hide it.
                if (value && _XPEsystem == false)
                {
                    if (tabControl1.TabPages.Contains(tabPageGroup))
                        return;
                    tabControl1.TabPages.Add(tabPageGroup);
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabPageGroup))
                        tabControl1.TabPages.Remove(tabPageGroup);
                }
            }
        }

        /// <summary>
        /// Visibility of the Server tab.
        /// </summary>
        public bool ServerTabVisible
        {
            get { return tabControl1.TabPages.Contains(tabPageServer); }
            set
            {
                // On the XPE server type a request to hide the server tab is ignored and the tab
                // is kept.
                if (value || _XPEsystem)
                {
                    if (tabControl1.TabPages.Contains(tabPageServer))
                        return;
                    tabControl1.TabPages.Add(tabPageServer);
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabPageServer))
                        tabControl1.TabPages.Remove(tabPageServer);
                }
            }
        }

        /// <summary>
        /// Default off - to use for showing disabled cameras for increasing device count for instance.
        /// </summary>
        public bool ShowDisabledItems { get; set; }

        /// <summary>
        /// Hides the selected items and notify on first selected item instead. Useful for picking cameras to use in e.g. display element.
        /// </summary>
        public bool SingleSelect
        {
            get { return _singleSelect; }
            set
            {
                _singleSelect = value;
                // Collapsing Panel2 hides the selected list and the Add/Remove buttons;
                // single-select then adds items directly in SelectItem.
                splitContainer1.Panel2Collapsed = value;
            }
        }
        #endregion

        /// <summary>
        /// Recalculate location of header dropdownlists to visually "lay them out"
        /// </summary>
        private void AdjustHeaderLocation()
        {
            // With at least one drop-down shown, the header stays visible and the trees panel sits
            // below it. With neither shown, the header is hidden and the trees fill the whole
            // control.
            if (_categoryUserSelectable || _kindUserSelectable)
            {
                panelTop.Visible = true;
                panelTrees.Location = _panelTreesOriginalLocation;
                if (!_kindUserSelectable)
                {
                    panelTop.Height = _topPanelComboboxHeight;
                    labelCategory.Location = _labelKindLocation;
                    comboBoxCategoryFilter.Location = _comboBoxKindFilterLocation;
                }

                // When only the kind drop-down is shown, it goes into its own original slot and
                // the header shrinks to one-combo height.
                if (!_categoryUserSelectable)
                {
                    panelTop.Height = _topPanelComboboxHeight;
                    labelKind.Location = _labelKindLocation;
                    comboBoxKind.Location = _comboBoxKindFilterLocation;
                }
                else
                {
                    // The category pair is put back in its designer position whenever the category
                    // drop-down is shown.
                    labelCategory.Location = _labelCategoryLocation;
                    comboBoxCategoryFilter.Location = _comboBoxCategoryFilterLocation;
                }
                // The trees panel is placed directly below the final header height and sized to
                // the rest of the control.
                panelTrees.Location = new Point(0, panelTop.Height);
                panelTrees.Size = new Size(Width, Height - panelTop.Height);
            }
            else
            {
                panelTop.Visible = false;
                panelTrees.Size = Size;
                panelTrees.Location = new Point(0, 0);
            }
        }

        private void RebuildDropdowns()
        {
            try
            {
                // Re-entry protection: RebuildDropdowns -> triggered drop-down changes -> move to event handler for category or kind filter
                _buildingDropDowns = true;
                // Layout is suspended while both combos are cleared and refilled, and resumed only
                // on the success path.
                SuspendLayout();
                Dictionary<Category, bool> availableCategories = new Dictionary<Category, bool>();
                if (comboBoxKind.Visible)
                {
                    // The current kind is read before Items.Clear, which drops the selection, and
                    // is restored at the end through KindSelected.
                    Guid selectedKind = KindSelected;
                    comboBoxKind.Items.Clear();
                    comboBoxKind.Items.Add(VideoOS.Platform.Resources.Strings.All);
                    List<Guid> availableKinds = new List<Guid>();
                    // The keys of KindToImageIndex are the full set of kinds offered. They are
                    // copied to an array before the loop.
                    Guid[] allKinds = new Guid[Util.KindToImageIndex.Keys.Count];
                    Util.KindToImageIndex.Keys.CopyTo(allKinds, 0);
                    foreach (Guid kind in allKinds)
                    {
                        // With a program kind filter, only its kinds are listed and only their
                        // categories are offered. Without one, every known kind and its category
                        // is offered.
                        if (_kindFilterProgram != null && _kindFilterProgram.Count > 0)
                        {
                            if (_kindFilterProgram.ContainsKey(kind))
                            {
                                availableKinds.Add(kind);
                                if (Util.KindToCategory.ContainsKey(kind))
                                    availableCategories[Util.KindToCategory[kind]] = true;
                            }
                        }
                        else
                        {
                            availableKinds.Add(kind);
                            if (Util.KindToCategory.ContainsKey(kind))
                                availableCategories[Util.KindToCategory[kind]] = true;
                        }
                    }

                    // The kind name comes from the default name table and falls back to the
                    // plugin's ItemNode name. A kind found in neither keeps a null name.
                    foreach (Guid kind in availableKinds)
                    {
                        string name = (string)(Kind.DefaultTypeToNameTable[kind]);
                        if (name == null)
                        {
                            ItemNode itemNode = VideoOS.Platform.Util.PluginManager.GetItemNode(kind);
                            if (itemNode != null)
                                name = itemNode.Name;
                        }
                        comboBoxKind.Items.Add(new TaggedItem(kind, name));
                    }

                    KindSelected = selectedKind;
                }
                else
                {
                    // All kinds must be available for category selection
                    Guid[] allKinds = new Guid[Util.KindToImageIndex.Keys.Count];
                    // With the kind drop-down hidden, the program kind filter does not narrow the
                    // category list.
                    Util.KindToImageIndex.Keys.CopyTo(allKinds, 0);
                    foreach (Guid kind in allKinds)
                    {
                        if (Util.KindToCategory.ContainsKey(kind))
                            availableCategories[Util.KindToCategory[kind]] = true;
                    }
                }

                // The category combo always starts at "All" after a rebuild. Because the flag is
                // set, this does not clear _categoryFilter.
                if (comboBoxCategoryFilter.Visible)
                {
                    comboBoxCategoryFilter.Items.Clear();
                    comboBoxCategoryFilter.Items.Add(VideoOS.Platform.Resources.Strings.All);
                    foreach (Category c in availableCategories.Keys)
                        comboBoxCategoryFilter.Items.Add(c);

                    comboBoxCategoryFilter.SelectedIndex = 0;
                }
                ResumeLayout();
            }
            catch (Exception x)
            {
                // Errors are shown in a dialog. Layout may then stay suspended, but the re-entry
                // flag is still cleared after the catch.
                EnvironmentManager.Instance.ExceptionDialog("ItemPickerUserControl", x);
            }

            // Re-entry protection end
            _buildingDropDowns = false;
        }

        /// <summary>
        /// Loads the children of a node when it is expanded.
        /// </summary>
        private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Lazy loading: children are fetched only when the node has none yet or still holds
            // the placeholder. A node that was already loaded just expands.
            if (e.Node.Tag != null && e.Node.Tag is Item)
            {
                Item item = (e.Node.Tag as Item);

                // Any tree navigation also disables Remove, so it cannot act on a stale selection
                // in the selected list.
                buttonRemove.Enabled = false; // avoid remove after navigating the tree                
                if (e.Node.Nodes.Count == 0 || e.Node.Nodes[0].Text == VideoOS.Platform.Resources.Strings.Loading)
                {
                    e.Node.Nodes.Clear();
                    // The expanding node is passed as the caller reference and comes back to
                    // BuildNodes as the parent to fill.
                    item.GetChildrenAsync(BuildNodes, TopLevelControl, e.Node);
                }
            }
        }

        #region helpers

        /// <summary>
        /// Callback for GetChildrenAsync. Children are sorted by name and filtered with topLevel
        /// false, using the group-tree rules when the parent belongs to the group tree. A null or
        /// empty result leaves the parent with no children.
        /// </summary>
        private void BuildNodes(List<Item> children, object callerReference)
        {
            TreeNode parent = (TreeNode)callerReference;

            if (children != null && children.Count > 0)
            {
                children.Sort((i1, i2) => VideoOS.Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                foreach (Item item in children)
                {
                    if (IsItemVisible(item, false, parent.TreeView == treeViewGroup))
                    {
                        // The placeholder is added here rather than inside BuildTreeNode, so
                        // children get one only when HasChildren is anything but No.
                        TreeNode node = BuildTreeNode(item, false);
                        if (item.HasChildren != VideoOS.Platform.HasChildren.No)
                            node.Nodes.Add(VideoOS.Platform.Resources.Strings.Loading);
                        else if (item.FQID.Kind == Kind.Camera) // add all metadata folders described below parents
                        {
                            // A camera without children has its own sub-items fetched
                            // synchronously and attached at once. These metadata nodes skip
                            // IsItemVisible, get no placeholder and take their icon only from
                            // KindToImageIndex; an unknown kind keeps the default image index.
                            List<Item> metaDataItems = item.GetChildren();
                            if (metaDataItems != null)
                            {
                                metaDataItems.Sort((i1, i2) => VideoOS.Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                                foreach (Item metaDataItem in metaDataItems)
                                {
                                    TreeNode metaDataNode = new TreeNode(metaDataItem.Name);
                                    metaDataNode.Tag = metaDataItem;
                                    if (Util.KindToImageIndex.ContainsKey(metaDataItem.FQID.Kind))
                                        metaDataNode.ImageIndex = metaDataNode.SelectedImageIndex =
                                            Util.KindToImageIndex[metaDataItem.FQID.Kind];

                                    node.Nodes.Add(metaDataNode);
                                }
                            }
                        }
                        // The parent is expanded after each added child; when no child passes the
                        // filter, the node stays collapsed and empty.
                        parent.Nodes.Add(node);
                        parent.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// AfterSelect does not fire when the already-selected node is clicked again. This handler
        /// covers that case, acting only when the clicked node is the active tab's selected node.
        /// </summary>
        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is Item)
            {
                if ((tabControl1.SelectedTab == tabPageGroup && treeViewGroup.SelectedNode == e.Node) ||
                    (tabControl1.SelectedTab == tabPageServer && treeViewServer.SelectedNode == e.Node))
                {
                    Item item = e.Node.Tag as Item;
                    SelectItem(item);
                }

                buttonRemove.Enabled = false; // avoid remove after navigating the tree
            }
        }

        /// <summary>
        /// Decides whether Add is enabled for the picked item. In single-select mode, an accepted
        /// item is committed at once.
        /// </summary>
        private void SelectItem(Item node)
        {
            Category c = Category.Unknown;
            if (Util.KindToCategory.ContainsKey(node.FQID.Kind))
                c = Util.KindToCategory[node.FQID.Kind];

            buttonRemove.Enabled = false;

            // A ValidateSelectionEvent subscriber replaces all built-in checks: its
            // AcceptSelection alone sets the Add button, and single-select auto-add does not
            // happen on this path.
            if (ValidateSelectionEvent != null)
            {
                ItemPickerForm.ValidateEventArgs e = new ItemPickerForm.ValidateEventArgs();
                e.Item = node;
                e.AcceptSelection = false;
                ValidateSelectionEvent(e);
                buttonAdd.Enabled = e.AcceptSelection;
                return;
            }

            // Folders are never selectable. The item must pass the category filter and the program
            // kind filter (not the ancestor-extended user filter), where an empty table means any.
            if (node.FQID.FolderType == FolderType.No)
            {
                if (_categoryFilter.Count == 0 || _categoryFilter[c] != null)
                {
                    if (_kindFilterProgram.Count == 0 || _kindFilterProgram[node.FQID.Kind] != null)
                    {
                        // Add stays disabled when an item with the same key and an equal FQID is
                        // already selected.
                        Item existingItem = (Item)_selectedItems[SelectedItemKey(node)];
                        FQID existingFQId = null;
                        if (existingItem != null)
                            existingFQId = existingItem.FQID;

                        bool fqidMatch = false;
                        if (existingFQId != null)
                            fqidMatch = (existingFQId.Equals(node.FQID));

                        buttonAdd.Enabled = !fqidMatch;
                        // Single-select commits only to the hashtable; no node is added because
                        // the selected panel is collapsed.
                        if (buttonAdd.Enabled && _singleSelect)
                        {
                            // Simulate the add being clicked
                            _selectedItems.Add(SelectedItemKey(node), node);
                            if (CloseDialog != null)
                                CloseDialog(this, new EventArgs());
                            FireSelectionChangedEvent();
                        }
                        return;
                    }
                }
            }
            buttonAdd.Enabled = false;
        }

        /// <summary>
        /// add node to selected items.
        /// </summary>
        private void OnAdd(object sender, EventArgs e)
        {
            // The item comes from the active tab's tree, and its node's image index is copied
            // because all trees share one image list.
            if (tabControl1.SelectedTab == tabPageGroup)
            {
                if (treeViewGroup.SelectedNode != null && treeViewGroup.SelectedNode.Tag is Item)
                {
                    Item item = (Item)treeViewGroup.SelectedNode.Tag;
                    // The indexer overwrites an entry with the same key instead of throwing,
                    // unlike ItemsSelected's setter.
                    _selectedItems[SelectedItemKey(item)] = item;
                    TreeNode newNode = new TreeNode(item.Name);
                    newNode.Tag = item;
                    newNode.ImageIndex = newNode.SelectedImageIndex = treeViewGroup.SelectedNode.ImageIndex;
                    treeViewSelected.Nodes.Add(newNode);

                    FireSelectionChangedEvent();
                }
            }
            else
            {
                if (treeViewServer.SelectedNode != null && treeViewServer.SelectedNode.Tag is Item)
                {
                    Item item = (Item)treeViewServer.SelectedNode.Tag;
                    _selectedItems[SelectedItemKey(item)] = item;
                    TreeNode newNode = new TreeNode(item.Name);
                    newNode.Tag = item;
                    newNode.ImageIndex = newNode.SelectedImageIndex = treeViewServer.SelectedNode.ImageIndex;
                    treeViewSelected.Nodes.Add(newNode);

                    FireSelectionChangedEvent();
                }
            }
            // After any Add, Add is disabled and Remove enabled, whatever was added.
            buttonAdd.Enabled = false;
            buttonRemove.Enabled = true;
        }

        /// <summary>
        /// Double-click in a browse tree adds when Add is enabled; otherwise it removes if Remove
        /// is enabled.
        /// </summary>
        private void OnTreeViewDoubleClick(object sender, EventArgs e)
        {
            if (buttonAdd.Enabled)
            {
                OnAdd(null, null);
            }
            else if (buttonRemove.Enabled)
                OnRemove(null, null);
        }

        /// <summary>
        /// Runs SelectItem for the selected node of whichever tab is active, not necessarily the
        /// tree that raised the event.
        /// </summary>
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageGroup)
            {
                if (treeViewGroup.SelectedNode != null && treeViewGroup.SelectedNode.Tag is Item)
                {
                    Item item = (Item)treeViewGroup.SelectedNode.Tag;
                    SelectItem(item);
                }
            }
            else
            {
                if (treeViewServer.SelectedNode != null && treeViewServer.SelectedNode.Tag is Item)
                {
                    Item item = (Item)treeViewServer.SelectedNode.Tag;
                    SelectItem(item);
                }
            }
        }

        /// <summary>
        /// Pressing in the selected list disables Add and enables Remove only if that list already
        /// has a selected node.
        /// </summary>
        private void OnMouseDownSelected(object sender, MouseEventArgs e)
        {
            buttonAdd.Enabled = false;
            buttonRemove.Enabled = (treeViewSelected.SelectedNode != null);
        }

        /// <summary>
        /// Drops the hashtable entry by key and the node. Remove is disabled once the list is
        /// empty, and listeners are notified.
        /// </summary>
        private void OnRemove(object sender, EventArgs e)
        {
            if (treeViewSelected.SelectedNode != null)
            {
                Item item = (Item)treeViewSelected.SelectedNode.Tag;
                if (item != null && _selectedItems[SelectedItemKey(item)] != null)
                    _selectedItems.Remove(SelectedItemKey(item));
                treeViewSelected.Nodes.Remove(treeViewSelected.SelectedNode);

                if (treeViewSelected.Nodes.Count == 0)
                    buttonRemove.Enabled = false;

                FireSelectionChangedEvent();
            }
        }

        private void OnSelectedDoubleClick(object sender, EventArgs e)
        {
            if (buttonRemove.Enabled)
                OnRemove(null, null);
        }

        /// <summary>
        /// Clicking a node in the selected list enables Remove and disables Add.
        /// </summary>
        private void OnSelect(object sender, TreeNodeMouseClickEventArgs e)
        {
            buttonAdd.Enabled = false;
            buttonRemove.Enabled = true;
        }

        /// <summary>
        /// "All" is a plain string entry, so selecting it empties the category filter; a Category
        /// entry makes it the only filter key.
        /// </summary>
        private void OnCategoryChanged(object sender, EventArgs e)
        {
            if (_buildingDropDowns)
                return; // Re-entry protection: RebuildDropdowns -> triggered drop-down changes -> move to event handler for loaded filter

            object item = comboBoxCategoryFilter.SelectedItem;
            if (item != null && item is Category)
            {
                _categoryFilter = new Hashtable();
                _categoryFilter[item] = true;
            }
            else
            {
                _categoryFilter = new Hashtable();
            }

            // Re-assigning the stored lists runs their setters, which rebuild the trees under the
            // new filter. Only the non-empty source is used when the full list is present.
            if (_itemsToSelectFrom.Count != 0)
                ItemsToSelectFrom = _itemsToSelectFrom; // this is intentional - to force rebuild with new filter.
            else
            {
                ItemsToSelectFromServer = _itemsToSelectFromServer;
                ItemsToSelectFromGroup = _itemsToSelectFromGroup;
            }
        }

        /// <summary>
        /// Choosing a specific kind makes the user filter that kind plus its ancestors, ignoring
        /// the program filter for visibility. Choosing "All" restores the program filter plus its
        /// ancestors.
        /// </summary>
        private void OnTypeFilterChanged(object sender, EventArgs e)
        {
            if (_buildingDropDowns)
                return; // Re-entry protection: RebuildDropdowns -> triggered drop-down changes -> move to event handler for loaded filter

            object item = comboBoxKind.SelectedItem;
            if (item != null && item is TaggedItem)
            {
                Guid kind = ((TaggedItem)item).Tag;
                _kindFilterUser = new Hashtable();
                _kindFilterUser[kind] = true;
                ItemNode itemNode = VideoOS.Platform.Util.PluginManager.GetItemNode(kind);
                while (itemNode != null && itemNode.ParentKind != Guid.Empty)
                {
                    itemNode = VideoOS.Platform.Util.PluginManager.GetItemNode(itemNode.ParentKind);
                    if (itemNode != null)
                        _kindFilterUser[itemNode.ItemKind] = true;
                }
            }
            else
            {
                // Clone copies the table, so adding ancestors here leaves _kindFilterProgram
                // unchanged.
                _kindFilterUser = (Hashtable)_kindFilterProgram.Clone();
                foreach (Guid filterKind in _kindFilterProgram.Keys)
                {
                    ItemNode itemNode = VideoOS.Platform.Util.PluginManager.GetItemNode(filterKind);
                    while (itemNode != null && itemNode.ParentKind != Guid.Empty)
                    {
                        itemNode = VideoOS.Platform.Util.PluginManager.GetItemNode(itemNode.ParentKind);
                        if (itemNode != null)
                            _kindFilterUser[itemNode.ItemKind] = true;
                    }
                }
            }

            if (_itemsToSelectFrom.Count != 0)
                ItemsToSelectFrom = _itemsToSelectFrom; // this is intentional - to force rebuild with new filter.
            else
            {
                ItemsToSelectFromServer = _itemsToSelectFromServer;
                ItemsToSelectFromGroup = _itemsToSelectFromGroup;
            }
        }

        /// <summary>
        /// Builds unique key based on ServerId, -Kind, -ParentId, -ObjectId, -ObjectIdString
        /// Used for items selected placed in the selected panel.
        /// </summary>
        private string SelectedItemKey(Item item)
        {
            // The key concatenates server id, kind, parent id and object id with no separators,
            // and adds ObjectIdString only when it is non-null.
            string objectIdString = item.FQID.ServerId.Id.ToString() + item.FQID.Kind + item.FQID.ParentId;
            if (item.FQID.ObjectIdString == null)
                return objectIdString + item.FQID.ObjectId;
            return objectIdString + item.FQID.ObjectId + item.FQID.ObjectIdString;
        }

        /// <summary>
        /// Check both for default visibility settings based on folder types and kinds and
        /// custom visibility given by subscribers of IsItemVisibleEvent.
        /// </summary>
        private bool IsItemVisible(Item item, bool topLevel, bool groupTreeViewActive)
        {
            // Subscribers are asked only about items the defaults already accept. Visible starts
            // as true, so a subscriber can only hide items.
            bool visible = IsItemVisibleBeforePluginCheck(item, topLevel, groupTreeViewActive);
            if (visible && IsItemVisibleEvent != null)
            {
                ItemPickerForm.IsItemVisibleEventArgs e = new ItemPickerForm.IsItemVisibleEventArgs();
                e.Item = item;
                e.Visible = true;
                IsItemVisibleEvent(e);
                visible = e.Visible;
            }
            return visible;
        }

        /// <summary>
        /// Default visibility: disabled items are dropped unless ShowDisabledItems is set. Then
        /// only non-folder items, system-defined folders in the server tree, user-defined folders
        /// in the group tree and top-level servers go on to the filter test.
        /// </summary>
        private bool IsItemVisibleBeforePluginCheck(Item item, bool topLevel, bool groupTreeViewActive)
        {
            bool enabled = true;

            // mainly used by IO triggers - any Properties["Enabled"] should be shown as non-enabled
            if (item.Properties != null && item.Properties.ContainsKey("Enabled"))
            {
                string enabledProperty = item.Properties["Enabled"];
                if (enabledProperty != null)
                {
                    if (string.Compare(enabledProperty, "No", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(enabledProperty, "False", StringComparison.OrdinalIgnoreCase) == 0)
                        enabled = false;
                }
            }

            // Hiding happens only when the Enabled property is "No" or "False", in any case; other
            // values or no property count as enabled.
            if (!ShowDisabledItems && !enabled)
                return false;
            // Filtering defaults
            if (item.FQID.FolderType == FolderType.No ||
                (item.FQID.FolderType == FolderType.SystemDefined && !groupTreeViewActive) ||
                (item.FQID.FolderType == FolderType.UserDefined && groupTreeViewActive) ||
                ((item.FQID.Kind == Kind.Server) && topLevel))
            {
                Category category = Category.Unknown;
                if (Util.KindToCategory.ContainsKey(item.FQID.Kind))
                    category = Util.KindToCategory[item.FQID.Kind];

                // This match uses DefaultTypeToCategoryTable, while the local category above comes
                // from KindToCategory and only feeds parentMatch.
                bool categoryFilterMatch = (_categoryFilter != null &&
                                            Kind.DefaultTypeToCategoryTable[item.FQID.Kind] != null &&
                                            _categoryFilter[Kind.DefaultTypeToCategoryTable[item.FQID.Kind]] != null);
                // Folders below the top level always pass the kind test, so sub-folders can be
                // browsed under any kind filter.
                bool kindFilterMatch = (_kindFilterUser != null && _kindFilterUser.ContainsKey(item.FQID.Kind)) ||
                                       (!topLevel && Kind.Folder == item.FQID.Kind); // Direct children are alwasy passed 
                // Cameras pass when TriggerOut is filtered, and when Preset is in the user kind
                // filter, even though Camera itself is not.
                bool triggerMatch = _categoryFilter != null && _categoryFilter.ContainsKey(Category.TriggerOut) && item.FQID.Kind == Kind.Camera;
                bool presetMatch = item.FQID.Kind == Kind.Camera && _kindFilterUser != null && _kindFilterUser.ContainsKey(Kind.Preset);
                // Servers with no known category pass when they may have children, so they can be
                // browsed.
                bool parentMatch = (category == Category.Unknown) && (item.FQID.Kind == Kind.Server) && (item.HasChildren != VideoOS.Platform.HasChildren.No);

                // With both filters empty, every item that passed the folder test is shown.
                if (_categoryFilter == null || _categoryFilter.Count == 0)
                {
                    if (_kindFilterUser == null || _kindFilterUser.Count == 0)
                        return true;
                }
                if (categoryFilterMatch || triggerMatch || kindFilterMatch || presetMatch || parentMatch)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Automatically notify when selected Items is set.
        /// </summary>
        private void FireSelectionChangedEvent()
        {
            // Raised with no details; listeners read ItemsSelected to get the new selection.
            if (ItemsSelectedChangedEvent != null)
                ItemsSelectedChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Rearrange add/remove buttons to new placemtns.
        /// </summary>
        private void OnResize(object sender, EventArgs e)
        {
            // Centres the Add/Remove pair vertically beside treeViewSelected while keeping their
            // spacing. Example: Add at Y 100, Remove at Y 130 with height 23 gives a block height
            // of 53 and a spacing of 30; a tree at Y 20 with height 200 leaves 147 spare, so Add
            // moves to 93 and Remove to 123.
            int selectedViewLowerY = buttonRemove.Location.Y + buttonRemove.Height;
            int selectedViewUpperY = buttonAdd.Location.Y;
            int currentDistance = selectedViewLowerY - selectedViewUpperY;

            int removeLowerY = buttonRemove.Location.Y;
            int addUpperY = buttonAdd.Location.Y;
            int originalDistance = removeLowerY - addUpperY;
            int newSpaceBetweenButtons = treeViewSelected.Height - currentDistance;

            buttonAdd.Location = new Point(buttonAdd.Location.X, (newSpaceBetweenButtons / 2) + (treeViewSelected.Location.Y));
            buttonRemove.Location = new Point(buttonRemove.Location.X, (newSpaceBetweenButtons / 2) + originalDistance + (treeViewSelected.Location.Y));
        }

        /// <summary>
        /// Forwards clicks on inner panels and labels to the control's own Click event through
        /// UserControl.OnClick.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Forwards double-clicks on inner panels and labels to the control's own DoubleClick
        /// event.
        /// </summary>
        private void OnDoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Cleaning any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Panel panelTrees;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage tabPageGroup;
        private TabPage tabPageServer;
        private Button buttonRemove;
        private Button buttonAdd;
        private TreeView treeViewSelected;
        private TreeView treeViewGroup;
        private TreeView treeViewServer;
        private Label labelSelected;
        private Panel panelTop;
        private Label labelCategory;
        private Label labelKind;
        private ComboBox comboBoxCategoryFilter;
        private ComboBox comboBoxKind;
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. Both browse trees share the same expand, select, click
        /// and double-click handlers. treeViewSelected is sorted and raises OnResize. Each combo's
        /// SelectedIndexChanged goes to its filter handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPickerUserControl));
            this.panelTrees = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.treeViewGroup = new System.Windows.Forms.TreeView();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.treeViewServer = new System.Windows.Forms.TreeView();
            this.labelSelected = new System.Windows.Forms.Label();
            this.treeViewSelected = new System.Windows.Forms.TreeView();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelCategory = new System.Windows.Forms.Label();
            this.labelKind = new System.Windows.Forms.Label();
            this.comboBoxCategoryFilter = new System.Windows.Forms.ComboBox();
            this.comboBoxKind = new System.Windows.Forms.ComboBox();
            this.panelTrees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTrees
            // 
            resources.ApplyResources(this.panelTrees, "panelTrees");
            this.panelTrees.Controls.Add(this.splitContainer1);
            this.panelTrees.Name = "panelTrees";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Click += new System.EventHandler(this.OnClick);
            this.splitContainer1.Panel1.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelSelected);
            this.splitContainer1.Panel2.Controls.Add(this.treeViewSelected);
            this.splitContainer1.Panel2.Controls.Add(this.buttonRemove);
            this.splitContainer1.Panel2.Controls.Add(this.buttonAdd);
            this.splitContainer1.Panel2.Click += new System.EventHandler(this.OnClick);
            this.splitContainer1.Panel2.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            this.splitContainer1.TabStop = false; // not possible to tab through buttons
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageGroup);
            this.tabControl1.Controls.Add(this.tabPageServer);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGroup
            // 
            this.tabPageGroup.Controls.Add(this.treeViewGroup);
            resources.ApplyResources(this.tabPageGroup, "tabPageGroup");
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.UseVisualStyleBackColor = true;
            // 
            // treeViewGroup
            // 
            this.treeViewGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewGroup, "treeViewGroup");
            this.treeViewGroup.Name = "treeViewGroup";
            this.treeViewGroup.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeExpand);
            this.treeViewGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.treeViewGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            this.treeViewGroup.DoubleClick += new System.EventHandler(this.OnTreeViewDoubleClick);
            // 
            // tabPageServer
            // 
            this.tabPageServer.Controls.Add(this.treeViewServer);
            resources.ApplyResources(this.tabPageServer, "tabPageServer");
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.UseVisualStyleBackColor = true;
            // 
            // treeViewServer
            // 
            this.treeViewServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewServer, "treeViewServer");
            this.treeViewServer.Name = "treeViewServer";
            this.treeViewServer.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeExpand);
            this.treeViewServer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.treeViewServer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            this.treeViewServer.DoubleClick += new System.EventHandler(this.OnTreeViewDoubleClick);
            // 
            // labelSelected
            // 
            resources.ApplyResources(this.labelSelected, "labelSelected");
            this.labelSelected.Name = "labelSelected";
            this.labelSelected.Click += new System.EventHandler(this.OnClick);
            this.labelSelected.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            // 
            // treeViewSelected
            // 
            resources.ApplyResources(this.treeViewSelected, "treeViewSelected");
            this.treeViewSelected.HideSelection = false;
            this.treeViewSelected.Name = "treeViewSelected";
            this.treeViewSelected.ShowLines = false;
            this.treeViewSelected.ShowPlusMinus = false;
            this.treeViewSelected.ShowRootLines = false;
            this.treeViewSelected.Sorted = true;
            this.treeViewSelected.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnSelect);
            this.treeViewSelected.DoubleClick += new System.EventHandler(this.OnSelectedDoubleClick);
            this.treeViewSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDownSelected);
            this.treeViewSelected.Resize += new System.EventHandler(this.OnResize);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.OnRemove);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnAdd);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Controls.Add(this.labelCategory);
            this.panelTop.Controls.Add(this.labelKind);
            this.panelTop.Controls.Add(this.comboBoxCategoryFilter);
            this.panelTop.Controls.Add(this.comboBoxKind);
            this.panelTop.Name = "panelTop";
            this.panelTop.Click += new System.EventHandler(this.OnClick);
            this.panelTop.DoubleClick += new System.EventHandler(this.OnDoubleClick);

            // 
            // labelCategory
            // 
            resources.ApplyResources(this.labelCategory, "labelCategory");
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Click += new System.EventHandler(this.OnClick);
            this.labelCategory.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            // 
            // labelKind
            // 
            resources.ApplyResources(this.labelKind, "labelKind");
            this.labelKind.Name = "labelKind";
            this.labelKind.Click += new System.EventHandler(this.OnClick);
            this.labelKind.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            // 
            // comboBoxCategoryFilter
            // 
            this.comboBoxCategoryFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategoryFilter.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCategoryFilter, "comboBoxCategoryFilter");
            this.comboBoxCategoryFilter.Name = "comboBoxCategoryFilter";
            this.comboBoxCategoryFilter.SelectedIndexChanged += new System.EventHandler(this.OnCategoryChanged);
            // 
            // comboBoxKind
            // 
            this.comboBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKind.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxKind, "comboBoxKind");
            this.comboBoxKind.Name = "comboBoxKind";
            this.comboBoxKind.SelectedIndexChanged += new System.EventHandler(this.OnTypeFilterChanged);
            // 
            // ItemPickerUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelTrees);
            this.Name = "ItemPickerUserControl";
            this.panelTrees.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGroup.ResumeLayout(false);
            this.tabPageServer.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
