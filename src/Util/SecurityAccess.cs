#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel.Channels;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Util.Security;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util.ImageServer;
using System.ServiceModel;
using System.Xml;
using SecurityAction = VideoOS.Platform.Util.Security.SecurityAction;

namespace VideoOS.Platform.Util
{
	/// <summary>
	/// This class set up a connection to the XProtect security domain service.
	/// </summary>
	public class SecurityAccess
	{
        /// <summary>
        /// This property gives access to the current instance of the security client.
		/// </summary>
		/// <remarks>
		/// <para>For XProtect Enterprise a new connection will be made if the current instance
		/// gets disposed. A new instance will have the same login information, that is the last user name /
		/// password used in MessageCommunicationManager.Start().</para>
		/// <para>For XProtect Professional a new connection will only be made if the current instance
		/// gets disposed and the disposing id for a PluginLogout. A new instance will have the same login
		/// information, that is the last user name / password used in MessageCommunicationManager.Start().</para>
        /// <para>Any user of this class MUST NOT implement IDisposable, else the security connection will
        /// be disratedly closed. If a Dispose() has been executed by the user, the user is responsible for
        /// creating a new SecurityClient, and then transfer the RequestConfigurationItem().</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        private static SecurityClientBase SecurityClient //setting: For XProtectEnterprise a new instance will be made. For XProtectProfessional the existing will be used
		{
            get
            {
                lock (_securityClients)
                {
                    if (_securityClient == null) //Only create one login / instance - for each server.
                    {
                        try
                        {
                            // TryGetValue writes straight into _securityClient. On a miss it
                            // leaves the field null until a new client is created below.
                            if (_securityClients.TryGetValue(Configuration.Instance.ServerFQID.ServerId.Id, out _securityClient))
                                return _securityClient;
                            _connectionSettings = new ConnectionSettings();
                            _connectionSettings.ServerName = Configuration.Instance.ServerFQID.ServerId.ServerHostname;
                            _connectionSettings.ServerPort = Configuration.Instance.ServerFQID.ServerId.Serverport;
                            // Is set in MessageCommunicationManager:RegisterCommunication - listens for the PluginLogin message.
                            _connectionSettings.NetworkCredential = LoginSettingsCache.GetNetworkCredential(Configuration.Instance.ServerFQID.ServerId);
                            _connectionSettings.ServerId = Configuration.Instance.ServerFQID.ServerId;
                            _loginSettings = LoginSettingsCache.GetLoginSettings(_connectionSettings.ServerName, _connectionSettings.ServerPort);

                            // A generic "XP" server type is refined from the cached login settings
                            // when they exist. Only "XPE" selects the Enterprise client, and every
                            // other type goes through the XPCO wrapper.
                            string serverType = Configuration.Instance.ServerFQID.ServerId.ServerType;
                            if (serverType == "XP" && _loginSettings != null)
                                serverType = _loginSettings.ServerType;

                            if (serverType == "XPE")
                                _securityClient = new SecurityClientXPE(_connectionSettings);
                            else
                            {
                                // This path dereferences _loginSettings, so a non-XPE server needs
                                // login settings cached for its host and port.
                                _securityClient = new
                                    SecurityClientXPCOWrapper(_loginSettings, GetBinding(_loginSettings.CredentialCache, _loginSettings.IsBasicUser));
                            }

                            _securityClient.Initialize();
                            // Security classes are only checked and created in Live mode. Save
                            // flushes the _securityClient field only when that pass marked the
                            // configuration dirty.
                            if (EnvironmentManager.Instance.Mode == Mode.ClientLive)
                            {
                                CheckRegisteredSecurityObjects();
                                if (_dirty)
                                {
                                    //Update specific to the driver
                                    Save();
                                    _dirty = false;
                                }
                            }
                            // The client is cached only after Initialize and registration succeed.
                            // A failure leaves nothing cached, so the next access retries.
                            _securityClients.Add(Configuration.Instance.ServerFQID.ServerId.Id, _securityClient);
                        }
                        catch (Exception e)
                        {
                            // Every failure during creation surfaces as NotAuthorizedMIPException,
                            // with the original exception kept as the inner one.
                            throw new NotAuthorizedMIPException("Unable to verify:" + e.Message, e);
                        }
                    }
                }
                return _securityClient;
            }
		}

		/// <summary>
        /// This property gives access to the security client on the server behind the serverId.
        /// </summary>
        /// <remarks>
        /// <para>A new instance will have the same login information, that is the last user name /
        /// password used in MessageCommunicationManager.Start().</para>
        /// <para>Any user of this class MUST NOT implement IDisposable, else the security connection will
        /// be disratedly closed. If a Dispose() has been executed by the user, the user is responsible for
        /// creating a new SecurityClient, and then transfer the RequestConfigurationItem().</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
		private static SecurityClientBase GetSecurityClient(ServerId serverIdParm)
		{
            // Every dictionary lookup and client creation is serialized on this one lock.
            // Connecting to the server therefore happens while other threads wait.
            lock (_securityClients)
            { 
                ServerId serverId = serverIdParm;
            
                // A Recording Server id is replaced by the id of its parent Management Server.
                // Security is queried there, using the item's own user context when it has one.
                if (serverId.ServerType == "XPCORS")
                {
                    // We are working on a Recording Server using an instance of a Management Server. We need to move up to the Management Server
                    Configuration config = serverId.UserContext != null ? serverId.UserContext.Configuration : Configuration.Instance;

                    Item ms = config.GetItem(serverId.Id, Kind.Server);
                    serverId = ms.GetParent().FQID.ServerId;
                }

                LoginSettings loginSettings = LoginSettingsCache.GetLoginSettings(serverId);
                SecurityClientBase securityClient;
                // Clients are keyed by the login's InstanceGuid, so each login gets one client.
                // Logout(LoginSettings) removes the entry by the same key.
                if (_securityClients.TryGetValue(loginSettings.InstanceGuid, out securityClient))
                    return securityClient;

                try
                {
                    _connectionSettings = new ConnectionSettings();
                    _connectionSettings.ServerName = serverId.ServerHostname;
                    _connectionSettings.ServerPort = serverId.Serverport;
                    // Is set in MessageCommunicationManager:RegisterCommunication - listens for the PluginLogin message.
                    _connectionSettings.NetworkCredential = LoginSettingsCache.GetNetworkCredential(serverId);
                    _connectionSettings.ServerId = serverId;

                    if (serverId.ServerType == "XPE") // Enterprise
                    {
                        securityClient = new SecurityClientXPE(_connectionSettings);
                    }
                    else
                    {
                        securityClient = new SecurityClientXPCOWrapper(loginSettings, GetBinding(loginSettings.CredentialCache, loginSettings.IsBasicUser));
                    }

                    securityClient.Initialize();


                    if (EnvironmentManager.Instance.Mode == Mode.ClientLive)
                    {
                        CheckRegisteredSecurityObjects();
                        if (_dirty)
                        {
                            //Update specific to the driver
                            Save();
                            _dirty = false;
                        }
                    }
                    _securityClients.Add(loginSettings.InstanceGuid, securityClient);
                    return securityClient;
                }
                catch (Exception e)
                {
                    throw new NotAuthorizedMIPException("Unable to verify:" + e.Message, e);
                }
            }
		}


