/*
 * Serves video wall items from the Configuration API and adds a system-defined root folder that
 * stands for all video walls. Init sets the kind, the master site server and the display name
 * once. GetItem returns that root folder when asked for the id equal to the video wall kind. For
 * any other id it wraps the configuration item at the FQID's path. GetItems lists the root
 * folder's children, so Init must run before GetItems.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.Util.VideoWall
{
    internal class VideoWallItemManager : ItemManager
    {
        /// <summary>
        /// Null until Init runs, and also the guard that makes Init do its setup only once.
        /// </summary>
        private ServerId _serverId;
        private Guid _myKind;
        private string _myAllName;
        /// <summary>
        /// Configuration API path segment for the root folder, used as "/VideoWallFolder".
        /// </summary>
        private string _myItemType = "VideoWallFolder";

        internal VideoWallItemManager()
        {
        }

        /// <summary>
        /// Initialize ItemManager class for use with Configuration API - called from <see cref="ItemHierarchy:ItemHierarchy"/>
        /// </summary>
        public override void Init()
        {
            if (_serverId == null)
            {
                _myKind = Kind.VideoWall;

                _serverId = EnvironmentManager.Instance.MasterSite.ServerId;

                _myAllName = VideoOS.Platform.Resources.Strings.AllVideoWalls;
            }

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

            ConfigurationApiItemWrapper configurationItemWrapper;
            // The root folder has no object id of its own, so a request whose ObjectId equals the
            // kind Guid gets a built folder item instead of a path lookup.
            if (fqid.ObjectId == _myKind)
            {
                configurationItemWrapper = new ConfigurationApiItemWrapper(fqid.ServerId, "/" + _myItemType);
                return new ItemWrapper(fqid.ServerId, Guid.Empty, _myKind, _myAllName, FolderType.SystemDefined, _myKind, configurationItemWrapper);
            }
            var path = new ConfigurationItemPath(fqid);
            configurationItemWrapper = new ConfigurationApiItemWrapper(fqid.ServerId, path.Path);
            // Returns null, not an exception, when the path does not resolve to a valid
            // configuration item.
            if (!configurationItemWrapper.IsValid)
                return null;
            var item = new ItemWrapper(fqid, configurationItemWrapper.ConfigurationItem);
            item.HasChildren = ConfigurationApiClassConverter.HasChildren(item.FQID.Kind);

            return item;
        }

        /// <summary>
        /// Get children for specific item using Configuration API
        /// </summary>
        /// <returns>System.Items</returns>
        public override List<Item> GetItems()
        {
            var configurationItemWrapper = new ConfigurationApiItemWrapper(_serverId, "/" + _myItemType);
            var videoWalls = new ItemWrapper(_serverId, Guid.Empty, _myKind, _myAllName, FolderType.SystemDefined, _myKind, configurationItemWrapper);
            // Builds the same root folder as GetItem and returns its children, which are the video
            // walls under the master site server.
            return videoWalls.GetChildren();
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="parentItem">Parent item</param>
        /// <returns>Child items</returns>
        public override List<Item> GetItems(Item parentItem)
        {
            // This overload lists nothing; it logs the call and returns an empty list.
            EnvironmentManager.Instance.Log(false, GetType().Name, "Unexpected call to GetItems(parentItem) - not implemented");
            return new List<Item>();
        }
    }
}
