using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Client;
using VideoOS.Platform.Login;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.Platform.Util;

namespace VideoOS.Platform
{
    /// <summary>
    /// Configuration is the main static class on the Environment. It contains methods for reading all
    /// objects directly through the Mangement Server or to read all cached objects in memory.
    /// </summary>
    public abstract class Configuration
    {
        /// <summary>
        /// A single process-wide configuration, replaceable through the setter, with no locking;
        /// FQID falls back to it when no user context is used.
        /// </summary>
        private static Configuration _instance;

        /// <summary>
        /// The 'instance'
        /// </summary>
        /// <value>The instance.</value>
        public static Configuration Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// The Server FQID
        /// </summary>
        public abstract FQID ServerFQID { get; }

        /// <summary>
        /// The server name
        /// </summary>
        public abstract string ServerName { get; }


        /// <summary>
        /// This method returns a new instance of a hierarchy of Items.
        /// Being a new instance only affects the caller of this method.
        /// </summary>
        public abstract List<Item> GetItems();

        /// <summary>
        /// Returns the items to the handler - the asynchronous form of <see cref="GetItems()"/>.
        /// </summary>
        public virtual void GetItemsAsync(AsyncItemsHandler handler, Control control, object callerReference)
        {
            var items = GetItems();
            if (control != null)
                control.BeginInvoke(handler, new object[] { items, callerReference });
            else
                handler(items, callerReference);
        }

        /// <summary>
        /// This method returns a new instance of a hierarchy of Items in a sorted manner (sorted first by Server level, then by Item kind, then by item name (or id is name is null)).
        /// Being a new instance only affects the caller of this method.
        /// </summary>
        /// <returns></returns>
        public List<Item> GetItemsSorted()
        {
            // The summary mentions sorting by server level and kind, but only Name is used,
            // through a numeric-aware string compare.
            List<Item> items = GetItems();
            if (items == null)
                items = new List<Item>();
            // Throws when an item Name is null, unless NumericStringCompare handles null names.
            items.Sort((i1, i2) => Sort.NumericStringCompare(i1.Name, i2.Name));
            return items;
        }

        /// <summary>
        /// This method returns a new instance of a hierarchy of Items.
        /// Being a new instance only affects the caller of this method.
        /// </summary>
        public virtual List<Item> GetItems(ItemHierarchy itemHierarchy)
        {
            // Throws when GetItems returns null; unlike the sorted variants, this method has no
            // fallback for it.
            List<Item> items = GetItems();
            List<Item> filteredItems = new List<Item>();
            foreach (Item item in items)
            {
                // System-defined folders are kept unless only user-defined items are asked for,
                // and the reverse; plain items and servers are always kept.
                if ((item.FQID.FolderType == FolderType.SystemDefined && itemHierarchy != ItemHierarchy.UserDefined) ||
                    (item.FQID.FolderType == FolderType.UserDefined && itemHierarchy != ItemHierarchy.SystemDefined) ||
                    item.FQID.FolderType == FolderType.No ||
                    item.FQID.Kind == Kind.Server)
                    filteredItems.Add(item);
            }
            return filteredItems;
        }

        /// <summary>
        /// This method returns a new instance of a hierarchy of Items in a sorted manner (sorted first by Server level, then by Item kind, then by item name (or id is name is null)).
        /// Being a new instance only affects the caller of this method.
        /// </summary>
        /// <returns></returns>
        public List<Item> GetItemsSorted(ItemHierarchy itemHierarchy)
        {
            List<Item> items = GetItems(itemHierarchy);
            if (items == null)
                items = new List<Item>();
            items.Sort((i1, i2) => Sort.NumericStringCompare(i1.Name, i2.Name));
            return items;
        }

        /// <summary>
        /// Performs a single indexed fetch of an item by its <see cref="VideoOS.Platform.FQID"/>
        /// </summary>
        /// <param name="fqid">Fully Qualified ID.</param>
        /// <returns></returns>
        public abstract Item GetItem(FQID fqid);

