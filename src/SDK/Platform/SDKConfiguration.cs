using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using VideoOS.Platform.Client;
using VideoOS.Platform.Login;
using VideoOS.Platform.Log;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Util;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// Overridden class to accept to a user context
    /// Provides information to serverconfiguration and finding information about specific recording servers.
    /// May be used for identifying recording servers through the wrapper classes (Recorder, IRecorder), and for finding information about searchable recording servers and custom plug-in modules. 
    /// Configuration information that is part of the plug-in configuration (ItemConfiguration and RecorderConfiguration) is handled by the GUI and server class automatically. 
    /// </summary>
    public class SDKConfiguration : Configuration
    {
        /// <summary>
        /// User context this configuration serves. The parameterless constructor builds its own
        /// context; the other constructor takes one from the caller.
        /// </summary>
        private UserContext _userContext;

        internal UserContext UserContext
        {
            get { return _userContext; }
            set { _userContext = value; }
        }

        private ISystemInfo _masterSystemInfo;
        private ConfigurationAsync _configurationAsync;

        /// <summary>
        /// Plug-in configuration cache, keyed by plug-in definition id. Each value is an
        /// XmlDocument owned by this class. Every logout or removal clears it through
        /// ClearConfigCache.
        /// </summary>
        private Hashtable _pluginCommonConfiguration = new Hashtable();
        /// <summary>
        /// Data version per cached plug-in id, stored as a boxed long.
        /// GetItemConfigurationDataVersion casts it back to long, so only long values may be stored
        /// here.
        /// </summary>
        private Hashtable _pluginCommonConfigurationDataVersion = new Hashtable();
        /// <summary>
        /// Keyed by "host:port", or by "path:port" for file URIs. AddConfiguration(ISystemInfo)
        /// builds the key and GetSlaves and the RemoveServer overloads read it, so all of them must
        /// use the same format.
        /// </summary>
        private Dictionary<string, ISystemInfo> _systemInfoList = new Dictionary<string, ISystemInfo>();
        /// <summary>
        /// Maps an item kind to the plug-in definition id last used to read it. This lets
        /// RefreshConfiguration accept a kind in place of a plug-in id.
        /// </summary>
        private Hashtable _kindToPluginId = new Hashtable();
        internal bool AutoReconnect { get; set; }
        internal bool AutoLoadConfiguration { get; set; } = false;

        private List<LoginSettings> _loginSettingsList;

        /// <summary>
        /// Constructor
        /// </summary>
        public SDKConfiguration()
        {
            //default UserContext
            UserContext userContext = new UserContext();
            userContext.CredentialCache = new CredentialCache();

            //overridden here
            userContext.Configuration = new SDKConfiguration(userContext);

            //verify there is a localhost connection
            LoginSettings loginSettings = LoginSettingsCache.GetLoginSettings("http://localhost");
            // Without cached localhost settings there is nothing to register, so construction
            // fails here rather than later.
            if (loginSettings == null)
                throw new MIPException("SDKConfiguration: LoginSettings not found for url= http://localhost");
            userContext.AddLoginSettings(loginSettings);
            ((SDKConfiguration)userContext.Configuration).AddConfiguration(userContext.LoginSettings, false);
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;

            // These fields are set after the context is built. The inner configuration created
            // above has already filled its own lists, so this instance starts with empty ones.
            _configurationAsync = new ConfigurationAsync(userContext);
            _loginSettingsList = new List<LoginSettings>();
            this._userContext = userContext;
            _systemInfoList = new Dictionary<string, ISystemInfo>();
        }

        public SDKConfiguration(UserContext userContext)
        {
            _configurationAsync = new ConfigurationAsync(userContext);
            _loginSettingsList = new List<LoginSettings>();
            this._userContext = userContext;
            _systemInfoList = new Dictionary<string, ISystemInfo>();
        }

        public override FQID ServerFQID
        {
            get
            {
                // With no master registered, a placeholder server id for "localhost" port 80 with
                // an empty Guid is returned. Callers always get a non-null FQID.
                if (_masterSystemInfo != null)
                    return new FQID(_masterSystemInfo.ServerId, FolderType.SystemDefined, Kind.Server);
                return
                    new FQID(
                        new ServerId("XP", "localhost", 80, System.Guid.Empty) { UserContext = this._userContext },
                        FolderType.SystemDefined, Kind.Server);
            }
        }

        /// <summary>
        /// Updates the master's id and server type only. The name must equal safeDnsName exactly,
        /// or equal name2 ignoring case. Any other name is ignored.
        /// </summary>
        internal void UpdateServerId(string safeDnsName, string name2, System.Guid id, VideoOS.Platform.SDK.Config.ServerTypes serverType)
        {
            if (_masterSystemInfo != null)
            {
                if ((_masterSystemInfo.Name == safeDnsName) || (string.Compare(_masterSystemInfo.Name, name2, StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    _masterSystemInfo.UpdateServerId(id, serverType);
                }
            }

        }

        /// <summary>
        /// Name of the server to which the configuration points.
        /// </summary>
        public override string ServerName
        {
            get
            {
                if (_masterSystemInfo != null)
                    return _masterSystemInfo.ServerId.ServerHostname;
                // Same fallback host as ServerFQID when no master is registered.
                return "localhost";
            }
        }

        /// <summary>
        /// [Obsolete]
        /// </summary>
        public List<LoginSettings> LoginSettingsList
        {
            get { return _loginSettingsList; }
        }

        /// <summary>
        /// [Obsolete]
        /// </summary>
        public void AddConfiguration(List<LoginSettings> servers, bool loadEnterpriseSlavesSeperately = false)
        {
            AddConfiguration(servers, loadEnterpriseSlavesSeperately, true);
        }

        /// <summary>
        /// [Obsolete]
        /// </summary>
        public void AddConfiguration(List<LoginSettings> servers, bool loadEnterpriseSlavesSeperately, bool loadSubSitesAfterwards)
        {
            if (servers == null || servers.Count <= 0)
                return;

            try
            {
                foreach (LoginSettings loginSettings in servers)
                {
                    string safeHostname = loginSettings.Uri.Host;
                    // check for duplicates
                    if (loginSettings.Uri.Scheme != Uri.UriSchemeFile && LookupSystemInfo(safeHostname, loginSettings.Uri.Port) != null)
                    {
                        EnvironmentManager.Instance.Log(true,
                            "Configuration Initialization", "Duplicate serverid:" + safeHostname);
                    }
                    else if (loginSettings.Uri.Scheme == Uri.UriSchemeFile)
                    {
                        var systemInfo = new DBSystemInfo(loginSettings, _userContext);
                        AddConfiguration(systemInfo);
                        if (_masterSystemInfo == null)
                            _masterSystemInfo = systemInfo;
                    }
                    else
                    {
                        // Entries added through this path are always created as a Master site.
                        var systemInfo = CreateSystemInfo(loginSettings, _userContext, SiteServerType.Master, loadEnterpriseSlavesSeperately, loadSubSitesAfterwards);
                        AddConfiguration(systemInfo);
                        if (_masterSystemInfo == null)
                            _masterSystemInfo = systemInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handled here and never reach the caller.
                EnvironmentManager.Instance.ExceptionHandler("Configuration Initialization", ex);
            }
        }

        /// <summary>
        /// [Obsolete]
        /// </summary>
        public void AddConfiguration(LoginSettings loginSettings, bool loadEnterpriseSlavesSeperately)
        {
            AddConfiguration(loginSettings, loadEnterpriseSlavesSeperately, true);
        }

        /// <summary>
        /// [Obsolete]
        /// </summary>
        public void AddConfiguration(LoginSettings loginSettings, bool loadEnterpriseSlavesSeperately,
            bool loadSubSitesAfterwards)
        {
            // A null login does nothing.
            if (loginSettings == null)
                return;

            try
            {
                string safeHostname = loginSettings.Uri.Host;
                if (loginSettings.Uri.Scheme == Uri.UriSchemeFile)
                    safeHostname = loginSettings.Uri.AbsolutePath;

                // check for duplicates
                if (LookupSystemInfo(safeHostname, loginSettings.Uri.Port) != null)
                {
                    EnvironmentManager.Instance.Log(true,
                        "Configuration Initialization", "Duplicate serverid:" + safeHostname);
                }
                else if (loginSettings.Uri.Scheme == Uri.UriSchemeFile)
                {
                    var systemInfo = new DBSystemInfo(loginSettings, _userContext);
                    AddConfiguration(systemInfo);
                    if (_masterSystemInfo == null)
                        _masterSystemInfo = systemInfo;
                }
                else
                {
                    var systemInfo = CreateSystemInfo(loginSettings, _userContext, SiteServerType.Master, loadEnterpriseSlavesSeperately, loadSubSitesAfterwards);
                    AddConfiguration(systemInfo);
                    if (_masterSystemInfo == null)
                        _masterSystemInfo = systemInfo;
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("Configuration Initialization", ex);
            }
        }

        /// <summary>
        /// Builds a SystemInfo from the login and derives the authentication type from the
        /// credentials in the cache. Negotiate is checked before Basic.
        /// </summary>
        internal static SystemInfo CreateSystemInfo(LoginSettings loginSettings, UserContext userContext, SiteServerType siteServerType,
            bool loadEnterpriseSlavesSeperately, bool loadSubSitesAfterwards)
        {
            var systemInfo = new SystemInfo(loginSettings, userContext);
            systemInfo.LoadEnterpriseSlavesSeperately = loadEnterpriseSlavesSeperately;
            systemInfo.LoadSubSitesAfterwards = loadSubSitesAfterwards;
            systemInfo.Name = loginSettings.Name;
            systemInfo.SiteServerType = siteServerType;

            try
            {
                NetworkCredential networkCredential = loginSettings.CredentialCache.GetCredential(loginSettings.Uri, "Negotiate");
                if (networkCredential != null)
                {
                    // A Negotiate credential with an empty user name means the logged-in Windows
                    // account. Any other user name means explicit Windows credentials.
                    if (networkCredential.UserName == "")
                        systemInfo.AuthenticationType = AuthenticationType.WindowsDefault;
                    else
                        systemInfo.AuthenticationType = AuthenticationType.Windows;
                }
                else
                {
                    networkCredential = loginSettings.CredentialCache.GetCredential(loginSettings.Uri, "Basic");
                    if (networkCredential != null)
                        systemInfo.AuthenticationType = AuthenticationType.Basic;
                }
            }
            catch { }
            return systemInfo;
        }

        /// <summary>
        /// Add servers to connect with. Hosting servers are also connected.
        /// </summary>
        internal void AddConfiguration(ISystemInfo sysinfo)
        {
            //protects the _systemInfoList list for concurrent writes (.Net collection is concurrent reentrant only)
            lock (this)
            {
                string safeHostname = sysinfo.LoginSettings.Uri.Host;
                if (sysinfo.LoginSettings.Uri.Scheme == Uri.UriSchemeFile)
                    safeHostname = sysinfo.LoginSettings.Uri.AbsolutePath;

                // check for duplicates
                if (LookupSystemInfo(safeHostname, sysinfo.LoginSettings.Uri.Port) != null)
                {
                    EnvironmentManager.Instance.Log(true,
                        "Configuration Initialization", "Duplicate serverid:" + safeHostname);
                }
                else
                {
                    // Example key: host "srv1" on port 80 gives "srv1:80". Dictionary.Add would
                    // throw on a repeated key, and the duplicate check above prevents that.
                    _systemInfoList.Add(safeHostname + ":" + sysinfo.LoginSettings.Uri.Port, sysinfo);
                    _loginSettingsList.Add(sysinfo.LoginSettings);

                    // The user context list is checked first so the same LoginSettings object is
                    // never added twice.
                    if (!_userContext.LoginSettings.Contains(sysinfo.LoginSettings))
                        _userContext.AddLoginSettings(sysinfo.LoginSettings);
                    // The shared login cache is only updated when no user context is in use, which
                    // keeps per-context logins out of the process-wide cache.
                    if(!EnvironmentManager.UsingUserContext)
                        LoginSettingsCache.AddLoginSettings(sysinfo.LoginSettings);
                }
            }
        }

        /// <summary>
        /// Create a CredentialCache for user/password login
        /// </summary>
        /// <param name="serverAddress"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="basicUser"></param>
        /// <returns></returns>
        internal static CredentialCache GetNetworkCredentialCache(Uri serverAddress, string userName,
            string password, bool basicUser)
        {
            // Builds a cache holding one credential for serverAddress: Basic when basicUser is
            // true, Negotiate otherwise. CreateSystemInfo reads it back with the same scheme
            // names.
            string authenticationMethod;

            if (basicUser)
                authenticationMethod = "Basic";
            else
                authenticationMethod = "Negotiate";

            var networkCredential = VideoOS.Platform.Login.Util.BuildNetworkCredential(serverAddress, userName, password, authenticationMethod);

            var credentialCache = new CredentialCache
            {
                {serverAddress, authenticationMethod, networkCredential}
            };
            return credentialCache;
        }

        /// <summary>
        /// Find information about a specific recording server based on its id. 
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        internal ISystemInfo GetSystemInfo(Guid systemId)
        {
            // Linear scan. Returns the first match, or null when the id is not registered.
            foreach (var systemInfo in _systemInfoList.Values)
            {
                if (systemInfo.Id == systemId)
                    return systemInfo;
            }

            return null;
        }

        /// <summary>
        /// Find information about a specific recording server based on its URI.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        internal ISystemInfo GetSystemInfo(Uri uri)
        {
            foreach (var systemInfo in _systemInfoList.Values)
            {
                // Exact Uri equality is tried first. UriUtil.UriEqual then covers URIs that are
                // written differently.
                if (systemInfo.LoginSettings.Uri.Equals(uri) || UriUtil.UriEqual(uri, systemInfo.LoginSettings.Uri))
                    return systemInfo;
            }

            return null;
        }

        /// <summary>
        /// Same as TryConnect.
        /// </summary>
        /// <param name="uri">URI of the server to connect with.</param>
        /// <returns>True if a connection was established.</returns>
        public bool TryLogin(Uri uri)
        {
            return TryConnect(uri);
        }

        /// <summary>
        /// Try to establish a non-blocking connection to a recording server.
        /// If the recording server is down, AuthenticationRetry, ServerRetry, PopulateRetry and ReverseConfigurationRetry should be set to 
        /// true. The rest happens in a separate asynchronous thread. 
        /// </summary>
        /// <param name="uri">URI of the server to connect with. It will only attempt to connect with the
        /// server if its URI matches one of the hostname supplied when the configuration was initialized. (If there is a port specified as part of the URI, the connection must use the same port.)</param>
        /// <returns>True if a connection was established.</returns>
        public bool TryConnect(Uri uri)
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    // A file URI has an empty DnsSafeHost, so any file URI matches the first
                    // file-based entry.
                    if (systemInfo.LoginSettings.Uri.Equals(uri) || (uri.DnsSafeHost == systemInfo.LoginSettings.Uri.DnsSafeHost))
                    {
                        systemInfo.Populate();
                        if (systemInfo.IsConnected)
                            Server.ParallelHandler.AddSlaveConfigurations(systemInfo);
                        return systemInfo.IsConnected;
                    }
                }
            }

            // Reached only when no registered server matches the URI.
            EnvironmentManager.Instance.Log(true, "Configuration.TryConnect(Uri)", @"Server URI not found:" + uri);
            return false;
        }

        /// <summary>
        /// Method to use together with configuration initialized to lazy login.
        /// The exception occurring must be read as a parameter to LastException while the one stored in ISystemInfo
        /// is cleared.
        /// </summary>
        /// <returns>the last 'unchecked' exception for a connect, login or populate</returns>
        public Exception LastException(Uri uri)
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.LoginSettings.Uri.Equals(uri) || (uri.DnsSafeHost == systemInfo.LoginSettings.Uri.DnsSafeHost))
                    {
                        Exception retValue = systemInfo.LastException;
                        systemInfo.LastException = null;
                        return retValue;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Create connection to a specific recording server. When the connection is finished the configuration
        /// utility returns True or False to indicate if it was successful or not.
        /// </summary>
        /// <param name="serverAddress">URI of the server to connect with. It will only attempt to connect with the
        /// server if its URI matches one of the hostname supplied when the configuration was initialized. (If there is a port specified as part of the URI, the connection must use the same port.)</param>
        /// <returns>True if a connection was established.</returns>
        internal bool TryLoadConfiguration(Uri serverAddress)
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    // The empty-host guard stops two file URIs from matching each other by their
                    // empty DnsSafeHost.
                    if (systemInfo.LoginSettings.Uri.Equals(serverAddress) || (serverAddress.DnsSafeHost == systemInfo.LoginSettings.Uri.DnsSafeHost && serverAddress.DnsSafeHost != ""))
                    {
                        systemInfo.Populate();
                        if (systemInfo.IsConnected)
                            Server.ParallelHandler.AddSlaveConfigurations(systemInfo);
                        return systemInfo.IsConnected;
                    }
                }
            }

            EnvironmentManager.Instance.Log(true, "SDKConfiguration.TryLoadConfiguration(Uri)",
                "Invalid server URI");
            return false;
        }

        /// <summary>
        /// Checks a login is in place for the server and signs on to the server if not
        ///   - used after SetPendingAccessToken
        /// </summary>
        public void AutoStartLoginForAllServers()
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (!systemInfo.IsLoggedIn())
                    {
                        try
                        {
                            // A failed login turns on connect retry for that server; the exception
                            // path does not.
                            if (!systemInfo.Login())
                                systemInfo.SetConnectRetry(true);
                            else
                            {
                                // When a client type is set, a server that does not allow it is
                                // logged out again before the exception, so no session stays open.
                                // The exception ends up in LastException.
                                if (!String.IsNullOrEmpty(UserContext.ClientType))
                                {
                                    if (!VideoOS.Platform.Util.SecurityAccess.IsClientAllowed(systemInfo.ServerId,
                                            UserContext.ClientType))
                                    {
                                        systemInfo.Logout();

                                        throw new ClientTypeNotAllowedMIPException("Client type not allowed");
                                    }
                                }

                                // Populate runs only after a successful login and client type
                                // check.
                                systemInfo.Populate();
                            }

                        }
                        catch (Exception e)
                        {
                            systemInfo.LastException = e;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Login options are applied only when a login actually happens. A server that is already
        /// logged in keeps its earlier options.
        /// </summary>
        internal bool Login(Uri serverAddress, bool loadEnterpriseSlavesSeperately = false, bool loadSubSitesAfterwards = true)
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.LoginSettings.Uri.Equals(serverAddress) || (UriUtil.UriEqual(serverAddress, systemInfo.LoginSettings.Uri)))
                    {
                        if (!systemInfo.IsLoggedIn())
                        {
                            // Clearing here means a later LastException call reports only the
                            // result of this attempt.
                            systemInfo.LastException = null; // clear exception on login
                            systemInfo.LoadEnterpriseSlavesSeperately = loadEnterpriseSlavesSeperately;
                            systemInfo.LoadSubSitesAfterwards = loadSubSitesAfterwards;
                            systemInfo.Login();
                        }

                        return systemInfo.IsLoggedIn();
                    }
                }
            }

            EnvironmentManager.Instance.Log(true, "SDKConfiguration.Login(Uri)",
                "Unable to login on server URI=" + serverAddress);
            return false;
        }

        /// <summary>
        /// Checks if connection with specific server is successful.
        /// </summary>
        /// <param name="uri">URI of the server to check for connection to.</param>
        /// <returns>True if connection is successful.</returns>
        public bool IsLoggedIn(Uri uri)
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.LoginSettings.Uri.Equals(uri) || (uri.DnsSafeHost == systemInfo.LoginSettings.Uri.DnsSafeHost))
                    {
                        return systemInfo.IsLoggedIn();
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Logout from a specific recording server.
        /// </summary>
        /// <param name="uri">URI of the server to logout.</param>
        /// <returns>True if the system context is found.</returns>
        public bool Logout(Uri uri)
        {
            // The plug-in cache is cleared even when the URI is not found.
            ClearConfigCache();

            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.LoginSettings.Uri.Equals(uri) || (uri.DnsSafeHost == systemInfo.LoginSettings.Uri.DnsSafeHost))
                    {
                        // Order: security access first, then the message channel, then the log
                        // client, then the session itself.
                        VideoOS.Platform.Util.SecurityAccess.Logout(systemInfo.LoginSettings);
                        MessageCommunicationManager.Stop(systemInfo.ServerId);
                        LogClient.Instance.Close(systemInfo.ServerId.Id);
                        systemInfo.Logout();
                        return true;
                    }
                }
            }

            EnvironmentManager.Instance.Log(true, "SDKConfiguration.Logout(Uri)", @"Unable to find URI=" + uri);
            return false;
        }

        /// <summary>
        /// Logs off every server but keeps the registrations, so a later Login can use them again.
        /// RemoveAllServers drops them.
        /// </summary>
        internal void LogoutAllServers()
        {
            ClearConfigCache();

            // Disconnect from servers
            VideoOS.Platform.Util.SecurityAccess.Logoff();
            foreach (var systemInfo in _systemInfoList.Values)
            {
                MessageCommunicationManager.Stop(systemInfo.ServerId);
                LogClient.Instance.Close(systemInfo.ServerId.Id);
                systemInfo.Logout();
            }
        }

        /// <summary>
        /// Disconnect from all servers and remove configuration information.
        /// </summary>
        public void RemoveAllServers()
        {
            ClearConfigCache();

            // Disconnect from servers
            VideoOS.Platform.Util.SecurityAccess.Logoff();
            foreach (var systemInfo in _systemInfoList.Values)
            {
                MessageCommunicationManager.Stop(systemInfo.ServerId);
                LogClient.Instance.Close(systemInfo.ServerId.Id);
                systemInfo.Logout();
            }

            // New collections are created instead of clearing the old ones. Anyone holding the
            // dictionary from SystemInfoList still sees the old entries.
            _systemInfoList = new Dictionary<string, ISystemInfo>();
            _loginSettingsList = new List<LoginSettings>();
            _userContext.LoginSettings.Clear();
            _masterSystemInfo = null;
        }

        /// <summary>
        /// Returns the dictionary keys of the registered entries whose id is in
        /// systemInfo.SlaveIds. Slave ids with no registered entry are skipped.
        /// </summary>
        private List<string> GetSlaves(ISystemInfo systemInfo)
        {
            var slaveServers = new List<string>();

            foreach (Guid slaveId in systemInfo.SlaveIds)
            {
                foreach (string s in _systemInfoList.Keys)
                {
                    ISystemInfo info = _systemInfoList[s];
                    if (info.Id == slaveId)
                        slaveServers.Add(s);
                }
            }
            return slaveServers;
        }

        /// <summary>
        /// Disconnect from specific server and remove configuration information.
        /// </summary>
        /// <param name="id">Unique id for the recording server.</param>
        public void RemoveServer(Guid id)
        {
            ClearConfigCache();

            var systemDeleteList = new List<string>();

            // Keys are collected and removed after the loop, because removing from a Dictionary
            // while enumerating it throws.
            foreach (string name in _systemInfoList.Keys)
            {
                ISystemInfo info = _systemInfoList[name];
                if (info.Id == id)
                {
                    MessageCommunicationManager.Stop(info.ServerId);
                    info.Disconnect();
                    systemDeleteList.Add(name);
                    systemDeleteList.AddRange((GetSlaves(info)));

                    if (_loginSettingsList.Contains(info.LoginSettings))
                        _loginSettingsList.Remove(info.LoginSettings);
                    if (_userContext.LoginSettings.Contains(info.LoginSettings))
                        _userContext.LoginSettings.Remove(info.LoginSettings);

                    // The master reference is cleared only when the master itself is removed.
                    if (_masterSystemInfo != info)
                        break;
                    _masterSystemInfo = null;
                    break;
                }
            }

            foreach (string name in systemDeleteList)
                _systemInfoList.Remove(name);
        }

        /// <summary>
        /// Disconnect from specific server and remove configuration information.
        /// </summary>
        /// <param name="uri">URI for the recording server.</param>
        public LoginSettings RemoveServer(Uri uri)
        {
            LoginSettings retLoginSettings = null;

            ClearConfigCache();

            var systemDeleteList = new List<string>();

            foreach (string key in _systemInfoList.Keys)
            {
                ISystemInfo info = _systemInfoList[key];

                if (info.LoginSettings.Uri.Equals(uri) || (uri.DnsSafeHost == info.LoginSettings.Uri.DnsSafeHost))
                {
                    MessageCommunicationManager.Stop(info.ServerId);
                    info.Disconnect();
                    systemDeleteList.Add(key);
                    systemDeleteList.AddRange((GetSlaves(info)));
                    retLoginSettings = info.LoginSettings;

                    if (_loginSettingsList.Contains(info.LoginSettings))
                        _loginSettingsList.Remove(info.LoginSettings);
                    if (_userContext.LoginSettings.Contains(info.LoginSettings))
                        _userContext.LoginSettings.Remove(info.LoginSettings);

                    if (_masterSystemInfo != info)
                        break;
                    _masterSystemInfo = null;
                    break;
                }
            }

            foreach (string name in systemDeleteList)
                _systemInfoList.Remove(name);

            return retLoginSettings;
        }

        /// <summary>
        /// Drops all cached plug-in configurations and their versions, so the next read goes to the
        /// server. The activated license is reloaded at the same time.
        /// </summary>
        private void ClearConfigCache()
        {
            _pluginCommonConfiguration.Clear();
            _pluginCommonConfigurationDataVersion.Clear();
            EnvironmentManager.Instance.LicenseManager.ReloadActivatedLicense();
        }

        /// <summary>
        /// Checks that the communication with a server is functional.
        /// </summary>
        /// <param name="uri">URI for the recording server.</param>
        /// <returns>True if a server communication check succeeds.</returns>
        internal bool CheckServerConnection(Uri uri)
        {
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.LoginSettings.Uri.Equals(uri) || (UriUtil.UriEqual(uri, systemInfo.LoginSettings.Uri)))
                        return systemInfo.ServerConnectionCheck();
                }
            }

            return false;
        }

        /// <summary>
        /// Closes the configuration. All servers are disconnected if connected.
        /// </summary>
        public void Close()
        {
            ClearConfigCache();
            
            if (_systemInfoList != null)
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.IsConnected)
                        systemInfo.Disconnect();
                }

                _systemInfoList = new Dictionary<string, ISystemInfo>();
            }
        }

        /// <summary>
        /// Retrieves all items configurations. This can be large and should only be done when needed.
        /// Currently is only used from the Process plug-in element configuration.
        /// </summary>
        /// <returns>All items</returns>
        public override List<Item> GetItems()
        {
            // Guid.Empty is passed as the server filter.
            return (_configurationAsync.GetItems(Guid.Empty, ItemHierarchy.UserDefined));
        }

        /// <summary>
        /// Retrieves all items configurations. This can be large and should only be done when needed.
        /// </summary>
        /// <param name="itemHierarchy">The item hierarchy to use when performing the operation.</param>
        /// <returns>All items</returns>
        public override List<Item> GetItems(ItemHierarchy itemHierarchy)
        {
            return (_configurationAsync.GetItems(Guid.Empty, itemHierarchy));
        }

        /// <summary>
        /// Retrieves all items configurations. This can be large and should only be done when needed.
        /// Currently is only used from the Process plug-in element configuration.
        /// </summary>
        /// <returns>All items</returns>
        public override void GetItemsAsync(AsyncItemsHandler handler, Control control, Object callerReference)
        {
            _configurationAsync.RequestAsyncItems(handler, control, callerReference);
        }

        /// <summary>
        /// Get configuration object which represent a physical or logical item (e.g. camera image or alarm source) 
        /// by Fully Qualifed Identification. 
        /// </summary>
        /// <param name="fqid">The identifier of the server.</param>
        /// <returns>Item configuration</returns>
        public override Item GetItem(FQID fqid)
        {
            return _configurationAsync.LookupItem(fqid);
        }

        /// <summary>
        /// Get Item from item configuration based on fqid. This is the preferred way to get Item configuration information.
        /// </summary>
        /// <param name="fqid">The identifier of the item.</param>
        /// <param name="handler">The item handler to use when performing the operation.</param>
        /// <param name="control">The control.</param>
        /// <param name="callerReference">A reference to the caller.</param>
        /// <returns>
        /// Item configuration
        /// </returns>
        public override void GetItemAsync(FQID fqid, AsyncItemHandler handler, Control control, Object callerReference)
        {
            _configurationAsync.RequestAsyncLookupItem(fqid, handler, control, callerReference);
        }

        /// <summary>
        /// Get Item from item configuration based on an objectId and kind. ServerId must be included.
        /// </summary>
        /// <param name="serverId">Server Id to limit search to one server</param>
        /// <param name="objectId">guid for the object, not the device ID</param>
        /// <param name="kind">guid for the kind. If empty all kinds items with the objectId will be returned.</param>
        /// <returns>Item information</returns>
        public override Item GetItem(ServerId serverId, Guid objectId, Guid kind)
        {
            return _configurationAsync.LookupItem(serverId, objectId, kind);
        }

        /// <summary>
        /// Get Item from item configuration based on an objectId and kind.
        /// </summary>
        /// <param name="objectId">guid for the object, not the device ID</param>
        /// <param name="kind">guid for the kind. If empty all kinds items with the objectId will be returned.</param>
        /// <returns>Item information</returns>
        public override Item GetItem(Guid objectId, Guid kind)
        {
            return _configurationAsync.LookupItem(objectId, kind);
        }

        /// <summary>
        /// Get all items based on the kind specified.
        /// </summary>
        /// <param name="kind">Type of item to search for (target kind).</param>
        /// <returns>List of all items from all servers</returns>
        public override List<Item> GetItemsByKind(Guid kind)
        {
            return _configurationAsync.GetAllOfKind(kind, ItemHierarchy.UserDefined);
        }

        /// <summary>
        /// Get all items based on the kind specified.
        /// </summary>
        /// <param name="kind">Type of item to search for (target kind).</param>
        /// <param name="itemHierarchy">The item hierarchy to use when performing the operation.</param>
        /// <returns>List of all items from all servers</returns>
        public override List<Item> GetItemsByKind(Guid kind, ItemHierarchy itemHierarchy)
        {
            return _configurationAsync.GetAllOfKind(kind, itemHierarchy);
        }


        /// <summary>
        /// Retrieves the custom configuration from the recording server for a specific plug-in.
        /// Triggers or early events MUST be loaded by calling this method at startup.
        /// 
        /// This is not to be used for item and recorder specific plug-in configuration.
        /// </summary>
        /// <param name="platformDefinitionId">The GUID defined in the plugin definition.</param>
        /// <returns>Plug-in configuration.</returns>
        internal System.Xml.XmlNode GetPluginConfiguration(Guid platformDefinitionId, out bool wasEmpty)
        {
            try
            {
                wasEmpty = true;
                // With no master server, null is returned and wasEmpty stays true.
                if (_masterSystemInfo == null)
                    return null;

                // Only a missing cache entry causes a server read. Once cached, the same document
                // is returned until RefreshConfiguration or ClearConfigCache removes it.
                if (_pluginCommonConfiguration[platformDefinitionId] == null)
                {
                    int dataVersion = 0;
                    var configurationNode = _configurationAsync.GetConfiguration(_masterSystemInfo.ServerId, platformDefinitionId,
                        out dataVersion, false);
                    if (configurationNode != null)
                    {
                        // The node is re-parsed into a new document, so the cached copy does not
                        // share nodes with the object returned by the async layer.
                        var xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(configurationNode.OuterXml);
                        _pluginCommonConfiguration[platformDefinitionId] = xmlDocument;
                        _pluginCommonConfigurationDataVersion[platformDefinitionId] = Convert.ToInt64(dataVersion);
                    }
                }

                var buffer = (XmlDocument)_pluginCommonConfiguration[platformDefinitionId];
                // When the server has nothing, an empty skeleton is cached with version 0. Later
                // calls then report wasEmpty as false, because the entry now exists.
                if (buffer == null)
                {
                    wasEmpty = true;

                    buffer = new XmlDocument();
                    var configNode = CreateInitialXml(platformDefinitionId);
                    buffer.LoadXml(configNode);
                    _pluginCommonConfiguration[platformDefinitionId] = buffer;
                    _pluginCommonConfigurationDataVersion[platformDefinitionId] = Convert.ToInt64(0);
                }
                else
                    wasEmpty = false;

                var xmlRoot = buffer.SelectSingleNode("/PlatformConfiguration");
                return xmlRoot;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "Configuration.GetPluginConfiguration", e.Message, new Exception[] { e });
                // Logged and rethrown. Callers that catch it, such as GetItemConfigurations,
                // decide what to return.
                throw;
            }
        }

        /// <summary>
        /// Minimal document with one empty Configurations element, for example a
        /// PlatformConfiguration element whose ID attribute is the plug-in Guid.
        /// </summary>
        private static string CreateInitialXml(Guid platformDefinitionId)
        {
            return "<PlatformConfiguration ID=\"" + platformDefinitionId + "\"><Configurations /></PlatformConfiguration>";
        }

        /// <summary>
        /// Retrieves a list of item configurations based on the kind parameter
        /// </summary>
        /// <param name="serverId">Identify the server for the pluginDefinitionId</param>
        /// <param name="pluginDefinitionId">Referring to the plug-in</param>
        /// <param name="parentItem">Optional Fixation filter. This could for instance be specific client views or maps.</param>
        /// <param name="kind">Identity of the item to search for.</param>
        /// <returns>Item configuration of all found configurations as items.</returns>
        public override List<Item> GetItemConfigurations(ServerId serverId, Guid pluginDefinitionId, Item parentItem, Guid kind)
        {
            int dataVersion;
            var dataNode =
                _configurationAsync.GetConfiguration(serverId, pluginDefinitionId, out dataVersion, false);
            var items = new List<Item>();

            if (kind == Guid.Empty || dataNode == null)
                return items;

            // Items are stored as elements named "GUID" followed by the kind in the default Guid
            // format, for example "GUID" followed by the 36-character kind text.
            var nodeList = dataNode.SelectNodes("Configurations/GUID" + kind);
            if (nodeList != null)
            {
                foreach (XmlNode node in nodeList)
                {
                    var item = VideoOS.Platform.Util.ConfigurationUtil.DeserializeItem(node);
                    item.FQID.ServerId.UserContext = this.UserContext;
                    // With a parent, an item is kept when its ParentId equals the parent's object
                    // id or the parent's server id.
                    if (parentItem == null)
                        items.Add(item);
                    else if (item.FQID.ParentId == parentItem.FQID.ObjectId ||
                             item.FQID.ParentId == parentItem.FQID.ServerId.Id)
                        items.Add(item);
                }
            }

            return items;
        }

        /// <summary>
        /// Gets a specific item configuration
        /// </summary>
        /// <param name="serverId">Identification of the server on an Enterprise system.</param>
        /// <param name="pluginDefinitionId">Identification of a specific plug-in.</param>
        /// <param name="kind">Item kind</param>
        /// <param name="objectId">Object id, as specified in the ItemIdentifierType class. (Type part of identifier.)</param>
        /// <returns>The configuration object.</returns>
        public override Item GetItemConfiguration(ServerId serverId, Guid pluginDefinitionId, Guid kind, Guid objectId)
        {
            if (kind == Guid.Empty)
                return null;

            int dataVersion;
            var dataNode = _configurationAsync.GetConfiguration(serverId, pluginDefinitionId, out dataVersion, false);

            if (dataNode == null)
                return null;

            // Selects one item by its itemID attribute under the kind element. A missing item
            // returns null.
            var configurationNode = dataNode.SelectSingleNode("Configurations/GUID" + kind + "[@itemID=\"" +
                                                              objectId + "\"]");
            if (configurationNode == null)
                return null;

            var item = VideoOS.Platform.Util.ConfigurationUtil.DeserializeItem(configurationNode);
            item.FQID.ServerId.UserContext = this.UserContext;
            return item;
        }

        /// <summary>
        /// Same lookup as GetItemConfiguration, but returns the raw node and also hands back the
        /// root and version for saving. Both out values are null and 0 when the kind is empty or
        /// the server has no data.
        /// </summary>
        private XmlNode GetItemConfigurationAsXml(ServerId serverId, Guid pluginDefinitionId, Guid kind, Guid objectId, out XmlNode rootNode, out int dataVersion)
        {
            rootNode = null;
            dataVersion = 0;
            if (kind == Guid.Empty)
                return null;

            rootNode = _configurationAsync.GetConfiguration(serverId, pluginDefinitionId, out dataVersion, false);
            if (rootNode == null)
                return null;

            var configurationNode = rootNode.SelectSingleNode("Configurations/GUID" + kind + "[@itemID=\"" +
                                                              objectId + "\"]");
            return configurationNode;
        }

        /// <summary>
        /// Gets all configurations of a specific kind.
        /// This method must be used to find last configurations size and alamrs (OBSOLETE)
        /// </summary>
        /// <param name="platformDefinitionId">Indentify the plug-in module</param>
        /// <param name="parentItem">Upstream item (for fixation)</param>
        /// <param name="kind">Item type</param>
        /// <returns>List of matching configurations</returns>
        public override List<Item> GetItemConfigurations(Guid platformDefinitionId, Item parentItem, Guid kind)
        {
            // Records which plug-in owns the kind before reading, so RefreshConfiguration can
            // later map the kind back to its plug-in.
            try
            {
                _kindToPluginId[kind] = platformDefinitionId;
                var items = new List<Item>();

                bool wasEmpty;
                var node = GetPluginConfiguration(platformDefinitionId, out wasEmpty);
                if (kind == Guid.Empty || node == null)
                    return items;

                var nodeList = node.SelectNodes("Configurations/GUID" + kind);
                if (nodeList != null)
                {
                    foreach (XmlNode buffer in nodeList)
                    {
                        var item = VideoOS.Platform.Util.ConfigurationUtil.DeserializeItem(buffer);
                        item.FQID.ServerId.UserContext = this.UserContext;
                        if (parentItem == null)
                            items.Add(item);
                        else if (item.FQID.ParentId == parentItem.FQID.ObjectId ||
                                 item.FQID.ParentId == parentItem.FQID.ServerId.Id)
                            items.Add(item);
                    }
                }

                return items;
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("GetConfigurationForItemType", ex);
                // Unlike the server-specific overload, failures here return null instead of an
                // empty list.
                return null;
            }
        }

        /// <summary>
        /// Gets Configuration for a specific item.
        /// </summary>
        /// <param name="platformDefinitionId">the guid string defined in the plugin definition or type name</param>
        /// <param name="itemKind">kind of the item in the configuration to retrieve</param>
        /// <param name="itemId">ID of the item to retrieve</param>
        /// <returns>the configuration for the item</returns>
        public override Item GetItemConfiguration(Guid platformDefinitionId, Guid itemKind, Guid itemId)
        {
            _kindToPluginId[itemKind] = platformDefinitionId;

            bool wasEmpty;
            var node = GetPluginConfiguration(platformDefinitionId, out wasEmpty);

            // With no stored configuration, only the license registration item can still be
            // answered. It is built from the master site's license info.
            if (node == null || wasEmpty || string.IsNullOrEmpty(node.InnerText))
            {
                ServerId serverId = EnvironmentManager.Instance.MasterSite.ServerId;

                if (itemKind == ConfigLicenseId && itemId == ConfigRegistedId)
                {
                    ISystemInfo si = FindSystemInfo(serverId);
                    if (si != null)
                    {
                        ISystemLicenseInfo licInfo = si.LoginServer.GetSystemLicenseInfo();
                        if (licInfo != null)
                        {
                            if (licInfo.HasLicense)
                            {
                                Item registrationItem = new Item(new FQID(serverId, FolderType.No, itemKind), "Registrations");
                                String sss = "";
                                // Features are joined with a trailing comma; for example "A" and
                                // "B" give "A,B,".
                                foreach (string s in licInfo.Features)
                                {
                                    sss += s + ",";
                                }
                                registrationItem.Properties["Features"] = sss;
                                registrationItem.Properties["SLC"] = licInfo.SLC;
                                // Expire is set only for licenses that expire.
                                if (licInfo.Expires)
                                    registrationItem.Properties["Expire"] = licInfo.ExpiryDate.ToString();
                                return registrationItem;
                            }
                        }
                    }
                }
                return null;
            }

            var configurationNode = node.SelectSingleNode("Configurations/GUID" + itemKind + "[@itemID=\"" +
                                                          itemId + "\"]");
            if (configurationNode == null)
                return null;

            var item = VideoOS.Platform.Util.ConfigurationUtil.DeserializeItem(configurationNode);
            item.FQID.ServerId.UserContext = this.UserContext;
            return item;

        }

        /// <summary>
        /// Gets the dataversion for a specific item category defined by a guid
        /// </summary>
        /// <param name="itemKind">kind of the item in the configuration to check</param>
        /// <returns>the configurations dataversion</returns>
        public override long GetItemConfigurationDataVersion(Guid itemKind)
        {
            // Maps the kind to its plug-in and returns that plug-in's cached version. Returns 0
            // when nothing is cached.
            var pluginInfo = PluginManager.GetPluginDefinitionFromKind(itemKind);
            if (pluginInfo != null)
            {
                if (_pluginCommonConfigurationDataVersion[pluginInfo.Id] != null)
                    return (long)_pluginCommonConfigurationDataVersion[pluginInfo.Id];
            }
            else if (itemKind == ConfigLicenseId && _pluginCommonConfigurationDataVersion[itemKind] != null)
                return (long)_pluginCommonConfigurationDataVersion[itemKind];
            return 0;
        }

        /// <summary>
        /// Retrieves a custom plug-in option configuration.
        /// </summary>
        /// <param name="optionsDialogId">The guid string defined in the plugin definition or type name</param>
        /// <param name="userPrivate">True = Per User, False = Shared For all users</param>
        /// <returns>The plug-in option configuration.</returns>
        public override XmlNode GetOptionsConfiguration(Guid optionsDialogId, bool userPrivate)
        {
            int dataVersion = 0;
            // Reads straight from the master server with no caching. This requires a registered
            // master.
            return _configurationAsync.GetConfiguration(_masterSystemInfo.ServerId, optionsDialogId,
                out dataVersion, userPrivate);
        }

        /// <summary>
        /// Saves a custom configuration for a specific plug-in to the recording server. (OBSOLETE)
        /// </summary>
        /// <param name="optionsDialogId">OptionsDialogType</param>
        /// <param name="userPrivate">True to make it private for the current user, False to make it shared.</param>
        /// <param name="xmlNode">Plug-in configuration.</param>
        public override void SaveOptionsConfiguration(Guid optionsDialogId, bool userPrivate, XmlNode xmlNode)
        {
            try
            {
                // A document with an XML declaration is reduced to its first element after the
                // declaration, so the declaration is not saved.
                if (xmlNode.ChildNodes[0] is XmlDeclaration)
                    xmlNode = xmlNode.ChildNodes[1];

                int dataVersion = 0;
                // The current version is read only so it can be increased by one. For example, a
                // stored version 4 is saved as 5.
                _configurationAsync.GetConfiguration(_masterSystemInfo.ServerId, optionsDialogId, out dataVersion,
                    userPrivate);

                dataVersion++;
                // The last argument is the shared flag, so it is the inverse of userPrivate.
                _configurationAsync.SaveCustomSetting(_masterSystemInfo.ServerId, optionsDialogId, dataVersion, xmlNode,
                    !userPrivate);
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("SaveOptionsConfiguration:", e);
            }
        }

        /// <summary>
        /// Saves an item specific plug-in configuration.
        /// </summary>
        /// <param name="serverId">Identification of the server</param>
        /// <param name="pluginDefinitionId">Identification of a specific plug-in.</param>
        /// <param name="item">Configuration object.</param>
        public override void SaveItemConfiguration(ServerId serverId,
            Guid pluginDefinitionId, Item item)
        {
            // Items without an object id are stored under their server's id.
            Guid objectId = (item.FQID.ObjectId == Guid.Empty) ? item.FQID.ServerId.Id : item.FQID.ObjectId;

            try
            {
                XmlNode root;
                int dataVersion;
                var xmlParent = GetItemConfigurationAsXml(serverId, pluginDefinitionId, item.FQID.Kind,
                    objectId, out root, out dataVersion);
                // A plug-in with nothing stored yet starts from an empty skeleton.
                if (root == null)
                    root = CreateInitialXmlNode(pluginDefinitionId);

                // Server write and version bookkeeping happen only when the helper reports a
                // change.
                if (VideoOS.Platform.Util.ConfigurationUtil.SaveItemConfiguration(root, xmlParent, item))
                {
                    dataVersion++;
                    _configurationAsync.SaveCustomSetting(serverId, pluginDefinitionId, dataVersion, root, true);

                    // save servicedataversion
                    StoreUpdatedDataVersion(serverId, pluginDefinitionId, item.FQID.Kind, dataVersion);
                }
                // Runs even when nothing was saved, so the next read always reloads from the
                // server.
                RefreshConfiguration(pluginDefinitionId);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("SaveItemConfiguration", ex);
            }
        }

        /// <summary>
        /// Saves an item specific plug-in configuration.
        /// </summary>
        /// <param name="pluginDefinitionId">Identification of a specific plug-in.</param>
        /// <param name="item">Configuration object.</param>
        public override void SaveItemConfiguration(Guid pluginDefinitionId, Item item)
        {
            // Requires a registered master server.
            SaveItemConfiguration(_masterSystemInfo.ServerId, pluginDefinitionId, item);
        }

        /// <summary>
        /// Deletes an item specific plug-in configuration on the master server.
        /// </summary>
        /// <param name="pluginDefinitionId">Identification of a specific plug-in.</param>
        /// <param name="item">Configuration object.</param>
        public override void DeleteItemConfiguration(Guid pluginDefinitionId, Item item)
        {
            ServerId serverId = _masterSystemInfo.ServerId;
            Guid objectId = (item.FQID.ObjectId == Guid.Empty) ? item.FQID.ServerId.Id : item.FQID.ObjectId;
            try
            {
                XmlNode root;
                int dataVersion;
                var itemNode = GetItemConfigurationAsXml(serverId, pluginDefinitionId, item.FQID.Kind, objectId, out root, out dataVersion);
                if (root != null && itemNode != null)
                {
                    VideoOS.Platform.Util.ConfigurationUtil.DeleteItemConfiguration(root, itemNode);
                    dataVersion++;
                    _configurationAsync.SaveCustomSetting(serverId, pluginDefinitionId, dataVersion, root, true);
                    StoreUpdatedDataVersion(serverId, pluginDefinitionId, item.FQID.Kind, dataVersion);
                }
                RefreshConfiguration(pluginDefinitionId);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("DeleteItemConfiguration", ex);
            }
        }

        private static XmlNode CreateInitialXmlNode(Guid platformDefinitionId)
        {
            var document = new XmlDocument();
            var configNode = CreateInitialXml(platformDefinitionId);
            document.LoadXml(configNode);
            return document.SelectSingleNode("/PlatformConfiguration");
        }


        // record local dataversion
        private void StoreUpdatedDataVersion(ServerId serverId, Guid pluginId, Guid kind, int version)
        {
            try
            {
                int dataVersion;
                var root = _configurationAsync.GetConfiguration(serverId, _configServiceId, out dataVersion, false);
                if (root == null)
                    root = CreateInitialXmlNode(_configServiceId);
                dataVersion++;

                string pluginName = "";

                // One entry per item kind, found by its itemID attribute.
                var node = root.SelectSingleNode("Configurations/GUID" + _configServiceKind + "[@itemID=\"" + kind + "\"]");

                Item item;
                if (node != null)
                {
                    item = VideoOS.Platform.Util.ConfigurationUtil.DeserializeItem(node);
                    item.Properties["DataVersion"] = "" + version;
                    item.Properties["PluginId"] = "" + pluginId;
                    item.Properties["PluginName"] = pluginName ?? "";
                }
                else
                {
                    item = new Item(new ServerId("N/A", "N/A", 0, _configServiceId), Guid.Empty, kind, "Update", FolderType.No, _configServiceKind);
                    item.Properties["DataVersion"] = "" + version;
                    item.Properties["PluginId"] = "" + pluginId;
                    item.Properties["PluginName"] = pluginName ?? "";
                }

                VideoOS.Platform.Util.ConfigurationUtil.SaveItemConfiguration(root, node, item);
                // The service document is always saved to the master, whatever server the item was
                // saved on.
                _configurationAsync.SaveCustomSetting(_masterSystemInfo.ServerId, _configServiceId, dataVersion, root, true);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("MIP:StoreUpdatedDataVersions", ex);
            }
        }

        /// <summary>
        /// Updates configuration data from the recording server
        /// </summary>
        /// <param name="platformDefinitionId">Identification of the plug-in such as MIPPlugin.ID</param>
        public override void RefreshConfiguration(Guid platformDefinitionId)
        {
            // Accepts either a plug-in id or an item kind. A kind is mapped to its plug-in through
            // _kindToPluginId. The version is reset to 0 rather than removed.
            if (_pluginCommonConfiguration.ContainsKey((object)platformDefinitionId))
            {
                _pluginCommonConfiguration.Remove(platformDefinitionId);
                _pluginCommonConfigurationDataVersion[platformDefinitionId] = 0L;
            }
            else
            {
                if (_kindToPluginId[platformDefinitionId] != null)
                {
                    object id = _kindToPluginId[(object)platformDefinitionId];
                    if (id != null)
                    {
                        if (_pluginCommonConfiguration.ContainsKey(id))
                        {
                            _pluginCommonConfiguration.Remove(id);
                            _pluginCommonConfigurationDataVersion[id] = 0L;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Request to get a list of configured ViewGroups from the server
        /// </summary>
        /// <returns>List of ViewGroupInfo items with objects from the master server</returns>
        public override ReadOnlyCollection<ViewGroupInfo> GetViewGroups()
        {
            try
            {
                var viewGroups = new Collection<ViewGroupInfo>();
                // View groups always come from the server behind ServerFQID, which is the master
                // when one is registered. An unknown server gives an empty collection.
                ISystemInfo systemInfo = FindSystemInfo(this.ServerFQID.ServerId);
                if (systemInfo != null)
                {
                    IViewGroupInfo[] viewGroupInfos = systemInfo.LoginServer.GetViewGroups();
                    foreach (IViewGroupInfo viewGroupInfo in viewGroupInfos)
                        viewGroups.Add(
                            new ViewGroupInfo()
                            {
                                Id = viewGroupInfo.Id,
                                Name = viewGroupInfo.Name,
                                LastModifiedTime = viewGroupInfo.LastModifiedTime,
                                LastModifiedUser = viewGroupInfo.LastModifiedUser,
                                ReadOnly = viewGroupInfo.ReadOnly,
                                ViewGroupType = (ViewGroupType)viewGroupInfo.ViewGroupType
                            });
                }
                return new ReadOnlyCollection<ViewGroupInfo>(viewGroups);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("Configuration.GetViewGroups()", ex);
                // Handled for logging, then rethrown to the caller.
                throw;
            }

        }

        /// <summary>
        /// Request to get a details about a specific ViewGroup.
        /// </summary>
        /// <param name="groupId">ViewGroup GUID to get</param>
        /// <returns>ViewGroup details</returns>
        public override VideoOS.Platform.Client.ViewGroup GetViewGroup(Guid groupId)
        {
            try
            {
                var systemInfo = FindSystemInfo(this.ServerFQID.ServerId);
                if (systemInfo != null)
                {
                    var viewGroup = systemInfo.LoginServer.GetViewGroupData(groupId);
                    var viewGroupInfo = viewGroup.ViewGroupInfo;
                    var retValue = new VideoOS.Platform.Client.ViewGroup()
                    {
                        ViewGroupInfo = new ViewGroupInfo()
                        {
                            Id = viewGroupInfo.Id,
                            Name = viewGroupInfo.Name,
                            LastModifiedTime = viewGroupInfo.LastModifiedTime,
                            LastModifiedUser = viewGroupInfo.LastModifiedUser,
                            ReadOnly = viewGroupInfo.ReadOnly,
                            ViewGroupType =
                                (ViewGroupType)viewGroupInfo.ViewGroupType
                        },
                        ViewGroupData = new ViewGroupData()
                        {
                            DataVersion = viewGroup.ViewGroupData.DataVersion,
                            XmlVersion = viewGroup.ViewGroupData.XmlVersion,
                            ViewGroupDataXml = viewGroup.ViewGroupData.ViewGroupDataXml
                        }
                    };
                    return retValue;
                }
                return null;
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("Configuration.GetViewGroup( id )", ex);
                throw;
            }
        }

        /// <summary>
        /// Management plugin configuration data.
        /// </summary>
        public Dictionary<string, ISystemInfo> SystemInfoList
        {
            get { return _systemInfoList; }
        }
        /// <summary>
        /// Get ISystemInfo for the specific server
        /// </summary>
        /// <returns>ISystemInfo or null</returns>
        public ISystemInfo FindSystemInfo(ServerId serverId, bool populate = false)
        {
            // Search order: exact id, then a recorder id, then logging in unconnected entries and
            // retrying the id, then a recorder id again, then host and port, then host text.
            // Populate runs only on the entry returned, and only when asked.
            if (serverId.Id != Guid.Empty)
            {
                // Fastest way to get hit
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.Id == serverId.Id)
                    {
                        if (populate)
                            systemInfo.Populate();
                        return systemInfo;
                    }
                    else
                    {
                        if (systemInfo.Recorders.ContainsKey(serverId.Id) &&
                            systemInfo.Recorders[serverId.Id] != null)
                        {
                            if (populate)
                                systemInfo.Populate();
                            return systemInfo;
                        }
                    }
                }
                // Second try connect if we are not connected
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    // Try to connect
                    if (systemInfo.Id == Guid.Empty && systemInfo.LoginServer == null)
                        systemInfo.Login();
                    if (systemInfo.Id == serverId.Id)
                    {
                        if (populate)
                            systemInfo.Populate();
                        return systemInfo;
                    }
                }
                // Last find usign Recorder (this could trigger populate)
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    if (systemInfo.Recorders.ContainsKey(serverId.Id) && systemInfo.Recorders[serverId.Id] != null)
                    {
                        if (populate)
                            systemInfo.Populate();
                        return systemInfo;
                    }
                }
            }
            // Third try hostname and port recevied from login to recording server
            var si = LookupSystemInfo(serverId.ServerHostname, serverId.Serverport);
            if (si != null)
            {
                if (populate)
                    si.Populate();
                return si;
            }
            // fourth try hostname only
            string s = serverId.ServerHostname.ToLower();
            if (s.StartsWith("http://"))
                s = s.Substring("http://".Length);
            if (s.StartsWith("https://"))
                s = s.Substring("https://".Length);
            if (s.EndsWith("/"))
                s = s.Substring(0, s.Length - 1);
            int pos = s.IndexOf(':');
            int port = 0;
            // pos > 0 skips a leading colon, which has no host before it.
            if (pos > 0)
            {
                if (s.Length > pos + 1)
                {
                    string port2 = s.Substring(pos + 1);
                    int.TryParse(port2, out port);
                }
                s = s.Substring(0, pos);
            }
            si = LookupSystemInfo(s, port);
            if (si != null)
            {
                if (populate)
                    si.Populate();
                return si;
            }
            return null;
        }

        /// <summary>
        /// Host names are compared exactly, including case. Port 0 is treated as the default port
        /// 80.
        /// </summary>
        private ISystemInfo LookupSystemInfo(string safename, int port)
        {
            foreach (var info in _systemInfoList.Values)
            {
                if (info.Hostname == safename)
                {
                    if (info.Port == port)
                        return info;
                    // default port 80 compatible with 0
                    if (info.Port == 80 && port == 0)
                        return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Throws when the server is registered but not logged in. Non-corporate servers always
        /// give an empty list.
        /// </summary>
        internal List<Item> GetDisabledDevices(Guid serverGuid)
        {
            List<Item> disabledDevices = new List<Item>();
            foreach (var systemInfo in _systemInfoList.Values)
            {
                if (systemInfo.ServerId.Id == serverGuid)
                {
                    if (!systemInfo.IsLoggedIn())
                        throw new CommunicationMIPException("Server not connected");
                    if (systemInfo.ServerType != ServerTypes.CORPORATE)
                        return disabledDevices;

                    try
                    {
                        systemInfo.Populate();
                        // Devices whose recorder is not loaded are only logged. Any error returns
                        // the devices collected so far.
                        IDeviceDisabledInfo[] infos = systemInfo.LoginServer.GetDisabledDevices();
                        foreach (IDeviceDisabledInfo info in infos)
                        {
                            if (systemInfo.Recorders.ContainsKey(info.RecorderId))
                            {
                                IRecorder recorder = systemInfo.Recorders[info.RecorderId];
                                disabledDevices.Add(new Item(recorder.ServerId, recorder.ServerId.Id, info.DeviceId, info.DeviceName, FolderType.No, ConvertToKind(info.DeviceType)));
                            }
                            else
                                EnvironmentManager.Instance.Log(true, "GetDisabledDevices", "Recorder not found for disabled device:" + info.RecorderId);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return disabledDevices;
        }

        /// <summary>
        /// Unknown device type names give Guid.Empty.
        /// </summary>
        private Guid ConvertToKind(string deviceType)
        {
            if (deviceType == "Camera")
                return Kind.Camera;
            if (deviceType == "Microphone")
                return Kind.Microphone;
            if (deviceType == "Speaker")
                return Kind.Speaker;
            if (deviceType == "Metadata")
                return Kind.Metadata;
            if (deviceType == "Input")
                return Kind.InputEvent;
            if (deviceType == "Output")
                return Kind.Output;
            
            return Guid.Empty;
        }

        /// <summary>
        /// Only a logged-in system with a matching id is queried. Otherwise null is returned, not
        /// an empty array.
        /// </summary>
        internal IChange[] QueryChanges(DateTime changesFrom, Guid systemId)
        {
            foreach (var systemInfo in _systemInfoList.Values)
            {
                if (systemInfo.Id == systemId && systemInfo.IsLoggedIn())
                    return systemInfo.QueryChanges(changesFrom);
            }
            return null;
        }

        /// <summary>
        /// Gives every logged-in system the same default interval. A repeated id keeps the first
        /// entry and logs the rest.
        /// </summary>
        internal Dictionary<Guid, TimeSpan> GetFailoverCheckIntervals(TimeSpan defaultInterval)
        {
            Dictionary<Guid, TimeSpan> failoverIntervals = new Dictionary<Guid, TimeSpan>();
            foreach (var systemInfo in _systemInfoList.Values)
            {
                if (systemInfo.IsLoggedIn())
                {
                    if (failoverIntervals.ContainsKey(systemInfo.Id))
                        EnvironmentManager.Instance.Log(true, "FailoverCheckInterval",
                            "Duplicate ID:" + systemInfo.Id + " (Ignored)");
                    else
                        failoverIntervals.Add(systemInfo.Id, defaultInterval);
                }
            }
            return failoverIntervals;
        }

        internal List<IRecorder> GetRecorders(Guid systemId)
        {
            List<IRecorder> ret = new List<IRecorder>();
            foreach (var systemInfo in _systemInfoList.Values)
            {
                ret.AddRange(systemInfo.Recorders);
            }
            return ret;
        }

        /// <summary>
        /// Applies recorder and hardware changes to every registered system. Changed recorders get
        /// new URIs, and a change indication with the affected FQIDs is posted for each system.
        /// </summary>
        internal void OnRecorderInfoChange(IChange[] changes)
        {
            var recordersList = new List<IRecorder>();
            // This list is not cleared between systems, so each message also carries the FQIDs
            // from systems handled earlier.
            var fqidList = new List<FQID>();
            try
            {
                foreach (var systemInfo in _systemInfoList.Values)
                {
                    recordersList.Clear();
                    foreach (IChange c in changes)
                    {
                        // Each change id must be a Guid string, or the constructor throws and the
                        // rest of the batch is skipped by the outer catch.
                        Guid objectId = new Guid(c.Id);
                        if (c.ChangeType.Recorder)
                        {
                            foreach (var recorder in systemInfo.Recorders)
                            {
                                if (objectId == recorder.Guid)
                                {
                                    recordersList.Add(recorder);
                                    fqidList.Add(ToFQID(recorder));
                                }
                            }
                        }
                        else if (c.ChangeType.Hardware)
                        {
                            foreach (var recorder in systemInfo.Recorders)
                            {
                                if (recorder is Config.Recorder && recorder.Hardware.ContainsKey(objectId))
                                {
                                    var hw = recorder.Hardware[objectId];
                                    var hardwares = systemInfo.LoginServer.GetHardwareInfos(new []{objectId});
                                    // Exactly one hardware info is expected for one id. Anything
                                    // else is logged and the hardware is left as it is.
                                    if (hardwares.Length != 1)
                                        EnvironmentManager.Instance.Log(true, "SDKConfiguration", "Unable to update hardware change");
                                    else
                                    {
                                        var newHw = hardwares[0];
                                        bool changeRecorder = hw.RecorderId != newHw.RecorderId;
                                        hw.Uri = newHw.Uri;
                                        hw.Description = newHw.Description;
                                        hw.Name = newHw.Name;
                                        hw.LastModified = newHw.LastModified;
                                        // Hardware that moved recorders is removed from the old
                                        // one. Its devices are passed on to the new recorder, or
                                        // to a newly loaded one when that recorder is not known
                                        // yet.
                                        if (changeRecorder)
                                        {
                                            var devicesAffectedByRemovedHardware = ((Config.Recorder) recorder).RemoveHardware(objectId);
                                            if (!systemInfo.Recorders.ContainsKey(newHw.RecorderId))
                                            {
                                                // move hardware to new recorder  
                                                var newRecordersInfos = systemInfo.LoginServer.GetRecorderInfos(new [] {newHw.RecorderId});
                                                if (newRecordersInfos.Length != 1)
                                                {
                                                    EnvironmentManager.Instance.Log(true, "SDKConfiguration",
                                                        "Unable to move hardware to new recorder");
                                                    // Goes on to the next recorder of this system; the
                                                    // removed devices are not attached anywhere.
                                                    continue;
                                                }

                                                Config.Recorder newRecorder = new Config.Recorder(systemInfo, newRecordersInfos[0]);
                                                systemInfo.Recorders.Add(newRecorder);
                                                systemInfo.RebuildDeviceCollections();
                                                fqidList.AddRange(ToFQIDForAllDevices(newRecorder, hw, devicesAffectedByRemovedHardware));
                                                // A hardware id belongs to one recorder, so the scan
                                                // stops after it is handled.
                                                break;
                                            }

                                            var newRec = (Config.Recorder) systemInfo.Recorders[newHw.RecorderId];
                                            newRec.AddHardware(devicesAffectedByRemovedHardware);
                                            fqidList.AddRange(ToFQIDForAllDevices(newRec, hw, devicesAffectedByRemovedHardware));
                                            break;
                                        }
                                        else
                                        {
                                            fqidList.AddRange(ToFQIDForAllDevices(recorder, hw, null));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // refresh recorders
                    foreach (IRecorder recorder in recordersList)
                    {
                        // Only recorders collected above are queried. A changed web server URI
                        // posts a RecorderFQIDChangedIndication for that recorder.
                        IRecorderInfo newInfo = systemInfo.QueryRecorderInfo(recorder.Guid);

                        ((Config.Recorder)recorder).LastModified = newInfo.LastModified;
                        System.Uri newUri = new System.Uri(newInfo.WebServerUri);

                        if (newUri != recorder.WebServerUri)
                        {
                            ((Config.Recorder)recorder).WebServerUri = newUri;

                            FQID msgRelatedFQID = new FQID(recorder.ServerId, FolderType.SystemDefined, VideoOS.Platform.Kind.Server);
                            EnvironmentManager.Instance.PostMessage(
                                new VideoOS.Platform.Messaging.Message(MessageId.Server.RecorderFQIDChangedIndication)
                                {
                                    RelatedFQID = msgRelatedFQID
                                });
                        }
                    }

                    EnvironmentManager.Instance.PostMessage(new Messaging.Message(VideoOS.Platform.Messaging.MessageId.System.LocalConfigurationChangedIndication) { Data = fqidList });
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("OnRecorderInfoChange() Exception");
                // Any failure ends the whole update. Systems after the failing one get no message.
                EnvironmentManager.Instance.Log(true, @"SDKConfiguration.OnRecorderInfoChange", e.Message, e);
            }
        }

        /// <summary>
        /// Returns a server FQID for a recorder, and null for anything else.
        /// </summary>
        private FQID ToFQID(object source)
        {
            if (source is IRecorder)
                return new FQID(((IRecorder) source).ServerId, FolderType.SystemDefined, Kind.Server);
            return null;
        }

        /// <summary>
        /// The hardware FQID comes first, then one FQID per recognized device. Each device is also
        /// re-pointed to the given recorder. Unrecognized objects are skipped.
        /// </summary>
        private List<FQID> ToFQIDForAllDevices(IRecorder recorder, IHardwareInfo hardware, List<object> devices)
        {
            List<FQID> retValue = new List<FQID>();
            retValue.Add(new FQID(recorder.ServerId, hardware.HardwareId, hardware.HardwareId, FolderType.No, Kind.Hardware));
            if (devices != null)
            {
                foreach (object o in devices)
                {
                    // The first matching type wins, in the order of the checks below.
                    var c = o as ICamera;
                    var m = o as IMicrophone;
                    var s = o as Speaker;
                    var od = o as OutputDevice;
                    var ev = o as XpeEvent;
                    var md = o as IMetadataDevice;
                    Guid fqidObjectId = Guid.Empty;
                    Guid fqidKind = Guid.Empty;
                    if (c != null)
                    {
                        fqidObjectId = c.Guid;
                        fqidKind = Kind.Camera;
                        c.Recorder = recorder;
                    }
                    else if (m != null)
                    {
                        fqidObjectId = m.Guid;
                        fqidKind = Kind.Microphone;
                        m.Recorder = recorder;
                    }
                    else if (s != null)
                    {
                        fqidObjectId = s.Guid;
                        fqidKind = Kind.Speaker;
                        s.Recorder = recorder;
                    }
                    else if (od != null)
                    {
                        fqidObjectId = od.Guid;
                        fqidKind = Kind.Output;
                        od.Recorder = recorder;
                    }
                    else if (ev != null)
                    {
                        fqidObjectId = ev.Guid;
                        fqidKind = Kind.Output;
                        ev.Recorder = recorder;
                    }
                    else if (md != null)
                    {
                        fqidObjectId = md.Guid;
                        fqidKind = Kind.Metadata;
                        md.Recorder = recorder;
                    }
                    if (fqidKind != Guid.Empty)
                        retValue.Add(new FQID(recorder.ServerId, recorder.ServerId.Id, fqidObjectId,FolderType.No, fqidKind));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Servers of type "XPCORS" are refreshed as a single recorder. Others reload the whole
        /// system configuration, but only for SystemInfo entries and only when the login server
        /// reports success.
        /// </summary>
        internal void RefreshServer(FQID serverFqid)
        {
            if (serverFqid.ServerId.ServerType == "XPCORS")
            {
                RefreshRecorder(serverFqid);
                return;
            }
            try
            {
                var systemInfo = GetSystemInfo(serverFqid.ServerId.Id);
                if (systemInfo == null)
                {
                    EnvironmentManager.Instance.Log(true, "RefreshServer", "Server identified by FQID not found - ignored");
                    return;
                }

                var glsSystemInfo = systemInfo as SystemInfo;
                if (glsSystemInfo == null)
                    return;

                if (glsSystemInfo.LoginServer.GetSystemInfoAndLogin())
                {
                    glsSystemInfo.RebuildConfiguration();
                    EnvironmentManager.Instance.Log(false, "SDKConfiguration", "System configuration reloaded: " + glsSystemInfo.Name);
                }

            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("SDKConfiguration", "RefreshServer", e);
            }
        }

        /// <summary>
        /// The recorder's owning system is found through the FQID's ParentId.
        /// </summary>
        private void RefreshRecorder(FQID recorderFqid)
        {
            try
            {
                var systemInfo = GetSystemInfo(recorderFqid.ParentId);
                if (systemInfo == null)
                {
                    EnvironmentManager.Instance.Log(true, "RefreshRecorder", "Recorder identified by FQID not found - ignored");
                    return;
                }

                systemInfo.RefreshRecorder(recorderFqid);

            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("SDKConfiguration", "RefreshRecorder", e);
            }
        }

        private static object _syncRoot = new Object();

        private static readonly Guid ConfigLicenseId = new Guid("E145597A-ECAF-40A1-99E6-14BB9D45A09E");
        private static readonly Guid ConfigRegistedId = new Guid("E125597A-ECAF-40A1-99E6-24BB9D45A09E");
        private static readonly Guid _configServiceId = new Guid("7BA35BDA-87DA-4D9B-9403-A1EDAE42DAA8");
        private static readonly Guid _configServiceKind = new Guid("E05DDF5B-EB39-41F3-A0EF-420277AB6C39");
    }
}
