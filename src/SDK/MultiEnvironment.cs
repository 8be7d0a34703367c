using System;
using System.Net;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Server;
using VideoOS.Platform.SDK.Util;

namespace VideoOS.Platform.SDK
{
    /// <summary>
    /// Class for handling overall interaction with multiple environments that may be communicating over the network.
    /// The class contains utility methods for initializing and shutting down the SDK and a methods for retrieving and
    /// setting environment properties.
    /// 
    /// The class is used by VideoOS Platform ClientSDK, VideoOS Platform ServerSDK, VideoOS Platform AdminSDK and VideoOS Matrix SDK.
    /// </summary>
    public class MultiEnvironment
    {
        /// <summary>
        /// Properties used by all SDK functions
        /// </summary>
        public static EnvironmentProperties Properties
        {
            // Built from _queryChangesInstance. UnInitialize replaces both, so a reference held
            // from before then points to the old instance.
            get { return _properties; }
        }

        /// <summary>
        /// Must stay declared before _properties, because static field initializers run in textual
        /// order. If the order were swapped, _properties would be built with null.
        /// </summary>
        private static VideoOS.Platform.SDK.Config.QueryConfigurationChanges _queryChangesInstance = new Config.QueryConfigurationChanges();

        /// <summary>
        /// Initialize function that creates and sets up all the needed manager singletons for the SDK to function
        /// </summary>
        public static void InitializeUsingUserContext()
        {
            // Repeat calls do nothing until UnInitialize resets _initialized.
            lock (_syncObject)
            {
                if (!_initialized)
                {
                    _initialized = true;

                    // Creates the environment manager and bookmark service singletons that the
                    // following steps rely on.
                    EnvironmentManager.Instance = new VideoOS.Platform.SDK.Platform.SDKEnvironmentManager();
                    VideoOS.Platform.Data.BookmarkService.Instance = new VideoOS.Platform.SDK.Platform.SDKBookmarkService();

                    UserContext userContext = new UserContext();
                    userContext.Configuration = new SDKConfiguration(userContext);

                    // Makes this context's configuration the global Configuration.Instance before
                    // the environment manager initializes.
                    Configuration.Instance = userContext.Configuration;
                    ((SDKEnvironmentManager) EnvironmentManager.Instance).SDKEnvironmentManagerInitialize(true);
                    Properties.QueryConfigurationChanges.AddUserContext(userContext);
                }
            }
        }

        private static bool _initialized = false;
        private static object _syncObject = new object();


        /// <summary>
        /// Shutdown function that shutsdown all services/managers
        /// </summary>
        public static void UnInitialize()
        {
            lock (_syncObject)
            {
                // Disables the configuration-changed service before the manager reference is
                // discarded. Throws if called without a prior initialize, because Instance would
                // then be null.
                EnvironmentManager.Instance.EnableConfigurationChangedService = false;
                EnvironmentManager.Instance = null;

                VideoOS.Platform.Data.BookmarkService.Instance = null;

                Configuration.Instance = null;
                // Stops polling on the old instance, then replaces it and Properties. User
                // contexts added earlier are not carried over.
                if (_queryChangesInstance != null)
                    _queryChangesInstance.StopQuery();
                _queryChangesInstance = new VideoOS.Platform.SDK.Config.QueryConfigurationChanges();
                _properties = new EnvironmentProperties(_queryChangesInstance);

                _initialized = false;
            }
        }

        /// <summary>
        /// Creates a new UserContext
        /// </summary>
        /// <param name="username">The username to connect to the server with</param>
        /// <param name="password">The password to connect to the server with</param>
        /// <param name="usingAD">To indicate whether the user is an AD or Basic user</param>
        /// <param name="uri">The identification of the server to connect to without any path</param>
        /// <param name="serverType">The name of the type of server e.g XP or MIP_VMS</param>
        /// <returns>A new UserContext instance</returns>
        public static UserContext CreateSingleServerUserContext(string username, string password, bool usingAD, Uri uri, string serverType = "XP")
        {
            // The credential cache is keyed by uri and scheme. AD users are stored under Negotiate
            // and others under Basic, so the uri given here must be the one later used for login.
            UserContext userContext = new UserContext();
            userContext.CredentialCache = new CredentialCache();
            UserContext singleServerContext = userContext;
            singleServerContext.Configuration = new SDKConfiguration(singleServerContext);

            NetworkCredential networkCredential;
            if (usingAD)
            {
                networkCredential = VideoOS.Platform.Login.Util.BuildNetworkCredential(uri, username, password, "Negotiate");
                singleServerContext.CredentialCache.Add(uri, "Negotiate", networkCredential);
            }
            else
            {
                networkCredential = new NetworkCredential(username, password);
                singleServerContext.CredentialCache.Add(uri, "Basic", networkCredential);
            }

            // The site id is Guid.Empty and the host name comes from uri.DnsSafeHost. The rest of
            // this class reads only LoginSettings[0].
            singleServerContext.AddLoginSettings(new LoginSettings(uri, singleServerContext.CredentialCache, Guid.Empty, uri.DnsSafeHost,serverType));

            ((SDKConfiguration)singleServerContext.Configuration).AddConfiguration(singleServerContext.LoginSettings, true, Properties.LoadSubSitesAfterwards);
            ((SDKEnvironmentManager)EnvironmentManager.Instance).ApploggedState = true;


            // Registers the context for configuration-change polling. Polling itself starts only
            // after a successful LoginUserContext.
            _queryChangesInstance.AddUserContext(singleServerContext);

            if (EnvironmentManager.Instance.TraceFunctionCalls)
                EnvironmentManager.Instance.Log(false, "MultiEnvironment.CreateSingleServerUserContext", "UserContext " +
                                                singleServerContext.InstanceGuid);

            return singleServerContext;
        }

