using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A servers configuration item. It enables access to the server's properties and methods.
    /// </summary>
    public class IConfigurationItem : IConfigurationChildItem
    {
        /// <summary>
        /// Initializes a new instance of the IConfigurationItem class based on the serverId and path.
        /// </summary>
        /// <param name="serverId">ServerId for the server accessed</param>
        /// <param name="path">Path to the remote ConfigAPI item</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal IConfigurationItem(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes the item from an already fetched configuration item.
        /// </summary>
        /// <param name="serverId">The id of the server holding the configuration item.</param>
        /// <param name="configurationItem">The configuration item.</param>
        internal IConfigurationItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem configurationItem)
            : base(serverId, configurationItem, null)
        {
        }

        /// <summary>
        /// Initializes the item from the FQID of the device
        /// </summary>
        /// <param name="fqid">The id of the device </param>
        internal IConfigurationItem(FQID fqid)
            : base(fqid)
        {
        }

        /// <summary>
        /// If the item exposes any methods the methods can be called through this item.
        /// </summary>
        /// <value>The available methods.</value>
        public Collection<string> Methods
        {
            get
            {
                // Never returns null; an item without methods yields an empty collection, and each
                // call returns a new copy.
                if (this.Wrapper.MethodIds == null)
                    return new Collection<string>();
                else
                    return new Collection<string>(this.Wrapper.MethodIds);
            }
        }

        /// <summary>
        /// Executes one of the methods of the item.
        /// </summary>
        /// <param name="methodId">The unique method ID, one of the Methods of this item.</param>
        /// <returns>A ServerTask for the executed method.</returns>
        public ServerTask ExecuteMethod(string methodId)
        {
            // The wrapper returned describes the invoked method; the ServerTask constructor logs,
            // but does not reject, an unexpected item type.
            ConfigurationApiItemWrapper wrapper = this.Wrapper.ExecuteMethod(methodId);
            return new ServerTask(wrapper);
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearChildrenCache()
        {
            this.Wrapper.ClearChildrenCache();
        }

        /// <summary>
        /// Validate item properties.
        /// </summary>
        /// <returns>The result of the validation.</returns>
        /// <see cref="VideoOS.ConfigurationApi.ClientService.ValidateResult"/>
        public ValidateResult ValidateItem()
        {
            try
            {
                // Validation does not save anything; errors are translated by ExceptionHandler
                // like those from the constructors.
                return this.Wrapper.ValidateItem();
            }
            catch (Exception ex)
            {
                throw ConfigurationApiUtil.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Save configuration item changes on the server.
        /// </summary>
        public void Save()
        {
            try
            {
                // Sends the changes made through the setters to the server; failures are
                // translated by ExceptionHandler.
                this.Wrapper.Save();
            }
            catch (Exception ex)
            {
                throw ConfigurationApiUtil.ExceptionHandler(ex);
            }
        }
    }
}
