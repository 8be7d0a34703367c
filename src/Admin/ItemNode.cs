using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Main class to display in the Management Client.
    /// </summary>
    public class ItemNode
    {
        /// <summary>
        /// Stores the kind Guid of this node; it is handed out unchanged through ItemKind and never
        /// rewritten after construction.
        /// </summary>
        private Guid _itemKind;
        private Guid _parentKind;
        private Image _icon;
        private string _name;
        private Image _iconMultiple;
        private string _nameMultiple;
        private ItemsAllowed _itemsAllowed;
        private ItemManager _itemManager;
        /// <summary>
        /// Stays null unless a constructor taking itemNodes is used, so ItemNodes can return null
        /// and callers must check before iterating.
        /// </summary>
        private List<ItemNode> _itemNodes = null;
        private Category _category;
        private bool _selectable;
        /// <summary>
        /// Null and an empty list mean different things here: null asks for the default Navigate
        /// action, an empty list asks for no security settings at all.
        /// </summary>
        private List<SecurityAction> _securityActions;
        /// <summary>
        /// Starts as an empty collection, but the longer constructors and the setter can replace it
        /// with whatever they are given, including null.
        /// </summary>
        private Collection<MapAlarmContextMenu> _contextMenu = new Collection<MapAlarmContextMenu>();
        private object _customData = null;
        /// <summary>
        /// Default sort key is 1000 for every node, so nodes that never set SortKey compare as
        /// equal with each other.
        /// </summary>
        private int _sortKey = 1000;
        private Icon _mapIcon = null;
        /// <summary>
        /// Empty by default rather than null, so callers of MapIconDictionary can add to it without
        /// a null check unless a null is assigned through the setter.
        /// </summary>
        private Dictionary<Guid, Icon> _mapIconDictionary = new Dictionary<Guid, Icon>();
        /// <summary>
        /// Left at the enum's default value unless the fifteen-argument constructor or the setter
        /// assigns it.
        /// </summary>
        private PlacementHint _placementHint;

        /// <summary>
        /// Constructor
        /// </summary>
        public ItemNode()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeText"></param>
        /// <param name="image"></param>
        /// <param name="nodeTextMultiple"></param>
        /// <param name="imageMultiple"></param>
        /// <param name="itemsAllowed"></param>
        /// <param name="category"></param>
        /// <param name="selectable"></param>
        public ItemNode(Guid kind, Guid parentId, string nodeText, Image image, string nodeTextMultiple, Image imageMultiple, ItemsAllowed itemsAllowed, Category category, bool selectable)
        {
            // This overload takes itemsAllowed before category, unlike the longer overloads, so
            // passing arguments by position across overloads needs care.
            _itemKind = kind;
            _parentKind = parentId;

            _icon = image;
            _name = nodeText;

            _iconMultiple = imageMultiple;
            _nameMultiple = nodeTextMultiple;

            _itemsAllowed = itemsAllowed;
            _category = category;
            _selectable = selectable;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeText"></param>
        /// <param name="image"></param>
        /// <param name="nodeTextMultiple"></param>
        /// <param name="imageMultiple"></param>
        /// <param name="category"></param>
        /// <param name="selectable"></param>
        /// <param name="itemsAllowed"></param>
        /// <param name="itemManager"></param>
        /// <param name="itemNodes"></param>
        public ItemNode(Guid id, Guid parentId, string nodeText, Image image, string nodeTextMultiple, Image imageMultiple, Category category, bool selectable, ItemsAllowed itemsAllowed, ItemManager itemManager, List<ItemNode> itemNodes)
        {
            // From here on every overload assigns the same fields in the same order and then adds
            // one more, so a new field must be added to each overload that should set it.
            _itemKind = id;
            _parentKind = parentId;

            _icon = image;
            _name = nodeText;

            _iconMultiple = imageMultiple;
            _nameMultiple = nodeTextMultiple;

            _itemsAllowed = itemsAllowed; 
            _category = category;
            _selectable = selectable;
            _itemManager = itemManager;
            _itemNodes = itemNodes;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeText"></param>
        /// <param name="image"></param>
        /// <param name="nodeTextMultiple"></param>
        /// <param name="imageMultiple"></param>
        /// <param name="category"></param>
        /// <param name="selectable"></param>
        /// <param name="itemsAllowed"></param>
        /// <param name="itemManager"></param>
        /// <param name="itemNodes"></param>
        /// <param name="securityActions">null for default behavior, empty list for no security settings at all</param>
        public ItemNode(Guid id, Guid parentId, string nodeText, Image image, string nodeTextMultiple, Image imageMultiple, Category category, bool selectable, ItemsAllowed itemsAllowed, ItemManager itemManager, List<ItemNode> itemNodes, List<SecurityAction> securityActions)
        {
            _itemKind = id;
            _parentKind = parentId;

            _icon = image;
            _name = nodeText;

            _iconMultiple = imageMultiple;
            _nameMultiple = nodeTextMultiple;

            _itemsAllowed = itemsAllowed;
            _category = category;
            _selectable = selectable;
            _itemManager = itemManager;
            _itemNodes = itemNodes;
            // Stored as given, so null keeps the default Navigate behaviour and an empty list
            // suppresses security settings.
            _securityActions = securityActions;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeText"></param>
        /// <param name="image"></param>
        /// <param name="nodeTextMultiple"></param>
        /// <param name="imageMultiple"></param>
        /// <param name="category"></param>
        /// <param name="selectable"></param>
        /// <param name="itemsAllowed"></param>
        /// <param name="itemManager"></param>
        /// <param name="itemNodes"></param>
        /// <param name="securityActions">null for default behavior, empty list for no security settings at all</param>
        /// <param name="contextMenu"></param>
        public ItemNode(Guid id, Guid parentId, string nodeText, Image image, string nodeTextMultiple, Image imageMultiple, Category category, bool selectable, ItemsAllowed itemsAllowed, ItemManager itemManager, List<ItemNode> itemNodes, List<SecurityAction> securityActions, Collection<MapAlarmContextMenu> contextMenu)
        {
            _itemKind = id;
            _parentKind = parentId;

            _icon = image;
            _name = nodeText;

            _iconMultiple = imageMultiple;
            _nameMultiple = nodeTextMultiple;

            _itemsAllowed = itemsAllowed;
            _category = category;
            _selectable = selectable;
            _itemManager = itemManager;
            _itemNodes = itemNodes;
            _securityActions = securityActions;
            // Replaces the empty default collection; passing null here leaves ContextMenu null.
            _contextMenu = contextMenu;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeText"></param>
        /// <param name="image"></param>
        /// <param name="nodeTextMultiple"></param>
        /// <param name="imageMultiple"></param>
        /// <param name="category"></param>
        /// <param name="selectable"></param>
        /// <param name="itemsAllowed"></param>
        /// <param name="itemManager"></param>
        /// <param name="itemNodes"></param>
        /// <param name="securityActions">null for default behavior, empty list for no security settings at all</param>
        /// <param name="contextMenu"></param>
        /// <param name="customData"></param>
        public ItemNode(Guid id, Guid parentId, string nodeText, Image image, string nodeTextMultiple, Image imageMultiple, Category category, bool selectable, ItemsAllowed itemsAllowed, ItemManager itemManager, List<ItemNode> itemNodes, List<SecurityAction> securityActions, Collection<MapAlarmContextMenu> contextMenu, object customData)
        {
            _itemKind = id;
            _parentKind = parentId;

            _icon = image;
            _name = nodeText;

            _iconMultiple = imageMultiple;
            _nameMultiple = nodeTextMultiple;

            _itemsAllowed = itemsAllowed;
            _category = category;
            _selectable = selectable;
            _itemManager = itemManager;
            _itemNodes = itemNodes;
            _securityActions = securityActions;
            _contextMenu = contextMenu;
            _customData = customData;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeText"></param>
        /// <param name="image"></param>
        /// <param name="nodeTextMultiple"></param>
        /// <param name="imageMultiple"></param>
        /// <param name="category"></param>
        /// <param name="selectable"></param>
        /// <param name="itemsAllowed"></param>
        /// <param name="itemManager"></param>
        /// <param name="itemNodes"></param>
        /// <param name="securityActions">null for default behavior, empty list for no security settings at all</param>
        /// <param name="contextMenu"></param>
        /// <param name="customData"></param>
        /// <param name="placementHint"></param>
        public ItemNode(Guid id, Guid parentId, string nodeText, Image image, string nodeTextMultiple, Image imageMultiple, Category category, bool selectable, ItemsAllowed itemsAllowed, ItemManager itemManager, List<ItemNode> itemNodes, List<SecurityAction> securityActions, Collection<MapAlarmContextMenu> contextMenu, object customData, PlacementHint placementHint)
        {
            _itemKind = id;
            _parentKind = parentId;

            _icon = image;
            _name = nodeText;

            _iconMultiple = imageMultiple;
            _nameMultiple = nodeTextMultiple;

            _itemsAllowed = itemsAllowed;
            _category = category;
            _selectable = selectable;
            _itemManager = itemManager;
            _itemNodes = itemNodes;
            _securityActions = securityActions;
            _contextMenu = contextMenu;
            _customData = customData;
            _placementHint = placementHint;
        }

        /// <summary>
        /// The type recognized in the Configuration- and Relation-objects
        /// </summary>
        public Guid ItemKind
        {
            get { return _itemKind; }
        }

        /// <summary>
        /// Kind Guid of the parent node, as passed to the constructor in its parentId argument.
        /// </summary>
        public Guid ParentKind
        {
            get { return _parentKind; }
        }

        /// <summary>
        /// The name of the ItemNode when only one is selected.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// The icon of the selected ItemNode.
        /// </summary>
        public virtual Image Icon
        {
            get { return _icon; }
        }

        /// <summary>
        /// The map icon of the selected ItemNode.
        /// </summary>
        public virtual Icon MapIcon 
        {
            get { return _mapIcon; }
            set { _mapIcon = value;}
        }

        /// <summary>
        /// The map icons for individual items at this ItemNode.
        /// Main usage is when this is a folder with several map icon for different individual items.
        /// MapIconDictionary is empty by default.
        /// </summary>
        public virtual Dictionary<Guid, Icon> MapIconDictionary { 
            get { return _mapIconDictionary; }
            set { _mapIconDictionary = value;}
        }

        /// <summary>
        /// The name of the ItemNode when selecting multiple. If not set the same name will be used for both situations.
        /// </summary>
        public virtual string NameMultiple
        {
            get
            {
                // Falls back to the single-selection name when the plural is null or empty; for
                // example a node built with "Camera" and "" reports "Camera" for both.
                if (string.IsNullOrEmpty (_nameMultiple))
                    return _name;

                return _nameMultiple;
            }
        }

        /// <summary>
        /// The heading used for the column in the Properties panel. Used to support specific terminology required for regions of the world.
        /// Must be overridden to support the actual values to be used.
        /// </summary>
        public virtual string PropertyHeading { get; set; }

        /// <summary>
        /// The icon of the ItemNode when selecting multiple. If not set the same icon will be used for both situations.
        /// </summary>
        public virtual Image IconMultiple
        {
            get
            {
                // Only null triggers the fallback here, unlike NameMultiple, which also falls back
                // on an empty string.
                if (_iconMultiple == null)
                    return _icon;

                return _iconMultiple;
            }
        }

        /// <summary>
        /// The category for the ItemNode. This category becomes the image in the cell for the Category column.
        /// </summary>
        public virtual Category Category
        {
            get { return _category; }
        }

        /// <summary>
        /// Whether this ItemNode can be selected to properties, etc. (the Selectable property is no longer used
        /// in the standard implementation, all nodes can be selected.
        /// </summary>
        public bool Selectable
        {
            get { return _selectable; }
        }


        /// <summary>
        /// Decides if the node can have 0 or more column columns besides the first one.
        /// </summary>
        public virtual ItemsAllowed ItemsAllowed
        {
            get { return _itemsAllowed; }
        }

        /// <summary>
        /// Link to the ItemManager that maintains this ItemNode.
        /// </summary>
        public virtual ItemManager ItemManager
        {
            get { return _itemManager; }
        }

        /// <summary>
        /// Collection of child ItemNode objects.
        /// </summary>
        public virtual List<ItemNode> ItemNodes
        {
            get { return _itemNodes; }
        }

        /// <summary>
        /// List of the security actions that applies to this ItemNode.
        /// This will automatically generate security settings on a per role basis for this ItemNode in the Management Client.
        /// </summary>
        /// <remarks>
        /// Set SecurityActions to null to generate default Navigate action.
        /// Set SecurityActions to an empty list to prevent security actions from being generated.
        /// </remarks>
        /// <example>
        /// <code lang="CS">
        /// List&lt;SecurityAction&gt; securityActions = new SecurityAction[] {
        ///		new SecurityAction(View.ActionId, View.DisplayName),
        ///		new SecurityAction(Edit.ActionId, Edit.DisplayName)
        /// }.ToList();
        /// </code>
        /// </example>
        public virtual List<SecurityAction> SecurityActions
        {
            get { return _securityActions; }
            set { _securityActions = value; }
        }

        /// <summary>
        /// Collection of all the context menu item  for the ItemNode that will be shown on the map.
        /// <note type="caution">
        /// The context menu is only generated while creating the ItemManager, so adding the context menu after the ItemManager has been 
        /// cerated will not produce the desired result. In such a scenario <see cref="T:VideoOS.Platform.Admin.ItemManager.Refresh">RefreshTree</see>
        /// will need to be called for the context menu to take effect.
        /// </note>
        /// </summary>
        public virtual Collection<MapAlarmContextMenu> ContextMenu
        {
            get { return _contextMenu; }
            set { _contextMenu = value; }
        }
      
        /// <summary>
        /// Arbitrary data object.
        /// </summary>
        public virtual object CustomData
        {
            get { return _customData; }
            set { _customData = value; }
        }

        /// <summary>
        /// Shadow properties to permit a level of control over the sort order of nodes.
        /// </summary>
        public virtual int SortKey
        {
            get { return _sortKey; }
            set { _sortKey = value; }
        }

        /// <summary>
        /// For Calbevia internal use.
        /// </summary>
        public virtual PlacementHint PlacementHint
        {
            get { return _placementHint; }
            set { _placementHint = value; }
        }

        /// <summary>
        /// Returns the selected item name.
        /// </summary>
        /// <returns>The name of the selected item.</returns>
        public override string ToString()
        {
            // Returns the single-selection name even when several are selected; returns null if
            // the node was built with the parameterless constructor.
            return _name;
        }
    }
}
