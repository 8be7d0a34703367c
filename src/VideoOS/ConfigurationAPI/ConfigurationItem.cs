using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace VideoOS.ConfigurationAPI
{
    ///<summary>
    /// Item identified by its polymorph type for serialization and deserialization that can
    /// be subclassed/extended to add properties to each item
    /// Simple implementation that assumes all items have a Name and Id property
    /// Tree structure is not supported for Remoting since cyclic references cannot be serialized without a serialization surrogate
    /// Path might be added to use in remoting scenario.
    ///</summary>
    [DataContract]
    [KnownType(typeof(ItemTypes))]
    [DebuggerDisplay("{ItemType}, {DisplayName}")]
    public class ConfigurationItem
    {
        ///<summary>
        /// Constructor 
        ///</summary>
        public ConfigurationItem()
        {
            SortKey = 100;
            ItemCategory = ItemCategories.Item;
            MethodIds = new String[]{ };
            Children = new ConfigurationItem[]{};
        }

        /// <summary>
        /// Name for the specific item
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Defines if the item is to be shown shaded/ not usable and the resaon for the status
        /// Only valid if returned from server. 
        /// </summary>
        [DataMember]
        public EnablePropertyInfo EnableProperty { get; set; }
        ///<summary>
        /// Polymorph type of the item
        ///</summary>
        [DataMember]
        public string ItemType { get; set; }
        ///<summary>
        /// Category of item can be:
        /// Item (an actual item such as camera, microphone etc.)
        /// Group (a tree branch/parent item e.g. Cameras)
        /// ChildItem (specific parts of a ConfigurationItem)
        ///</summary>
        [DataMember]
        public string ItemCategory { get; set; }
        ///<summary>
        /// Path to the item in the tree structure
        ///</summary>
        [DataMember]
        public string Path { get; set; }
        ///<summary>
        /// Cookie to allow server to implement internal identification scheme. Preserved between from server to client
        ///</summary>
        [DataMember]
        public string ServerCookie { get; set; }
        ///<summary>
        /// Path to the parentitem in the tree structure
        ///</summary>
        [DataMember]
        public string ParentPath { get; set; }
        ///<summary>
        /// Is true if subitems are currently being referenced.  
        ///</summary>
        [DataMember]
        public bool ChildrenFilled { get; set; }
        ///<summary>
        /// Array of Subitems
        ///</summary>
        [DataMember]
        public ConfigurationItem[] Children { get; set; }  //redundant information, can be derived by recreating from ItemTypes and Paths.
        ///<summary>
        /// SortKey is used when items need to be sorted for presentation as a list
        ///</summary>
        [DataMember]
        public int SortKey { get; set; }     //used by Sort parts in Clients - not for managing the list itself.  
        ///<summary>
        /// UI Hint - hint about what window to display when adding item - for the time being use it for "Adapter"
        ///</summary>
        [DataMember]
        public string UIHint { get; set; }
        ///<summary>
        /// Available methods for this item. Text for method either returned with Method translation, or default to Method name. Server can optionally return a "Method" translation
        /// Possible methods: "Validate", "Add", "Settable", "Edit", "Delete", "Move", "Copy"
        ///</summary>
        [DataMember]
        public String[] MethodIds { get; set; }
        ///<summary>
        /// Properties of item
        /// Derived classes can override the declaration and return typed Properties elements instead
        ///</summary>
        [DataMember]
        public virtual Property[] Properties { get; set; }
    }

    [DataContract]
    public class EnablePropertyInfo
    {
        /// <summary>
        /// Text used in client why a user is not able to use this item
        /// Invariant string, so should not be taken from Translations
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }
        /// <summary>
        /// true if user can use this item
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }
        /// <summary>
        /// True if clients should update UI as soon as possible based on state
        /// Initially used by siblings - set in pane, then update UI at once on slave (with cached master config)
        /// </summary>
        [DataMember]
        public bool UIToFollowEnabled { get; set; }
        /// <summary>
        /// Optional translation identification
        /// </summary>
        [DataMember]
        public string TranslationId { get; set; }
    }

    ///<summary>
    /// Category of item can be:
    /// Item (an actual item such as camera, microphone etc.)
    /// Group (a tree branch/parent item e.g. Cameras)
    /// ChildItem (specific parts of a ConfigurationItem)
    ///</summary>
    public static class ItemCategories
    {
        ///<summary>
        /// Group of Items (branch/parent item e.g. Cameras)
        ///</summary>
        public static string Group = "Group";

        ///<summary>
        /// Actual item (camera, microphone etc)
        ///</summary>
        public static string Item = "Item";

        ///<summary>
        /// Specific part of a ConfigurationItem
        ///</summary>
        public static string ChildItem = "ChildItem";
    }

	///<summary>
	/// Defines the importance of a property when displayed in a list.
	/// Use a default for normal items, "summary" for items that are relevant to quick scans, and "hidden" for items that are relevant to search, but should not be displayed in item summary.
	/// Do not define if item should be available at all - use specialized type then.
	///</summary>
	public static class UIImportance
	{
		///<summary>
		/// When listing items, this property should only be displayed/used when showing a specific item
		///</summary>
		public static int Default = 0;	// ok to be not defined
        /// <summary>
        /// When listing items, this property should never be displayed in list, but might be relevant for searches.
        /// List or search capabilities on client side should work without this property declared.
        /// If not declared, the property might be the single defining feature for an item (which can work, but might confuse users).
        /// Setting unique strings for instance.
        /// </summary>
        public static int Hidden = 1;
        /// <summary>
        /// When listing items, this property should always be displayed in list.
        /// Setting the IP address of a hardware device for instance.
        /// </summary>
        public static int Summary = 2;

        /// <summary>
        /// will be used for markup disabled items in UI.
        /// </summary>
        public static int Disabled = 3;

        /// <summary>
        /// will be used for treating value as "password" and not display.
        /// </summary>
        public static int Password = 4;
    }
}
