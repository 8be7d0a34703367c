using System;
using System.Collections.Generic;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Proxy.ConfigApi;

// ReSharper disable PossibleMultipleEnumeration
namespace VideoOS.Platform.Util.VideoWall
{
    /// <summary>
    /// Looks up single monitor presets through the Configuration API. The list methods log the call
    /// and return an empty list.
    /// </summary>
    internal class MonitorPresetItemManager : ItemManager
    {
        internal MonitorPresetItemManager()
        {
        }

        /// <summary>
        /// Initialize ItemManager class for use with Configuration API - called from <see cref="ItemHierarchy:ItemHierarchy"/>
        /// </summary>
        public override void Init()
        {
        }

        /// <summary>
        /// Close ItemManager class for use with Configuration API 
        /// </summary>
        public override void Close()
        {
        }

        /// <summary>
        /// Get specific item from Configuration API
        /// </summary>
        /// <param name="fqid">FQID of item</param>
        /// <returns>System.Item</returns>
        public override Item GetItem(FQID fqid)
        {
            if (fqid == null)
                throw new ArgumentNullException("fqid");

            var path = new ConfigurationItemPath(fqid);
            // The path comes from the FQID, so the item's ServerId and ids must both be set.
            var configurationItemWrapper = new ConfigurationApiItemWrapper(fqid.ServerId, path.Path);
            if (!configurationItemWrapper.IsValid)
                return null;
            var item = new ItemWrapper(fqid, configurationItemWrapper.ConfigurationItem);
            // Whether children exist is decided by the kind alone, without querying them.
            item.HasChildren = ConfigurationApiClassConverter.HasChildren(item.FQID.Kind);

            return item;
        }

        /// <summary>
        /// Get children for specific item using Configuration API
        /// </summary>
        /// <returns>System.Items</returns>
        public override List<Item> GetItems()
        {
            var result = new List<Item>();
            EnvironmentManager.Instance.Log(false, GetType().Name, "Unexpected call to GetItems() - not implemented");
            return result;
        }

        /// <summary>
        /// Not implemented 
        /// </summary>
        /// <param name="parentItem">Parent item</param>
        /// <returns>Child items</returns>
        public override List<Item> GetItems(Item parentItem)
        {
            EnvironmentManager.Instance.Log(false, GetType().Name, "Unexpected call to GetItems(parentItem) - not implemented");
            return new List<Item>();
        }
    }
}