        /// <summary>
        /// Returns the item to the handler - the asynchronous form of <see cref="GetItem(FQID)"/>.
        /// </summary>
        public virtual void GetItemAsync(FQID fqid, AsyncItemHandler handler, Control control, object callerReference)
        {
            var item = GetItem(fqid);
            if (control != null)
                control.BeginInvoke(handler, new object[] { item, callerReference });
            else
                handler(item, callerReference);
        }

        /// <summary>
        /// Performs a single indexed fetch of an item by its Guid
        /// </summary>
        /// <param name="objectId">The guid of the item.</param>
        /// <param name="kind">The kind of the item.</param>
        /// <returns></returns>
        public abstract Item GetItem(Guid objectId, Guid kind);

        /// <summary>
        /// Performs a single indexed fetch of an item by its Guid
        /// </summary>
        /// <param name="serverId">The server id - designating which server.</param>
        /// <param name="objectId">The guid of the item within the officially defined structure.</param>
        /// <param name="kind">The kind of the item.</param>
        /// <returns></returns>
        public abstract Item GetItem(ServerId serverId, Guid objectId, Guid kind);

        /// <summary>
        /// Performs a single indexed fetch of a list of item based on a Kind.
        /// </summary>
        /// <param name="kind">The kind of the item.</param>
        /// <returns></returns>
        public abstract List<Item> GetItemsByKind(Guid kind);

        /// <summary>
        /// Performs a single indexed fetch of a list of items based on a Kind in a sorted manner (sorted first by Server level, then by Item kind, then by item name (or id is name is null)).
        /// </summary>
        /// <param name="kind">The kind of the item.</param>
        /// <returns></returns>
        public List<Item> GetItemsByKindSorted(Guid kind)
        {
            List<Item> items = GetItemsByKind(kind);
            if (items == null)
                items = new List<Item>();
            items.Sort((i1, i2) => Sort.NumericStringCompare(i1.Name, i2.Name));
            return items;
        }

        /// <summary>
        /// Performs a single indexed fetch of a list of item based on a Kind.
        /// </summary>
        /// <param name="kind">The kind of the item.</param>
        /// <param name="itemHierarchy">To choose whether to get system defined items or user defined items</param>
        /// <returns></returns>
        public virtual List<Item> GetItemsByKind(Guid kind, ItemHierarchy itemHierarchy)
        {
            // The default ignores itemHierarchy; subclasses that support hierarchies have to
            // override this.
            return GetItemsByKind(kind);
        }

        /// <summary>
        /// Performs a single indexed fetch of a list of items based on a Kind in a sorted manner (sorted first by Server level, then by Item kind, then by item name (or id is name is null)).
        /// </summary>
        /// <param name="kind">The kind of the item.</param>
        /// <param name="itemHierarchy">To choose whether to get system defined items or user defined items</param>
        /// <returns></returns>
        public List<Item> GetItemsByKindSorted(Guid kind, ItemHierarchy itemHierarchy)
        {
            List<Item> items = GetItemsByKind(kind, itemHierarchy);
            if (items == null)
                items = new List<Item>();
            items.Sort((i1, i2) => Sort.NumericStringCompare(i1.Name, i2.Name));
            return items;
        }

        /// <summary>
        /// Retrieves a list of items or contexts containing the search text.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="maxCount">Maximum number of hits to return..</param>
        /// <param name="maxSeconds">Maximum time to spend on searching.</param>
        /// <param name="searchResult">If the list of hits is valid.</param>
        /// <returns>
        /// List of Item or Contexts matching search text. Can be cast to the appropriate class by checking the kind property of the FQID
        /// </returns>
        /// <see cref="Item.FQID"/>
        /// <see cref="FQID.Kind"/>
        public virtual List<Item> GetItemsBySearch(string searchText, int maxCount, int maxSeconds, out SearchResult searchResult)
        {
            List<Item> results;
            // The default search runs only over the system-defined hierarchy. Plain items and
            // servers are included as well, because of the GetItems filter.
            searchResult = ItemSearch.Search(searchText, maxCount, maxSeconds, out results, GetItems(ItemHierarchy.SystemDefined));
            return results;
        }

