using System;
using VideoOS.Platform;
using VideoOS.Platform.Proxy.ConfigApi;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Base class for configuration items.
    /// A configuration item gives access to the properties of the resource it describes.
    /// <para>Properties can be read and changed. Use method ValidateItem to validate changes. Use method Save to save changes.</para>
    /// </summary>
    /// <seealso cref="VideoOS.Platform.ConfigurationItems.IConfigurationItem"/>
    public class IConfigurationChildItem
    {
        /// <summary>
        /// Wrapping the configuration API to get access to the item.
        /// </summary>
        ConfigurationApiItemWrapper _wrapper;

        /// <summary>
        /// ServerId of the Management Server holding the item.
        /// </summary>
        ServerId _serverId;

        /// <summary>
        /// Gets or sets wrapper
        /// </summary>
        internal ConfigurationApiItemWrapper Wrapper
        {
            get { return _wrapper; }
            set { _wrapper = value; }
        }

        /// <summary>
        /// Initializes the item from a server id and a configuration path.
        /// </summary>
        /// <param name="serverId">The id of the server holding the configuration item.</param>
        /// <param name="path">The configuration path of the item.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal IConfigurationChildItem(ServerId serverId, string path)
        {
            try
            {
                // Items are always addressed through the Management Server, so a recording server
                // id is mapped to its parent before the wrapper is created.
                _serverId = EnsureManagementServerId(serverId);
                _wrapper = new ConfigurationApiItemWrapper(_serverId, path);
            }
            catch (Exception ex)
            {
                // Logged before rethrowing so the failure is recorded even if the caller swallows
                // the translated exception.
                EnvironmentManager.Instance.Log(false, GetType().Name, ex.Message);
                // Every failure leaves through ConfigurationApiUtil.ExceptionHandler, so callers
                // see one exception style whatever the wrapper threw.
                throw ConfigurationApiUtil.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Initializes the item from an already fetched configuration item.
        /// </summary>
        /// <param name="serverId">The id of the server holding the configuration item.</param>
        /// <param name="configurationItem">The configuration item.</param>
        /// <param name="parentWrapper">The wrapper of the parent item, or null.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal IConfigurationChildItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem configurationItem, VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper parentWrapper)
        {
            try
            {
                _serverId = EnsureManagementServerId(serverId);
                // A null parentWrapper is allowed here; IConfigurationItem always passes null.
                _wrapper = new ConfigurationApiItemWrapper(_serverId, configurationItem, parentWrapper);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, ex.Message);
                throw ConfigurationApiUtil.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Initializes the item from the FQID of the device
        /// </summary>
        /// <param name="fqid">The id of the device </param>
        internal IConfigurationChildItem(FQID fqid)
        {
            try
            {
                ServerId serverId;
                // A server of type "XPCO" is already the right target and keeps its id; any other
                // type goes through EnsureManagementServerId, which throws when no owning
                // Management Server is found.
                if (fqid.ServerId.ServerType != "XPCO")
                {
                    serverId = EnsureManagementServerId(fqid.ServerId);
                }
                else
                {
                    serverId = fqid.ServerId;
                }

                string path = Factory.CreatePath(fqid);

                // The server id is stored only after the path is built, so a failing CreatePath
                // leaves both fields unset.
                _serverId = serverId;
                _wrapper = new ConfigurationApiItemWrapper(serverId, path);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, ex.Message);
                throw ConfigurationApiUtil.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// ServerId of the Management Server where the item is defined.
        /// </summary>
        /// <value>The server by its unique serverId.</value> 
        public ServerId ServerId
        {
            get { return _serverId; }
            internal set { _serverId = value; }
        }

        /// <summary>
        /// Gets or sets the configuration item name.
        /// </summary>
        /// <value>The configuration item name.</value>
        public string Name
        {
            get { return this.Wrapper.GetPropertyValue("Name"); }
            set
            {
                this.Wrapper.SetPropertyValue("Name", value);
                // The setter marks the item dirty itself, so the change is picked up by the next
                // Save.
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the configuration item's display name.
        /// </summary>
        /// <value>The item display name.</value>
        public virtual string DisplayName
        {
            get { return this.Wrapper.ConfigurationItem.DisplayName; }
        }
        /// <summary>
        /// Gets the configuration item's path.
        /// </summary>
        /// <value>The item path.</value>
        public string Path
        {
            get { return this.Wrapper.ConfigurationItem.Path; }
        }

        /// <summary>
        /// Gets the configuration item's parent path.
        /// </summary>
        /// <value>The parent item path.</value>
        public string ParentPath
        {
            get { return this.Wrapper.ConfigurationItem.ParentPath; }
        }

        /// <summary>
        /// Gets the configuration item's category. This can be used to filter configuration items by categories.
        /// </summary>
        /// <value>The item category.</value>
        public string ItemCategory
        {
            get { return this.Wrapper.ConfigurationItem.ItemCategory; }
        }

        /// <summary>
        /// Gets or sets the configuration item description.
        /// </summary>
        /// <value>The item description.</value>
        public string Description
        {
            get { return this.Wrapper.GetPropertyValue("Description"); }
            set
            {
                this.Wrapper.SetPropertyValue("Description", value); 
                this.Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the content of the property with the given key.
        /// </summary>
        /// <param name="key">The unique item key/name.</param>
        /// <returns>A property content (string).</returns>
        public string GetProperty(string key)
        {
            return this.Wrapper.GetProperty(key);
        }

        /// <summary>
        /// Sets the property with content (string value).
        /// </summary>
        /// <param name="key">The unique item key/name.</param>
        /// <param name="content">The property content (string).</param>
        public void SetProperty(string key, string content)
        {
            // Unlike the Name and Description setters, this does not set IsDirty; the wrapper's
            // own SetPropertyValue is all that runs.
            this.Wrapper.SetPropertyValue(key, content);            
        }

        /// <summary>
        /// Gets the keys of the properties defined in the configuration item.
        /// </summary>
        /// <returns>A collection of property keys (string).</returns>
        public System.Collections.Generic.ICollection<string> GetPropertyKeys()
        {
            return this.Wrapper.GetPropertyKeys();
        }

        /// <summary>
        /// GetValueTypeInfoList returns the value type information of the property with the given key.
        /// </summary>
        /// <param name="propertyKey">The unique property key/name.</param>
        /// <returns>A list of value type information for the key specified.</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public System.Collections.Generic.List<VideoOS.ConfigurationApi.ClientService.ValueTypeInfo> GetValueTypeInfoList(string propertyKey)
        {
            return this.Wrapper.GetValueTypeInfoList(propertyKey);
        }

       /// <summary>
        /// Gets the path of the parent configuration item.
        /// </summary>
        /// <value>The parent item path.</value>
        public string ParentItemPath
        {
            get 
            {
                // Parses this item's parent path, then builds a path from its parent type and id,
                // one level above ParentPath.
                ConfigurationItemPath currentPath = new ConfigurationItemPath(this.ParentPath);
                ConfigurationItemPath parentPath = new ConfigurationItemPath(currentPath.ParentItemType, currentPath.Id);
                return parentPath.Path;
            }
        }

        /// <summary>
        /// Returns the display name of the item.
        /// </summary>
        /// <returns>The display name</returns>
        public override string ToString()
        {
            return DisplayName;
        }    

        /// <summary>
        ///  Finds the ServerId of the Management Server for the given server.
        /// </summary>
        /// <param name="serverId">serverId</param>
        /// <returns>Management Server serverId</returns>
        internal static ServerId EnsureManagementServerId(ServerId serverId)
        {
            // The rules are: null throws ArgumentNullException; "XPCO" is returned unchanged;
            // "XPCORS" is resolved to the parent of the server item; any other type, or a
            // recording server that cannot be found, throws ArgumentMIPException.
            if (serverId == null)
                throw new System.ArgumentNullException("serverId");
            if (serverId.ServerType == "XPCO")
                return serverId;
            if (serverId.ServerType == "XPCORS")
            {
                Item item;
                // A user context, when present, takes priority over the global configuration, so
                // the lookup sees the servers known to that user.
                if (serverId.UserContext != null)
                    item = serverId.UserContext.Configuration.GetItem(serverId.Id, Kind.Server);
                else
                    item = Configuration.Instance.GetItem(serverId.Id, Kind.Server);
                if (item != null)
                    return item.FQID.GetParent().ServerId;
            }
            throw new ArgumentMIPException("Server with serverId not found");
        }
    }    
}
