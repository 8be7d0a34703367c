/*
 * Connects an SDK client to a management server's WCF command service, logs in, and exposes that
 * service's operations through ILoginServer. The constructor derives the service URL and
 * credentials from the system info. The authentication type picks https with Basic transport
 * security, or http with Windows message security. CoordinateServertype and GetSystemInfoAndLogin
 * then settle the server type, obtain a login token and fill the system info with configuration,
 * product and license properties; a token timer later renews the token through LoginSync. Most
 * command-service calls go through CallWithRetry, which holds one lock, opens the shared client on
 * demand and reconnects and retries once on general failures, so requests on one instance are
 * serialized on a single client.
 */
using System;
using System.Xml;
using System.ServiceModel;
using System.Net;
using VideoOS.Platform.SDK.Proxy;
using VideoOS.Platform.SDK.Platform;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using VideoOS.Common.Proxy.Server.WCF;
using VideoOS.Platform.Util;
using System.Diagnostics;
using System.Globalization;
using System.ServiceModel.Description;
using KeyValue = VideoOS.Common.Proxy.Server.WCF.KeyValue;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.License;
using VideoOS.Platform.SDK.Util;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Change = VideoOS.Common.Proxy.Server.WCF.Change;
using SetCustomSettingResultType = VideoOS.Common.Proxy.Server.WCF.SetCustomSettingResultType;

namespace VideoOS.Platform.SDK.Config.Shared
{
    public class LoginServerSvc : LoginServerBase, ILoginServer
    {
        /// <summary>
        /// Relative path that both CalculateServiceUrl overloads put after the host.
        /// </summary>
        private const string CommandServicePath = @"ManagementServer/ServerCommandService.svc";
        /// <summary>
        /// Domain that GetNetworkCredential gives to Basic credentials; SetCredentials then puts it
        /// in front of the user name, so a user "op" is sent as "[BASIC]\op".
        /// </summary>
        private const string DomainForBasicAuthentication = "[BASIC]";

        /// <summary>
        /// The single shared WCF client. Connect creates and opens it, and CloseConnection closes
        /// or aborts it and sets it back to null, so the next call reconnects.
        /// </summary>
        private ServerCommandServiceClient _serverCommandService;
        /// <summary>
        /// Set by GetSystemInfoAndLogin from GetConfiguration and cleared at the start of each such
        /// call, so it stays null when login or GetConfiguration fails.
        /// </summary>
        private IConfigurationInfo _corporateSystemInfo;
        /// <summary>
        /// Full service address built once in the constructor; Connect targets it, and
        /// CoordinateServertype takes its scheme, host and port for the login settings' root URI.
        /// </summary>
        private readonly Uri _uri;
        /// <summary>
        /// Credentials used for each new client: for Basic users a copy carrying the [BASIC]
        /// domain, otherwise the system info's own credentials object.
        /// </summary>
        private readonly NetworkCredential _localCredentials;

        public IConfigurationInfo CorporateSystemInfo
        {
            get { return _corporateSystemInfo; }
        }

        public XmlDocument EnterpriseSystemInfo
        {
            get { return null; }
        }

        /// <summary>
        /// When product info lacks a product code or SLC, GetSystemInfoAndLogin reads license items
        /// through GetItemConfiguration with these ids; _licenseId is the platform definition and
        /// item kind for both lookups and the item id of the first.
        /// </summary>
        private static Guid _licenseId = new Guid("E145597A-ECAF-40A1-99E6-14BB9D45A09E");
        /// <summary>
        /// Item id of the second license lookup, read under the same definition and kind as
        /// _licenseId.
        /// </summary>
        static Guid _registedId = new Guid("E125597A-ECAF-40A1-99E6-24BB9D45A09E");

        /// <summary>
        /// Guards creation, use and disposal of _serverCommandService. Monitor is reentrant, so
        /// CallWithRetry can hold it while it calls Connect or CloseConnection, which take it
        /// again.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// Set to false once IsOnline throws MessageSecurityException; from then on
        /// IsServerAvailable no longer calls IsOnline on this instance.
        /// </summary>
        private bool _isOnlineSupported = true;

        /// <summary>
        /// Constructor for LoginServerSvc
        /// </summary>
        /// <param name="userContext">A UserContext instance to maintain the login information</param>
        /// <param name="systemInfo">Information of the management server to login to</param>
        public LoginServerSvc(UserContext userContext, ISystemInfo systemInfo)
        {
            UserContext = userContext;

            // Must be set before the URL and credentials below, because IsBasicUser reads
            // _systemInfo.AuthenticationType.
            _systemInfo = systemInfo;

            if (systemInfo.Port != 80 && systemInfo.Port != 443)
                _uri = CalculateServiceUrl(systemInfo.Hostname, systemInfo.Port);
            else
                _uri = CalculateServiceUrl(systemInfo.Hostname);

            _localCredentials = GetNetworkCredential(systemInfo);
        }