		/// <summary>
        /// This property gives access to the security client on the server behind the LoginSettings.
        /// </summary>
        /// <remarks>
        /// <para>A new instance will have the same login information.</para>
        /// <para>Any user of this class MUST NOT implement IDisposable, else the security connection will
        /// be disratedly closed. If a Dispose() has been executed by the user, the user is responsible for
        /// creating a new SecurityClient, and then transfer the RequestConfigurationItem().</para>
        /// </remarks>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
		private static SecurityClientBase GetSecurityClient(LoginSettings loginSettings)
		{
            lock (_securityClients)
            {
                SecurityClientBase securityClient;
                if (_securityClients.TryGetValue(loginSettings.InstanceGuid, out securityClient))
                    return securityClient;

                try
                {
                    _connectionSettings = new ConnectionSettings();
                    _connectionSettings.ServerName = loginSettings.Uri.Host;
                    _connectionSettings.ServerPort = loginSettings.Uri.Port;
                    // Is set in MessageCommunicationManager:RegisterCommunication - listens for the PluginLogin message.
                    _connectionSettings.NetworkCredential = loginSettings.NetworkCredential;
                    // Builds a ServerId from the login settings alone, without a configuration
                    // lookup.
                    _connectionSettings.ServerId = new ServerId(loginSettings.ServerType, _connectionSettings.ServerName, _connectionSettings.ServerPort, loginSettings.Guid);


                    if (loginSettings.ServerType == "XPE") // Enterprise
                        securityClient = new SecurityClientXPE(_connectionSettings);
                    else   // Professional or OEM or Core family
                        securityClient = new SecurityClientXPCOWrapper(loginSettings, GetBinding(loginSettings.CredentialCache, loginSettings.IsBasicUser));
                    securityClient.Initialize();

                    if (EnvironmentManager.Instance.Mode == Mode.ClientLive)
                    {
                        CheckRegisteredSecurityObjects();
                        if (_dirty)
                        {
                            //Update specific to the driver
                            Save();
                            _dirty = false;
                        }
                    }
                    _securityClients.Add(loginSettings.InstanceGuid, securityClient);
                    return securityClient;
                }
                catch (Exception e)
                {
                    throw new NotAuthorizedMIPException("Unable to verify:" + e.Message, e);
                }
            }
		}
		
		/// <summary>
		///  Save the current access control list by updating the XML cache.
		/// </summary>
	    public static void Save()
		{
            // Acts only on the _securityClient field. Clients reached only through
            // _securityClients are not flushed here.
            if (_securityClient != null)
                _securityClient.Flush();
		}

		/// <summary>
		///  Save the current access control list by updating the XML cache.
		/// </summary>
		public static void Flush()
		{
            if (_securityClient != null)
                _securityClient.Flush();
		}


		/// <summary>
		/// Reload the security configuration from the cached XML file.
		/// </summary>
		/// <remarks>WARNING: use with care, loader might load empty configuration</remarks>
		public static void Reload()
		{
            if (_securityClient != null)
                _securityClient.Reload();
		}

        /// <summary>
        /// Logout from a specific security client
        /// </summary>
        public static void Logout(LoginSettings loginSettings)
        {
            if (loginSettings == null)
                throw new ArgumentNullException("loginSettings");
            // Logs off and forgets only the client for this login. An unknown login is ignored.
            lock (_securityClients)
            {
                SecurityClientBase securityClient;
                if (_securityClients.TryGetValue(loginSettings.InstanceGuid, out securityClient))
                {
                    securityClient.Logoff();
                    _securityClients.Remove(loginSettings.InstanceGuid);
                }
            }
        }

        /// <summary>
        /// Logout from all security clients
        /// </summary>
        public static void Logoff()
		{
            lock (_securityClients)
            {
                // Every cached client is logged off before the dictionary is cleared. The
                // _securityClient field is handled after the lock is released.
                foreach (SecurityClientBase securityClient in _securityClients.Values)
                    securityClient.Logoff();
                _securityClients.Clear();
            }

            // Also logoff local
            if (_securityClient != null)
            {
                _securityClient.Logoff();
                _securityClient = null;
            }
		}

        /// <summary>
        /// Register an item for Access Control validation. This is a server function.
        /// Effective after a restart.
        /// </summary>
        /// <param name="item">The configuration item to register for access control validation. Every item has an identifier.</param>
        public static void RegisterItem(Item item)
        {
            try
            {
                ItemNode itemNode = GetItemNodeFromKind(item.FQID.Kind);
                if (itemNode != null && itemNode.SecurityActions != null)
                {
                    // An item without an ObjectId is secured under its server's id. Every method
                    // here uses the same fallback, except the batched BuildPermissionList.
                    string itemFQIDObjectId = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();

                    //object has been created in the configuration and must be registered, unless it is already
                    string parentClassId = GetClassId(item.FQID.ParentId, item.FQID.Kind);
                    
                    Item parent = item.GetParent();
                    string parentClassId2;
                    // A root item takes its own kind as the parent class. Otherwise the parent
                    // class is the per-parent id computed above.
                    if (parent == null)
                    {
                        string parentClassId1 = GetClassId(Guid.Empty, item.FQID.Kind);
                        parentClassId2 = item.FQID.Kind.ToString(); // Belongs to root.
                    }
                    else
                    {
                        string parentClassId1 = GetClassId(parent.FQID.ParentId, parent.FQID.Kind);
                        parentClassId2 = parentClassId;
                    }

                    //registrer actionlisten, hvis et nyt security item
                    try
                    {
                        // Registering an object that already exists throws. That exception is
                        // logged and ignored so child registration still runs.
                        SecurityClient.RegisterObject(itemFQIDObjectId, parentClassId, parentClassId2);
                    }
                    catch (Exception e)
                    {
                        // Ignore duplicate registrations
                         EnvironmentManager.Instance.Log(true, "RegisterItem", "Duplicate registration ignored:" + e.Message, new object[]{item});
                    }

                    // Child item-node classes are created after the item itself is registered.
                    CheckToRegisterChildItemNodes(item, itemNode);
                }
            }
            catch (Exception e)
            {
                // Any other failure is logged and not rethrown, so callers cannot tell if
                // registration took effect.
                EnvironmentManager.Instance.Log(true, "RegisterItem", e.Message, new object[] { item, e });
            }
        }

        /// <summary>
        /// Unregister an item from Access Control validation. This is a server function.
        /// Effective after a restart.
        /// </summary>
        /// <param name="item">The configuration item to unregister from access control validation. Every item has an identifier.</param>
        public static void UnregisterItem(Item item)
        {
            try
            {
                ItemNode itemNode = GetItemNodeFromKind(item.FQID.Kind);
                if (itemNode != null && itemNode.SecurityActions != null)
                {
                    string itemFQIDObjectId = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();

                    // Child classes are unregistered before the item itself.
                    CheckToUnregisterChildItemNodes(item, itemNode);

                    SecurityClient.UnregisterObject(itemFQIDObjectId);
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "UnregisterItem", e.Message, new object[] { item, e });
            }
        }

        /// <summary>
        /// Check permissions for an item
        /// </summary>
        /// <param name="item">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        public static void CheckPermission(Item item, string actionId)
        {
            // An item with an empty ObjectId is checked under its server's id.
            string identity = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();

            // Check for implementation of security 
            if (item.FQID != null)
            {
	            ItemNode itemNode = PluginManager.GetItemNode(item.FQID.Kind);
	            // A kind with no declared security actions is always permitted. An unknown kind,
	            // where itemNode is null, still goes to the server check.
	            if (itemNode != null)
	                if(itemNode.SecurityActions == null || itemNode.SecurityActions.Count == 0)
		                return; // no implementation
            }

            // perform the security check
            SecurityClient.CheckPermission(identity, actionId);
        }