        /// <summary>
        /// This method returns immediately and initiates a request to the system about
        /// retrieving a list of items based on the search text.
        /// </summary>
        /// <param name="searchText">Search text.</param>
        /// <param name="maxCount">Maximum number of hits to return..</param>
        /// <param name="maxSeconds">Maximum time to spend on searching.</param>
        /// <param name="asyncItemsHandler">A callback handler that receives the result when the search is complete</param>
        /// <param name="control">The caller control that will be used for thread handling for dispatching the call back </param>
        /// <param name="callerReference">Optional object that allows the caller to specify some custom defined data that will be returned in the callback.</param>
        /// This method provides asynchronous way for  searching for items in systems with many items
        public virtual void GetItemsBySearchAsync(string searchText, int maxCount, int maxSeconds, AsyncItemsSearchHandler asyncItemsHandler, Control control, object callerReference)
        {
            // The result is dispatched on the thread of the given control, so the control must
            // have a handle when the search completes.
            ItemSearch.SearchAsync(searchText, maxCount, maxSeconds, asyncItemsHandler, control, GetItems(ItemHierarchy.SystemDefined), callerReference);
        }

        /// <summary>
        /// Retrieves item configurations for all items of a specified kind.
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> of the Server containing item.</param>
        /// <param name="pluginDefinitionId">Id of plugin to request configurations for.</param>
        /// <param name="parentItem">.</param>
        /// <param name="itemKind">The item kind. Usually identical to the unique kind id of the child item.</param>
        /// <returns></returns>
        public virtual List<Item> GetItemConfigurations(ServerId serverId, Guid pluginDefinitionId, Item parentItem, Guid itemKind)
        {
            // The default implementation drops serverId and uses the single-server overload.
            return GetItemConfigurations(pluginDefinitionId, parentItem, itemKind);
        }

        /// <summary>
        /// Retrieves item configurations for all items of a specified kind.
        /// </summary>
        /// <param name="pluginDefinitionId">Id of plugin to request configurations for.</param>
        /// <param name="parentItem"></param>
        /// <param name="itemKind">The item kind. Can be a guid.</param>
        /// <returns></returns>
        public abstract List<Item> GetItemConfigurations(Guid pluginDefinitionId, Item parentItem, Guid itemKind);

        /// <summary>
        /// Retrieves a item configuration for a specified unique item.
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> of the Server containing item.</param>
        /// <param name="pluginDefinitionId">Id of plugin to request configurations for.</param>
        /// <param name="itemKind">The item kind. Usually identical to the unique kind id of the child item.</param>
        /// <param name="objectId">Id of an item to request a configuration for.</param>
        /// <returns></returns>
        public virtual Item GetItemConfiguration(ServerId serverId, Guid pluginDefinitionId, Guid itemKind, Guid objectId)
        {
            return GetItemConfiguration(pluginDefinitionId, itemKind, objectId);
        }

        /// <summary>
        /// Retrieves a item configuration for a specified unique item.
        /// </summary>
        /// <param name="pluginDefinitionId">Id of plugin to request configurations for.</param>
        /// <param name="itemKind">The item kind. Usually identical to the unique kind id of the child item.</param>
        /// <param name="objectId">Id of an item to request a configuration for.</param>
        /// <returns></returns>
        public abstract Item GetItemConfiguration(Guid pluginDefinitionId, Guid itemKind, Guid objectId);

        /// <summary>
        /// Retrieves a Data version of the Item configuration
        /// </summary>
        /// <param name="itemKind">The item kind.</param>
        public virtual long GetItemConfigurationDataVersion(Guid itemKind)
        {
            // A constant 0 means the default implementation never reports a change in version.
            return 0;
        }

        /// <summary>
        /// Updates an item configuration
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> of the Server containing item.</param>
        /// <param name="pluginDefinitionId">Id of plugin to update configurations for.</param>
        /// <param name="item">New configuratio</param>
        public virtual void SaveItemConfiguration(ServerId serverId, Guid pluginDefinitionId, Item item)
        {
            SaveItemConfiguration(pluginDefinitionId, item);
        }

        /// <summary>
        /// Updates an item configuration
        /// </summary>
        /// <param name="pluginDefinitionId">Id of plugin to update configurations for.</param>
        /// <param name="item">New configuratio</param>
        public abstract void SaveItemConfiguration(Guid pluginDefinitionId, Item item);