        /// <summary>
        /// Settles ServerType and, for a corporate server, rewrites the login settings so later
        /// connections use the root URI and local credentials. If the type ends up other than
        /// CORPORATE, the error is thrown or stored in LastException, depending on throwexception.
        /// </summary>
        public override void CoordinateServertype(Uri notused, bool throwexception)
        {
            // Settings already marked XPCO/SVC are taken as they are, so the login settings are
            // built only on the first successful pass.
            if (_systemInfo.LoginSettings.ServerType == "XPCO" && _systemInfo.LoginSettings.ServerWebType == "SVC")
            {
                ServerType = ServerTypes.CORPORATE;
            }
            else
            {
                // A type that is already CORPORATE is kept; otherwise GetServerType supplies it,
                // and in this class that always returns CORPORATE.
                if (ServerType != ServerTypes.CORPORATE)
                    ServerType = GetServerType();

                if (ServerType == ServerTypes.CORPORATE)
                {
                    Uri newUri = new UriBuilder(_uri.Scheme, _uri.Host, _uri.Port).Uri;
                    _systemInfo.LoginSettings.ServerType = "XPCO";
                    _systemInfo.LoginSettings.ServerWebType = "SVC";
                    _systemInfo.LoginSettings.Uri = newUri;
                    _systemInfo.LoginSettings.NetworkCredential = _localCredentials;
                    // A fresh cache holds only the root URI, paired with the local credentials
                    // under "Basic" for Basic users and "Negotiate" otherwise.
                    _systemInfo.LoginSettings.CredentialCache = new CredentialCache();
                    _systemInfo.LoginSettings.CredentialCache.Add(newUri, IsBasicUser ? "Basic" : "Negotiate", _systemInfo.LoginSettings.NetworkCredential);
                }
            }

            if (ServerType != ServerTypes.CORPORATE)
            {
                if (throwexception)
                    throw new ServerNotFoundMIPException(_uri.DnsSafeHost);
                else
                    _systemInfo.LastException = new ServerNotFoundMIPException(_uri.DnsSafeHost);
            }
            
        }

        /// <summary>
        /// Scheme follows the binding: Basic users need https because GetBinding gives them
        /// transport security, others use http with message security.
        /// </summary>
        private Uri CalculateServiceUrl(string host)
        {
            if (!IsBasicUser)
                return new UriBuilder("http", host) { Path = CommandServicePath }.Uri;
            else
                return new UriBuilder("https", host) { Path = CommandServicePath }.Uri;
        }

        private Uri CalculateServiceUrl(string host, int port)
        {
            if (!IsBasicUser)
                return new UriBuilder("http", host) { Path = CommandServicePath, Port = port }.Uri;
            else
                return new UriBuilder("https", host) { Path = CommandServicePath, Port = port }.Uri;
        }

        /// <summary>
        /// Evaluated on each access from _systemInfo, so it is valid only after the constructor has
        /// assigned _systemInfo.
        /// </summary>
        private bool IsBasicUser => _systemInfo.AuthenticationType == AuthenticationType.Basic;

        /// <summary>
        /// Sends Logout with the current LoginInfo token and then closes the client; a failing
        /// Logout still closes the connection and the exception is not passed on. Nothing happens
        /// when no client exists.
        /// </summary>
        internal override void LogoutService(Guid instanceGuid, string token)
        {
            if (_serverCommandService != null)
            {
                try
                {
                    _serverCommandService.Logout(instanceGuid, LoginInfo.Token);
                    CloseConnection();
                }
                catch (Exception)
                {
                    CloseConnection();
                }
            }
        }

        internal override void TokenExpireTimer_Callback(object state)
        {
            // The timer renews the token on the timer's thread; LoginSync's LoginInProgress flag
            // skips the renewal while another one is running.
            LoginSync();
        }

        /// <summary>
        /// Returns true when login, GetConfiguration and the property updates complete. It returns
        /// false for an UNKNOWN type, for any type other than CORPORATE, or when login or
        /// GetConfiguration throws.
        /// </summary>
        public bool GetSystemInfoAndLogin()
        {
            bool result = false;
            _corporateSystemInfo = null;
            if (ServerType != ServerTypes.UNKNOWN)
            {
                switch (ServerType)
                {
                    case ServerTypes.CORPORATE:
                        try
                        {
                            // With UsingLogin set, the existing LoginInfo token is reused;
                            // otherwise a first login sends an empty token and the token timer is
                            // created.
                            if (!UsingLogin)
                            {
                                LoginInfo = LoginService(InstanceGuid, "");
                                CreateTokenTimer();
                                NewTokenAquired();
                            }

                            ServerTrace.BeforeCall(nameof(LoginServerSvc), nameof(GetSystemInfoAndLogin) + ".GetConfiguration", _uri.ToString());
                            _corporateSystemInfo = CallWithRetry(client => client.GetConfiguration(LoginInfo.Token));
                            ServerTrace.AfterCall(nameof(LoginServerSvc), nameof(GetSystemInfoAndLogin) + ".GetConfiguration", _uri.ToString());

                            // Cleared first, so a failed or null GetProductInfo leaves an empty
                            // product name rather than a stale one.
                            _systemInfo.Properties["ProductName"] = "";

                            string productCode = null;
                            string slc = null;
                            // Product info is optional: any error is swallowed and leaves
                            // productCode and slc null, which sends the code to the license-item
                            // fallback below.
                            try
                            {
                                ServerTrace.BeforeCall(nameof(LoginServerSvc), nameof(GetSystemInfoAndLogin) + ".GetProductInfo", _uri.ToString());
                                ProductInfo productInfo = CallWithRetry(client => client.GetProductInfo());
                                if (productInfo != null)
                                {
                                    _systemInfo.Properties["ProductName"] = productInfo.ProductName;
                                    // A product code of 0 counts as absent, as does a null or
                                    // empty SLC.
                                    if (productInfo.ProductCode != 0)
                                        productCode = productInfo.ProductCode.ToString();
                                    if (!string.IsNullOrEmpty(productInfo.SLC))
                                        slc = productInfo.SLC;
                                }
                            }
                            catch
                            {
                            }
                            finally
                            {
                                ServerTrace.AfterCall(nameof(LoginServerSvc), nameof(GetSystemInfoAndLogin) + ".GetProductInfo", _uri.ToString());
                            }

                            // Fills the login settings' Guid and Name on the first login; its own
                            // errors are logged inside it and do not stop this sequence.
                            GetGuidAndName();

                            _systemInfo.Name = _corporateSystemInfo.ServerName;
                            try
                            {
                                // A server id whose type is "XP" is replaced by
                                // _systemInfo.ServerId; the same check is repeated after success
                                // below.
                                if (UserContext.Configuration.ServerFQID.ServerId.ServerType == "XP")
                                    UserContext.Configuration.ServerFQID.ServerId = _systemInfo.ServerId;

                                // Product info is used only when both values are present.
                                // Otherwise both properties come from a LicenseManager built from
                                // the two license items in the global custom settings.
                                if (productCode != null && slc != null)
                                {
                                    _systemInfo.Properties["ServerType"] = productCode;
                                    _systemInfo.Properties["SLC"] = slc;
                                }
                                else
                                {
                                    Item itemLicense = GetItemConfiguration(_licenseId, _licenseId, _licenseId);
                                    Item itemRegisted = GetItemConfiguration(_licenseId, _licenseId, _registedId);
                                    LicenseManager licManager = new LicenseManager(UserContext, itemLicense, itemRegisted);

                                    _systemInfo.Properties["ServerType"] = licManager.ProductCode.ToString();
                                    _systemInfo.Properties["SLC"] = licManager.SLC;
                                }
                            }
                            catch
                            {
                            }
                            // Errors in the block above are swallowed, so the result is still true
                            // even when ServerType or SLC were not set.
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            // Any failure in login or GetConfiguration is logged as an error and
                            // the method returns false; the token obtained by an earlier
                            // successful login step is kept.
                            EnvironmentManager.Instance.Log(true, "PerformLogin", ex.Message, ex);
                            result = false;
                        }
                        break;
                }

                if (result && UserContext.Configuration.ServerFQID.ServerId.ServerType == "XP")
                    UserContext.Configuration.ServerFQID.ServerId = _systemInfo.ServerId;
            }
            return result;
        }