        /// <summary>
        /// Check permissions for an item, using a specified Security ID and a list of user group sids
        /// </summary>
        /// <param name="item">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="SID">The SimpleId to the user</param>
        public static void CheckPermission(Item item, string actionId, string SID)
        {
            string identity = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();

            ItemNode itemNode = null;

            //Check for implementation of security
            if (item.FQID != null)
            {
                itemNode = PluginManager.GetItemNode(item.FQID.Kind);
                if (itemNode != null) 
                    if (itemNode.SecurityActions == null || itemNode.SecurityActions.Count == 0 )
                        return;// no implementation
            }

	        // Group resolution: the current user's login group memberships are used when SID
	        // matches that user. Otherwise the groups saved by an earlier call that supplied
	        // groups explicitly are used. Otherwise the list is empty.
	        List<string> groups = new List<string>();
	        if (_loginSettings != null && SID == _loginSettings.UserIdentity && _loginSettings.GroupMemberShip.Length > 0)
	        {
		        foreach (string gr in _loginSettings.GroupMemberShip)
		            groups.Add(gr);
	        }
	        else if (_savedMemberShips.ContainsKey(SID))
	        {
		        groups = _savedMemberShips[SID];
	        }
            //Check
            AccessControlEntry[] assignedRights = SecurityClient.QueryAccessControlList(SID, identity, groups, new List<string> { actionId });
            foreach (AccessControlEntry ace in assignedRights)
            {
                // Action ids are compared case-insensitively after ToUpper. Any returned entry
                // with the same id grants access, and no match throws.
                if (actionId.ToUpper() == ace.ActionId.ToUpper())
                {
                    return; // permission
                }
            }
            throw new NotAuthorizedMIPException("Access not permitted");
        }


        /// <summary>
        /// Check permissions for an item, using a specified Security ID and a list of user group sids
        /// </summary>
        /// <param name="item">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="SID">The SimpleId to the user</param>
        /// <param name="groups">Direct place for Client to supply group list</param>
        public static void CheckPermission(Item item, string actionId, string SID, List<string> groups)
        {
            if (groups == null)
                groups = new List<string>();
            var groupC = groups.Count;
            string identity = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();

            //Check for implementation of security
            if (item.FQID != null)
            {
                var itemNode = PluginManager.GetItemNode(item.FQID.Kind);
                if (itemNode != null)
                    if (itemNode.SecurityActions == null || itemNode.SecurityActions.Count == 0)
                        return;// no implementation
            }

            //remember the sids so the update can be used.
            _savedMemberShips[SID] = groups;
            
	        //Check
	        AccessControlEntry[] assignedRights = SecurityClient.QueryAccessControlList(SID, identity, groups, new List<string> { actionId });
	        foreach (AccessControlEntry ace in assignedRights)
	        {
		        if (actionId.ToUpper() == ace.ActionId.ToUpper())
		        {
			        return; // permission
		        }
	        }
	        throw new NotAuthorizedMIPException("Access not permitted");
        }

        /// <summary>
        /// Check permissions for an item, using a specific serverId
        /// </summary>
        /// <param name="item">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="serverId">The serverId to get permissions against</param>
        public static void CheckPermission(Item item, string actionId, ServerId serverId)
        {
            string identity = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();

            if (item.FQID != null)
            {
                ItemNode itemNode = PluginManager.GetItemNode(item.FQID.Kind);
                if (itemNode != null)
                    if (itemNode.SecurityActions == null || itemNode.SecurityActions.Count == 0)
                        return; // no implementation
            }

            SecurityClientBase securityClient = GetSecurityClient(serverId);
            securityClient.CheckPermission(identity, actionId);
        }

        ///Required in a forward compatibility view
        public static void CheckPermission(PluginDefinition pluginDefinition, string actionId)
        {
            // A missing plugin definition is denied rather than allowed.
            if (pluginDefinition == null)
                throw new NotAuthorizedMIPException("Access not permitted");
            // Check for implementation of security - if there is no actions defined, there should be no checks for permission
            if (pluginDefinition.SecurityActions == null || pluginDefinition.SecurityActions.Count == 0)
                return; // no implementation
            string identity = pluginDefinition.Id.ToString();

            SecurityClient.CheckPermission(identity, actionId);
        }

        ///Required in a fwd compatibility view
        public static void CheckPermission(Guid pluginDefinitionId, string actionId)
        {
            PluginDefinition pluginDefinition = PluginManager.GetPluginDefinition(pluginDefinitionId);
            // When the definition cannot be found, the check still goes to the server using the
            // raw id.
            if (pluginDefinition != null) // Can be null because of trival guid in certain scenarios
                if (pluginDefinition.SecurityActions == null || pluginDefinition.SecurityActions.Count == 0)
                    return; // no implementation
            string identity = pluginDefinitionId.ToString();

            SecurityClient.CheckPermission(identity, actionId);
        }

        /// <summary>
        /// Check permissions for an application object, using a specified Security ID and a list of user group sids
        /// </summary>
        /// <param name="pluginDefinitionId">The application object to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="SID">The SimpleId to the user</param>
        public static void CheckPermission(Guid pluginDefinitionId, string actionId, string SID)
        {
            PluginDefinition pluginDefinition = PluginManager.GetPluginDefinition(pluginDefinitionId);
            if (pluginDefinition != null) // Can be null because of trival guid in certain scenarios
                if (pluginDefinition.SecurityActions == null || pluginDefinition.SecurityActions.Count == 0)
                    return; // no implementation

            List<string> groups = new List<string>();
            if (_loginSettings != null && SID == _loginSettings.UserIdentity && _loginSettings.GroupMemberShip.Length > 0)
            {
	            foreach (string gr in _loginSettings.GroupMemberShip)
	                groups.Add(gr);
            }
            else if (_savedMemberShips.ContainsKey(SID))
            {
	            groups = _savedMemberShips[SID];
            }
            //Check

            AccessControlEntry[] assignedRights = SecurityClient.QueryAccessControlList(SID, pluginDefinitionId.ToString(), groups, new List<string>{actionId});
            foreach (AccessControlEntry ace in assignedRights)
            {
                if (actionId.ToUpper() == ace.ActionId.ToUpper())
                {
                    return; // permission
                }
            }
            throw new NotAuthorizedMIPException("Access not permitted");
        }


        /// <summary>
        /// Check permissions for an application object, using a specified Security ID and a list of user group sids
        /// </summary>
        /// <param name="pluginDefinitionId">The application object to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="SID">The SimpleId to the user</param>
        /// <param name="groups">Direct place for Client to supply group list</param>
        public static void CheckPermission(Guid pluginDefinitionId, string actionId, string SID, List<string> groups)
        {
            if (groups == null)
                groups = new List<string>();
            var groupC = groups.Count;
            PluginDefinition pluginDefinition = PluginManager.GetPluginDefinition(pluginDefinitionId);
            if (pluginDefinition != null) // Can be null because of trival guid in certain scenarios
                if (pluginDefinition.SecurityActions == null || pluginDefinition.SecurityActions.Count == 0)
                    return; // no implementation

            //remember the sids so the update can be used.
            if (groups != null)
                _savedMemberShips[SID] = groups;

            //Check
            AccessControlEntry[] assignedRights = SecurityClient.QueryAccessControlList(SID, pluginDefinitionId.ToString(), groups, new List<string> { actionId });
            foreach (AccessControlEntry ace in assignedRights)
            {
                if (actionId.ToUpper() == ace.ActionId.ToUpper())
                {
                    return; // permission
                }
            }
            throw new NotAuthorizedMIPException("Access not permitted");
        }

