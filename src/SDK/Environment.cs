using System;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.Util;
using VideoOS.Platform.SDK.Util;

namespace VideoOS.Platform.SDK
{
    /// <summary>
    /// Initialization of the SDK environment
    /// </summary>
    public class Environment
    {
        /// <summary>
        /// The query instance is created before _properties because the properties object holds
        /// this same instance; UnInitialize replaces both together so they never point at different
        /// pollers.
        /// </summary>
        private static Config.QueryConfigurationChanges _queryChangesInstance = new Config.QueryConfigurationChanges();
        /// <summary>
        /// Guards Initialize and UnInitialize against each other so the static singletons are never
        /// half set up or half torn down.
        /// </summary>
        private static object _syncObject = new object();
        /// <summary>
        /// Depends on _queryChangesInstance already being assigned, so field order matters here.
        /// </summary>
        private static EnvironmentProperties _properties = new EnvironmentProperties(_queryChangesInstance);

        /// <summary>
        /// Initialize the environment
        /// </summary>
        public static void Initialize()
        {
            // Initialize sets several process-wide singletons in sequence; the lock keeps a
            // concurrent UnInitialize from nulling them midway.
            lock (_syncObject)
            {
                // EnvironmentManager.Instance is assigned first because the later cast to
                // SDKEnvironmentManager and every AddServer overload rely on it being this type.
                EnvironmentManager.Instance = new SDKEnvironmentManager();
                Data.BookmarkService.Instance = new SDKBookmarkService();
                UserContext userContext = new UserContext();
                // The configuration is built around the user context, and Configuration.Instance
                // must be the SDKConfiguration, since all the login and server methods below cast
                // to it.
                userContext.Configuration = new SDKConfiguration(userContext);
                Configuration.Instance = userContext.Configuration;
                ((SDKEnvironmentManager)EnvironmentManager.Instance).SDKEnvironmentManagerInitialize();
                // Registers the context with the poller held by the current properties, so an
                // Initialize after UnInitialize attaches to the fresh poller.
                Properties.QueryConfigurationChanges.AddUserContext(userContext);
            }
        }

        /// <summary>
        /// Must only be called by application on Exit or when discarding platform sdk... cannot be used if started from plugin
        /// </summary>
        public static void UnInitialize()
        {
            lock (_syncObject)
            {
                // The configuration-changed service is turned off before the query is stopped.
                EnvironmentManager.Instance.EnableConfigurationChangedService = false;

                // Stops polling on the old instance before a new one is made, so no orphaned
                // poller keeps running.
                if (_queryChangesInstance != null)
                    _queryChangesInstance.StopQuery();
                // A fresh, unstarted poller and properties object let a later Initialize begin
                // from default settings.
                _queryChangesInstance = new Config.QueryConfigurationChanges();
                _properties = new EnvironmentProperties(_queryChangesInstance);

                // Plugin shutdown runs while EnvironmentManager.Instance is still set, because it
                // is cleared right after.
                PluginManager.PluginCloseCheckForStandalone();

                // just make sure there are no static items left
                EnvironmentManager.Instance = null;
                // After this, any call other than Initialize that reaches these singletons will
                // throw a NullReferenceException.
                Data.BookmarkService.Instance = null;
                Configuration.Instance = null;
            }
        }

        /// <summary>
        /// Settings of the platform sdk environment.
        /// </summary>
        public static EnvironmentProperties Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Log into a server, using the provided URI and NetworkCredentials
        /// </summary>
        /// <param name="uri">URI for the server.</param>
        /// <param name="networkCredential">NetworkCredential to be used for login.</param>
        /// <param name="masterOnly">If true, only add sites of type MasterSite. </param>
        public static void AddServer(Uri uri, NetworkCredential networkCredential, bool masterOnly = false)
        {
            // Guid.Empty is passed as the server id, and the DNS-safe host is used as the display
            // name.
            LoginSettings loginSettings = new LoginSettings(uri, networkCredential, Guid.Empty, uri.DnsSafeHost);
            ((SDKConfiguration)Configuration.Instance).AddConfiguration(loginSettings, masterOnly, Properties.LoadSubSitesAfterwards);
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            // Marks the cached configuration of this user context as stale so the next query picks
            // up the new server.
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
        }

