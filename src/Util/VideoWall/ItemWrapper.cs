/*
 * Presents Configuration API items as platform Items, so layout and video wall configuration can
 * be browsed as an item tree. Each instance keeps a ConfigurationApiItemWrapper for its
 * configuration item. GetChildren asks that wrapper for children and wraps them, flattening folder
 * items by loading and wrapping their contents. GetParent looks up the parent item through the
 * configuration service. The FQID and kind of each wrapped item come from
 * ConfigurationApiClassConverter, whose exceptions for folder types are caught and logged in
 * GetChildren.
 */
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Util.VideoWall
{
    /// <summary>
    /// ItemWrapper for Item class
    /// </summary>
    class ItemWrapper : Item
    {
        private Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper _wrapper;

        /// <summary>
        /// Instantiate an ItemWrapper based  on provided FQID.
        /// </summary>
        /// <param name="serverId">Server where to integrate</param>
        /// <param name="parentId">Guid of parent</param>
        /// <param name="objectId">Guid of object</param>
        /// <param name="name">Item name</param>
        /// <param name="folderType">Folder Type</param>
        /// <param name="kind">The Item Kind</param>
        /// <param name="wrapper">Configuration wrapper</param>
        public ItemWrapper(ServerId serverId, System.Guid parentId, System.Guid objectId, string name, FolderType folderType, System.Guid kind, 
            Proxy.ConfigApi.ConfigurationApiItemWrapper wrapper)
            : 
            base(serverId, parentId, objectId, name, folderType, kind)
        {
            _wrapper = wrapper;
        }

        /// <summary>
        /// Instantiate an ItemWrapper based  on provided FQID.
        /// </summary>
        /// <param name="fqid">FQID that class should be instantiated for.</param>
        /// <param name="configurationItem"></param>
        public ItemWrapper(FQID fqid, VideoOS.ConfigurationApi.ClientService.ConfigurationItem configurationItem)
            :
            base(ConfigurationApiClassConverter.ConvertToFQID(fqid.ServerId, configurationItem), configurationItem.DisplayName)
        {
            // FQID here is the one the base constructor built from configurationItem, so only the
            // server id of the passed fqid is used.
            _wrapper = new VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper(FQID.ServerId, configurationItem);
            foreach (VideoOS.ConfigurationApi.ClientService.Property property in configurationItem.Properties)
            {
                // Copies every configuration property except the one keyed "Id" into the item's
                // Properties.
                if (property.Key != "Id")
                    Properties[property.Key] = property.Value;
            }
        }

        /// <summary>
        /// Returns an List of Item(s) representing the children of original Item.
        /// </summary>
        /// <returns>List of Item(s)</returns>
        public override System.Collections.Generic.List<Item> GetChildren()
        {
            System.Collections.Generic.List<Item> items = new System.Collections.Generic.List<Item>();

            foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem configurationItem in _wrapper.Children())
            {
                // Non-folder children are wrapped directly; a conversion failure is logged and
                // only that child is skipped, so one bad item does not stop the listing.
                if (!configurationItem.ItemType.EndsWith("Folder"))
                {
                    try
                    {
                        ItemWrapper itemWrapper = new ItemWrapper(FQID, configurationItem);
                        // HasChildren is set from the kind, so only video walls and layout groups
                        // show as expandable.
                        itemWrapper.HasChildren = ConfigurationApiClassConverter.HasChildren(itemWrapper.FQID.Kind);
                        items.Add(itemWrapper);
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.Log(true, "ItemWrapper", ex.Message);
                    }
                    continue;
                }
                // Else we have a folder

                if (!configurationItem.ChildrenFilled)
                {
                    // A folder whose children were not filled in is loaded from the service by its
                    // path, and the result is stored back on the folder item.
                    Platform.Proxy.ConfigApi.ConfigurationServiceClientDecorator configurationService = Platform.Proxy.ConfigApi.ConfigurationApiUtil.GetConfiguration(FQID.ServerId).ConfigurationApiManager.GetConfigurationService(FQID.ServerId);
                    configurationItem.Children = configurationService.GetChildItems(configurationItem.Path);
                }

                // Folder contents are added at the same level as the direct children, so folders
                // never appear as items. A folder nested inside a folder makes ConvertToFQID
                // throw, which is logged and skipped.
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem childConfigurationItem in configurationItem.Children)
                {
                    try
                    {
                        ItemWrapper itemWrapper = new ItemWrapper(FQID, childConfigurationItem);
                        itemWrapper.HasChildren = ConfigurationApiClassConverter.HasChildren(itemWrapper.FQID.Kind);
                        items.Add(itemWrapper);
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.Log(true, "ItemWrapper", ex.Message);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Return the Item representing the parent of this Item
        /// </summary>
        /// <returns>Parent</returns>
        public override Item GetParent()
        {
            // A parent id of Guid.Empty, as produced for layout groups, video walls and GIS map
            // locations, means there is no parent item.
            if (FQID.ParentId == Guid.Empty)
                return null; // No parent
            Platform.Proxy.ConfigApi.ConfigurationServiceClientDecorator configurationService = Platform.Proxy.ConfigApi.ConfigurationApiUtil.GetConfiguration(FQID.ServerId).ConfigurationApiManager.GetConfigurationService(FQID.ServerId);
            // Only the first '/'-separated segment of ParentPath is used as the lookup path, and
            // the found item is converted again to get its own FQID.
            string[] path = _wrapper.ConfigurationItem.ParentPath.Split(new char[] { '/' });
            VideoOS.ConfigurationApi.ClientService.ConfigurationItem configurationItem = configurationService.GetItem(path[0]);
            if (configurationItem != null)
            {
                ItemWrapper itemWrapper = new ItemWrapper(ConfigurationApiClassConverter.ConvertToFQID(FQID.ServerId, configurationItem), configurationItem);
                return itemWrapper;
            }
            return null;
        }
    }
}
