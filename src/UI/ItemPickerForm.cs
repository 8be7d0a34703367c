/*
 * A modal Windows Forms dialog that shows configuration items in a tree, loads children only when
 * a node is expanded, and lets the user pick one item that passes the category and kind filters.
 * The caller sets filters and options and then calls one of the Init overloads. Init fills the
 * root nodes and gives each expandable node a placeholder child. Expanding a node starts an
 * asynchronous child fetch, and the BuildNodes callback replaces the placeholder with real nodes.
 * Every node passes the built-in visibility rules and then the optional IsItemVisibleEvent. A
 * click goes through TrySelect, which either asks ValidateSelectionEvent or applies the filters
 * itself, then enables OK or closes the dialog; the shared _ignoreClicks flag keeps selection from
 * firing during programmatic fills and expansions.
 */
using System;
using System.Windows.Forms;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.UI
{
    /// <summary>
    /// Dialog box to pick a Item from the configuration tree.
    /// </summary>
    public class ItemPickerForm : Form
    {
        /// <summary>
        /// Kind used by the kind filter; it stays Guid.Empty until KindFilter is set. BuildNodes
        /// and the preset check in IsItemVisibleBeforePluginCheck read it without consulting
        /// _kindFilter.
        /// </summary>
        private Guid _kind;
        /// <summary>
        /// Set only by the CategoryFilter setter and never cleared, so once a category is assigned
        /// the filter stays active for the life of the form.
        /// </summary>
        private bool _categoryFilter;
        /// <summary>
        /// Set only by the KindFilter setter and never cleared; like _categoryFilter it decides
        /// whether _kind takes part in matching.
        /// </summary>
        private bool _kindFilter;
        /// <summary>
        /// Defaults to VideoIn, so the CategoryFilter getter returns VideoIn even when no category
        /// filter is active; BuildNodes compares it with TriggerOut regardless of _categoryFilter.
        /// </summary>
        private Category _category = Category.VideoIn;
        /// <summary>
        /// Keys are the ancestor kinds of _kind and every value is true; membership keeps the
        /// container nodes leading to the wanted kind visible.
        /// </summary>
        private readonly System.Collections.Hashtable _kindParents = new System.Collections.Hashtable();
        private Item _selectedItem;
        /// <summary>
        /// When true, folders are shown whatever their folder type. It starts true, and only the
        /// parameterless Init sets it false.
        /// </summary>
        private bool _ignoreHierarchy = true;
        /// <summary>
        /// True while the tree is being filled or expanded by code, so that selection events raised
        /// by that work do not count as user picks.
        /// </summary>
        private bool _ignoreClicks;
        private bool _autoAccept;
        /// <summary>
        /// False means the user-defined hierarchy is shown; true means the system-defined one.
        /// </summary>
        private bool _physicalHierarchy;

        /// <summary>
        /// Create the item picker dialog
        /// </summary>
        public ItemPickerForm()
        {
            InitializeComponent();
            
            // OK stays disabled until TrySelect accepts an item.
            buttonOK.Enabled = false;
            ShowDisabledItems = false;
            AutoExpand = true;
            Icon = Resources.Images.SDK_general;

            // This registers the ItemPicker to be auto themed without having to do it manually.
            VideoOS.Platform.ClientControl.Instance.RegisterUIControlForAutoTheming(this);
        }

        /// <summary>
        /// Event arguments to validate a selected item
        /// </summary>
        public class ValidateEventArgs
        {
            /// <summary>
            /// Selected item
            /// </summary>
            public Item Item { get; set; }
            /// <summary>
            /// Accept the selection
            /// </summary>
            public bool AcceptSelection { get; set; }
        }

        /// <summary>
        /// Event arguments for the IsItemVisible method.
        /// </summary>
        public class IsItemVisibleEventArgs
        {
            /// <summary>
            /// Item currently tested for visibility
            /// </summary>
            public Item Item { get; set; }

            /// <summary>
            /// Determine if the item is visible in the ItemPickerForm by default.
            /// If set, any other criteria has been met, and this is the last extra step.
            /// Default value is 'true'.
            /// </summary>
            public bool Visible { get; set; }
        }

        /// <summary>
        /// The delegate for the hierarchy ValidateSelectionEventHandler
        /// </summary>
        /// <param name="e">The <see cref="ValidateEventArgs"/> that describe the event.</param>
        public delegate void ValidateSelectionHandler(ValidateEventArgs e);

        /// <summary>
        /// Callback event when selection changes 
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event ValidateSelectionHandler ValidateSelectionEvent;

        /// <summary>
        /// The delegate to verify whether the item is visible in the tree
        /// </summary>
        /// <param name="e">The <see cref="Item"/> to verify the visibility for</param>
        public delegate void IsItemVisibleHandler(IsItemVisibleEventArgs e);

        /// <summary>
        /// Callback event when item is to be displayed in the tree or not. Set Visible to false,
        /// if the item should not be displayed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event IsItemVisibleHandler IsItemVisibleEvent;

        /// <summary>
        /// Category to filter on and show in the view.
        /// </summary>
        public Category CategoryFilter
        {
            // Returns _category even when no filter was set, which is VideoIn by default.
            get
            {
                return _category;
            }
            set
            {
                _category = value;
                // Assigning any value, VideoIn included, turns the category filter on.
                _categoryFilter = true;
            }
        }

        /// <summary>
        /// Kind to filter on and to show in the view.
        /// </summary>
        public Guid KindFilter
        {
            get
            {
                return _kind;
            }
            set
            {
                _kind = value;
                _kindFilter = true;

                // Cleared first so that parents from a previous kind filter do not leak into the
                // new one.
                _kindParents.Clear();
                // Populate hashtable with parent item kinds
                ItemNode parentKindNode = PluginManager.GetItemNode(_kind);
                // Walks up the ParentKind chain. For a kind X whose parent is Y, and Y's parent is
                // Z with an empty ParentKind, the table ends with Y and Z but not X. A failed node
                // lookup ends the walk.
                while (parentKindNode != null && parentKindNode.ParentKind != Guid.Empty)
                {
                    parentKindNode = PluginManager.GetItemNode(parentKindNode.ParentKind);
                    if (parentKindNode != null) _kindParents[parentKindNode.ItemKind] = true;
                }
            }
        }

        /// <summary>
        /// String to show together with the picker.
        /// </summary>
        public string TopLabel
        {
            get => labelTop.Text;
            set => labelTop.Text = value;
        }

        /// <summary>
        /// Make any selection accepted without the OK button
        /// </summary>
        public bool AutoAccept
        {
            get { return _autoAccept; }
            set
            {
                _autoAccept = value;
                // With AutoAccept a valid click closes the dialog, so the OK button is hidden.
                buttonOK.Visible = !value;
            }
        }

        /// <summary>
        /// Automatically expand the tree, when only one item and that item can be expanded.
        /// </summary>
        public bool AutoExpand { get; set; }

        /// <summary>
        /// Initialize the TreeView with the tree display.
        /// </summary>
        public void Init()
        {
            // Loads roots from Configuration for the current hierarchy and honours folder types
            // strictly; the hierarchy checkbox stays visible for switching.
            treeViewItems.ImageList = Util.ImageListClone;
            _ignoreHierarchy = false;
            FillTreeView(_physicalHierarchy);
        }

        /// <summary>
        /// Initialize the TreeView with the tree display.
        /// </summary>
        /// <param name="topLevelItems">The root items of the tree</param>
        public void Init(System.Collections.Generic.List<Item> topLevelItems)
        {
            // The caller's items cannot be refetched for another hierarchy, so the checkbox is
            // hidden and folder types are ignored.
            checkBoxGroupHierarchy.Visible = false;
            _ignoreHierarchy = true;
            treeViewItems.ImageList = Util.ImageListClone;
            FillTreeView(topLevelItems);
        }

        /// <summary>
        /// Initialize the TreeView with the tree display.
        /// </summary>
        /// <param name="topLevelItems">The root items of the tree</param>
        /// <param name="itemHierarchy">The type of hierarchy used</param>
        public void Init(System.Collections.Generic.List<Item> topLevelItems, ItemHierarchy itemHierarchy)
        {
            checkBoxGroupHierarchy.Visible = false;
            // Both ignores folder types, SystemDefined selects the physical view, and any other
            // value leaves the user-defined view.
            _ignoreHierarchy = (itemHierarchy == ItemHierarchy.Both);
            _physicalHierarchy = (itemHierarchy == ItemHierarchy.SystemDefined);
            treeViewItems.ImageList = Util.ImageListClone;
            FillTreeView(topLevelItems);
        }

        /// <summary>
        /// The selected item
        /// </summary>
        public Item SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }

        /// <summary>
        /// Show items where the 'Enabled' property is set to Off or false.
        /// Defaults to false.
        /// </summary>
        public bool ShowDisabledItems { get; set; }

        //
        // Fill the Tree
        // 
        private void FillTreeView(bool physicalHierarchy)
        {
            using (new WaitCursor())
            {
                // Maps the flag to a hierarchy and fetches its root items before delegating to the
                // list overload.
                ItemHierarchy itemHierarchy = physicalHierarchy ? ItemHierarchy.SystemDefined : ItemHierarchy.UserDefined;
                System.Collections.Generic.List<Item> topLevelItems = Configuration.Instance.GetItems(itemHierarchy);

                FillTreeView(topLevelItems);
            }
        }

        /// <summary>
        /// Rebuilds the root level from scratch. The caller's list is sorted in place by natural
        /// numeric order of names, so "Cam 2" comes before "Cam 10".
        /// </summary>
        private void FillTreeView(System.Collections.Generic.List<Item> topLevelItems)
        {
            // Tracks ObjectIds already added so the same item is not shown twice at root level.
            System.Collections.Hashtable alreadyProcessed = new System.Collections.Hashtable();
            using (new WaitCursor())
            {
                // Raised for the whole fill so that clearing and adding nodes cannot trigger
                // TrySelect.
                _ignoreClicks = true;
                treeViewItems.Nodes.Clear();
                topLevelItems.Sort((i1, i2) => Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));

                foreach (Item item in topLevelItems)
                {
                    try
                    {
                        if (IsItemVisible(item, true) && alreadyProcessed[item.FQID.ObjectId] == null)
                        {
                            TreeNode itemNode = new TreeNode(item.Name)
                            {
                                Tag = item
                            };
                            System.Drawing.Image img = item.IconWithOverlay();
                            if (img != null)
                            {
                                // The index is taken before Add, so it points at the image about
                                // to be appended; the shared image list grows with each custom
                                // icon.
                                itemNode.ImageIndex = itemNode.SelectedImageIndex = treeViewItems.ImageList.Images.Count;
                                treeViewItems.ImageList.Images.Add(img);
                            }
                            else
                                itemNode.ImageIndex = itemNode.SelectedImageIndex = Util.BuiltInItemToImageIndex(item);

                            // A placeholder child gives folders and items that may have children
                            // an expand glyph; OnBeforeExpand replaces it with real children.
                            if (item.FQID.FolderType != FolderType.No || item.HasChildren != VideoOS.Platform.HasChildren.No)
                                itemNode.Nodes.Add(Resources.Strings.Loading);
                            treeViewItems.Nodes.Add(itemNode);
                            // Items with an empty ObjectId are never recorded, so several of them
                            // can all appear.
                            if (item.FQID.ObjectId != Guid.Empty)
                                alreadyProcessed[item.FQID.ObjectId] = item;
                        }
                    }
                    catch (Exception x)
                    {
                        // A failure on one item is reported and the loop goes on with the rest.
                        EnvironmentManager.Instance.ExceptionHandler("ItemPickerForm::FillTree", x);
                    }
                }
                // A single root is opened at once, which starts its child load through
                // OnBeforeExpand.
                if (AutoExpand && treeViewItems.Nodes.Count == 1) treeViewItems.Nodes[0].Expand();
                _ignoreClicks = false;
            }
        }

        private void OnAfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Nodes without an Item tag, such as placeholders, are never loaded.
            if (e.Node.Tag != null && e.Node.Tag is Item)
            {
                Item item = e.Node.Tag as Item;
                // Loads only when the node has no children or still holds the placeholder; a node
                // left empty by an earlier load is fetched again on the next expand.
                if (e.Node.Nodes.Count == 0 || e.Node.Nodes[0].Text == Resources.Strings.Loading)
                {
                    // Stays true until BuildNodes finishes, so clicks during the load are ignored.
                    _ignoreClicks = true;
                    e.Node.Nodes.Clear();

                    // The node is passed as the caller reference, so BuildNodes knows where to add
                    // the children when the callback arrives.
                    item.GetChildrenAsync(BuildNodes, TopLevelControl , e.Node);
                }
            }
        }

        /// <summary>
        /// Callback for GetChildrenAsync: adds sorted, visible, de-duplicated children under the
        /// node, then reselects the node of _selectedItem if it appears among them.
        /// </summary>
        private void BuildNodes(System.Collections.Generic.List<Item> children, object callerReference)
        {
            try
            {
                TreeNode node = (TreeNode)callerReference;
                // With no children the cleared node stays empty and only the click guard is
                // released.
                if (children != null && children.Count > 0)
                {
                    TreeNode selectedNode = null;
                    System.Collections.Hashtable alreadyProcessed = new System.Collections.Hashtable();
                    children.Sort((i1, i2) => Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                    foreach (Item child in children)
                    {
                        // Duplicates are found by ObjectId within this one load only.
                        if (IsItemVisible(child, false) && alreadyProcessed[child.FQID.ObjectId] == null)
                        {
                            TreeNode n = new TreeNode(child.Name)
                            {
                                Tag = child
                            };

                            System.Drawing.Image img = child.IconWithOverlay();
                            if(img != null)
                            {
                                n.ImageIndex = n.SelectedImageIndex = treeViewItems.ImageList.Images.Count;
                                treeViewItems.ImageList.Images.Add(img);
                            }
                            else
                            n.ImageIndex = n.SelectedImageIndex = Util.BuiltInItemToImageIndex(child);

                            // Folders and items that may have children get the lazy placeholder,
                            // as in FillTreeView.
                            if (child.FQID.FolderType != FolderType.No || child.HasChildren != VideoOS.Platform.HasChildren.No)
                            {
                                n.Nodes.Add(Resources.Strings.Loading);
                            }
                            else if (child.FQID.Kind == Kind.Camera)
                            {
                                // Cameras without the placeholder get their children loaded at
                                // once, blocking the UI thread, when picking TriggerOut, presets,
                                // or with no kind set.
                                if (_category == Category.TriggerOut || _kind == Kind.Preset || _kind == Guid.Empty)
                                {
                                    System.Collections.Generic.List<Item> ch = child.GetChildren();
                                    // A camera with no children is dropped altogether when the
                                    // filter is TriggerOut or Preset, since nothing under it could
                                    // be chosen.
                                    if (ch != null && ch.Count > 0)
                                    {
                                        ch.Sort((i1, i2) => Platform.Util.Sort.NumericStringCompare(i1.Name, i2.Name));
                                        foreach (Item c in ch)
                                        {
                                            TreeNode cn = new TreeNode(c.Name)
                                            {
                                                Tag = c
                                            };
                                            // Child icons come only from the kind table; kinds not
                                            // in it keep the default image index.
                                            if (Util.KindToImageIndex.ContainsKey(c.FQID.Kind))
                                                cn.ImageIndex = cn.SelectedImageIndex = Util.KindToImageIndex[c.FQID.Kind];
                                            n.Nodes.Add(cn);
                                            if (_selectedItem != null)
                                            {
                                                // Preset nodes are matched by ObjectIdString to
                                                // restore an earlier preset selection.
                                                if (_selectedItem.FQID.Kind == Kind.Preset && c.FQID.ObjectIdString == _selectedItem.FQID.ObjectIdString)
                                                    selectedNode = cn;
                                            }
                                        }
                                    }
                                    else if (_category == Category.TriggerOut || _kind == Kind.Preset)
                                        n = null;
                                }
                            }

                            // A null n means the camera was dropped above and is not added.
                            if (n != null)
                            {
                                node.Nodes.Add(n);
                                if (_selectedItem != null)
                                {
                                    // Restores the selection when the previously chosen item is
                                    // among these children.
                                    if (child.FQID.ObjectId == _selectedItem.FQID.ObjectId)
                                        selectedNode = n;
                                }
                                if (child.FQID.ObjectId != Guid.Empty)
                                    alreadyProcessed[child.FQID.ObjectId] = child;
                            }
                        }
                    }
                    // Set again so that the expansion and the SelectedNode assignment below do not
                    // reach TrySelect through OnAfterSelect.
                    _ignoreClicks = true;
                    node.Expand();
                    // A null selectedNode clears any current selection.
                    treeViewItems.SelectedNode = selectedNode;
                    // When a lone child is expanded automatically the guard stays raised, because
                    // that expansion starts another load whose BuildNodes releases it.
                    if (AutoExpand && node.Nodes.Count == 1) node.Nodes[0].Expand();
                    else _ignoreClicks = false;
                }
                else
                    _ignoreClicks = false;
            }
            catch (Exception x)
            {
                // Unlike FillTreeView, a failure here is shown to the user as a dialog.
                EnvironmentManager.Instance.ExceptionDialog("ItemPickerForm", x);
            }
        }

        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is Item)
            {
                // Clicks during a load are ignored, unless the tree has only one root.
                if (!_ignoreClicks || treeViewItems.Nodes.Count == 1)
                {
                    Item item = e.Node.Tag as Item;
                    TrySelect(item);
                }
            }
            // Reset after every click, including ignored ones.
            _ignoreClicks = false;
        }

        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Covers keyboard selection. In AutoAccept mode it is skipped, so only a mouse click
            // can close the dialog.
            if (treeViewItems.SelectedNode != null && !_ignoreClicks && !AutoAccept)
            {
                Item item = treeViewItems.SelectedNode.Tag as Item;
                if (item != null)
                    TrySelect(item);
            }
        }

        private void TrySelect(Item item)
        {
            bool validSelectionMade = false;
            // When subscribed, the handler alone decides. AcceptSelection starts false, so a
            // handler that does nothing rejects the item, folders included.
            if (ValidateSelectionEvent != null)
            {
                ValidateEventArgs e = new ValidateEventArgs
                {
                    Item = item,
                    AcceptSelection = false
                };

                ValidateSelectionEvent(e);
                if (e.AcceptSelection)
                    validSelectionMade = true;
            }
            else if (item.FQID.FolderType == FolderType.No)
            {
                // A plain item passes if its category matches an active category filter, its kind
                // matches an active kind filter, or no filter is set. With only KindFilter set, an
                // item of another kind fails even when its category would match.
                Category c = Category.Unknown;
                if (Util.KindToCategory.ContainsKey(item.FQID.Kind))
                    c = Util.KindToCategory[item.FQID.Kind];

                if ((_categoryFilter && _category == c
                    ) ||
                    (_kindFilter && _kind == item.FQID.Kind
                    ) ||
                    (!_categoryFilter && !_kindFilter)
                    )
                    validSelectionMade = true;
            }
            else if (item.FQID.FolderType == FolderType.SystemDefined && item.FQID.Kind == Kind.Server)
            {
                // A system-defined server folder can be picked when filtering on VideoIn or on the
                // Server kind; other folders are never accepted without a validator.
                if ((_categoryFilter && _category == Category.VideoIn
                    ) ||
                    (_kindFilter && _kind == Kind.Server)
                    )
                    validSelectionMade = true;
            }

            if (validSelectionMade)
            {
                _selectedItem = item;
                buttonOK.Enabled = true;
                if(AutoAccept)
                {
                    // Closes at once with OK, with _selectedItem already set.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    buttonOK.Enabled = true;
                }
            }
            else
            {
                // A rejected item disables OK but leaves _selectedItem holding the last accepted
                // item.
                buttonOK.Enabled = false;
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnPhysicalHierarchyChanged(object sender, EventArgs e)
        {
            // Checked means the user-defined grouping and unchecked the system-defined one. The
            // designer sets Checked before attaching this handler, so the initial state does not
            // trigger a reload.
            _physicalHierarchy = !checkBoxGroupHierarchy.Checked;
            FillTreeView(_physicalHierarchy);
        }


        //
        // Visiblity check
        //
        private bool IsItemVisible(Item item, bool topLevel)
        {
            // The plugin event runs only for items the built-in rules already show, so it can hide
            // items but never reveal them.
            bool visible = IsItemVisibleBeforePluginCheck(item, topLevel);
            if (visible && IsItemVisibleEvent != null)
            {
                IsItemVisibleEventArgs e = new IsItemVisibleEventArgs
                {
                    Item = item,
                    Visible = true
                };
                IsItemVisibleEvent(e);
                visible = e.Visible;
            }
            return visible;
        }

        private bool IsItemVisibleBeforePluginCheck(Item item, bool topLevel)
        {
            // Only "No" or "False", compared case-insensitively, mark an item disabled; any other
            // value, null or a missing property counts as enabled.
            bool enabled = true; // If "Enabled" property is missing - assume enabled
            if (item.Properties != null && item.Properties.ContainsKey("Enabled"))
            {
                string s = item.Properties["Enabled"];
                if (s != null)
                    if (String.Compare(s, "No", StringComparison.OrdinalIgnoreCase) == 0 ||
                        String.Compare(s, "False", StringComparison.OrdinalIgnoreCase) == 0)
                        enabled = false;
            }
            // If we should NOT show disabled items, don't return disabled items..
            if (!ShowDisabledItems && !enabled)
                return false;

            // Folder-type gate: plain items always pass. System-defined folders pass in the
            // physical view, when hierarchy is ignored, or for server type "XPE". User-defined
            // folders pass in the user-defined view or when hierarchy is ignored. Server-kind
            // items pass at top level. Anything else is hidden.
            if (item.FQID.FolderType == FolderType.No ||
                (item.FQID.FolderType == FolderType.SystemDefined && (_physicalHierarchy || _ignoreHierarchy || item.FQID.ServerId.ServerType == "XPE")) ||
                ((item.FQID.FolderType == FolderType.UserDefined && (!_physicalHierarchy || _ignoreHierarchy)) ||
                 (item.FQID.Kind == Kind.Server && topLevel != false)
                ))
            {
                // Kinds missing from the table map to Unknown, which matches no category filter.
                Category c = Category.Unknown;
                if (Util.KindToCategory.ContainsKey(item.FQID.Kind))
                    c = Util.KindToCategory[item.FQID.Kind];
                bool categoryMatch = _categoryFilter && _category == c;
                // Folder kinds below the root count as a kind match so nested folders stay
                // browsable.
                bool kindMatch = (_kindFilter && _kind == item.FQID.Kind)
                                 || (!topLevel && Kind.Folder == item.FQID.Kind);
                bool parentKindMatch = _kindFilter && _kindParents.ContainsKey(item.FQID.Kind);
                // With a TriggerOut category filter, cameras are shown so their children can be
                // reached.
                bool cameraAll = _categoryFilter && _category == Category.TriggerOut && item.FQID.Kind == Kind.Camera;
                // With a Preset kind, cameras are shown because presets sit under them, as
                // BuildNodes loads them.
                bool presetAll = item.FQID.Kind == Kind.Camera && _kind == Kind.Preset;
                bool serverAll = c == Category.VideoIn && item.FQID.Kind == Kind.Server;
                // With no filter at all, every item that passed the folder-type gate is visible.
                if (!_categoryFilter && !_kindFilter)
                    return true;

                // For KindFilter Preset, a preset passes by kindMatch, a camera by presetAll, and
                // the preset's ancestor kinds by parentKindMatch.
                if (categoryMatch || cameraAll || kindMatch || presetAll || serverAll || parentKindMatch)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.TreeView treeViewItems;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.CheckBox checkBoxGroupHierarchy;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; base.Dispose handles the controls
            // themselves.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from resources and wires the tree, button and checkbox events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPickerForm));
            this.treeViewItems = new System.Windows.Forms.TreeView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelTop = new System.Windows.Forms.Label();
            this.checkBoxGroupHierarchy = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // treeViewItems
            // 
            resources.ApplyResources(this.treeViewItems, "treeViewItems");
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.Tag = "";
            this.treeViewItems.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeExpand);
            this.treeViewItems.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterExpand);
            this.treeViewItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.treeViewItems.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // labelTop
            // 
            resources.ApplyResources(this.labelTop, "labelTop");
            this.labelTop.Name = "labelTop";
            // 
            // checkBoxGroupHierarchy
            // 
            resources.ApplyResources(this.checkBoxGroupHierarchy, "checkBoxGroupHierarchy");
            this.checkBoxGroupHierarchy.Checked = true;
            this.checkBoxGroupHierarchy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGroupHierarchy.Name = "checkBoxGroupHierarchy";
            this.checkBoxGroupHierarchy.UseVisualStyleBackColor = true;
            this.checkBoxGroupHierarchy.CheckedChanged += new System.EventHandler(this.OnPhysicalHierarchyChanged);
            // 
            // ItemPickerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxGroupHierarchy);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.treeViewItems);
            this.Name = "ItemPickerForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