        /// <summary>
        /// Log into a server, using the provided LoginSettings
        /// </summary>
        /// <param name="loginSettings">LoginSettings for the server.</param>
        /// <param name="masterOnly">If true, only add sites of type MasterSite. </param>
        public static void AddServer(LoginSettings loginSettings, bool masterOnly = false)
        {
            ((SDKConfiguration)Configuration.Instance).AddConfiguration(loginSettings, masterOnly, Properties.LoadSubSitesAfterwards);
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
        }

        /// <summary>
        /// Log into a server, using the provided URI and CredentialCache
        /// </summary>
        /// <param name="uri">URI for the server.</param>
        /// <param name="credentialCache">CredentialCache with information on function to use and credentails in order to log into.</param>
        /// <param name="masterOnly">If true, only add sites of type MasterSite. </param>
        public static void AddServer(Uri uri, CredentialCache credentialCache, bool masterOnly= false)
        {
            LoginSettings loginSettings = new LoginSettings(uri, credentialCache, Guid.Empty, uri.DnsSafeHost);
            ((SDKConfiguration)Configuration.Instance).AddConfiguration(loginSettings, masterOnly, Properties.LoadSubSitesAfterwards);
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
        }

        /// <summary>
        /// Log into a server, using the information provided in the Item (known from Recording Servers) and the CredentialCache
        /// </summary>
        /// <param name="siteItem">The Site-Item in question.</param>
        /// <param name="credentialCache">CredentialCache with information on function to use and credentails in order to log into.</param>
        /// <param name="masterOnly">If true, only add sites of type MasterSite. </param>
        public static void AddServer(Item siteItem, CredentialCache credentialCache, bool masterOnly= false)
        {
            // The primary URI for login always comes from the site item's FQID; Address0/Address1
            // only help find credentials.
            var mainUri = siteItem.FQID.ServerId.Uri;
            UserContext userContext = ((SDKConfiguration)Configuration.Instance).UserContext;

            // Stays null if neither address property yields a credential, which selects the else
            // branch below.
            Uri fallbackUri = null;
            // Tried in this order; the first address with a Negotiate or Basic credential wins.
            string[] addresses = { "Address0", "Address1" };
            foreach (string address in addresses)
            {
                // A malformed address string makes new Uri throw; the empty catch skips it and
                // moves on to the next address.
                try
                {
                    if (siteItem.Properties.ContainsKey(address))
                    {
                        string tempUriSt = siteItem.Properties[address];
                        // Negotiate is checked before Basic for the same address.
                        NetworkCredential tempNW = credentialCache.GetCredential(new Uri(tempUriSt), "Negotiate");
                        if (tempNW != null)
                        {
                            fallbackUri = new Uri(tempUriSt);
                            break;
                        }
                        tempNW = credentialCache.GetCredential(new Uri(tempUriSt), "Basic");
                        if (tempNW != null)
                        {
                            fallbackUri = new Uri(tempUriSt);
                            break;
                        }
                    }
                }
                catch { }
            }

            // When a credential is found only under an alternate address, it is copied onto
            // mainUri in the shared user cache, so login uses that cache instead of the caller's.
            if (fallbackUri != null)
            {
                MergeCredentialCache(fallbackUri, credentialCache, mainUri, userContext.CredentialCache);
                // Uses the user context cache, which now holds the merged credential for mainUri.
                LoginSettings loginSettings = new LoginSettings(mainUri, ((SDKConfiguration)Configuration.Instance).UserContext.CredentialCache, siteItem.FQID.ServerId.Id, mainUri.DnsSafeHost);
                loginSettings.ServerType = siteItem.FQID.ServerId.ServerType;
                ((SDKConfiguration)Configuration.Instance).AddConfiguration(loginSettings, masterOnly, Properties.LoadSubSitesAfterwards);
            }
            else
            {
                // Falls back to the caller's cache as given, with nothing merged.
                LoginSettings loginSettings = new LoginSettings(mainUri, credentialCache, siteItem.FQID.ServerId.Id, mainUri.DnsSafeHost);
                loginSettings.ServerType = siteItem.FQID.ServerId.ServerType;
                ((SDKConfiguration)Configuration.Instance).AddConfiguration(loginSettings, masterOnly, Properties.LoadSubSitesAfterwards);
            }

            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
        }