        /// <summary>
        /// Log userContext in to the server using stored configuration
        /// </summary>
        /// <param name="userContext">Client side login user context</param>
        /// <param name="autoReconnect">Automatically reconnect when connection is broken</param>
        /// <param name="autoLoadConfiguration">Automatically load configuration after login</param>
        /// <returns>OK - true</returns>
        public static bool LoginUserContext(UserContext userContext, bool autoReconnect = false, bool autoLoadConfiguration = false)
        {
            // Requires an initialized environment, because EnvironmentManager.Instance is
            // dereferenced here.
            if (EnvironmentManager.Instance.TraceFunctionCalls)
                EnvironmentManager.Instance.Log(false, "MultiEnvironment.LoginUserContext", "UserContext " +
                                                userContext.InstanceGuid);

            Exception singleException;
            bool result = ParallelHandler.TryLoginUserContext(userContext, out singleException, autoReconnect, autoLoadConfiguration);
            // The exception is only logged; the caller learns of failure through the false return
            // value.
            if (singleException != null)
                EnvironmentManager.Instance.Log(false, "LoginUserContext", singleException.Message, (object[])null);

            if (result)
            {
                _queryChangesInstance.StartQuery();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if we are logged in on all servers.
        /// </summary>
        /// <param name="userContext"></param>
        /// <returns></returns>
        public static bool IsLoggedIn(UserContext userContext)
        {
            // Checks only the first login setting, despite the summary. Throws if the context has
            // no login settings.
            var singleServerContext = userContext.LoginSettings[0];
            
            return ((SDKConfiguration)userContext.Configuration).IsLoggedIn(singleServerContext.Uri);
        }

        /// <summary>
        /// Get last exception used to do login. Must be cleared on login if successful.
        /// </summary>
        /// <returns>Null if no error occured</returns>
        public static Exception GetLastException(UserContext userContext)
        {
            Exception lastException = null;
            // Per-server lookup failures are swallowed. Returns the first non-null exception in
            // LoginSettings order.
            foreach (LoginSettings ls in userContext.LoginSettings)
            {
                try
                {
                    lastException = ((SDKConfiguration)userContext.Configuration).LastException(ls.Uri);
                    if (lastException != null)
                        return lastException;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Get configuration from Management Server.
        /// </summary>
        /// <param name="userContext"></param>
        /// <returns></returns>
        public static bool LoadConfiguration(UserContext userContext)
        {
            var singleServerContext = userContext.LoginSettings[0];
            return ((SDKConfiguration)userContext.Configuration).TryLoadConfiguration(singleServerContext.Uri);
        }

        /// <summary>
        /// Load configuration for server identified by FQID.ServerId
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="serverFQID"></param>
        public static void ReloadConfiguration(UserContext userContext, FQID serverFQID)
        {
            ((SDKConfiguration)userContext.Configuration).RefreshServer(serverFQID);
        }

        /// <summary>
        /// For Calbevia internal use.
        /// Login to specified URI with specified credentialcache (must have the specified URI in it, or no Item will returned).
        /// 
        /// No UserContext object will be created/returned when logging in using this method.
        /// The logged in identity will be the one the credentialcache specifies for the specified URI.
        /// It is used by helper utilities that does not create UserContext before logging in to find a site Item and expand it to find the recording servers.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="credentialCache"></param>
        /// <returns>null - if cannot login for any reason</returns>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache)
        {
            return SiteUtil.LoadSiteItem(uri, credentialCache);
        }

        /// <summary>
        /// For Calbevia internal use.
        /// Login to specified URI with specified credentialcache (must have the specified URI in it, or no Item will returned).
        /// Pass null as the credentialCache to use the identity on the current logged in windows user.
        /// 
        /// No UserContext object will be created/returned when logging in using this method.
        /// The logged in identity will be the one the credentialcache specifies for the specified URI.
        /// It is used by helper utilities that does not create UserContext before logging in to find a site Item and expand it to find the recording servers.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="credentialCache"></param>
        /// <param name="serverType"></param>
        /// <returns>null - if cannot login for any reason</returns>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache, string serverType)
        {
            return SiteUtil.LoadSiteItem(uri, credentialCache, serverType);
        }

        /// <summary>
        /// Log out of the Management Server.
        /// </summary>
        /// <param name="userContext">Client side login user context</param>
        public static void Logout(UserContext userContext)
        {
            if (EnvironmentManager.Instance.TraceFunctionCalls)
                EnvironmentManager.Instance.Log(false, "MultiEnvironment.Logout", "UserContext " +
                                                userContext.InstanceGuid);
            // Logs out of the first server only. Polling stops once the last registered context
            // has been removed.
            var ls = userContext.LoginSettings[0];

            ((SDKConfiguration)userContext.Configuration).Logout(ls.Uri);
            _queryChangesInstance.RemoveUserContext(userContext);
            if (_queryChangesInstance.UserContextCount == 0)
                _queryChangesInstance.StopQuery();
        }

        /// <summary>
        /// Placed last, yet it runs after _queryChangesInstance has been initialized because that
        /// field is declared earlier.
        /// </summary>
        private static EnvironmentProperties _properties = new EnvironmentProperties(_queryChangesInstance);
    }
}