        /// <summary>
        /// Check permissions for an application object, using a specified serverId
        /// </summary>
        /// <param name="pluginDefinition">The application object to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="serverId">The serverId to get permissions against</param>
        public static void CheckPermission(PluginDefinition pluginDefinition, string actionId, ServerId serverId)
        {
            if (pluginDefinition == null)
                throw new NotAuthorizedMIPException("Access not permitted");
            // Check for implementation of security - if there is no actions defined, there should be no checks for permission
            if (pluginDefinition.SecurityActions == null || pluginDefinition.SecurityActions.Count == 0)
                return; // no implementation
            string identity = pluginDefinition.Id.ToString();

            SecurityClientBase securityClient = GetSecurityClient(serverId);
            securityClient.CheckPermission(identity, actionId);
        }

        /// <summary>
        /// Check permissions for an application object, using a specified serverId
        /// </summary>
        /// <param name="pluginDefinitionId">The application to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="serverId">The serverId to get permissions against</param>
        public static void CheckPermission(Guid pluginDefinitionId, string actionId, ServerId serverId)
        {
            // No SecurityActions short-cut here, so the server decides even for plugins without
            // declared actions.
            string identity = pluginDefinitionId.ToString();

            SecurityClientBase securityClient = GetSecurityClient(serverId);
            securityClient.CheckPermission(identity, actionId);
        }

        /// <summary>
        /// Obtain a collection of actions that the specific user is permitted to perform
        /// </summary>
        /// <param name="item">The configuration item to check</param>
        /// <param name="SID">The SimpleId to the user</param>
        /// <returns>A collection of allowed actions. An empty collection will be returned if no actions are defined</returns>
        public static Collection<string> GetPermittedActionList(Item item, string SID)
        {
            Collection<string> res = new Collection<string>();

            string identity = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();


            List<string> groups = new List<string>();
            if (_loginSettings != null && SID == _loginSettings.UserIdentity && _loginSettings.GroupMemberShip.Length > 0)
            {
                foreach (string gr in _loginSettings.GroupMemberShip)
                    groups.Add(gr);
            }
            else if (_savedMemberShips.ContainsKey(SID))
            {
                groups = _savedMemberShips[SID];
            }

            ItemNode itemNode = null;
            if (item.FQID != null)
            {
                itemNode = PluginManager.GetItemNode(item.FQID.Kind);
                if (itemNode != null)
                {
                    // Entries marked AccessDeny are skipped. An unknown kind yields an empty
                    // collection, not an exception.
                    AccessControlEntry[] assignedRights = SecurityClient.QueryAccessControlList(SID, identity, groups, itemNode.SecurityActions);
                    foreach (AccessControlEntry ace in assignedRights)
                        if (!ace.AccessDeny)
                            res.Add(ace.ActionId);
                }
            }

            return res;
        }

        /// <summary>
        /// Obtain a collection of actions that the specific user is permitted to perform
        /// </summary>
        /// <param name="item">The configuration item to check</param>
        /// <param name="SID">The SimpleId to the user</param>
        /// <param name="serverId">The serverId to get permissions against</param>
        /// <returns>A collection of allowed actions. An empty collection will be returned if no actions are defined</returns>
        public static Collection<string> GetPermittedActionList(Item item, string SID, ServerId serverId)
        {
            Collection<string> res = new Collection<string>();

            string identity = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();


            List<string> groups = new List<string>();
            if (_loginSettings != null && SID == _loginSettings.UserIdentity && _loginSettings.GroupMemberShip.Length > 0)
            {
                foreach (string gr in _loginSettings.GroupMemberShip)
                    groups.Add(gr);
            }
            else if (_savedMemberShips.ContainsKey(SID))
            {
                groups = _savedMemberShips[SID];
            }

            ItemNode itemNode = null;
            if (item.FQID != null)
            {
                itemNode = PluginManager.GetItemNode(item.FQID.Kind);
                if (itemNode != null)
                {
                    AccessControlEntry[] assignedRights = GetSecurityClient(serverId).QueryAccessControlList(SID, identity, groups, itemNode.SecurityActions);
                    foreach (AccessControlEntry ace in assignedRights)
                        if (!ace.AccessDeny)
                            res.Add(ace.ActionId);
                }
            }

            return res;
        }

        /// <summary>
        /// Builds a list of items the current user is permitted access to
        /// </summary>
        /// <param name="items">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        /// <returns>A filtered list of configuration items to which the user has access. An empty list will be returned the user is not permitted access to any items.</returns>
        public static List<Item> BuildPermissionList(List<Item> items, string actionId)
        {
            List<Item> res = new List<Item>();
            // A denied item shows up as an exception from CheckPermission, and any exception
            // excludes the item. Unknown kinds are excluded, and kinds with null SecurityActions
            // are included without a check.
            foreach (Item item in items)
            {
                try
                {
                    ItemNode itemNode = GetItemNodeFromKind(item.FQID.Kind);
                    if (itemNode != null)
                    {
                        if (itemNode.SecurityActions != null)
                            CheckPermission(item, actionId);
                        res.Add(item); // permitted! or not implemented
                    }
                }
                catch // permission denied
                {
                }
            }
            return res;
        }

        /// <summary>
        /// Builds a list of items the current user is permitted access to
        /// </summary>
        /// <param name="items">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="serverId">The serverId to get permissions against</param>
        /// <returns>A filtered list of configuration items to which the user has access. An empty list will be returned the user is not permitted access to any items.</returns>
        public static List<Item> BuildPermissionList(List<Item> items, string actionId, ServerId serverId)
        {
            List<Item> res = new List<Item>();
            foreach (Item item in items)
            {
                try
                {
                    ItemNode itemNode = GetItemNodeFromKind(item.FQID.Kind);
                    if (itemNode != null)
                    {
                        if (itemNode.SecurityActions != null)
                            CheckPermission(item, actionId, serverId);
                        res.Add(item); // permitted! or not implemented
                    }
                }
                catch // permission denied
                {
                }
            }
            return res;
        }