        /// <summary>
        /// Load all site information for the site defined by the URI and the credential cache
        /// </summary>
        /// <param name="uri">URI to log into</param>
        /// <param name="credentialCache">Credential cache, present for all relevant Uri and types</param>
        /// <returns>Item of type Site</returns>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache)
        {
            return SiteUtil.LoadSiteItem(uri, credentialCache);
        }

        /// <summary>
        /// Load all site information for the site defined by the URI, the credential cache and the server type
        /// </summary>
        /// <param name="uri">URI to log into</param>
        /// <param name="credentialCache">Credential cache, present for all relevant Uri and types</param>
        /// <param name="serverType">Server type</param>
        /// <returns>Item of type Site</returns>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache, string serverType)
        {
            return SiteUtil.LoadSiteItem(uri, credentialCache, serverType);
        }

        /// <summary>
        /// Determines if the SDK considers the server matching the URI to be connected or not.  
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static bool IsServerConnected(Uri uri)
        {
            return ((SDKConfiguration)Configuration.Instance).CheckServerConnection(uri);
        }

        /// <summary>
        /// Log into a server with the given URI. This assumes credentials have been established using AddServer first.
        /// </summary>
        /// <param name="serverUri">URI for the server.</param>
        /// <param name="masterOnly">If true, only Login sites of type MasterSite. </param>
        public static void Login(Uri serverUri, bool masterOnly= false)
        {
            // On failure, the recorded exception for this URI is rethrown if there is one;
            // otherwise a ServerNotFoundMIPException is raised.
            if (!((SDKConfiguration)Configuration.Instance).Login(serverUri, masterOnly, Properties.LoadSubSitesAfterwards))
            {
                System.Exception lastException = ((SDKConfiguration)Configuration.Instance).LastException(serverUri);
                if (lastException != null)
                    throw lastException;
                throw new Platform.ServerNotFoundMIPException("");
            }
            // The cache is invalidated before polling starts, so the first poll reloads the data.
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
            _queryChangesInstance.StartQuery();
        }

        /// <summary>
        /// Load configuration for a server with the given URI. This assumes credentials have been established using AddServer first.
        /// If server was previously logged in, this can also be used to verify connnection.
        /// </summary>
        /// <param name="serverUri"></param>
        public static bool LoadConfiguration(Uri serverUri)
        {
            return ((SDKConfiguration) Configuration.Instance).TryLoadConfiguration(serverUri);
        }

        /// <summary>
        /// Reload configuration for a server. Get item from Configuration to reload
        /// </summary>
        /// <param name="serverFQID"></param>
        public static void ReloadConfiguration(FQID serverFQID)
        {
            // A null FQID is silently ignored.
            if (serverFQID != null)
                ((SDKConfiguration)Configuration.Instance).RefreshServer(serverFQID);
        }

        /// <summary>
        /// Log out from the server with the given URI. Credentials and LoginSettings will still be in place, so a new Login can be done again later.
        /// </summary>
        /// <param name="serverUri">URI for the server.</param>
        public static void Logout(Uri serverUri)
        {
            ((SDKConfiguration)Configuration.Instance).Logout(serverUri);
        }

        /// <summary>
        /// Find out if the SDK has login active to a server with the given URI.
        /// </summary>
        /// <param name="serverUri">URI for the server.</param>
        /// <returns>True if login is active to the server.</returns>
        public static bool IsLoggedIn(Uri serverUri)
        {
            return ((SDKConfiguration)Configuration.Instance).IsLoggedIn(serverUri);
        }

        /// <summary>
        /// Remove all servers, including LoginSettings and credentails. Has impact on Configuration items that are known.
        /// </summary>
        public static void RemoveAllServers()
        {
            // The server type cache and configuration are cleared first, then the login settings,
            // then the credentials, so nothing stale remains that could be used to log in again.
            ServerTypeCache.RemoveAllServers();
            ((SDKConfiguration)Configuration.Instance).RemoveAllServers();
            LoginSettingsCache.Clear();
            UserContext userContext = ((SDKConfiguration)Configuration.Instance).UserContext;
            // Replaces the cache rather than clearing it, so every stored credential is dropped.
            userContext.CredentialCache = new CredentialCache();
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = false;
            if (_queryChangesInstance != null)
                _queryChangesInstance.StopQuery();
        }

