using System;
using System.Collections.Generic;
using System.Linq;
using V = VideoOS.Platform;

namespace VideoOS.Platform
{
    /// <summary>
    /// This Item has the feature that it can have children. Vendors should use the subclasses or the generic base class Item instead of this class.
    /// </summary>
    public class ConfigItem : Item
    {
        /// <summary>
        /// Create a ConfigItem
        /// </summary>
        public ConfigItem() : base() { }
        /// <summary>
        /// Create a ConfigItem
        /// </summary>
        /// <param name="fqid">The FQID of the new Item.</param>
        /// <param name="name">The name of the Item.</param>
        public ConfigItem(FQID fqid, string name) : base(fqid, name) { }
        /// <summary>
        /// Create a ConfigItem
        /// </summary>
        /// <param name="serverId">The serverId supplied as the serverId part of the FQIF of the newly created Item.</param>
        /// <param name="name">The name of the Item.</param>
        public ConfigItem(ServerId serverId, string name) : base(serverId, name) { }
        /// <summary>
        /// Create a ConfigItem
        /// </summary>
        /// <param name="serverId">The serverId part of the FQID used for the newly created Item.</param>
        /// <param name="name">The name of the Item.</param>
        /// <param name="folderType">The FolderType part of the FQID used for the newly created Item.</param>
        /// <param name="kind">The Kind part of the FQID used for the new Item.</param>
        public ConfigItem(ServerId serverId, string name, FolderType folderType, Guid kind) : base(serverId, name, folderType, kind) { }

        /// <summary>
        /// Get a list of items that are considered children for the Item.
        /// </summary>
        /// <returns>The list of children.</returns>
        public override List<Item> GetChildren()
        {
            return _children;
        }

        /// <summary>
        /// Add a child to the list of children
        /// </summary>
        /// <param name="item">The new item to add.</param>
        /// <returns>The same object inserted in the list.</returns>
        public virtual ConfigItem AddChild(ConfigItem item)
        {
            _children.Add(item);
            _isChildrenUsed = true;
            return item;
        }

        /// <summary>
        /// Add range of child items to the list of children
        /// </summary>
        /// <param name="items">The new items to add.</param>
        public virtual void AddRangeChild(ICollection<ConfigItem> items)
        {
            foreach (ConfigItem item in items)
                _children.Add(item);
            _isChildrenUsed = true;
        }

        /// <summary>
        /// Add a child to the list of children
        /// </summary>
        /// <param name="item">The new item to add.</param>
        /// <returns>The same object inserted in the list.</returns>
        public virtual Item AddChild(Item item)
        {
            _children.Add(item);
            _isChildrenUsed = true;
            return item;
        }

        /// <summary>
        /// Add range of child items to the list of children
        /// </summary>
        /// <param name="items">The new items to add.</param>
        public virtual void AddRangeChild(ICollection<Item> items)
        {
            _children.AddRange(items);
            _isChildrenUsed = true;
        }

        /// <summary>
        /// Add a new child to the list of children. 
        /// The given FQID will be used to create the new child item.
        /// </summary>
        /// <param name="fqid">The FQID to use when creating this item as a child item.</param>
        /// <param name="name">The display name of this item.</param>
        /// <returns>The created and returned item.</returns>
        public virtual ConfigItem AddChild(FQID fqid, string name)
        {
            ConfigItem item = new ConfigItem(fqid, name);
            _children.Add(item);
            _isChildrenUsed = true;
            return item;
        }

        /// <summary>
        /// Add a new child to the list of children. 
        /// The FQID to use will be created by extracting the server id from the FQID for this item and constructing a new
        /// FQID with the supplied folderType and kind combined with this server id.
        /// </summary>
        /// <param name="name">The display name of this item.</param>
        /// <param name="kind">The Kind part of the FQID that is used to construct a new FQID.</param>
        /// <param name="folderType">The FolderType part of the FQID that is used to construct a new FQID.</param>
        /// <returns>The created and returned item.</returns>
        public virtual ConfigItem AddChild(string name, Guid kind, FolderType folderType)
        {
            return AddChild(new FQID(FQID.ServerId, folderType, kind), name);
        }

        /// <summary>
        /// Remove an item from the list of childen.
        /// </summary>
        /// <param name="childItem">The child item to remove.</param>
        public virtual void RemoveChild(Item childItem)
        {
            if (_children.Contains(childItem))
                _children.Remove(childItem);
        }

        /// <summary>
        /// Indicate that the configuration values that are used to configure this item has been changed
        /// in the configuration client. 
        /// </summary>
        public virtual void PropertiesModified()
        {
        }
    }
}