        /// <summary>
        /// Builds a list of items the specified user is permitted access to
        /// </summary>
        /// <param name="items">The configuration item to check</param>
        /// <param name="actionId">The action to check</param>
        /// <param name="SID">The user to check against</param>
        /// <param name="groups">list of groups the user is member of</param>
        /// <returns>A filtered list of configuration items to which the user has access. An empty list will be returned the user is not permitted access to any items.</returns>
        public static List<Item> BuildPermissionList(List<Item> items, string actionId, string SID, List<string> groups)
        {
            // One slot per input item, so the result keeps the input order. Unknown kinds are
            // marked false and dropped. Kinds with no SecurityActions are marked true and kept
            // without a server call.
            Tuple<Item, bool>[] res = new Tuple<Item, bool>[items.Count];
            List<Item> identityCheckItems = new List<Item>();
            List<int> identityCheckItemsIndex = new List<int>();

            for (int i = 0; i < items.Count; ++i)
            {
                Item item = items[i];
                var itemNode = GetItemNodeFromKind(item.FQID.Kind);
                if (itemNode != null)
                {
                    if (itemNode.SecurityActions != null)
                    {
                        identityCheckItemsIndex.Add(i);
                        identityCheckItems.Add(item);
                    }
                    else
                    {
                        res[i] = new Tuple<Item, bool>(item, true);
                    }
                }
                else
                {
                    res[i] = new Tuple<Item, bool>(item, false);
                }
            }

            // All items that need a check go to the server in one batched call. The reply is
            // index-aligned with identityCheckItems, which is why identityCheckItemsIndex maps
            // each answer back to its slot in res. This path uses the ObjectId as is, with no
            // fallback to the server id.
            var identityCheck = SecurityClient.IsPermittedByObjectList(
                SID, groups, actionId, identityCheckItems.ConvertAll(x => x.FQID.ObjectId.ToString()).ToArray()
            );

            for (int i = 0; i < identityCheck.Length; ++i)
            {
                var item = identityCheckItems[i];
                var index = identityCheckItemsIndex[i];
                res[index] = new Tuple<Item, bool>(item, identityCheck[i]);
            }

            var resultCollection = new List<Tuple<Item, bool>>(new List<Tuple<Item, bool>>(res)
                .Where(x => x.Item2)
            );
            return new List<Item>(resultCollection.ConvertAll(x => x.Item1));
        }

        /// <summary>
        /// Takes a list of string identities - finds the ones, not known to the current device, and insert them in the device.
        /// </summary>
        /// <param name="identities">List of identities</param>
        public static void CheckIdentities(Collection<string> identities)
        {
            SecurityClient.CheckIdentities(identities);
        }

        /// <summary>
        /// Determines if the specified user is a member of the specified sid.
        /// </summary>
        /// <param name="serverId">The ServerId of the Enterprise installation to check.</param>
        /// <param name="sidIdentity">The SidIdentity of the member to verify.  This can be just the
        /// identity (obtained from ConfigurationItem.FQID.ObjectId.ToString()), or be a complete identity, 
        /// which is like (ObjectId + "." + ServerId.Id).</param>
        /// <param name="roleId">The sidIdentity of the role to check.</param>
        /// <returns>true if the user is a member of the specified role, either directly or indirectly through
        /// another role.</returns>
        public static bool IsMember(ServerId serverId, string sidIdentity, string roleId)
        {
            // All three arguments are required.
            if (serverId == null || sidIdentity == null || roleId == null)
                throw new ArgumentException("");

            SecurityClientBase securityClient = GetSecurityClient(serverId);
            if (securityClient == null)
                throw new ArgumentException("Unknown ServerId");

            return securityClient.IsMember(sidIdentity, roleId)
                ;
        }

        /// <summary>
        /// Calling this function means setting security explicit - giving the group the rights specified/inherited
        ///   from exceptions from the parent group (if inheriting is on)
        /// </summary>
        /// <param name="ids">a dictionary of group sid's with a list of members (can be sids og name)</param>
        public static void SetGroupMembers(Dictionary<string, List<string>> ids) { SecurityClient.SetGroupMembers(ids); }
        
        /// <summary>
        /// This function will in the end call to SecurityClient.SetGeneralRights - but first make sure that any
        ///  general right is supplied for all security class items that exist in security. Those whos sid is not part of 
        ///  the supplied dictionary, will get a no token item in the dictionary before the dictionary is handled.
        /// </summary>
        /// <param name="identity">dictionary of key = object/class type and the values actual rights</param>
        /// <param name="rights">General rights - can be plugin/pluginmethodRight, View/Read/Modify, Delete Rec, View Alarm, etc.</param>
        public static void SetGeneralRights(string identity, List<string> rights)
        {
            SecurityClient.SetGeneralRights(identity, rights);
        }

        /// <summary>
        /// Get a user's id via his sid
        /// Function will typically not be available with a XProtectWebclient
        /// </summary>
        /// <remarks>
        /// <para>If the function is called with a null object or an emty string, or
        /// the function is called from XProtectWebclient, the local user's id is returned.</para>
        /// </remarks>
        /// <param name="sid">The sid of the user that should be transformed into an id</param>
        /// <param name="loginSettings">logInSetting reflecting the server that holds the user</param>
        /// <returns>a UserIdentification object. If not found, the object will have Id = 0.</returns>
        public static UserIdentification GetUserIdentificationViaSid(string sid, LoginSettings loginSettings)
        {
            SecurityClientBase client = GetSecurityClient(loginSettings);
            return client.GetUserIdentificationViaSid(sid);
        }

        /// <summary>
        /// Get a user's id via his name - INTERNAL USE ONLY
        /// </summary>
        /// <remarks>
        /// <para>If the function is called with a null object or an emty string, the local user's id is returned.</para>
        /// </remarks>
        /// <param name="name">The name of the user that should be transformed into an id, if null or empty, the user id is returned</param>
        /// <param name="loginSettings">logInSetting reflecting the server that holds the user</param>
        /// <returns>a UserIdentification object. If not found, the object will have Id = 0.</returns>
        internal static UserIdentification GetUserIdentificationViaName(string name, LoginSettings loginSettings)
        {
           SecurityClientBase client = GetSecurityClient(loginSettings);
            return client.GetUserIdentificationViaName(name);
        }

		/// <summary>
		/// Checks if the specified ServerId is of a type that will allow a certain client/plugin type
		/// <para>
		/// Since XP2008 R2, it is possible to set restrictions on which clients are permitted to
		/// log in to the specific server. This method checks the ServerId's server type for those
		/// restrictions who are not implemented for a particular server type.
		/// </para>
		/// <para>
		/// This method could for example be used by an MIP plugin, to check if the ServerId it is
		/// trying to connect to, will permit an admin plugin or a smart client plugin from
		/// communicating with the particular ServerId (Management server). First validate it is not an
		/// Enterprise version if coming from Calbevia, then check if MessageCommunication.ServerId is OK,
		/// and call this method with the result.
		/// </para>
		/// </summary>
		/// <param name="serverId">The ServerId in question, that this plugin is in contact with</param>
		/// <param name="clientType">The name of plugin that this check concerns, can be "SmartClient", "MobileClient" or "WebClient"</param>
		/// <returns>False if a specific instance of the XProtect system was configured to disallow the specific client.  Returns True if the
		/// plugin is allowed or if the server is an XProtect Enterprise type</returns>
		public static bool IsClientAllowed(ServerId serverId, string clientType)
		{
			if (serverId == null)
				throw new ArgumentException("ServerId must be supplied", "serverId");
            // Enterprise and ARCUS servers carry no client restrictions.
            if (serverId.ServerType == "XPE" || serverId.ServerType == "ARCUS")
                return true;
			VideoOS.Platform.ConfigurationItems.ManagementServer msi = new VideoOS.Platform.ConfigurationItems.ManagementServer(serverId);
			if (clientType == "SmartClient")
				return msi.IsSmartClientAllowed;
			if (clientType == "MobileClient")
				return msi.IsMobileClientAllowed;
            if (clientType == "WebClient")
                return msi.IsWebClientAllowed;
			// Client types not listed here are always allowed.
			return true;
		}