        /// <summary>
        /// Remove server and related information based on platform Id.
        /// </summary>
        /// <param name="id">Id of server to remove/</param>
        public static void RemoveServer(Guid id)
        {
            ((SDKConfiguration)Configuration.Instance).RemoveServer(id);
            // Looked up by id after the configuration entry is removed; if no settings are cached,
            // only the invalidation below runs.
            LoginSettings loginSettings = LoginSettingsCache.GetLoginSettings(id);
            if (loginSettings != null)
            {
                ServerTypeCache.RemoveServer(loginSettings);
                LoginSettingsCache.LoginSettings.Remove(loginSettings);
                if (((SDKConfiguration)Configuration.Instance).UserContext.LoginSettings.Contains(loginSettings))
                    ((SDKConfiguration)Configuration.Instance).UserContext.LoginSettings.Remove(loginSettings);
                UserContext userContext = ((SDKConfiguration)Configuration.Instance).UserContext;
                // The auth type key must match how the credential was stored: Basic for basic
                // users, otherwise Negotiate. CredentialCache.Remove is only called when that
                // entry exists.
                if (userContext.CredentialCache.GetCredential(loginSettings.Uri, loginSettings.IsBasicUser ? "Basic" : "Negotiate") != null)
                    userContext.CredentialCache.Remove(loginSettings.Uri, loginSettings.IsBasicUser ? "Basic" : "Negotiate");
            }
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
        }

        /// <summary>
        /// Remove server and related information based on URI.
        /// </summary>
        /// <param name="uri">URI of server to remove.</param>
        public static void RemoveServer(Uri uri)
        {
            // In this overload, the configuration returns the removed settings, which drives the
            // cleanup of the caches.
            LoginSettings loginSettings = ((SDKConfiguration)Configuration.Instance).RemoveServer(uri);
            if (loginSettings != null)
            {
                if (LoginSettingsCache.LoginSettings.Contains(loginSettings))
                {
                    ServerTypeCache.RemoveServer(loginSettings);
                    LoginSettingsCache.LoginSettings.Remove(loginSettings);
                }
                if (((SDKConfiguration)Configuration.Instance).UserContext.LoginSettings.Contains(loginSettings))
                    ((SDKConfiguration)Configuration.Instance).UserContext.LoginSettings.Remove(loginSettings);
                UserContext userContext = ((SDKConfiguration)Configuration.Instance).UserContext;
                if (userContext.CredentialCache.GetCredential(loginSettings.Uri, loginSettings.IsBasicUser ? "Basic" : "Negotiate") != null)
                    userContext.CredentialCache.Remove(loginSettings.Uri, loginSettings.IsBasicUser ? "Basic" : "Negotiate");
            }
            _queryChangesInstance.InvalidateData(((SDKConfiguration)Configuration.Instance).UserContext);
            // The app counts as logged in only while at least one system remains; removing the
            // last one clears the flag.
            if (((SDKConfiguration)Configuration.Instance).SystemInfoList.Count == 0)
                ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = false;
        }

        /// <summary>
        /// Log out with all servers. Basically a RemoveAllServers which also makes sure that any logged in Client Control is Closed.
        /// </summary>
        public static void Logout()
        {
            // The change service is disabled and the client control is closed before the servers
            // are logged out, so nothing reacts to the logouts.
            EnvironmentManager.Instance.EnableConfigurationChangedService = false;
            ClientControl.Instance.Close();
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = false;
            ((SDKConfiguration)Configuration.Instance).LogoutAllServers();
            PluginManager.PluginCloseCheckForStandalone();
        }

        /// <summary>
        /// Get a simplified representation of the disabled devices, based on Server ID
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns></returns>
        public static List<Item> GetDisabledDevices(Guid serverId)
        {
            return ((SDKConfiguration)Configuration.Instance).GetDisabledDevices(serverId);
        }