        /// <summary>
        /// Deletes an item configuration
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> of the Server containing item.</param>
        /// <param name="platformDefinitionId">Id of plugin to update configurations for.</param>
        /// <param name="item">Configuration to be deleted</param>
        public virtual void DeleteItemConfiguration(ServerId serverId, Guid platformDefinitionId, Item item)
        {
            DeleteItemConfiguration(platformDefinitionId, item);
        }

        /// <summary>
        /// Deletes an item configuration
        /// </summary>
        /// <param name="platformDefinitionId">Id of plugin to update configurations for.</param>
        /// <param name="item">Configuration to be deleted</param>
        public abstract void DeleteItemConfiguration(Guid platformDefinitionId, Item item);


        /// <summary>
        /// Call to delete the configuration cache thus ensurring a newly lodaded configuration from the server
        /// </summary>
        /// <param name="platformDefinitionId">Id of plugin to update configurations for.</param>
        public virtual void RefreshConfiguration(Guid platformDefinitionId)
        {
        }


        /// <summary>
        /// Begins a mass configuration update. All submitted configuration updates will not be effectuated until EndMassUpdate is called.
        /// </summary>
        public virtual void BeginMassUpdate()
        {
        }

        /// <summary>
        /// Ends the current mass configuration update, causing all mass configuration updates to be effectuated.
        /// </summary>
        public virtual void EndMassUpdate()
        {
        }

        /// <summary>
        /// Retrieves options dialog configurations.
        /// </summary>
        /// <param name="optionsDialogId">Options dialog id.</param>
        /// <param name="userPrivate">Boolean indicating if configuration is user private.</param>
        /// <returns></returns>
        public virtual XmlNode GetOptionsConfiguration(Guid optionsDialogId, bool userPrivate)
        {
            // Null means there is no stored options configuration; callers must handle it.
            return null;
        }

        /// <summary>
        /// Saves options dialog configurations.
        /// </summary>
        /// <param name="optionsDialogId">Options dialog id.</param>
        /// <param name="userPrivate">Boolean indicating if configuration is user private.</param>
        /// <param name="xmlNode">Xml options configuration node.</param>
        public virtual void SaveOptionsConfiguration(Guid optionsDialogId, bool userPrivate, XmlNode xmlNode)
        {
        }

        /// <summary>
        /// USed to obtain a properties association object that is used by the AssociatedProperties design pattern
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pluginId"></param>
        /// <returns></returns>
        public virtual AssociatedProperties GetAssociatedProperties(Item item, Guid pluginId)
        {
            return new AssociatedProperties(item, pluginId);
        }

        /// <summary>
        /// Saves associated properties  that is used by the AssociatedProperties design pattern
        /// </summary>
        /// <param name="associatedProperties"></param>
        public virtual void SaveAssociatedProperties(AssociatedProperties associatedProperties)
        {
            if (associatedProperties == null)
                throw new ArgumentNullException("associatedProperties");
            associatedProperties.Save();
        }

        /// <summary>
        /// The map service type guid.
        /// </summary>
        public static readonly Guid MAPServiceType = new Guid("08AB8F23-9AEF-4298-9CAA-F39259FE7CDA");
        /// <summary>
        /// The map service id.
        /// </summary>
        public static readonly Guid MAPServiceId = new Guid("08AB8F23-9AEF-4298-9CAA-F39259FE7CDA");

        /// <summary>
        /// The log service type guid.
        /// </summary>
        public static readonly Guid LogServiceType = new Guid("002B1B2F-0817-4592-8C62-2FE5107C160C");
        /// <summary>
        /// The log service id.
        /// </summary>
        public static readonly Guid LogServiceId = new Guid("002B1B2F-0817-4592-8C62-2FE5107C160C");


        /// <summary>
        /// Retrieves a list of registered service URI information.
        /// </summary>
        public virtual List<ServiceURIInfo> GetRegisteredServiceUriInfo(ServerId serverId)
        {
            NetworkCredential networkCredential = Login.Util.GetCredential(serverId);
            // Without a credential for the server, the result is an empty list rather than null or
            // an exception.
            if (networkCredential == null)
                return new List<ServiceURIInfo>();
            return ServiceUtil.GetRegisteredServiceUriInfo(serverId, networkCredential);
        }

