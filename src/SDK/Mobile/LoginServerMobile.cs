/*
 * Adapts a mobile-server connection to the platform's login-server interface. The constructor
 * wires the connection's login and connection-lost callbacks, which keep the _loginOK flag that
 * Login and IsLoggedIn report. CoordinateServertype must run first: it probes the host over HTTP,
 * sets ServerType and _uri, and copies the cached Basic credentials and engine name and id into
 * the shared system info. Login then sends those credentials through the connection. For the ARCUS
 * server type, GetSystemInfoAndLogin fetches systeminfo.xml with the connection token and copies
 * the engine's guid, MAC address, configuration URL and selected attributes into the same system
 * info.
 */
using System;
using System.Net;
using System.Net.Cache;
using System.Xml;
using System.Diagnostics;

namespace VideoOS.Platform.SDK.Mobile
{
    class LoginServerMobile : Config.LoginServerBase, Config.ILoginServer
    {
        readonly VideoOS.Platform.Mobile.MobileConnection _mobileConnection = new VideoOS.Platform.Mobile.MobileConnection();
        /// <summary>
        /// Supplied by the caller. CoordinateServertype and Login both look up credentials here by
        /// the caller's original URI with the "Basic" scheme.
        /// </summary>
        readonly CredentialCache _credentialCache;
        private Uri _uri;
        /// <summary>
        /// Set only by GetSystemInfoAndLogin, which clears it first. It is exposed through
        /// EnterpriseSystemInfo.
        /// </summary>
        private XmlDocument _arcusSystemInfo;
        /// <summary>
        /// Written only by the OnLogin and OnConnectionLostHandler callbacks, and read by Login and
        /// IsLoggedIn.
        /// </summary>
        private bool _loginOK;

        internal LoginServerMobile(UserContext userContext,
            Config.SystemInfo systemInfo, CredentialCache credentialCache)
        {
            // Stays UNKNOWN until a connect succeeds. Until then, the ARCUS/MOBILE check in
            // CoordinateServertype fails and GetSystemInfoAndLogin returns false.
            ServerType = Config.ServerTypes.UNKNOWN;
            UserContext = userContext;
            _systemInfo = systemInfo;
            _credentialCache = credentialCache;

            // Init runs before the callbacks are assigned below.
            _mobileConnection.Init();
            _mobileConnection.OnLoginD = OnLogin;
            _mobileConnection.OnConnectionLost = OnConnectionLostHandler;
        }

        XmlDocument Config.ILoginServer.EnterpriseSystemInfo { get { return _arcusSystemInfo; } }

        Interface.IConfigurationInfo Config.ILoginServer.CorporateSystemInfo { get { return null; } }

        Interface.ISystemLicenseInfo Config.ILoginServer.GetSystemLicenseInfo()
        {
            return null;
        }