        /// <summary>
        /// Copies one credential for inUri into outCredentialCache under outUri. Negotiate wins
        /// over Basic, and an existing entry for outUri is never overwritten.
        /// </summary>
        private static void MergeCredentialCache(Uri inUri, CredentialCache inCredentialCache, Uri outUri, CredentialCache outCredentialCache)
        {
            // Failures are logged and swallowed, so AddServer still goes ahead with whatever the
            // target cache holds.
            try
            {
                NetworkCredential networkCredential = inCredentialCache.GetCredential(inUri, "Negotiate");
                if (networkCredential != null)
                {
                    if (outCredentialCache.GetCredential(outUri, "Negotiate") == null)
                        outCredentialCache.Add(outUri, "Negotiate", networkCredential);
                }
                else
                {
                    networkCredential = inCredentialCache.GetCredential(inUri, "Basic");
                    if (networkCredential != null)
                    {
                        if (outCredentialCache.GetCredential(outUri, "Basic") == null)
                            outCredentialCache.Add(outUri, "Basic", networkCredential);
                    }
                }
            }
            catch (System.Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "MergeCredentialCache", "Unable to merge CredentialCache:" + ex.Message);
            }
        }
    }

    /// <summary>
    /// The environment properties of the SDK used.
    /// </summary>
    public class EnvironmentProperties
    {
        private Config.QueryConfigurationChanges _queryConfigChanges;

        internal EnvironmentProperties(Config.QueryConfigurationChanges queryConfigChanges)
        {
            _queryConfigChanges = queryConfigChanges;
            EnableConfigurationRefresh = true;
            // 5000 ms is the default poll interval; it is stored on the shared query object, not
            // on this instance.
            ConfigurationRefreshIntervalInMs = 5000;
            LoadSubSitesAfterwards = true;

            try
            {
                // CodeBase is a file URI; unescaping its path gives the folder of the assembly,
                // where MIPSettings.xml is looked for.
                UriBuilder codeBase = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string path = System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(codeBase.Path));
                string fileName = System.IO.Path.Combine(path, "MIPSettings.xml");

                // With no settings file, ServerTrace.TraceServerCommunication is left unchanged.
                if (File.Exists(fileName))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(fileName);

                    ServerTrace.TraceServerCommunication = GetBoolSetting(xmldoc, "Settings/LoginTrace", false);
                }
            }
            catch (Exception)
            {
                // An unreadable or invalid settings file disables tracing instead of failing
                // construction.
                ServerTrace.TraceServerCommunication = false;
            }
        }

        private static bool GetBoolSetting(XmlDocument doc, string nodePath, bool defaultResult)
        {
            bool result = defaultResult;
            XmlNode node = doc.SelectSingleNode(nodePath);
            if (node != null)
                bool.TryParse(node.InnerText, out result);
            return result;
        }

        /// <summary>
        /// If true, any SDK requests made will be traced. Only for diagnostic purpose.
        /// </summary>
        public bool TraceLogin { get; set; }

        /// <summary>
        /// Access to logic underlying continuous updates of configuring info, as preparation for connection
        /// </summary>
        internal Config.QueryConfigurationChanges QueryConfigurationChanges
        {
            get { return _queryConfigChanges; }
        }

        /// <summary>
        /// If true, continous updates based on polling or notifications check for any updated about servers, cameras, and more.
        /// </summary>
        public bool EnableConfigurationRefresh {get; set;}

        /// <summary>
        /// If true, after adding a XProtect Corporate MIP Server, then load all sites of type sub (added to the XProtect System)
        /// </summary>
        public bool LoadSubSitesAfterwards { get; set; }

        /// <summary>
        /// Indicates the millisecond rate between each time that new configuration changes are picked up. Note: The environment variable EnableConfigurationRefresh have to be true in order to enable the refresh.
        /// </summary>
        public int ConfigurationRefreshIntervalInMs
        {
            // Forwards to the query object, so a value set here affects the poller that this
            // properties instance owns.
            get { return _queryConfigChanges.ConfigurationRefreshIntervalInMs; }
            set { _queryConfigChanges.ConfigurationRefreshIntervalInMs = value; }
        }
    }
}