        /// <summary>
        /// Fetches instance id, name, version and last-modified time through a separate
        /// ServerClient, but only while the login settings' Guid is still empty. It then registers
        /// host, name and Guid with the SDK configuration. Errors are logged, not thrown.
        /// </summary>
        public override void GetGuidAndName()
        {
            try
            {
                if (_systemInfo.LoginSettings.Guid == Guid.Empty)
                {
                    using (ServerClient serverClient = new ServerClient(_systemInfo.LoginSettings, GetBinding()))
                    {
                        serverClient.Initialize();
                        serverClient.CheckAuthentication();
                        ServerInformation si = serverClient.GetServerInformation();
                        _systemInfo.LoginSettings.Guid = new Guid(si.InstanceId);
                        _systemInfo.LoginSettings.Name = si.Name;
                        _systemInfo.Properties["ProductVersion"] = si.Version.ToString();
                        // Ticks are written as invariant-culture text, so the digits do not depend
                        // on the current culture.
                        _systemInfo.Properties["LastModified"] = si.LastModified.Ticks.ToString(CultureInfo.InvariantCulture);
                    }
                }

                // Runs only when the global configuration is an SDKConfiguration. The user
                // context's configuration is updated if present, else the global one (the else
                // pairs with the inner if). The type is passed as the numeric ServerTypes value 1
                // for CORPORATE and 0 otherwise.
                if (VideoOS.Platform.Configuration.Instance is SDKConfiguration config)
                    if (_systemInfo.UserContext != null && _systemInfo.UserContext.Configuration != null)
                        ((SDKConfiguration)_systemInfo.UserContext.Configuration).UpdateServerId(_uri.DnsSafeHost, _systemInfo.LoginSettings.Name, _systemInfo.LoginSettings.Guid, (ServerTypes)(_systemInfo.ServerType == ServerTypes.CORPORATE ? 1 : 0));
                    else
                        config.UpdateServerId(_uri.DnsSafeHost, _systemInfo.LoginSettings.Name, _systemInfo.LoginSettings.Guid, (ServerTypes)(_systemInfo.ServerType == ServerTypes.CORPORATE ? 1 : 0));
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "PerformLogin-ServerClient", ex.Message, ex);
            }
        }

        /// <summary>
        /// Any failure, including connection errors after the retry, yields null instead of an
        /// exception.
        /// </summary>
        public ISystemLicenseInfo GetSystemLicenseInfo()
        {
            ISystemLicenseInfo systemLicense;
            try
            {
                systemLicense = CallWithRetry(client => client.GetSystemLicenseInfo());
            }
            catch
            {
                systemLicense = null;
            }
            return systemLicense;
        }

        private ServerTypes GetServerType()
        {
            return ServerTypes.CORPORATE;
        }

        /// <summary>
        /// Makes sure a client exists, then asks the server whether it is online. When IsOnline is
        /// no longer used, availability rests on the server type alone. The trace in finally
        /// records whether IsOnline is still in use.
        /// </summary>
        public override bool IsServerAvailable(Uri uri)
        {
            try
            {
                ServerTrace.BeforeCall(GetType().Name, nameof(IsServerAvailable), uri.ToString());
                lock (_lockObject)
                {
                    if (_serverCommandService == null)
                        Connect();

                    // An exception from Connect is not caught here and leaves the method; only the
                    // trace in finally still runs.
                    if (_serverCommandService == null)
                        return false;
                }

                bool openFailed = false;
                try
                {
                    // After a MessageSecurityException this branch is skipped, openFailed stays
                    // false and the method returns true.
                    if (_isOnlineSupported)
                        return CallWithRetry(client => client.IsOnline());
                }
                catch (MessageSecurityException)
                {
                    // The flag is not reset, so every later availability check on this instance
                    // skips IsOnline.
                    _isOnlineSupported = false;
                    openFailed = true;
                }
                catch
                {
                    openFailed = true;
                }
                ServerType = GetServerType();

                // Because GetServerType returns CORPORATE here, the result is true exactly when no
                // IsOnline attempt failed.
                return ServerType != ServerTypes.UNKNOWN && !openFailed;
            }
            finally
            {
                ServerTrace.AfterCall(GetType().Name, nameof(IsServerAvailable), uri + ", onlineSupported=" + _isOnlineSupported);
            }
        }