        /// <summary>
        /// Connects to the host, takes the server type from the connection and, on success, fills
        /// LoginSettings. If the type is neither ARCUS nor MOBILE, it throws or records
        /// ServerNotFoundMIPException, depending on throwexception.
        /// </summary>
        void Config.ILoginServer.CoordinateServertype(Uri uri, bool throwexception)
        {
            _uri = uri;
            try
            {
                int port = uri.Port == 0 ? 8081 : uri.Port; //Default Mobile Server Port
                var uriBuilder = new UriBuilder(Uri.UriSchemeHttp, uri.Host, port);
                // Disconnecting before each Connect means a repeated call starts a new connection
                // attempt instead of reusing the previous one.
                _mobileConnection.Disconnect(false);
                if (_mobileConnection.Connect(uriBuilder.Uri, VideoOS.Platform.Mobile.ConnectionType.ctHttp))
                {
                    // ServerType comes from ConfigServerType, while LoginSettings.ServerType below
                    // comes from the connection's ServerType property.
                    ServerType = _mobileConnection.ConfigServerType;
                    _uri = uriBuilder.Uri;

                    // The lookup uses the caller's URI, not the normalized one, so the cache needs
                    // an entry for the address as given. When it is missing, the method returns
                    // early: ServerType is already set, but LoginSettings is left untouched and
                    // the server-type check below is skipped.
                    var credentials = _credentialCache.GetCredential(uri, "Basic");
                    if (credentials == null)
                    {
                        EnvironmentManager.Instance.Log(true, GetType().Name, "Unable to lookup URI:" + uri.DnsSafeHost);
                        return;
                    }

                    _systemInfo.LoginSettings.ServerType = _mobileConnection.ServerType;
                    _systemInfo.LoginSettings.Uri = _uri;
                    _systemInfo.LoginSettings.NetworkCredential = new NetworkCredential(credentials.UserName, credentials.Password, "");
                    _systemInfo.LoginSettings.CredentialCache = new CredentialCache();
                    _systemInfo.LoginSettings.CredentialCache.Add(_uri, "Basic", _systemInfo.LoginSettings.NetworkCredential);

                    // The engine name and id are both optional. A missing document or engine node
                    // leaves Name and Guid as they were.
                    XmlDocument xd = Config.SiteInfoManager.GetEngineInfoDocument(_uri);
                    if (xd != null)
                    {
                        XmlNode engineNode = xd.SelectSingleNode("methodresponse/engineInfo/engine");
                        if (engineNode != null)
                        {
                            XmlNode nameNode = engineNode.SelectSingleNode("name");
                            if (nameNode != null)
                                _systemInfo.LoginSettings.Name = nameNode.InnerText;

                            nameNode = engineNode.SelectSingleNode("id");
                            // Guid becomes Guid.Empty when the id node is missing or its text does
                            // not parse, because TryParse also sets the out value to Empty on
                            // failure.
                            Guid id = Guid.Empty;
                            if (nameNode != null)
                                Guid.TryParse(nameNode.InnerText, out id);
                            _systemInfo.LoginSettings.Guid = id;

                        }
                    }
                }

                // This check runs even when Connect failed. ServerType then keeps its earlier
                // value, which is UNKNOWN on the first call.
                if (ServerType != Config.ServerTypes.ARCUS && ServerType != Config.ServerTypes.MOBILE)
                {
                    if (throwexception)
                        throw new Platform.ServerNotFoundMIPException(uri.DnsSafeHost);
                    // When throwexception is false, the not-found condition is kept on the system
                    // info for the caller to read.
                    _systemInfo.LastException = new Platform.ServerNotFoundMIPException(uri.DnsSafeHost);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when no Basic credential is cached for the URI. Otherwise it returns
        /// _loginOK as the OnLogin callback has left it by the time ConnectToServer returns.
        /// Exceptions are passed to the environment's exception handler and give false.
        /// </summary>
        public override bool Login(Uri uri)
        {
            try
            {
                var credentials = _credentialCache.GetCredential(uri, "Basic");
                if (credentials == null)
                {
                    EnvironmentManager.Instance.Log(true, GetType().Name, "Unable to lookup URI:" + uri.DnsSafeHost);
                    return false;
                }
                string usr = credentials.UserName;
                string pwd = credentials.Password;
                _mobileConnection.ConnectToServer(usr, pwd);
                return _loginOK;
            }
            catch (Exception x)
            {
                EnvironmentManager.Instance.ExceptionHandler(GetType().Name, x);
                return false;
            }
        }

        public override void GetGuidAndName()
        {
            // Not needed
        }

        public override bool IsLoggedIn()
        {
            return _loginOK;
        }

        public override void Logout()
        {
            _mobileConnection.Disconnect(false);
        }

        /// <summary>
        /// Availability is answered by the existing connection's own check, not by contacting the
        /// given URI.
        /// </summary>
        public override bool IsServerAvailable(Uri uri)
        {
            return _mobileConnection.CheckServerConnection();
        }

        /// <summary>
        /// Only the ARCUS server type does any work here. MOBILE and every other type return false
        /// with EnterpriseSystemInfo cleared to null.
        /// </summary>
        public bool GetSystemInfoAndLogin()
        {
            bool ok = false;
            // Clearing first means a failed fetch leaves EnterpriseSystemInfo null rather than
            // holding an earlier document.
            _arcusSystemInfo = null;
            if (ServerType == Config.ServerTypes.ARCUS)
            {
                try
                {
                    _arcusSystemInfo = GetImageServerDocument(_uri);
                    XmlNode xn = null;
                    if (_arcusSystemInfo!=null)
                        xn = _arcusSystemInfo.SelectSingleNode("/methodresponse/userok");

                    // The userok text must equal "yes" exactly, and the comparison is
                    // case-sensitive. A missing document, a missing node or any other text yields
                    // false.
                    if (xn == null || !xn.InnerText.Equals("yes"))
                        ok = false;
                    else
                    {
                        // Without an active UsingLogin, a LoginInfo is built from the connection
                        // token in the same shape OnLogin uses, and token listeners are notified.
                        if (!UsingLogin)
                        {
                            LoginInfo = new Proxy.Server.LoginInfo
                            {
                                Token = _mobileConnection.Token,
                                RegistrationTime = DateTime.UtcNow,
                                TimeToLive = new Proxy.Server.TimeDuration {MicroSeconds = 60000}
                            };

                            NewTokenAquired(); 
                        }
                        XmlNode engines = _arcusSystemInfo.SelectSingleNode("/methodresponse/engines");
                        // Only the first child of engines is read. The guid, MAC address and
                        // configuration URL all come from that element and its attributes.
                        XmlNode md = engines.FirstChild;
                        XmlNode kd = md.SelectSingleNode("guid");
                        if (kd != null)
                        {
                            // The Guid constructor throws on malformed text, and the catch below
                            // turns that into false. Fields written before the throw keep their
                            // new values.
                            Guid g = new Guid(kd.InnerText);
                            if (_systemInfo.ServerId != null)
                                _systemInfo.ServerId.Id = g;
                            if (_systemInfo.LoginSettings != null)
                                _systemInfo.LoginSettings.Guid = g;
                        }

                        XmlNode macNode = md.SelectSingleNode("macaddress");
                        if (macNode != null)
                            _systemInfo.MacAddress = macNode.InnerText;

                        // ConfigurationUrl is written even when the node is absent, as an empty
                        // string, so an earlier value is overwritten.
                        string configurationUrl = "";
                        XmlNode configurationUrlNode = md.SelectSingleNode("configurationurl");
                        if (configurationUrlNode != null)
                            configurationUrl = configurationUrlNode.InnerText;
                        _systemInfo.Properties["ConfigurationUrl"] = configurationUrl;


                        // Only five attribute names are copied, and any others are ignored. The
                        // licensekey attribute is stored under "SLC". For example, productname="X"
                        // sets Properties["ProductName"] to "X".
                        foreach (XmlAttribute at in md.Attributes)
                        {
                            switch (at.Name)
                            {
                                case "servertype":
                                    _systemInfo.Properties["ServerType"] = at.InnerText;
                                    break;
                                case "master":
                                    _systemInfo.Properties["Master"] = at.InnerText;
                                    break;
                                case "licensekey":
                                    _systemInfo.Properties["SLC"] = at.InnerText;
                                    break;
                                case "productversion":
                                    _systemInfo.Properties["ProductVersion"] = at.InnerText;
                                    break;
                                case "productname":
                                    _systemInfo.Properties["ProductName"] = at.InnerText;
                                    break;
                            }
                        }

                        ok = true;
                    }
                }
                catch (Exception x)
                {
                    // The exception is written to Trace only and the result is false.
                    // _arcusSystemInfo keeps whatever document was fetched before the failure.
                    Trace.WriteLine(x.GetType() + ": " + x.Message + "\n" + x.StackTrace);
                    ok = false;
                }
            }
            else if (ServerType == Config.ServerTypes.MOBILE)
            {
                // No info for mobile servers
            }
            return ok;
        }


        public Interface.IRecorderInfo[] GetRecorderInfos(Guid[] guids)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IHardwareInfo[] GetHardwareInfos(Guid[] guids)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IChange[] QueryChanges(DateTime changesFrom)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IRecorderInfo QueryRecorderInfo(Guid recorderId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IAlertOccurrence[] GetAlerts(Guid guid, DateTime time, Interface.ITimeDuration timeBefore, int maxCountBefore, Interface.ITimeDuration timeAfter, int maxCountAfter)
        {
            throw new NotImplementedException("Not supported");
        }

        public void MatrixMonitorActivateCamera(Guid matrixGuid, Guid cameraGuid)
        {
            throw new NotImplementedException("Not supported");
        }

        public void EventTrigger(Guid eventGuid)
        {
            throw new NotImplementedException("Not supported");
        }

        public void EventTriggerWithMetadata(Guid eventGuid, Interface.IKeyValue[] metadata)
        {
            throw new NotImplementedException("Not supported");
        }
        public Interface.ICustomSetting GetCustomSettingDataGlobal(Guid platformDefinitionId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.ICustomSetting GetCustomSettingDataUser(Guid platformDefinitionId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Item GetItemConfiguration(Guid platformDefinitionId, Guid itemKind, Guid itemId)
        {
            return null;
        }

        public void BookmarkSearchFromBookmarkAsync(Guid fromBookmarkId, Interface.ITimeDuration timeLimit, int countLimit, Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object searchData)
        {
            throw new NotImplementedException("Not supported");
        }

        public void BookmarkSearchTimeAsync(DateTime time, Interface.ITimeDuration timeLimit, int countLimit, Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object searchData)
        {
            throw new NotImplementedException("Not supported");
        }

        private event Interface.BookmarkSearchTimeCompletedEventHandler _bookmarkSearchTimeCompletedEventHandler;

        /// <summary>
        /// Assigning this property replaces the whole handler list of the private event rather than
        /// adding one handler. The bookmark-search-from-bookmark property below works the same way.
        /// </summary>
        public Interface.BookmarkSearchTimeCompletedEventHandler BookmarkSearchTimeCompletedEventHandler
        {
            get { return _bookmarkSearchTimeCompletedEventHandler; }
            set { _bookmarkSearchTimeCompletedEventHandler = value; }
        }

        private event Interface.BookmarkSearchFromBookmarkCompletedEventHandler _bookmarkSearchFromBookmarkCompletedEventHandler;

        public Interface.BookmarkSearchFromBookmarkCompletedEventHandler BookmarkSearchFromBookmarkCompletedEventHandler
        {
            get { return _bookmarkSearchFromBookmarkCompletedEventHandler; }
            set { _bookmarkSearchFromBookmarkCompletedEventHandler = value; }
        }

        #region Bookmark functions

        public Interface.IBookmarkReference BookmarkGetNewReference(Guid deviceId, bool live)
        {
            throw new NotImplementedException("Not supported");
        }

        public void BookmarkDelete(Guid bookmarkId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IBookmark BookmarkCreate(Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IBookmark[] BookmarkSearchTime(DateTime time, Interface.ITimeDuration timeLimit, int countLimit, Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IBookmark BookmarkGet(Guid bookmarkId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IBookmark BookmarkUpdate(Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IBookmark[] BookmarkSearchFromBookmark(Guid fromBookmarkId, Interface.ITimeDuration timeLimit, int countLimit, Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            throw new NotImplementedException("Not supported");
        }

        #endregion Bookmark functions

        #region ViewItem
        public Interface.IViewGroup GetViewGroupData(Guid groupId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Interface.IViewGroupInfo[] GetViewGroups()
        {
            throw new NotImplementedException("Not supported");
        }
        #endregion ViewItem

        public Interface.IPresetInfo[] GetPresets(Guid deviceId)
        {
            throw new NotImplementedException("Not supported");
        }

        public void DeletePreset(Guid id, Guid deviceId)
        {
            throw new NotImplementedException("Not supported");
        }

        public void UpdatePresetName(Guid id, Guid deviceId, string newName)
        {
            throw new NotImplementedException("Not supported");
        }

        public void UpdatePresetPosition(Guid id, Guid deviceId)
        {
            throw new NotImplementedException("Not supported");
        }

        public Guid CreatePreset(Guid deviceId, string name)
        {
            throw new NotImplementedException("Not supported");
        }

        public void OrderPresets(Guid deviceId, Guid[] ids)
        {
            throw new NotImplementedException("Not supported");
        }

        /// <summary>
        /// Delegates to the connection. On any exception it reports through the exception handler
        /// and returns an empty collection, so the catch path never yields null.
        /// </summary>
        public override Config.SequenceCollection GetSequences(Guid deviceId, DateTime time, TimeSpan minutesBefore, int maxCountBefore,
                                            TimeSpan minutesAfter, int maxCountAfter, Guid seqType)
        {
            try
            {
                return _mobileConnection.GetSequences(deviceId, time, minutesBefore, maxCountBefore,
                    minutesAfter, maxCountAfter, seqType);
            }
            catch (Exception x)
            {
                EnvironmentManager.Instance.ExceptionHandler(GetType().Name, x);
                return new Config.SequenceCollection();
            }
        }

        /// <summary>
        /// The direction string goes to the connection unchanged, with no validation here.
        /// </summary>
        public void PTZMove(Guid deviceGuid, string direction)
        {
            _mobileConnection.PtzMove(deviceGuid, direction);
        }

        public Interface.IDeviceDisabledInfo[] GetDisabledDevices()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Callback set on the connection in the constructor. _loginOK mirrors loggedIn. Invalid
        /// credentials record 401 Unauthorized and skip the token. In every other case, including
        /// loggedIn false, LoginInfo is refreshed from the connection token and NewTokenAquired is
        /// raised.
        /// </summary>
        private void OnLogin(bool loggedIn, bool invalidCredentials)
        {
            _loginOK = loggedIn;
            if (invalidCredentials)
            {
                _systemInfo.LastStatusCode = HttpStatusCode.Unauthorized;
            }
            else
            {
                LoginInfo = new Proxy.Server.LoginInfo
                {
                    Token = _mobileConnection.Token,
                    RegistrationTime = DateTime.UtcNow,
                    TimeToLive = new Proxy.Server.TimeDuration { MicroSeconds = 60000 }
                };
                NewTokenAquired();
            }
        }

        /// <summary>
        /// Only the login flag is cleared. LoginInfo and ServerType keep their values.
        /// </summary>
        private void OnConnectionLostHandler()
        {
            _loginOK = false;
        }

        /// <summary>
        /// Returns null when the host does not answer the reachability check or when the fetch
        /// throws. The request always uses HTTP on the given host and port, so callers pass the
        /// normalized _uri.
        /// </summary>
        private XmlDocument GetImageServerDocument(Uri serverAddress)
        {
            if (!Config.PingUtil.IsReachable(serverAddress.DnsSafeHost))
                return null;
            Uri method = new UriBuilder("http", serverAddress.Host, serverAddress.Port, "/Arcus/Communication/systeminfo.xml").Uri;
            // NoCacheNoStore makes each call go to the server instead of reusing a cached
            // systeminfo.xml.
            HttpRequestCachePolicy nocachepolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(method);
            request.CachePolicy = nocachepolicy;
            request.PreAuthenticate = true;
            // The request is authorized by the token from the mobile connection, so the document
            // can only be fetched after a login has produced a token.
            request.Headers.Add("X-Token", _mobileConnection.Token);

            XmlDocument xd = null;
            try
            {
                xd = Util.HttpUtil.DoGetImageServerDocument(request);  
            }
            catch (Exception)
            {
                // Nothing to do
            }
            return xd;
        }
    }
}
