using System;
using VideoOS.Platform.SDK.Platform;
using System.Net;
using VideoOS.Platform;
using VideoOS.Platform.SDK.Util;
using VideoOS.Platform.Data;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Config;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VideoOS.Platform.SDK
{
    public class MultiUserEnvironment
    {
        private static List<Uri> _allServers = new List<Uri>();
        private static List<UserContext> _allUserContexts = new List<UserContext>();
        private static QueryConfigurationChanges _queryChangesInstance = new QueryConfigurationChanges();
        private static bool _masterOnly = false;
        private static Uri _masterUri = null;
        private static object _syncObject = new object();

        public static EnvironmentProperties Properties
        {
            get
            {
                return _properties;
            }
        }
        private static EnvironmentProperties _properties = new EnvironmentProperties(_queryChangesInstance);

        /// <summary>
        /// To be used by applications with user interface for interactive contacts with Management server. User authentication will use prompting for user logon window if needed.
        /// </summary>
        /// <param name="uri">Management Server URL</param>
        /// <param name="username">username used for basic authentication (challenge/response protocol) - null to use negotiate authentication</param>
        /// <param name="password">password used for basic authentication (challenge/response protocol) - null to use negotiate authenticatation</param>
        /// <param name="usingAd">True if Active Directory authentication is to be used to authenticate user</param>
        public static void InitializeUsingUserContext(Uri uri, string username, string password, bool usingAd, bool masterOnly = false)
        {
            InitializeUsingUserContext(uri, username, password, usingAd, "Calbevia", masterOnly);
        }

        public static void InitializeUsingUserContext(Uri uri, string username, string password, bool usingAd, string companyFolderName, bool masterOnly = false)
        {
            lock (_syncObject)
            {
                UserContext userContext;
                // Reuses an environment that was already set up, dropping its servers but keeping
                // its user context; otherwise builds the shared singletons once.
                if (EnvironmentManager.Instance != null && Configuration.Instance != null)
                {
                    userContext = ((SDKConfiguration)Configuration.Instance).UserContext;
                    ((SDKConfiguration)userContext.Configuration).RemoveAllServers();
                    EnvironmentManager.UsingUserContext = true;
                }
                else
                {
                    EnvironmentManager.Instance = new SDKEnvironmentManager();
                    BookmarkService.Instance = new SDKBookmarkService();
                    userContext = new UserContext();
                    userContext.CredentialCache = new CredentialCache();
                    userContext.Configuration = new SDKConfiguration(userContext);
                    Configuration.Instance = userContext.Configuration;
                    ((SDKEnvironmentManager)EnvironmentManager.Instance).SDKEnvironmentManagerInitialize(true);
                }
                EnvironmentManager.Instance.EnvironmentOptions["CompanyNameFolder"] = companyFolderName;
                string uriString = uri.ToString();
                // Local addresses are replaced with the machine name so the credential cache key,
                // login settings and later lookups all use the same host form.
                uri = ConvertLocalAddress(uri);
                EnvironmentManager.Instance.Log(false, "MultiUserEnvironment", "Provided URI=" + uriString + ",   Used URI=" + uri.ToString());
                Properties.QueryConfigurationChanges.AddUserContext(userContext);

                _masterOnly = masterOnly;
                NetworkCredential networkCredential;
                if (usingAd)
                {
                    networkCredential = Login.Util.BuildNetworkCredential(uri, username, password, "Negotiate");
                    userContext.CredentialCache.Add(uri, "Negotiate", networkCredential);
                }
                else
                {
                    networkCredential = new NetworkCredential(username, password);
                    userContext.CredentialCache.Add(uri, "Basic", networkCredential);
                }
                LoginSettings loginSettings = new LoginSettings(uri, userContext.CredentialCache, Guid.Empty, uri.DnsSafeHost);
                userContext.AddLoginSettings(loginSettings);
                LoginSettingsCache.AddLoginSettings(loginSettings);
                EnvironmentManager.Instance.LoginNetworkCredential = networkCredential;
                // Only the master server is configured here; other sites are added per user by the
                // CreateUserContext overloads.
                ((SDKConfiguration)userContext.Configuration).AddConfiguration(userContext.LoginSettings, true);

                // Reset before the attempt so a failed or throwing login leaves it false; the
                // exception is only logged, never rethrown.
                InitializeLoggedIn = false;
                try
                {
                    InitializeLoggedIn = ((SDKConfiguration)userContext.Configuration).Login(uri, true);
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(true, "InitializeUsingUserContext", e.Message);
                }
                // Stored after the login attempt, even when it failed; CreateUserContext uses it
                // as the master address.
                _masterUri = uri;

                ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            }
        }

        /// <summary>
        /// True if InitializeUsingUserContext was logged in
        /// </summary>
        public static bool InitializeLoggedIn
        {
            get;
            set;
        }

        /// <summary>
        /// Ucninitialize MultiUserEnvironment.
        /// </summary>
        public static void UnInitialize()
        {
            // Nothing to undo when the environment was never initialized or was already
            // uninitialized.
            if (EnvironmentManager.Instance != null)
            {
                lock (_syncObject)
                {
                    RemoveAllServers();
                    EnvironmentManager.Instance.EnableConfigurationChangedService = false; //not relevant for WS based MultiUserEnvironment
                    // The old query is stopped before being replaced, and Properties gets a fresh
                    // object bound to the new query instance.
                    if(_queryChangesInstance != null) _queryChangesInstance.StopQuery();
                    _queryChangesInstance = new QueryConfigurationChanges();
                    _properties = new EnvironmentProperties(_queryChangesInstance);
                    // Clearing these singletons makes the next InitializeUsingUserContext take the
                    // full setup path.
                    EnvironmentManager.Instance = null;
                    BookmarkService.Instance = null;
                    Configuration.Instance = null;
                }
            }
        }

        /// <summary>
        /// Add a server to user. No authentication information is added for this user at that moment.
        /// If other servers already added afterwards, add this server as well.
        /// </summary>
        public static void AddServer(Uri uri)
        {
            // Duplicates are detected after conversion, so localhost and the machine name count as
            // the same server.
            uri = ConvertLocalAddress(uri);
            foreach (Uri a in _allServers)
            {
                if (uri.Equals(a)) return;
                // The same host and port with a different scheme or path still counts as a
                // duplicate.
                if (uri.DnsSafeHost == a.DnsSafeHost && uri.Port == a.Port) return;
            }
            _allServers.Add(uri);
            // User contexts copy the server list when they are created, so a later server only
            // reaches users created afterwards.
            if (_allUserContexts.Count > 0)
                EnvironmentManager.Instance.Log(true, "MultiUserEnvironment.AddServer", "Servers added after users will not be added to those users", null);

            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
        }

        /// <summary>
        /// Add alternative addresses for a server. System will select the one that is possible to connect to.
        /// If other servers already added afterwards, add this/these server(s) as well.
        /// </summary>
        /// <param name="addressAlternatives">Alternative addresses for the same server (http(s)://hostname:80/ or http(s)://IPadr:80/)</param>
        /// <returns>True of an address could be found. If false, first address will be added to server list anyway.</returns>
        public static bool AddServer(Collection<string> addressAlternatives)
        {
            // An empty collection adds nothing and reports failure.
            if (addressAlternatives.Count == 0) return false;
            List<string> uri = new List<string>();
            // Drops exact duplicate strings before probing; address variants that differ only in
            // case are both probed.
            foreach (string s in addressAlternatives) if (!uri.Contains(s)) uri.Add(s);
            // Probes with the credentials of the initialized user context, so initialization is
            // required first.
            string best = Server.ParallelHandler.FindBestAddress(uri, ((SDKConfiguration)Configuration.Instance).UserContext.CredentialCache);
            if (best == null) // pick the best guess, although we cannot reach it now.
            {
                best = addressAlternatives[0];
                AddServer(VideoOS.Platform.Util.UrlUtil.BuildUri(best));
                ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
                return false;
            }
            AddServer(VideoOS.Platform.Util.UrlUtil.BuildUri(best));
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            return true;
        }


        /// <summary>
        /// Remove all servers from all user contexts and stop querying for configuration changes.
        /// </summary>
        public static void RemoveAllServers()
        {
            if (EnvironmentManager.Instance != null)
            {
                // Each user context loses its servers and login settings but stays registered and
                // can be filled again.
                foreach (UserContext u in _allUserContexts)
                {
                    ((SDKConfiguration)u.Configuration).RemoveAllServers();
                    u.LoginSettings.Clear();
                    _queryChangesInstance.InvalidateData(u);
                }
                ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = false;
                _allServers.Clear();
                LoginSettingsCache.Clear();
                // The null check follows the per-user loop, which already uses the query instance.
                if (_queryChangesInstance != null) _queryChangesInstance.StopQuery();
            }
        }

        /// <summary>
        /// Create a User Context based on servers added so far. 
        /// The same username/password is tried on all servers, but ignored if the server doesn't allow it
        /// </summary>
        /// <param name="username">Usename used on the servers</param>
        /// <param name="password">Password used on the servers</param>
        /// <param name="usingAd">True if AD is used for username, false if simple user/basic</param>
        /// <returns></returns>
        public static UserContext CreateUserContext(string username, string password, bool usingAd)
        {
            // A backslash marks a domain account, which only the Negotiate path can authenticate.
            if (!usingAd && username.Contains("\\"))
                throw new MIPException("username with domnain, not a basic user");

            UserContext userContext = new UserContext();
            userContext.CredentialCache = new CredentialCache();
            userContext.Configuration = new SDKConfiguration(userContext);

            string authenticationType = (usingAd ? "Negotiate" : "Basic");

            List<Uri> localAllServers = new List<Uri>(_allServers);
            // Reads the server type of the current configuration, so InitializeUsingUserContext
            // must have run first; otherwise Configuration.Instance is null.
            bool isXProtect = Configuration.Instance.ServerFQID.ServerId.ServerType == "XPE";
            // Site discovery from the master server is used for AD logins or XPE servers; other
            // basic logins reuse the registered server list as is.
            if (usingAd || isXProtect)
            {   // follow failover links, populate user context
                NetworkCredential networkCredential = Login.Util.BuildNetworkCredential(_masterUri, username, password, authenticationType);
                string serverType = ServerTypeCache.GetServerType(_masterUri);
                bool invalidCredentials;
                List<List<string>> uris = VideoOS.Platform.SDK.Config.SiteInfoManager.FindSiteUriForUser(_masterUri, !usingAd, networkCredential, isXProtect, out invalidCredentials);
                // Rejected credentials abort the whole context creation instead of yielding a
                // context with no servers.
                if (invalidCredentials)
                    throw new VideoOS.Platform.SDK.Platform.InvalidCredentialsMIPException(_masterUri.AbsoluteUri);

                // Remove direct connect URI's that are in the list of "site list" URIs, so that we don't duplicate URI's
                // i.e. in the case where a site uri has both a DNS name and an IP address we end up 
                //      with both in the list, but the site is the same
                // Also, if a server is connected using a non-fqdn host name, don't add its fqdn variant
                foreach (List<string> l in uris)
                {
                    // A malformed site address throws from UriBuilder; the whole group is skipped
                    // silently and the remaining groups are still processed.
                    try
                    {
                        foreach (string s in l)
                        {
                            Uri url = new UriBuilder(s).Uri;
                            // Each inner loop removes at most one entry and breaks at once, so the
                            // list is never changed while it is still being enumerated.
                            foreach (Uri a in localAllServers)
                            {
                                if (a.Equals(url))
                                {
                                    localAllServers.Remove(a);
                                    break;
                                }
                                // A host with no dot is taken as a short name, so any site URL
                                // whose host starts with it (for example "srv" against
                                // "srv.corp.local") counts as the same server and drops the short
                                // entry.
                                if(a.Host.IndexOf('.') < 0 && url.Host.StartsWith(a.Host, StringComparison.OrdinalIgnoreCase))
                                {
                                    localAllServers.Remove(a);
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    { }
                    // Without sub-site loading only the first list is checked, since the first
                    // element is always the master site.
                    if (!Properties.LoadSubSitesAfterwards) break; // first element is always the master site.
                }
                // Servers added directly that are not already covered by the site list are
                // appended as one-address groups after the discovered sites.
                foreach (Uri a in localAllServers)
                    uris.Add(new List<string> { a.ToString() });
                foreach (List<string> l in uris)
                {
                    try
                    {
                        Uri uri;
                        foreach (string s in l)
                        {
                            uri = new UriBuilder(s).Uri;
                            // ignore if too many credentials are registered with the same URI
                            try
                            {
                                userContext.CredentialCache.Add(uri, authenticationType, networkCredential);
                            }
                            catch (Exception)
                            { }
                        }
                        string bestUri = null;

                        // A single address is used as is, with no reachability probe, so an
                        // offline one-address site is not marked offline here.
                        if (l.Count == 1)
                            bestUri = l[0];
                        // pick first hit on any address. Updated credentials will allow the install to access it again.
                        else
                        {
                            bestUri = Server.ParallelHandler.FindBestAddress(l, userContext.CredentialCache, out invalidCredentials, serverType);
                            // When no alternative answers, the first address is still used so a
                            // later login can reach it; it is only marked offline when the failure
                            // was not a credential rejection.
                            if (bestUri == null)
                            {
                                bestUri = l[0];
                                if (!invalidCredentials)
                                {
                                    uri = VideoOS.Platform.Util.UrlUtil.BuildUri(bestUri);
                                    ServerOfflineCache.SetServerOffline(uri.DnsSafeHost);
                                }
                            }
                        }
                        Uri targetUri = VideoOS.Platform.Util.UrlUtil.BuildUri(bestUri);
                        LoginSettings loginSettings = new LoginSettings(targetUri, userContext.CredentialCache, Guid.Empty, targetUri.DnsSafeHost);
                        loginSettings.ServerType = serverType;
                        ServerTypeCache.Fill(loginSettings);
                        userContext.AddLoginSettings(loginSettings);
                        // Stops after the master site unless sub-sites are loaded afterwards; a
                        // group that threw is logged and does not count, so the next group is
                        // tried.
                        if (!Properties.LoadSubSitesAfterwards) break; // first element is always the master site.
                    }
                    catch (Exception e)
                    {
                        EnvironmentManager.Instance.Log(true, "CreateUserContext", "Unable to use a site:" + e.Message);
                    }
                }
            }
            else
            {   // no failover, same user in all servers
                // With no servers registered the master URI is used, so a basic user always gets
                // at least one login setting; this also changes the shared server list.
                if (_allServers.Count == 0) _allServers.Add(_masterUri);
                foreach (Uri a in _allServers)
                {
                    NetworkCredential networkCredential = new NetworkCredential(username, password);
                    userContext.CredentialCache.Add(a, authenticationType, networkCredential);
                    LoginSettings loginSettings = new LoginSettings(a, userContext.CredentialCache, Guid.Empty, a.DnsSafeHost);
                    ServerTypeCache.Fill(loginSettings);
                    userContext.AddLoginSettings(loginSettings);
                    if (!Properties.LoadSubSitesAfterwards) break; // first element is always the master site.
                }
            }
            ((SDKConfiguration)userContext.Configuration).AddConfiguration(userContext.LoginSettings, _masterOnly, Properties.LoadSubSitesAfterwards);
            _allUserContexts.Add(userContext);
            _queryChangesInstance.AddUserContext(userContext);
            return userContext;
        }

        /// <summary>
        /// Create UserContext without usernames/passwords. [For testing or servers authenticated via native windows login]
        /// </summary>
        /// <returns></returns>
        public static UserContext CreateUserContext()
        {
            UserContext userContext = new UserContext();
            userContext.CredentialCache = new CredentialCache();
            userContext.Configuration = new SDKConfiguration(userContext);

            foreach (Uri a in _allServers)
            {
                // Empty username and password with Negotiate let the current Windows identity
                // authenticate.
                NetworkCredential networkCredential = Login.Util.BuildNetworkCredential(a, "", "", "Negotiate");
                userContext.CredentialCache.Add(a, "Negotiate", networkCredential);
                userContext.AddLoginSettings(new LoginSettings(a, userContext.CredentialCache, Guid.Empty, a.DnsSafeHost));
            }
            ((SDKConfiguration)userContext.Configuration).AddConfiguration(userContext.LoginSettings, _masterOnly, Properties.LoadSubSitesAfterwards);
            _allUserContexts.Add(userContext);
            _queryChangesInstance.AddUserContext(userContext);
            return userContext;
        }


        /// <summary>
        /// Create a UserContext pertaining to a single server.
        /// No failover function can be used.
        /// </summary>
        public static UserContext CreateSingleServerUserContext(string username, string password, bool usingAd, Uri uri)
        {
            UserContext userContext = new UserContext();
            userContext.CredentialCache = new CredentialCache();
            userContext.Configuration = new SDKConfiguration(userContext);

            uri = ConvertLocalAddress(uri);
            NetworkCredential networkCredential;
            if (usingAd)
            {
                networkCredential = Login.Util.BuildNetworkCredential(uri, username, password, "Negotiate");
                userContext.CredentialCache.Add(uri, "Negotiate", networkCredential);
            }
            else
            {
                networkCredential = new NetworkCredential(username, password);
                userContext.CredentialCache.Add(uri, "Basic", networkCredential);
            }
            userContext.AddLoginSettings(new LoginSettings(uri, userContext.CredentialCache, Guid.Empty, uri.DnsSafeHost));
            ((SDKConfiguration)userContext.Configuration).AddConfiguration(userContext.LoginSettings, _masterOnly, Properties.LoadSubSitesAfterwards);

            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;
            _allUserContexts.Add(userContext);
            _queryChangesInstance.AddUserContext(userContext);
            return userContext;
        }

        /// <summary>
        /// Login this user context. It will try to login to all servers registered in user context. Login to outdated servers will not happen automatically.
        /// </summary>
        /// <param name="userContext">User Context</param>
        public static void LoginUserContext(UserContext userContext)
        {
            LoginUserContext(userContext, "");
        }

        /// <summary>
        /// Login this user context. It will try to login to all servers registered in user context. Login to outdated servers will not happen automatically.
        /// </summary>
        /// <param name="userContext">User Context</param>
        /// <param name="clientType">Sent to the AuthorizationServer service</param>
        public static void LoginUserContext(UserContext userContext, string clientType)
        {
            // A null client type is sent as an empty string.
            userContext.ClientType = clientType ?? "";
            Exception exception;
            // Succeeds when at least one server logs in; the failure exception is attached only
            // when none did.
            if (Server.ParallelHandler.PopulateUserContext(userContext, out exception))
            {
                // Change monitoring starts only after a successful login.
                _queryChangesInstance.StartQuery(); // start monitoring
                return;
            }
            throw new MIPException("Not logged in to any servers", exception);
        }


        /// <summary>
        /// Is a specific server logged in?
        /// </summary>
        /// <param name="userContext">UserContext</param>
        /// <param name="serverUri">Target server</param>
        /// <returns>False if not logged on, true if logged on.</returns>
        public static bool IsLoggedIn(UserContext userContext, Uri serverUri)
        {
            Uri uri = ConvertLocalAddress(serverUri);
            return ((SDKConfiguration)userContext.Configuration).IsLoggedIn(uri);
        }

        /// <summary>
        /// Called per server from users side when messages are being received from server that the state has changed
        /// </summary>
        /// <param name="userContext">UserContext</param>
        /// <param name="serverFQID">Target server</param>
        public static void ReloadConfiguration(UserContext userContext, FQID serverFQID)
        {
            ((SDKConfiguration)userContext.Configuration).RefreshServer(serverFQID);
        }

        /// <summary>
        /// Logout from a specific server
        /// </summary>
        /// <param name="userContext">UserContext</param>
        /// <param name="serverUri">Server to logout from</param>
        public static void Logout(UserContext userContext, Uri serverUri)
        {
            Uri uri = ConvertLocalAddress(serverUri);
            ((SDKConfiguration)userContext.Configuration).Logout(uri);
        }

        /// <summary>
        /// Logout from all servers
        /// </summary>
        /// <param name="userContext">UserContext</param>
        public static void Logout(UserContext userContext)
        {
            ((SDKConfiguration)userContext.Configuration).LogoutAllServers();
        }

        /// <summary>
        /// Test if a server is connected - the connection to the server can be from one or more users
        /// </summary>
        /// <param name="uri">Server to test</param>
        /// <returns>true if connection(s) exists</returns>
        public static bool IsServerConnected(UserContext userContext, Uri uri)
        {
            Uri testUri = ConvertLocalAddress(uri);

            // Tries the converted address first and falls back to the address as given, because
            // the server may have been registered under either form.
            bool b = ((SDKConfiguration)userContext.Configuration).CheckServerConnection(testUri);
            if (b) return b;
            b = ((SDKConfiguration)userContext.Configuration).CheckServerConnection(uri);
            return b;
        }

        /// <summary>
        /// Load a SiteItem for a uri and credential cache
        /// </summary>
        /// <param name="uri">Target uri</param>
        /// <param name="credentialCache">Credentials</param>
        /// <returns>Item</returns>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache)
        {
            uri = ConvertLocalAddress(uri);
            return Util.SiteUtil.LoadSiteItem(uri, credentialCache);
        }

        /// <summary>
        /// Load a SiteItem for a uri, credential cache and serverType
        /// This function must be used for server versions below 6.2
        /// </summary>
        /// <param name="uri">Target uri</param>
        /// <param name="credentialCache">Credentials</param>
        /// <param name="serverType">Server type - such as "Enterprise", "XPE"</param>
        /// <returns>Item</returns>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache, string serverType)
        {
            uri = ConvertLocalAddress(uri);
            return Util.SiteUtil.LoadSiteItem(uri, credentialCache, serverType);
        }


        public static void RemoveUserContext(UserContext userContext)
        {
            // Logs out every server before clearing the context; the configuration loses its
            // back-reference to the user context.
            foreach (LoginSettings ls in userContext.LoginSettings)
            {
                ((SDKConfiguration)userContext.Configuration).Logout(ls.Uri);
                ((SDKConfiguration)userContext.Configuration).UserContext = null;
            }
            userContext.Clear();
            userContext.Configuration = null;
            if (_allUserContexts.Contains(userContext))
                _allUserContexts.Remove(userContext);
            _queryChangesInstance.RemoveUserContext(userContext);
            // The shared query stops once the last user context is removed.
            if (_queryChangesInstance.UserContextCount == 0)
                _queryChangesInstance.StopQuery();
        }

        private static Uri ConvertLocalAddress(Uri uri)
        {
            // File URIs are returned as they are, with no DNS lookup.
            if (uri.Scheme == Uri.UriSchemeFile) return uri;
            if (IsLocalIpAddress(uri))
            {
                string hostname = System.Environment.MachineName;
                if (!uri.IsDefaultPort)
                    hostname += ":" + uri.Port;
                uri = new UriBuilder(hostname).Uri;
            }
            // A URI left with any scheme other than http or https is rebuilt as http from its
            // original text.
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                uri = new UriBuilder("http://" + uri.OriginalString).Uri;
            return uri;
        }
            
        /// <summary>
        /// Returns true when any address of the host is loopback or matches one of this machine's
        /// own addresses.
        /// </summary>
        private static bool IsLocalIpAddress(Uri uri)
        {
            // Any DNS failure, such as an unknown host, is swallowed and the address is treated as
            // not local.
            try
            {
                // get host IP addresses
                IPAddress[] hostIPs = Dns.GetHostAddresses(uri.Host);
                // get local IP addresses
                IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());

                foreach (IPAddress hostIP in hostIPs)
                {
                    // is localhost
                    if (IPAddress.IsLoopback(hostIP))
                    {
                        return true;
                    }

                    // is local address
                    foreach (IPAddress localIP in localIPs)
                    {
                        if (hostIP.Equals(localIP))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

       
    }
}