        /// <summary>
        /// Reads the server version and stores its major part in ServerVersion; returns true when a
        /// version was read and also on message-security or negotiation errors.
        /// </summary>
        private bool GetServerVersion()
        {
            try
            {
                bool found = false;
                var ver = CallWithRetry(client => client.GetServerVersion());
                if (ver != null)
                {
                    string[] parts = ver.Split('.');
                    int x = 0;
                    // "13.2.1" gives parts[0] "13" and ServerVersion 13; a part that does not
                    // parse leaves 0, and found is still true.
                    int.TryParse(parts[0], NumberStyles.Number, CultureInfo.InstalledUICulture, out x);
                    ServerVersion = x;
                    found = true;
                }
                _systemInfo.LastStatusCode = HttpStatusCode.OK;
                return found;
            }
            catch (WebException e)
            {
                // Only a WebException carrying an HTTP response updates LastStatusCode; the
                // exception is always recorded in LastException.
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response != null)
                    _systemInfo.LastStatusCode = response.StatusCode;
                _systemInfo.LastException = e;
                return false;
            }
            catch (MessageSecurityException)
            {
                return true;
            }
            catch (SecurityNegotiationException)
            {
                return true;
            }
            catch (ProtocolException ex)
            {
                _systemInfo.LastException = ex;
                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.GetType() + ": " + ex.Message);
                _systemInfo.LastException = ex;
                return false;
            }
        }

        /// <summary>
        /// Wraps the action in a function that returns a null string, so void calls share the
        /// generic retry logic.
        /// </summary>
        void CallWithRetry(Action<ServerCommandServiceClient> call)
        {
            CallWithRetry<string>(s =>
            {
                call(s);
                return null;
            });
        }

        /// <summary>
        /// Runs one call on the shared client under _lockObject, reconnecting first if the client
        /// is missing or not Opened. MessageSecurityException and EndpointNotFoundException pass
        /// straight through, and faults are translated. Any other exception gets one reconnect and
        /// one retry.
        /// </summary>
        TResult CallWithRetry<TResult>(Func<ServerCommandServiceClient, TResult> call)
        {
            bool lockTaken = false;
            try
            {
                // The lock is held across the whole network round trip, so concurrent callers on
                // this instance wait for each other.
                Monitor.Enter(_lockObject, ref lockTaken);

                try
                {
                    // A client in any state other than Opened, for example after a fault, is
                    // rebuilt before the call.
                    if (_serverCommandService == null || _serverCommandService.State != CommunicationState.Opened)
                        Connect();

                    return call(_serverCommandService);
                }
                catch (MessageSecurityException)
                {
                    // Let these fall through, no need to retry
                    throw;
                }
                catch (EndpointNotFoundException)
                {
                    // Let these fall through, no need to retry
                    throw;
                }
                catch (FaultException ex)
                {
                    // Fault code names "50000" and "51000" become NotAuthorizedMIPException, and
                    // "51100" becomes NotDualAuthorizedMIPException. These throws happen inside a
                    // catch clause, so they are not caught by catch (Exception) below and the
                    // client is not closed.
                    if (ex.Code != null && ex.Code.Name != null)
                    {
                        if (ex.Code.Name == "50000" ||
                            ex.Code.Name == "51000")
                        {
                            throw new NotAuthorizedMIPException(ex.Message);
                        }
                        else if (ex.Code.Name == "51100")
                            throw new NotDualAuthorizedMIPException(ex.Message);
                    }

                    // Other faults close the client so the next call reconnects, and they reach
                    // the caller wrapped in MIPException without a retry.
                    CloseConnection();
                    throw new MIPException(ex.Message, ex);
                }
                catch (Exception)
                {
                    // Closes and reopens before the single retry. A failure of Connect here
                    // propagates without the log line, and a failing retry is logged with the URI
                    // and rethrown.
                    CloseConnection();
                    Connect();

                    try
                    {
                        return call(_serverCommandService);
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.Log(true, nameof(LoginServerSvc), $"{_uri} {ex.Message}");
                        throw;
                    }
                }
            }
            finally
            {
                // Exits only if Enter actually took the lock, so a failed Enter does not cause a
                // SynchronizationLockException.
                if (lockTaken)
                    Monitor.Exit(_lockObject);
            }
        }

        void Connect()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_lockObject, ref lockTaken);
                // A second thread that waited on the lock while another opened the client returns
                // here instead of opening a duplicate.
                if (_serverCommandService != null && _serverCommandService.State == CommunicationState.Opened)
                    return; //avoid 2 threads starting the connection in parallel

                // Each connection gets a new client whose binding and credentials follow the
                // authentication type.
                _serverCommandService = CreateClient(_uri, GetBinding());
                SetCredentials(_serverCommandService.ClientCredentials, _localCredentials);
                _serverCommandService.Open();

                DateTime start = DateTime.Now;
                // 10,000,000 ticks is one second, so / 10 gives 1,000,000 ticks, or 0.1 s. The
                // loop polls every 5 ms while the state is still Opening and then continues
                // whatever the state.
                long waitUntilAbortTicks = start.Ticks + 10000000 / 10; //0.1sec
                for (var i = 0; DateTime.Now.Ticks < waitUntilAbortTicks && _serverCommandService.State == CommunicationState.Opening; i++)
                    Thread.Sleep(5);

                // Each new client gets the bookmark completion handlers; CloseConnection removes
                // them before disposing of the client.
                RegisterEvents();
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_lockObject);
            }
        }

        /// <summary>
        /// Builds a client whose endpoint identity is an SPN from SpnFactory, and raises
        /// MaxItemsInObjectGraph to int.MaxValue on each operation that uses
        /// DataContractSerializer, so large configuration graphs can be deserialized.
        /// </summary>
        internal static ServerCommandServiceClient CreateClient(Uri uri, Binding binding)
        {
            ServerCommandServiceClient serverCommandService = new ServerCommandServiceClient(binding, new EndpointAddress(uri, EndpointIdentity.CreateSpnIdentity(SpnFactory.GetSpn(uri))));
            foreach (var op in serverCommandService.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
            }

            return serverCommandService;
        }

        /// <summary>
        /// For Basic users, returns a new credential with the same user name and password and the
        /// [BASIC] domain in place of the original; other users get systemInfo.Credentials itself.
        /// </summary>
        private NetworkCredential GetNetworkCredential(ISystemInfo systemInfo)
        {
            if (IsBasicUser)
            {
                NetworkCredential nc = systemInfo.Credentials;
                return new NetworkCredential(nc.UserName, nc.Password, DomainForBasicAuthentication);
            }
            return systemInfo.Credentials;
        }

        private void RegisterEvents()
        {
            _serverCommandService.BookmarkSearchTimeCompleted += _serverService_BookmarkSearchTimeCompleted;
            _serverCommandService.BookmarkSearchFromBookmarkCompleted += _serverService_BookmarkSearchFromBookmarkCompleted;
        }

        private void UnregisterEvents()
        {
            _serverCommandService.BookmarkSearchTimeCompleted -= _serverService_BookmarkSearchTimeCompleted;
            _serverCommandService.BookmarkSearchFromBookmarkCompleted -= _serverService_BookmarkSearchFromBookmarkCompleted;
        }

        /// <summary>
        /// Re-raises the client's event with this instance as sender to whatever delegate the
        /// public property currently holds.
        /// </summary>
        void _serverService_BookmarkSearchTimeCompleted(object sender, IBookmarkSearchTimeCompletedEventArgs e)
        {
            BookmarkSearchTimeCompletedEventHandler?.Invoke(this, e);
        }

        void _serverService_BookmarkSearchFromBookmarkCompleted(object sender, IBookmarkSearchFromBookmarkCompletedEventArgs e)
        {
            BookmarkSearchFromBookmarkCompletedEventHandler?.Invoke(this, e);
        }

        /// <summary>
        /// Tries a graceful Close, falls back to Abort when Close throws, for example on a faulted
        /// channel, and ignores Abort errors. The field is always set to null, so the next
        /// CallWithRetry or IsServerAvailable reconnects.
        /// </summary>
        protected internal virtual void CloseConnection()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_lockObject, ref lockTaken);
                if (_serverCommandService != null)
                {
                    // Handlers are removed before closing, so a discarded client no longer
                    // forwards completions.
                    UnregisterEvents();
                    try
                    {
                        _serverCommandService.Close();
                    }
                    catch
                    {
                        try
                        {
                            _serverCommandService.Abort();
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                    _serverCommandService = null;
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_lockObject);
            }
        }

        /// <summary>
        /// Basic users get BasicHttpBinding with transport security and Basic credentials, which
        /// needs the https URL; others get WSHttpBinding with Windows message credentials. Both
        /// lift buffer, message-size and reader quotas to their maximums; GetGuidAndName passes the
        /// same binding to ServerClient.
        /// </summary>
        internal Binding GetBinding()
        {
            if (IsBasicUser)
            {
                return new BasicHttpBinding
                {
                        Security =
                        {
                            Mode = BasicHttpSecurityMode.Transport,
                            Transport =
                            {
                                ClientCredentialType = HttpClientCredentialType.Basic
                            }
                        },
                        MaxBufferPoolSize = int.MaxValue,
                        MaxReceivedMessageSize = int.MaxValue,
                        ReaderQuotas = XmlDictionaryReaderQuotas.Max
                };
            }
            else
            {
                return new WSHttpBinding
                {
                        Security =
                        {
                            Message =
                            {
                                ClientCredentialType = MessageCredentialType.Windows
                            }
                        },
                        MaxBufferPoolSize = int.MaxValue,
                        MaxReceivedMessageSize = int.MaxValue,
                        ReaderQuotas = XmlDictionaryReaderQuotas.Max
                };
            }
        }

        internal void SetCredentials(ClientCredentials clientCredentials, NetworkCredential nc)
        {
            if (IsBasicUser)
            {
                string userName;
                if (string.IsNullOrEmpty(nc.Domain))
                    userName = nc.UserName;
                else
                    userName = nc.Domain + "\\" + nc.UserName;

                clientCredentials.UserName.UserName = userName;
                clientCredentials.UserName.Password = nc.Password;
            }
            else
            {
                clientCredentials.Windows.ClientCredential = nc;
            }
            // Stops WCF from prompting the user for credentials during a call.
            clientCredentials.SupportInteractive = false;
        }

        public XmlDocument GetImageServerDocument(Uri serverAddress, ICredentials credentials, bool masterOnly)
        {
            return null;
        }

        internal void LoginSync()
        {
            // LoginInProgress makes a renewal return at once while another renewal is running.
            if (!LoginInProgress)
            {
                try
                {
                    LoginInProgress = true;
                    // Renews by sending the current token; LoginInfo is replaced only if the call
                    // succeeds.
                    LoginInfo = CallWithRetry(client => client.Login(InstanceGuid, LoginInfo.Token));
                    NewTokenAquired();
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(false, "TokenExpireTimer_Callback", ex.Message);
                    // A failure is logged as a non-error, LoginInfo keeps its old token, and
                    // NewTokenNotAquired is reported.
                    NewTokenNotAquired();
                }
                finally
                {
                    LoginInProgress = false;
                }
            }
        }

        /// <summary>
        /// The first login passes an empty token (see GetSystemInfoAndLogin); renewals pass the
        /// current one through LoginSync.
        /// </summary>
        internal override ILoginInfo LoginService(Guid instanceGuid, string currentToken)
        {
            ServerTrace.BeforeCall(nameof(LoginServerSvc), nameof(LoginService), _uri.ToString());
            try
            {
                return CallWithRetry(client => client.Login(instanceGuid, currentToken));
            }
            finally
            {
                ServerTrace.AfterCall(nameof(LoginServerSvc), nameof(LoginService), _uri.ToString());
            }
        }

        #region Receiver service interface wrappers

        /// <summary>
        /// Each event is exposed through a property that reads or replaces the whole delegate, so
        /// assigning it replaces all earlier subscribers.
        /// </summary>
        private event BookmarkSearchTimeCompletedEventHandler _bookmarkSearchTimeCompletedEventHandler;

        public BookmarkSearchTimeCompletedEventHandler BookmarkSearchTimeCompletedEventHandler
        {
            get { return _bookmarkSearchTimeCompletedEventHandler; }
            set { _bookmarkSearchTimeCompletedEventHandler = value; }
        }

        private event BookmarkSearchFromBookmarkCompletedEventHandler _bookmarkSearchFromBookmarkCompletedEventHandler;

        public BookmarkSearchFromBookmarkCompletedEventHandler BookmarkSearchFromBookmarkCompletedEventHandler
        {
            get { return _bookmarkSearchFromBookmarkCompletedEventHandler; }
            set { _bookmarkSearchFromBookmarkCompletedEventHandler = value; }
        }

        /// <summary>
        /// Results arrive later through BookmarkSearchFromBookmarkCompleted, which the forwarder
        /// re-raises. deviceTypes and timeLimit must not be null, and null optional filters become
        /// empty arrays or "". Device types are converted by a direct enum cast, unlike the
        /// synchronous searches, which map them through GetMediaDeviceType.
        /// </summary>
        public void BookmarkSearchFromBookmarkAsync(Guid fromBookmarkId, ITimeDuration timeLimit,
            int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers,
            string optSearchStr, object searchData)
        {
            var deviceTypesWCF = new VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[deviceTypes.Length];
            for (int i = 0; i < deviceTypes.Length; i++)
                deviceTypesWCF[i] = (VideoOS.Common.Proxy.Server.WCF.MediaDeviceType)deviceTypes[i];
            CallWithRetry(client => client.BookmarkSearchFromBookmarkAsync(
                LoginInfo.Token,
                fromBookmarkId,
                new TimeDuration { MicroSeconds = timeLimit.MicroSeconds },
                countLimit,
                deviceTypesWCF,
                optDeviceIds ?? new Guid[0],
                optUsers ?? new string[0],
                optSearchStr ?? "",
                searchData));
        }

        /// <summary>
        /// Same preconditions and conversions as BookmarkSearchFromBookmarkAsync; completion
        /// arrives through BookmarkSearchTimeCompleted.
        /// </summary>
        public void BookmarkSearchTimeAsync(DateTime time, ITimeDuration timeLimit,
            int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers,
            string optSearchStr, object searchData)
        {
            var deviceTypesWCF = new VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[deviceTypes.Length];
            for (int i = 0; i < deviceTypes.Length; i++)
                deviceTypesWCF[i] = (VideoOS.Common.Proxy.Server.WCF.MediaDeviceType)deviceTypes[i];
            CallWithRetry(client => client.BookmarkSearchTimeAsync(
                LoginInfo.Token,
                time,
                new TimeDuration { MicroSeconds = timeLimit.MicroSeconds },
                countLimit,
                deviceTypesWCF,
                optDeviceIds ?? new Guid[0],
                optUsers ?? new string[0],
                optSearchStr ?? "",
                searchData));
        }

        /// <summary>
        /// Any failure is logged as a non-error and null is returned, so callers must treat null as
        /// "no result".
        /// </summary>
        public IChange[] QueryChanges(DateTime changesFrom)
        {
            try
            {
                return CallWithRetry(client => client.QueryChanges(LoginInfo.Token, changesFrom));
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, nameof(LoginServerSvc) + "." + nameof(QueryChanges), ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns null on failure, after logging, just as QueryChanges does.
        /// </summary>
        public IRecorderInfo QueryRecorderInfo(Guid recorderId)
        {
            try
            {
                return CallWithRetry(client => client.QueryRecorderInfo(LoginInfo.Token, recorderId));
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, nameof(LoginServerSvc) + "." + nameof(QueryRecorderInfo), ex.Message);
            }
            return null;
        }

        #endregion

        #region Alert support

        /// <summary>
        /// Queries the one given source as a single-element array. The time spans are cast to
        /// TimeDuration, so other ITimeDuration implementations cause an InvalidCastException.
        /// </summary>
        public IAlertOccurrence[] GetAlerts(Guid guid, DateTime time, ITimeDuration timeBefore, int maxCountBefore,
            ITimeDuration timeAfter, int maxCountAfter)
        {
            return CallWithRetry(client => client.AlertsGetAroundWithSpan(LoginInfo.Token, new[] { guid }, time
                , (TimeDuration)timeBefore, maxCountBefore
                , (TimeDuration)timeAfter, maxCountAfter));
        }

        #endregion

        #region MatrixCommand

        public void MatrixMonitorActivateCamera(Guid matrixGuid, Guid cameraGuid)
        {
            CallWithRetry(client => client.MatrixMonitorActivateCamera(LoginInfo.Token, matrixGuid, cameraGuid));
        }

        public void EventTrigger(Guid eventGuid)
        {
            CallWithRetry(client => client.EventTrigger(LoginInfo.Token, eventGuid));
        }
        #endregion
        #region EventTriggerWithMetadata

        /// <summary>
        /// Copies each key and value into WCF KeyValue objects; metadata must not be null, and an
        /// empty array sends no metadata.
        /// </summary>
        public void EventTriggerWithMetadata(Guid eventGuid, IKeyValue[] metadata)
        {
            var wcfKeyValue = new KeyValue[metadata.Length];
            for (int i = 0; i < metadata.Length; i++)
                wcfKeyValue[i] = new KeyValue { Key = metadata[i].Key, Value = metadata[i].Value };
            CallWithRetry(client => client.EventTriggerWithMetadata(LoginInfo.Token, eventGuid, wcfKeyValue));
        }
        #endregion

        #region CustomSetting interface
        /// <summary>
        /// Returns what the server sends; GetItemConfiguration treats a null result as "no
        /// configuration".
        /// </summary>
        public ICustomSetting GetCustomSettingDataGlobal(Guid platformDefinitionId)
        {
            return CallWithRetry(client => client.GetCustomSettingDataGlobal(LoginInfo.Token, platformDefinitionId));
        }

        public ICustomSetting GetCustomSettingDataUser(Guid platformDefinitionId)
        {
            return CallWithRetry(client => client.GetCustomSettingDataUser(LoginInfo.Token, platformDefinitionId));
        }

        /// <summary>
        /// Despite the name, global=false writes the user-level setting. A result other than
        /// Success is only logged, so callers get no exception.
        /// </summary>
        public override void SetCustomSettingGlobal(Guid id, XmlNode xml, int version, bool global)
        {
            var data = new CustomSettingInternalData { CustomSettingDataXml = xml.OuterXml, DataVersion = version };
            SetCustomSettingResultType res;
            if (global)
                res = CallWithRetry(client => client.SetCustomSettingDataGlobal(LoginInfo.Token, id, data, false));
            else
                res = CallWithRetry(client => client.SetCustomSettingDataUser(LoginInfo.Token, id, data, false));
            if (res != SetCustomSettingResultType.Success)
                EnvironmentManager.Instance.Log(true, nameof(LoginServerSvc) + ".SetCustomSettingData", "Unable to update or save for id=" + id);
        }
        #endregion

        /// <summary>
        /// Reads the global custom setting for the definition, loads it as XML and returns the item
        /// stored under /PlatformConfiguration/Configurations. Null is returned when any level is
        /// missing or any step throws.
        /// </summary>
        public Item GetItemConfiguration(Guid platformDefinitionId, Guid itemKind, Guid itemId)
        {
            ServerTrace.BeforeCall(nameof(LoginServerSvc), nameof(GetItemConfiguration), "Id:" + platformDefinitionId);
            try
            {
                ICustomSetting customXml = GetCustomSettingDataGlobal(platformDefinitionId);
                if (customXml == null)
                    return null;
                XmlNode xmlConfigFile = customXml.CustomSettingData.CustomSettingDataXml;
                if (xmlConfigFile != null)
                {
                    XmlDocument xlmDoc = new XmlDocument();
                    xlmDoc.LoadXml(xmlConfigFile.OuterXml);
                    XmlNode xml = xlmDoc.SelectSingleNode("/PlatformConfiguration");
                    if (xml == null)
                        return null;
                    // The element name is "GUID" plus itemKind in the default Guid format, and the
                    // item id is matched through the itemID attribute.
                    XmlNode node = xml.SelectSingleNode("Configurations/GUID" + itemKind.ToString() + "[@itemID=\"" + itemId.ToString() + "\"]");
                    if (node == null)
                        return null;
                    Item retItem = ConfigurationUtil.DeserializeItem(node);
                    // The deserialized item's server id is tied to this login's UserContext.
                    retItem.FQID.ServerId.UserContext = UserContext;
                    return retItem;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                ServerTrace.AfterCall(nameof(LoginServerSvc), nameof(GetItemConfiguration), "Id:" + platformDefinitionId);
            }
        }

        /// <summary>
        /// Sends the ids unchanged to GetConfigurationRecorders; failures surface as
        /// CallWithRetry's exceptions.
        /// </summary>
        public IRecorderInfo[] GetRecorderInfos(Guid[] recorderIds)
        {
            return CallWithRetry(client => client.GetConfigurationRecorders(LoginInfo.Token, recorderIds));
        }

        public IHardwareInfo[] GetHardwareInfos(Guid[] hardwareIds)
        {
            return CallWithRetry(client => client.GetConfigurationHardware(LoginInfo.Token, hardwareIds));
        }

        #region BookmarkCommand
        public IBookmarkReference BookmarkGetNewReference(Guid deviceId, bool live)
        {
            return CallWithRetry(client => client.BookmarkGetNewReference(LoginInfo.Token, deviceId, live));
        }

        public void BookmarkDelete(Guid bookmarkId)
        {
            CallWithRetry(client => client.BookmarkDelete(LoginInfo.Token, bookmarkId));
        }

        public IBookmark BookmarkCreate(Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            return CallWithRetry(client => client.BookmarkCreate(LoginInfo.Token, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description));
        }

        /// <summary>
        /// Each device type is mapped through GetMediaDeviceType; null optional filters become
        /// empty arrays or "", while deviceTypes and timeLimit must not be null.
        /// </summary>
        public IBookmark[] BookmarkSearchTime(DateTime time, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            var deviceTypesWCF = new VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[deviceTypes.Length];
            for(int i=0; i<deviceTypes.Length; i++)
                deviceTypesWCF[i] = GetMediaDeviceType(deviceTypes[i]);

            return CallWithRetry(client => client.BookmarkSearchTime(
                LoginInfo.Token,
                time,
                new TimeDuration { MicroSeconds = timeLimit.MicroSeconds },
                countLimit,
                deviceTypesWCF,
                optDeviceIds ?? new Guid[0],
                optUsers ?? new string[0],
                optSearchStr ?? ""));
        }

        /// <summary>
        /// Values other than Camera, Microphone and Speaker fall back to Camera.
        /// </summary>
        private VideoOS.Common.Proxy.Server.WCF.MediaDeviceType GetMediaDeviceType(IMediaDeviceType mediaDeviceType)
        {
            switch (mediaDeviceType)
            {
                case IMediaDeviceType.Camera:
                    return VideoOS.Common.Proxy.Server.WCF.MediaDeviceType.Camera;
                case IMediaDeviceType.Microphone:
                    return VideoOS.Common.Proxy.Server.WCF.MediaDeviceType.Microphone;
                case IMediaDeviceType.Speaker:
                    return VideoOS.Common.Proxy.Server.WCF.MediaDeviceType.Speaker;
            }
            return VideoOS.Common.Proxy.Server.WCF.MediaDeviceType.Camera;
        }

        public IBookmark BookmarkGet(Guid bookmarkId)
        {
            return CallWithRetry(client => client.BookmarkGet(LoginInfo.Token, bookmarkId));
        }

        public IBookmark BookmarkUpdate(Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            return CallWithRetry(client => client.BookmarkUpdate(LoginInfo.Token, bookmarkId, deviceId, timeBegin, timeTrigged, timeEnd, reference, header, description));
        }

        /// <summary>
        /// Same conversions and preconditions as BookmarkSearchTime, starting from a bookmark
        /// instead of a time.
        /// </summary>
        public IBookmark[] BookmarkSearchFromBookmark(Guid fromBookmarkId, ITimeDuration timeLimit, int countLimit, IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            var deviceTypesWCF = new VideoOS.Common.Proxy.Server.WCF.MediaDeviceType[deviceTypes.Length];
            for (int i = 0; i < deviceTypes.Length; i++)
                deviceTypesWCF[i] = GetMediaDeviceType(deviceTypes[i]);

            return CallWithRetry(client => client.BookmarkSearchFromBookmark(
                LoginInfo.Token,
                fromBookmarkId,
                new TimeDuration { MicroSeconds = timeLimit.MicroSeconds },
                countLimit,
                deviceTypesWCF,
                optDeviceIds ?? new Guid[0],
                optUsers ?? new string[0],
                optSearchStr ?? ""));
        }

        #endregion

        #region ViewGroupCommand

        /// <summary>
        /// Like the other wrappers, it sends the current LoginInfo token, so it assumes a completed
        /// login.
        /// </summary>
        public IViewGroup GetViewGroupData(Guid groupId)
        {
            return CallWithRetry(client => client.GetViewGroupData(LoginInfo.Token, groupId));
        }

        public IViewGroupInfo[] GetViewGroups()
        {
            return CallWithRetry(client => client.GetViewGroups(LoginInfo.Token));
        }

        #endregion

        #region PresetCommand

        /// <summary>
        /// Returns the presets for one device; exceptions come from CallWithRetry unchanged or
        /// translated.
        /// </summary>
        public IPresetInfo[] GetPresets(Guid deviceId)
        {
            return CallWithRetry(client => client.GetPresets(LoginInfo.Token, deviceId));
        }

        public void DeletePreset(Guid id, Guid deviceId)
        {
            CallWithRetry(client => client.DeletePreset(LoginInfo.Token, id, deviceId));
        }

        public void UpdatePresetName(Guid id, Guid deviceId, string newName)
        {
            CallWithRetry(client => client.UpdatePresetName(LoginInfo.Token, id, deviceId, newName));
        }

        public void UpdatePresetPosition(Guid id, Guid deviceId)
        {
            CallWithRetry(client => client.UpdatePresetPosition(LoginInfo.Token, id, deviceId));
        }

        public Guid CreatePreset(Guid deviceId, string name)
        {
            return CallWithRetry(client => client.CreatePreset(LoginInfo.Token, deviceId, name));
        }

        /// <summary>
        /// Sends the ids array unchanged as the new order for the device's presets.
        /// </summary>
        public void OrderPresets(Guid deviceId, Guid[] ids)
        {
            CallWithRetry(client => client.OrderPresets(LoginInfo.Token, deviceId, ids));
        }

        #endregion

        #region Device disabled event handling

        /// <summary>
        /// Asks the server for disabled devices with the current token; exceptions come from
        /// CallWithRetry.
        /// </summary>
        public IDeviceDisabledInfo[] GetDisabledDevices()
        {
            return CallWithRetry(client => client.GetDevicesDisabled(LoginInfo.Token));
        }

        #endregion
    }
}