        /// <summary>
        /// Retrieves a list of registered service URI information.
        /// </summary>
        public virtual List<ServiceURIInfo> GetRegisteredServiceUriInfo(Guid serviceType, ServerId serverId)
        {
            NetworkCredential networkCredential = Login.Util.GetCredential(serverId);
            if (networkCredential == null)
                return new List<ServiceURIInfo>();
            return ServiceUtil.GetRegisteredServiceUriInfo(serviceType, serverId, networkCredential);
        }

        /// <summary>
        /// Registers a service.
        /// </summary>
        public virtual void RegisterServiceUri(Guid serviceType, ServerId serverId, Guid instance, Uri uri, string name, string description, string customData)
        {
            NetworkCredential networkCredential = Login.Util.GetCredential(serverId);
            // Without a credential the registration is silently skipped; the caller is not told.
            if (networkCredential == null)
                return;
            ServiceUtil.RegisterServiceUri(serviceType, serverId, instance, networkCredential, uri, name, description, customData);
        }

        /// <summary>
        /// Registers a service.
        /// </summary>
        public virtual void RegisterServiceUri(Guid serviceType, ServerId serverId, Guid instance, Uri uri, string name, string description, string customData, List<RegistrationServiceEndpoint> endpoints)
        {
            NetworkCredential networkCredential = Login.Util.GetCredential(serverId);
            if (networkCredential == null)
                return;
            ServiceUtil.RegisterServiceUri(serviceType, serverId, instance, networkCredential, uri, name, description, customData, endpoints);
        }

        /// <summary>
        /// Unregisters a service.
        /// </summary>
        public virtual void UnRegisterServiceUri(ServerId serverId, Guid instance)
        {
            // Like registration, unregistering does nothing when no credential is found.
            NetworkCredential networkCredential = Login.Util.GetCredential(serverId);
            if (networkCredential == null)
                return;
            ServiceUtil.UnRegisterServiceUri(serverId, instance, networkCredential);
        }

        /// <summary>
        /// Gets the view groups.
        /// </summary>
        /// <returns></returns>
        public virtual ReadOnlyCollection<ViewGroupInfo> GetViewGroups()
        {
            // An empty, read-only list by default, so callers never receive null.
            return new ReadOnlyCollection<ViewGroupInfo>(new Collection<ViewGroupInfo>());
        }

        /// <summary>
        /// Gets the view group.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns></returns>
        public virtual ViewGroup GetViewGroup(Guid groupId)
        {
            return null;
        }

        /// <summary>
        /// Used for access the Configuration API - a Web API with direct access to the XProtect database
        /// </summary>
        internal ConfigurationApiManager ConfigurationApiManager = new ConfigurationApiManager();

        /// <summary>
        /// All information used to point to an endpoint on the server
        /// </summary>
        public struct ServiceURIInfo
        {
            /// <summary>
            /// Service type
            /// </summary>
            public Guid Type;

            /// <summary>
            /// Service instance - this is the only mandatory value on registration
            /// </summary>
            public Guid Instance;

            /// <summary>
            /// URIs for this service
            /// </summary>
            public List<string> UriArray;

            /// <summary>
            /// Name of service
            /// </summary>
            public string Name;

            /// <summary>
            /// Description of service
            /// </summary>
            public string Description;

            /// <summary>
            /// Flag indicating whether service is trusted or not
            /// </summary>
            public bool Trusted;

            /// <summary>
            /// Service specific data
            /// </summary>
            public String ServiceData;

            /// <summary>
            /// List of client endpoints used to access the service
            /// </summary>
            public List<RegistrationServiceEndpoint> Endpoints;
        }

        #pragma warning disable 1591
        /// <summary>
        /// End point registration, for services supporting multiple discontinved API's
        /// </summary>
        public class RegistrationServiceEndpoint
        {
            public string Authentication { get; set; }
            public string Description { get; set; }
            public string Name { get; set; }
            public string Uri { get; set; }
        }
        #pragma warning restore 1591
    }
}