        /// <summary>
        /// Check if a user has a enitrely system generic permission .
        /// </summary>
        /// <param name="serverId">The ServerId of the Enterprise installation to check.</param>
        /// <param name="securityNamespaceName">Identifier of the permission area (namespace). </param>
        /// <param name="securityAction">Identifier of the permission (action). </param>
        /// <returns>true if the user HAS the specified rights </returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static bool HasOverallPermission(ServerId serverId, string securityNamespaceName, string securityAction)
        {
            if (serverId == null)
                throw new System.ArgumentNullException("serverId");

            SecurityClientBase securityClient = GetSecurityClient(serverId);
            if (securityClient == null)
                throw new ArgumentException("Unknown ServerId");

            // Any failure in the permission query counts as "not permitted".
            try
            {
                return securityClient.HasOverallPermission(securityNamespaceName, securityAction)
                    ;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Test
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        public static void Test(string g, string[] p)
        {
            SecurityClient.CreateObjectClass(g, p);
            SecurityClient.RegisterObject(g, g);
        }


        #region private			

        internal static Binding GetBinding(ICredentials credentials, bool IsBasicUser)
        {
            // Basic users get HTTP Basic credentials over transport (HTTPS) security. Everyone
            // else gets WSHttpBinding with Windows message credentials. Both remove size quotas
            // and close within 5 seconds.
            if (IsBasicUser)
            {
                BasicHttpBinding binding = new BasicHttpBinding();
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                binding.MaxBufferPoolSize = int.MaxValue;
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
                binding.CloseTimeout = TimeSpan.FromSeconds(5);

                return binding;
            }


            WSHttpBinding ws = new WSHttpBinding();
            System.ServiceModel.WSHttpSecurity security = ws.Security;
            security.Message.ClientCredentialType = MessageCredentialType.Windows;
            ws.MaxBufferPoolSize = int.MaxValue;
            ws.MaxReceivedMessageSize = int.MaxValue;
            ws.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            ws.CloseTimeout = TimeSpan.FromSeconds(5);

            return ws;
        }

        // Used by VideoOS.Platform.ManagementServer to force these sub-classes to be added to the security configuration
        public static void InitializationCheck()
        {
            // Reading the property forces the client to be created, and with it the Live-mode
            // registration of security classes.
            var securityClient = SecurityClient.ServiceName;
        }

        internal static bool Dirty { get { return _dirty; } set { _dirty = value; } }

        /// <summary>
		/// For future use - nothing defined here yet defines what specific rights a single user or a user group has.
		/// </summary>
		public static DifferentiatedAdministrationRights DifferentiatedAdministrationRights
        {
            get { return _differentiatedAdministrationRights; }
            set { _differentiatedAdministrationRights = value; }
        }

        public static void SetPermittedAction(string identity, Item item, string actionId, bool permit)
        {
            try
            {
                string itemFQIDObjectId = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();
                AccessControlEntry ac = new AccessControlEntry();
                ac.ActionId = actionId;
                ac.Sid = identity;
                if (permit)
                    SecurityClient.AddAccessControlEntries(itemFQIDObjectId, new AccessControlEntry[] { ac });
                else
                    SecurityClient.RemoveAccessControlEntries(itemFQIDObjectId, new AccessControlEntry[] { ac });

                // Set only after the server call succeeds. Failures are logged and leave the dirty
                // flag untouched.
                _dirty = true;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::SetPermittedAction", e.Message,null);
            }
        }

        public static List<string> GetPermittedActionList(string identity, PluginDefinition pluginDefinition)
        {
            try
            {
                string itemFQIDObjectId = pluginDefinition.Id.ToString();
                List<string> res = new List<string>();
                if (pluginDefinition.SecurityActions != null && pluginDefinition.SecurityActions.Count > 0)
                {
                    var actionArray = BuildActionList(pluginDefinition.SecurityActions);
                    // The result is index-aligned with actionArray. That array includes the
                    // generated ISNOWDEFINED and ADMIN_SECURITY entries, so those can appear in
                    // the returned list.
                    var isPermittedArray = SecurityClient.IsPermittedByActionList(identity, actionArray, itemFQIDObjectId);
                    for (int i = 0; i < actionArray.Length; i++)
                    {
                        if (isPermittedArray[i])
                            res.Add(actionArray[i]);
                    }
                }
                return res;
            }
            catch(Exception e) // table was probably not up to date: 2013-07-29 - no record found on plugin definition
            {
                EnvironmentManager.Instance.Log(true, "SetPermittedAction", e.Message, new object[] {pluginDefinition});
                return new List<string>();
            }
        }

        public static List<string> GetPermittedActionList(string identity, ItemNode itemNode, Item parentItem)
        {
            try
            {
                string itemFQIDObjectId = "";
                // Without a parent item the class id is the bare kind, which matches root
                // registration. With a parent it is the combined per-parent id.
                if (parentItem != null)
                {
                    Guid parentObject = parentItem.FQID.ObjectId != Guid.Empty ? parentItem.FQID.ObjectId : parentItem.FQID.ServerId.Id;
                    itemFQIDObjectId = GuidCombine(parentObject, itemNode.ItemKind);
                }
                else
                {
                    itemFQIDObjectId = itemNode.ItemKind.ToString();
                }
                List<string> res = new List<string>();
                if (itemNode.SecurityActions != null)
                {
                    var actionArray = BuildActionList(itemNode.SecurityActions);
                    var isPermittedArray = SecurityClient.IsPermittedByActionList(identity, actionArray, itemFQIDObjectId);
                    for (int i = 0; i < actionArray.Length; i++)
                    {
                        if (isPermittedArray[i])
                            res.Add(actionArray[i]);
                    }
                }
                return res;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::GetPermittedActionList - empty list returned to application", e.Message, null);
                return new List<string>();
            }
        }

        public static List<string> GetPermittedActionList(string identity, Item item)
        {
            try
            {
                string itemFQIDObjectId = item.FQID.ObjectId != Guid.Empty ? item.FQID.ObjectId.ToString() : item.FQID.ServerId.Id.ToString();
                ItemNode itemNode = GetItemNodeFromKind(item.FQID.Kind);
                List<string> res = new List<string>();
                if (itemNode != null && itemNode.SecurityActions != null)
                {
                    string[] actionArray = BuildActionList(itemNode.SecurityActions);
                    var isPermittedArray = SecurityClient.IsPermittedByActionList(identity, actionArray, itemFQIDObjectId);
                    for (int i = 0; i < actionArray.Length; i++)
                        if (isPermittedArray[i])
                            res.Add(actionArray[i]);
                }
                return res;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::PermittedActionList", e.Message, new object[] { item });
                return new List<string>();
            }
        }

        public static void SetPermittedAction(string identity, PluginDefinition pluginDefinition, string actionId, bool permit)
        {
            try
            {
                string itemFQIDObjectId = pluginDefinition.Id.ToString();
                AccessControlEntry ac = new AccessControlEntry();
                ac.ActionId = actionId;
                ac.Sid = identity;
                if (permit)
                    SecurityClient.AddAccessControlEntries(itemFQIDObjectId, new AccessControlEntry[] { ac });
                else
                    SecurityClient.RemoveAccessControlEntries(itemFQIDObjectId, new AccessControlEntry[] { ac });

                _dirty = true;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::SetPermittedAction", e.Message, null);
            }
        }

        public static void SetPermittedAction(string identity, ItemNode itemNode, Item parentItem, string actionId, bool permit)
        {
            try
            {
                string itemFQIDObjectId = "";
                if (parentItem != null)
                {
                    Guid parentObject = parentItem.FQID.ObjectId != Guid.Empty ? parentItem.FQID.ObjectId : parentItem.FQID.ServerId.Id;
                    itemFQIDObjectId = GuidCombine(parentObject, itemNode.ItemKind);
                }
                else
                {
                    itemFQIDObjectId = itemNode.ItemKind.ToString();
                }
                AccessControlEntry ac = new AccessControlEntry();
                ac.ActionId = actionId;
                ac.Sid = identity;
                if (permit)
                    SecurityClient.AddAccessControlEntries(itemFQIDObjectId, new AccessControlEntry[] { ac });
                else
                    SecurityClient.RemoveAccessControlEntries(itemFQIDObjectId, new AccessControlEntry[] { ac });

                _dirty = true;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::SetPermittedAction", e.Message, null);
            }
        }

        private static void CheckRegisteredSecurityObjects()
        {
            try
            {
                // Verify the security actions for the pluginDefinitions
                foreach (PluginDefinition pluginDefinition in EnvironmentManager.Instance.AllPluginDefinitions)
                {
                    CheckRegisteredSecurityApplicationObjects(pluginDefinition);
                    if (pluginDefinition.ItemNodes != null && pluginDefinition.ItemNodes.Count > 0)
                        CheckRegisteredSecurityItemObjects(pluginDefinition.ItemNodes);
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::CheckRegisteredSecurityObjects", e.Message, null);
            }
        }

        private static void CheckRegisteredSecurityApplicationObjects(PluginDefinition pluginDefinition)
        {
            if (pluginDefinition.SecurityActions != null && pluginDefinition.SecurityActions.Count > 0)
            {
                String[] newActionList = BuildActionList(pluginDefinition.SecurityActions);
                try
                {
                    string id = pluginDefinition.Id.ToString();
                    // Class ids are queried in upper case but created with the id as ToString()
                    // returns it.
                    SecurityAction[] current = GetCurrentActions(id.ToUpper());
                    if (!ActionMatch(current, newActionList))
                    {
                        // A class that does not exist yet is created and also registered as an
                        // object of itself. An existing class is only widened by Sort.
                        if (current == null || current.Length == 0)
                        {
                            SecurityClient.CreateObjectClass(id, Sort(current, newActionList));

                            SecurityClient.RegisterObject(id, id);
                        }
                        else
                        {
                            SecurityClient.UpdateObjectClass(id, Sort(current, newActionList));
                        }
                        _dirty = true;
                    }
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(true, "SecurityAccess:CheckRegisteredSecurityApplicationObjects", e.Message, new Exception[] { e });
                }
            }
        }

        /// <summary>
        /// Any failure is swallowed and null is returned. Callers treat null the same as an empty
        /// list, meaning "class not registered yet", and create it.
        /// </summary>
        public static SecurityAction[] GetCurrentActions(string objectClassId)
        {
	        SecurityAction[] current = null;
			try
			{
                current = SecurityClient.QueryObjectClassActions(objectClassId);
			}
			catch (Exception) 
			{
			}
            return current;
        }

        private static void CheckRegisteredSecurityItemObjects(List<ItemNode> itemNodes)
        {
            if (itemNodes != null && itemNodes.Count > 0)
            {
                foreach (ItemNode itemNode in itemNodes)
                {
                    // Only root item nodes get a class named by their kind here. Nested nodes get
                    // per-parent classes when their parent item is registered, but their own
                    // children are still visited.
                    if (itemNode.SecurityActions != null && itemNode.ParentKind == Guid.Empty)
                    {
                        String[] newActionList = BuildActionList(itemNode.SecurityActions);
                        try
                        {
                            string id = itemNode.ItemKind.ToString();
                            SecurityAction[] current = GetCurrentActions(id.ToUpper());
                            if (!ActionMatch(current, newActionList))
                            {
                                if (current == null || current.Length == 0)
                                {
                                    SecurityClient.CreateObjectClass(id, Sort(current, newActionList));
                                    SecurityClient.RegisterObject(id, id);
                                }
                                else
                                {
                                    SecurityClient.UpdateObjectClass(id, Sort(current, newActionList));
                                }
                                _dirty = true;
                            }
                        }
                        catch (Exception e)
                        {
                            EnvironmentManager.Instance.Log(true, "MIP:CheckRegisteredSecurityItemObjects", e.Message, new Exception[] { e });
                        }
                    }
                    // Recursion stops at null or empty child lists.
                    CheckRegisteredSecurityItemObjects(itemNode.ItemNodes);
                }
            }
        }

        /// <summary>
        /// Turns the declared actions into the id list used for object classes. Both GENERIC_READ
        /// and GENERIC_WRITE are required, so an empty or incomplete list throws
        /// ImplementationMIPException. ISNOWDEFINED is always appended, and ADMIN_SECURITY is
        /// appended when it is not declared. Example: [GENERIC_READ, GENERIC_WRITE] becomes
        /// [GENERIC_READ, GENERIC_WRITE, ISNOWDEFINED, ADMIN_SECURITY]. The comparisons are exact
        /// and case-sensitive.
        /// </summary>
        private static String[] BuildActionList(List<Admin.SecurityAction> securityActions)
        {
            var hasADMIN_SECURITY = false;
            var hasGENERIC_READ = false;
            var hasGENERIC_WRITE = false;

            string[] newActionList = new string[securityActions.Count];
            for (int i = 0; i < securityActions.Count; i++){
                newActionList[i] = securityActions[i].ActionId;

                if (newActionList[i] == "GENERIC_READ")
                    hasGENERIC_READ = true;

                if (newActionList[i] == "GENERIC_WRITE")
                    hasGENERIC_WRITE = true;

                if (newActionList[i] == "ADMIN_SECURITY")
                    hasADMIN_SECURITY = true;
            }

            if (!hasGENERIC_READ)
                throw new ImplementationMIPException("SecurityActions MUST contain a GENERIC_READ");

            if (!hasGENERIC_WRITE)
                throw new ImplementationMIPException("SecurityActions MUST contain a GENERIC_WRITE");

            if (newActionList.Length > 0)
            {
                List<string> items = new List<string>(newActionList);
                // This marker action is part of every generated list, so ActionMatch compares
                // lists that already include it.
                items.Add("ISNOWDEFINED");
                
                if (!hasADMIN_SECURITY)
                    items.Add("ADMIN_SECURITY");

                return items.ToArray();
            }

            return newActionList;
        }

        private static string GuidCombine(Guid guid1, Guid guid2)
        {
            // Builds a GUID-shaped class id from the first 18 characters of the parent id and the
            // last 18 characters of the kind. The first part is "8-4-4" digits, with no trailing
            // dash, and the second part starts with that dash. Example: parent
            // 11111111-2222-3333-4444-555555555555 and kind aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee
            // give 11111111-2222-3333-dddd-eeeeeeeeeeee. This relies on Guid.ToString() using the
            // 36-character "D" format.
            return guid1.ToString().Substring(0, 18) + guid2.ToString().Substring(18);
        }

        /// <summary>
        /// A null current list counts as a mismatch, so a class that could not be queried gets
        /// created. A match needs equal lengths and every current action present in the new list.
        /// The check is ordinal and case-sensitive, and order is ignored.
        /// </summary>
        private static bool ActionMatch(SecurityAction[] current, String[] newActions)
        {
            if (current == null)
                return false;

            if (current.Length != newActions.Length)
                return false;

            foreach (SecurityAction action in current)
            {
                if (!newActions.Contains(action.ActionId))
                {
                    return false;
                }
            }
            return true;
        }
        
        private static void CheckToRegisterChildItemNodes(Item item, ItemNode itemNode)
        {
            UpdateSecurityNodeOnChilds(item, itemNode, true);
        }

        private static void CheckToUnregisterChildItemNodes(Item item, ItemNode itemNode)
        {
            UpdateSecurityNodeOnChilds(item, itemNode, false);
        }

        private static void UpdateSecurityNodeOnChilds(Item parentItem, ItemNode parentItemNode, bool make)
        {
            if (parentItemNode.ItemNodes != null)
            {
                foreach (ItemNode itemNode in parentItemNode.ItemNodes)
                {
                    if (itemNode.SecurityActions != null)
                    {
                        try
                        {
                            string newItemClassId = GetClassId(parentItem.FQID.ObjectId, itemNode.ItemKind);
                            string newItemClassIdParent = newItemClassId;

                            string[] newActionList = BuildActionList(itemNode.SecurityActions);
                            if (make)
                            {
	                            // Check if the actions match
                                SecurityAction[] current = GetCurrentActions(newItemClassId.ToUpper());
	                            // When the class exists with a different action set, this call is
	                            // made with the merged list rather than an update call.
	                            if (!ActionMatch(current, newActionList))
                                    SecurityClient.CreateObjectClass(newItemClassId, Sort(current, newActionList));
                                    
                            	// Register an instance of that class
	                            if (current == null || current.Length == 0)
                                    SecurityClient.RegisterObject(newItemClassIdParent, newItemClassId);
                            }
                            else
                            {
                                // Unregistering removes the per-parent object but leaves its class
                                // in place.
                                SecurityClient.UnregisterObject(newItemClassIdParent);
                            }
                            _dirty = true;
                        }
                        catch (Exception e)
                        {
                            EnvironmentManager.Instance.Log(true, "UpdateSecurityNodeOnChilds", e.Message, new object[] { e, parentItem });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty parent means the class is the kind itself, shared by all items of that kind.
        /// Otherwise each parent gets its own class, built by GuidCombine. RegisterItem,
        /// UpdateSecurityNodeOnChilds and the ItemNode overloads of GetPermittedActionList and
        /// SetPermittedAction must all derive ids this same way, or they address different classes.
        /// </summary>
        private static string GetClassId(Guid parentObjectId, Guid childKind)
        {
            if (parentObjectId == Guid.Empty)
                return childKind.ToString();
            return GuidCombine(parentObjectId, childKind);
        }

        /// <summary>
        /// Merges the current and new action lists without ever dropping an existing action.
        /// Current actions keep their order and new ones are appended when absent. Example: current
        /// [A, B] with new [B, C] gives [A, B, C]. An update can therefore only grow a class.
        /// </summary>
        private static string[] Sort(SecurityAction[] current, string[] actions)
        {
            var c = new List<string>();
            if (current != null){
                for (int i = 0; i < current.Length; i++)
                    c.Add(current[i].ActionId);
            }

            foreach (var item in actions)
                if (!c.Contains(item))
                    c.Add(item);

            return c.ToArray();
        }

        private static ItemNode GetItemNodeFromKind(Guid kind)
        {
            ItemNode itemNode;
            // Unknown kinds are logged and return null. Callers treat null as "deny" or "skip",
            // depending on the method.
            if (!_itemNodeByKind.Value.TryGetValue(kind, out itemNode))
            {
                EnvironmentManager.Instance.Log(true, "SecurityAccess::GetItemNodeFromKind",
                    "Failed to look up item kind: " + kind + ". Access will be denied.");
            }
            return itemNode;
        }

        private static Dictionary<Guid, ItemNode> BuildItemNodeByKind()
        {
            var itemNodeByKind = new Dictionary<Guid, ItemNode>();
            foreach (PluginDefinition pluginDefinition in EnvironmentManager.Instance.AllPluginDefinitions)
                if (pluginDefinition.ItemNodes != null && pluginDefinition.ItemNodes.Count > 0)
                    BuildItemNodeTable(pluginDefinition.ItemNodes, itemNodeByKind);
            return itemNodeByKind;
        }

        private static void BuildItemNodeTable(List<ItemNode> itemNodes, Dictionary<Guid, ItemNode> itemNodeByKind)
        {
            foreach (ItemNode itemNode in itemNodes)
            {
                ItemNode oldItemNode;
                // When two plugins declare the same kind, the last one seen wins and a warning is
                // logged.
                if (itemNodeByKind.TryGetValue(itemNode.ItemKind, out oldItemNode))
                {
                    EnvironmentManager.Instance.Log(true, "SecurityAccess::BuildItemNodeTable",
                        String.Format(CultureInfo.InvariantCulture, "Warning: Overwriting duplicate item node for kind: {0}. Previous item node: {1}, new item node: {2}",
                                      itemNode.ItemKind, oldItemNode.Name, itemNode.Name));
                }

                itemNodeByKind[itemNode.ItemKind] = itemNode;
                if (itemNode.ItemNodes != null && itemNode.ItemNodes.Count > 0)
                    BuildItemNodeTable(itemNode.ItemNodes, itemNodeByKind);
            }
        }
		#endregion														   


		#region Private variables
        private static SecurityClientBase _securityClient; // Remember the current instance of the security client.
        private static Dictionary<Guid, SecurityClientBase> _securityClients = new Dictionary<Guid, SecurityClientBase>(); // Remember instances of the security client per logged in server.
        private static ConnectionSettings _connectionSettings;

        /// <summary>
        /// Built once on first use from the plugin definitions loaded at that moment. Plugins added
        /// later are not seen.
        /// </summary>
        private static Lazy<Dictionary<Guid, ItemNode>> _itemNodeByKind = new Lazy<Dictionary<Guid, ItemNode>>(() => BuildItemNodeByKind());

        private static LoginSettings _loginSettings = null;
        /// <summary>
        /// Keyed by SID. Holds the group lists callers supplied, so SID-only checks can reuse them.
        /// </summary>
        private static Dictionary<string, List<string>> _savedMemberShips = new Dictionary<string, List<string>>();

        /// <summary>
		/// SID for Administrator with variable domain and computername
		/// But identical for all cameras (since cameras always have their guid as "computer name")
		/// </summary>
        public static readonly Guid AdministratorRoleId = new Guid("1f30d14b-ba91-4e8a-8838-eda17931f8fc");	// Guid for SID for Administrators role 1f30d14b-ba91-4e8a-8838-eda17931f8fc

		/// <summary>
		/// If a new group has been created, a new SecurityClass is created containing the definition of the rights that can
		///  be given to the users of this group. Only then is the class dirty and must be saved.
		/// </summary>
		private static bool _dirty = false;
        private static DifferentiatedAdministrationRights _differentiatedAdministrationRights = new DifferentiatedAdministrationRights();

        #endregion
    }
}
