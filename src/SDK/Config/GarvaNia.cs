/*
 * Converts camera XML nodes into lens and permission objects, manages the login token life cycle
 * for server connections, and maps service exceptions to the SDK's MIP exception types.
 * LoginServerBase runs login in a fixed order: coordinate the server type, create a stopped
 * renewal timer, call the login service, fetch server identity, then schedule renewal through
 * NewTokenAquired. Renewal results come back through ServerCommandServiceLoginCompleted, which
 * either reschedules the timer from the new token's lifetime or retries at
 * SystemInfo.TokenRetryInterval. DBLoginServer overrides this with a fixed one-hour token and
 * reads global custom settings from XML files near RootPath. DeviceSecurity and ExceptionHandler
 * are stateless helpers used by the connection code.
 */
using System;
using VideoOS.Platform.SDK.Proxy.Server;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Static helpers that read optional camera sub-elements into info objects; each returns a
    /// default, not-enabled object when the sub-element is absent.
    /// </summary>
    internal class DataConvert
    {
        #region Internal methods
        /// <summary>
        /// Reads the "panoramiclens" child of the camera node; when it is missing or not enabled,
        /// the returned object keeps its defaults.
        /// </summary>
        internal static PanoramicLensInfo GetPanoramicLensInfo(System.Xml.XmlNode cameraNode)
        {
            PanoramicLensInfo panoramicLensInfo = new PanoramicLensInfo();
            // Any exception, such as a NullReferenceException from a missing "enabled" or
            // "cameramount" child, is swallowed, so the caller gets whatever fields were set
            // before the failure, for example enabled but with no ImmerVision profile.
            try
            {
                System.Xml.XmlNode panoramiclensNode = cameraNode.SelectSingleNode("panoramiclens");
                if (panoramiclensNode != null)
                {
                    if (panoramiclensNode["enabled"].InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        panoramicLensInfo.PanoramicLensEnabled = true;

                        if (panoramiclensNode["type"].InnerText.Equals("immervision", StringComparison.InvariantCultureIgnoreCase))
                            panoramicLensInfo.PanoramicLensType = "immervision";
                        else
                            panoramicLensInfo.PanoramicLensType = "immervision";

                        // Mount text is matched without regard to case; any value other than wall
                        // or ground, including ceiling itself, gives "ceiling".
                        if (panoramiclensNode["cameramount"].InnerText.Equals("ceiling", StringComparison.InvariantCultureIgnoreCase))
                            panoramicLensInfo.CameraMount = "ceiling";
                        else if (panoramiclensNode["cameramount"].InnerText.Equals("wall", StringComparison.InvariantCultureIgnoreCase))
                            panoramicLensInfo.CameraMount = "wall";
                        else if (panoramiclensNode["cameramount"].InnerText.Equals("ground", StringComparison.InvariantCultureIgnoreCase))
                            panoramicLensInfo.CameraMount = "ground";
                        else
                            panoramicLensInfo.CameraMount = "ceiling";

                        // The ImmerVision object is always created for an enabled lens, so callers
                        // can read it without a null check even when no profile elements exist.
                        panoramicLensInfo.ImmerVision = new ImmerVisionInfo();
                        // Each profile field is copied only when its element under
                        // immervision/lensprofile exists; otherwise it keeps the default value of
                        // a new ImmerVisionInfo.
                        System.Xml.XmlNode rplNode = panoramiclensNode.SelectSingleNode("immervision/lensprofile/rpl");
                        if (rplNode != null) panoramicLensInfo.ImmerVision.LensProfileRpl = rplNode.InnerText;
                        System.Xml.XmlNode nameNode = panoramiclensNode.SelectSingleNode("immervision/lensprofile/name");
                        if (nameNode != null) panoramicLensInfo.ImmerVision.LensProfileName = nameNode.InnerText;
                        System.Xml.XmlNode dataNode = panoramiclensNode.SelectSingleNode("immervision/lensprofile/data");
                        if (dataNode != null) panoramicLensInfo.ImmerVision.LensProfileData = dataNode.InnerText;
                    }
                }
            }
            catch (Exception) // doesn't matter why it failed
            {
            }
            return panoramicLensInfo;
        }
        /// <summary>
        /// Reads the "ipix" child into an IpixInfo. Unlike the panoramic reader it has no
        /// try/catch, so an enabled node missing hemisphere, ceilingmount or homeposistion
        /// children, or holding non-numeric text, throws to the caller.
        /// </summary>
        internal static IpixInfo GetIpixInfo(System.Xml.XmlNode cameraNode)
        {
            System.Xml.XmlNode ipixNode = cameraNode.SelectSingleNode("ipix");
            var ipixSetting = new IpixInfo();
            // Disabled is the result both when the ipix node is absent and when "enabled" is
            // anything other than "yes" in any letter case.
            ipixSetting.IpixEnabled = false;
            if (ipixNode != null)
            {
                if (ipixNode["enabled"].InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                {
                    ipixSetting.IpixEnabled = true;

                    ipixSetting.Hemisphere = new HemisphereInfo();
                    // Invariant number format means "0.5" parses the same on every machine locale;
                    // a comma decimal such as "0,5" does not give 0.5 here.
                    ipixSetting.Hemisphere.RadiusX = Convert.ToDouble(ipixNode["hemisphere"]["radiusx"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    ipixSetting.Hemisphere.RadiusY = Convert.ToDouble(ipixNode["hemisphere"]["radiusy"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    ipixSetting.Hemisphere.CenterX = Convert.ToDouble(ipixNode["hemisphere"]["centerx"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo); ;
                    ipixSetting.Hemisphere.CenterY = Convert.ToDouble(ipixNode["hemisphere"]["centery"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo); ;

                    // CeilingMounted is only ever set to true; any other text leaves the value a
                    // new IpixInfo starts with.
                    if (ipixNode["ceilingmount"].InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                        ipixSetting.CeilingMounted = true;
                    ipixSetting.Homeposition = new PositionInfo();
                    // Home position values are read from the element named "homeposistion",
                    // exactly as spelled here; an element with another spelling is not found and
                    // the indexer returns null.
                    ipixSetting.Homeposition.Pan = Convert.ToDouble(ipixNode["homeposistion"]["pan"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    ipixSetting.Homeposition.Tilt = Convert.ToDouble(ipixNode["homeposistion"]["tilt"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    ipixSetting.Homeposition.Zoom = Convert.ToDouble(ipixNode["homeposistion"]["zoom"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                }
            }
            return ipixSetting;
        }
        #endregion
    }

    /// <summary>
    /// Base for server connections: holds the current login info and a per-instance Guid, and
    /// drives token renewal with a timer. Subclasses supply the service calls through the virtual
    /// hooks, whose base versions do nothing.
    /// </summary>
    public abstract class LoginServerBase
    {
        #region Internal propertie declarations
        /// <summary>
        /// Optional; when set, NewTokenAquired and NewTokenNotAquired copy the token and its expiry
        /// into its LoginSettings and post change messages.
        /// </summary>
        internal ISystemInfo _systemInfo;
        #endregion
        #region Private data
        /// <summary>
        /// Never null after construction, since the constructor puts in an empty-token LoginInfo;
        /// renewal replaces it with the service result.
        /// </summary>
        private VideoOS.Platform.SDK.Interface.ILoginInfo _loginInfo;
        /// <summary>
        /// Fixed for the lifetime of the object and passed to every login and logout service call,
        /// so the server sees one session identity across renewals.
        /// </summary>
        private readonly Guid _instanceId;
        // Token expires after LoginInfo.TimeToLive.MicroSeconds. Timer fires before that, to renew.
        private System.Threading.Timer _tokenExpireTimer;
        /// <summary>
        /// Set true only by NewTokenAquired or a successful renewal, and false by logout or a
        /// failed renewal.
        /// </summary>
        private bool _loggedIn = false;
        #endregion

        /// <summary>
        /// Cleared by both token outcome methods; volatile because the timer callback and the async
        /// completion handler may run on thread-pool threads.
        /// </summary>
        internal volatile bool LoginInProgress;
        #region Public propertie declarations
        /// <summary>
        /// The Login info for the current logged in management server.
        /// Will usually be the same as LoginSettings.LoginInfo.
        /// </summary>
        public virtual VideoOS.Platform.SDK.Interface.ILoginInfo LoginInfo
        {
            get { return _loginInfo; }
            set { _loginInfo = value; }
        }

        /// <summary>
        /// The unique Guid for this server connection instance...
        /// </summary>
        internal System.Guid InstanceGuid
        {
            get { return _instanceId; }
        }

        /// <summary>
        /// Made a public propertie, so is can be set...
        /// </summary>
        public virtual ServerTypes ServerType { get; set; }

        public int ServerVersion { get; set; }

        public virtual UserContext UserContext { get; set; }
        #endregion
        #region Internal propertie declarations

        /// <summary>
        /// To differentiate code doing the actual login using the login() method from
        /// code getting everything else from other sources than the actual login...
        /// </summary>
        internal bool UsingLogin { get; set; }
        public bool AutoReconnect { get; set; }
        #endregion
        /// <summary>
        /// Starts with an empty token and a new Guid, so Logout and NewTokenAquired have a non-null
        /// LoginInfo even before any login.
        /// </summary>
        protected LoginServerBase()
        {
            _loginInfo = new LoginInfo { Token = "" };
            _instanceId = Guid.NewGuid();
        }

        /// <summary>
        /// Log in to the given system.
        /// </summary>
        /// <param name="uri"> system uri to login to</param>
        /// <returns>true if logged in</returns>
        public virtual bool Login(Uri uri)
        {
            // A repeated Login is only logged, not refused; the state is reset and a full login
            // runs again.
            if (_loggedIn)
                EnvironmentManager.Instance.Log(false, "LoginServerBase", "Login called while already logged-in ?");
            _loggedIn = false;
            try
            {
                // Passing true lets the subclass throw if the server type cannot be settled, which
                // stops the login before any timer or service call.
                CoordinateServertype(uri, true);
                // The timer must exist before NewTokenAquired runs, since that method only
                // schedules renewal on an existing timer; it is created stopped, and calling this
                // twice keeps the first timer.
                CreateTokenTimer();
                // With the base LoginService returning null, NewTokenAquired returns early and
                // Login returns false; only an override that returns login info makes it succeed.
                LoginInfo = LoginService(_instanceId, "");

                GetGuidAndName();
            }
            catch (System.Net.WebException webEx)
            {
                // A 401 HTTP response is reported as bad credentials; any other web failure,
                // including one with no HTTP response, is reported as server not found.
                System.Net.HttpWebResponse httpResponse = webEx.Response as System.Net.HttpWebResponse;
                if (httpResponse != null && httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    throw new VideoOS.Platform.SDK.Platform.InvalidCredentialsMIPException(uri.DnsSafeHost);
                else
                    throw new VideoOS.Platform.SDK.Platform.ServerNotFoundMIPException(uri.DnsSafeHost);
            }
            catch (System.ServiceModel.Security.MessageSecurityException)
            {
                throw new VideoOS.Platform.SDK.Platform.InvalidCredentialsMIPException(uri.DnsSafeHost);
            }
            catch (System.ServiceModel.Security.SecurityNegotiationException)
            {
                throw new VideoOS.Platform.SDK.Platform.InvalidCredentialsMIPException(uri.DnsSafeHost);
            }
            catch (System.ServiceModel.FaultException soapEx)
            {
                // The fault code name selects the exception: "50000" or "51000" give invalid
                // credentials, "51100" gives NotDualAuthorizedMIPException, and any other code is
                // wrapped in a plain MIPException.
                string id = soapEx.Code.Name;
                if (id == "50000" ||
                    id == "51000")
                    throw new VideoOS.Platform.SDK.Platform.InvalidCredentialsMIPException(uri.DnsSafeHost);
                else if (id == "51100")
                    throw new NotDualAuthorizedMIPException(soapEx.Message);
                else
                    throw new MIPException(soapEx.Message, soapEx);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                // Older SOAP services carry the same codes as the detail's inner text; with no
                // detail or an unknown code the general MIPException below is thrown.
                if (soapEx.Detail != null)
                {
                    string id = soapEx.Detail.InnerText;
                    if (id == "50000" ||
                        id == "51000")
                        throw new VideoOS.Platform.SDK.Platform.InvalidCredentialsMIPException(uri.DnsSafeHost);
                    else if (id == "51100")
                        throw new NotDualAuthorizedMIPException(soapEx.Message);
                }

                throw new MIPException(soapEx.Message, soapEx);
            }
            // Runs only when no exception escaped; it schedules the renewal timer and sets
            // _loggedIn when LoginInfo is non-null.
            NewTokenAquired();
            // Marks this instance as logged in through Login itself, and not through settings
            // taken from elsewhere.
            UsingLogin = _loggedIn;
            return _loggedIn;
        }

        /// <summary>
        /// Returns true if the login was succesfull.
        /// </summary>
        public virtual bool IsLoggedIn() { return _loggedIn; }

        /// <summary>
        /// Stops and disposes the renewal timer first, so no renewal callback can fire while or
        /// after the session is closed.
        /// </summary>
        public virtual void Logout()
        {
            DisposeTokenTimer();
            // The logout service receives the current token, which is empty if no login or renewal
            // ever succeeded.
            if (LoginInfo != null)
                LogoutService(_instanceId, LoginInfo.Token);
            _loggedIn = false;
        }

        /// <summary>
        /// Event handler for LoginCompleted - this event is posted when each renewal of tokens have been completed
        /// </summary>
        internal void ServerCommandServiceLoginCompleted(object sender, VideoOS.Platform.SDK.Interface.ILoginCompletedEventArgs e)
        {
            // Completion handler for an async renewal: a result installs the new token and
            // reschedules renewal, and any error leaves the connection marked logged out and in
            // retry mode.
            try
            {
                ValidateAsyncResponse(e);

                LoginInfo = e.Result;
                NewTokenAquired();
                _loggedIn = true;
            }
            catch (Exception exc)
            {
                // Any failure, including an Error from the service or a throw from
                // NewTokenAquired, empties the current token before retry scheduling.
                LoginInfo.Token = "";
                _loggedIn = false;
                System.Diagnostics.Trace.WriteLine(exc.GetType() + ": " + exc.Message + "\n" + exc.StackTrace);
                NewTokenNotAquired();
            }
        }

        /// <summary>
        /// Turns an error carried in async completion args into a thrown exception so the caller's
        /// catch handles both kinds of failure in one place.
        /// </summary>
        private static void ValidateAsyncResponse(VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs asyncCompletedEventArgs)
        {
            if (asyncCompletedEventArgs.Error != null)
                throw asyncCompletedEventArgs.Error;
        }

        #region Abstract propertie declarations
        /// <summary>
        /// Hooks for subclasses. The base LoginService returns null, which makes Login report
        /// failure, and IsServerAvailable returns false.
        /// </summary>
        internal virtual VideoOS.Platform.SDK.Interface.ILoginInfo LoginService(System.Guid instanceGuid, string currentToken) { return null; }
        internal virtual void LogoutService(System.Guid instanceGuid, string currentToken) { }
        public virtual void CoordinateServertype(System.Uri uri, bool throwexception) { }
        public virtual bool IsServerAvailable(System.Uri uri) { return false; }
        #endregion

        /// <summary>
        /// Called by Login after the login service succeeds; the base version does nothing.
        /// </summary>
        public virtual void GetGuidAndName() { }

        /// <summary>
        /// Callback from the timer that expires tokens.
        /// </summary>
        /// <param name="state"></param>
        internal virtual void TokenExpireTimer_Callback(Object state) { }

        #region Token timer methods
        /// <summary>
        /// Creates the renewal timer only once; later calls keep the existing timer and its
        /// schedule.
        /// </summary>
        internal void CreateTokenTimer()
        {
            if (_tokenExpireTimer == null)
            {
                // Created with both due time and period infinite, so the callback does not run
                // until NewTokenAquired or RequestNewToken sets a schedule.
                _tokenExpireTimer = new System.Threading.Timer(new System.Threading.TimerCallback(TokenExpireTimer_Callback));
                _tokenExpireTimer.Change(-1, -1);    // dont start, yet.
            }
        }

        /// <summary>
        /// Stops the timer before disposing it and sets the field to null, so a later
        /// CreateTokenTimer builds a fresh one and the scheduling methods skip a missing timer.
        /// </summary>
        internal void DisposeTokenTimer()
        {
            if (_tokenExpireTimer != null)
            {
                _tokenExpireTimer.Change(-1, -1);
                _tokenExpireTimer.Dispose();
                _tokenExpireTimer = null;
            }
        }

        /// <summary>
        /// Schedules the next renewal from the new token's lifetime and publishes the token to the
        /// system settings and to message listeners.
        /// </summary>
        internal void NewTokenAquired()
        {
            // A null LoginInfo leaves _loggedIn and LoginInProgress unchanged, which is how Login
            // reports false when the service returned nothing.
            if (LoginInfo == null)
                return;

            // Lifetime is in microseconds, so dividing by 1000 gives milliseconds for the timer.
            long sleepTime = LoginInfo.TimeToLive.MicroSeconds;
            // Renew five minutes (300000 ms) before expiry, or at 60 percent of the lifetime,
            // whichever is later. For a one-hour token of 3600000000 µs: 3600000 ms gives 3300000
            // and 2160000, so renewal is at 3300000 ms (55 min); for ten minutes: 600000 ms gives
            // 300000 and 360000, so it is at 360000 ms (6 min).
            long sleepTime1 = ((sleepTime / 1000) - 300000L);
            long sleepTime2 = (long)(sleepTime / 1000 * 0.6);
            long sleepTime3 = Math.Max(sleepTime1, sleepTime2);   // Max of waittime and -ratio

            if (_tokenExpireTimer != null)
                _tokenExpireTimer.Change(sleepTime3, SystemInfo.TokenRetryInterval);

            LoginInProgress = false;
            _loggedIn = true;

            if (_systemInfo != null)
            {
                // Expiry is registration time plus lifetime; microseconds times 10 gives DateTime
                // ticks of 100 ns, so 3600000000 µs adds 36000000000 ticks, one hour.
                var registrationTime = _loginInfo.RegistrationTime;
                // Local times are converted to UTC because NewTokenNotAquired compares this expiry
                // with DateTime.UtcNow; Utc and Unspecified kinds are stored without conversion.
                if (registrationTime.Kind == DateTimeKind.Local)
                {
                    _systemInfo.LoginSettings.TokenTimeToLive = new DateTime(registrationTime.Ticks + _loginInfo.TimeToLive.MicroSeconds * 10L, registrationTime.Kind).ToUniversalTime();
                }
                else
                {
                    _systemInfo.LoginSettings.TokenTimeToLive = new DateTime(registrationTime.Ticks + _loginInfo.TimeToLive.MicroSeconds * 10L, registrationTime.Kind);
                }
                _systemInfo.LoginSettings.Token = LoginInfo.Token;
            }
            EnvironmentManager.Instance.Log(false, "LoginServerbase", string.Format("{0}: New token posted [{1}] -- Server: {2}", System.DateTime.Now.ToShortTimeString(), _systemInfo.LoginSettings.Token, _systemInfo.Name));
            // Posts LoginTokenChangedIndication with the updated settings so other parts of the
            // environment switch to the new token.
            EnvironmentManager.Instance.PostMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.System.LoginTokenChangedIndication, _systemInfo.LoginSettings));
        }

        /// <summary>
        /// Handles a failed renewal: marks the connection logged out and retries every
        /// TokenRetryInterval ms, but withdraws the token only after its stored expiry has passed.
        /// </summary>
        internal void NewTokenNotAquired()
        {
            LoginInProgress = false;
            _loggedIn = false;

            if (_systemInfo != null)
            {
                // Retry scheduling happens only when _systemInfo is set; without it the timer
                // keeps its previous schedule.
                if (_tokenExpireTimer != null)
                    _tokenExpireTimer.Change(SystemInfo.TokenRetryInterval, SystemInfo.TokenRetryInterval);
                else
                    EnvironmentManager.Instance.Log(false, "LoginCompleted null Timer", "");
                // Only say that token was lost if it has expired...
                if (DateTime.UtcNow.Ticks > _systemInfo.LoginSettings.TokenTimeToLive.Ticks && _systemInfo.LoginSettings.Token != "")
                {
                    // Emptying the token makes the check above false on later failures, so the
                    // lost-token message is posted once per loss and not on every retry.
                    _systemInfo.LoginSettings.Token = "";
                    EnvironmentManager.Instance.Log(false, "LoginServerBase", string.Format("{0}: New token NOT Received -- Server: {1}", System.DateTime.Now.ToShortTimeString(), _systemInfo.Name));
                    EnvironmentManager.Instance.PostMessage(new VideoOS.Platform.Messaging.Message(VideoOS.Platform.Messaging.MessageId.System.LoginTokenChangedIndication, _systemInfo.LoginSettings));
                }
            }
        }

        /// <summary>
        /// Forces a renewal about one second from now, then repeats at the retry interval until a
        /// result reschedules it; without a timer the request is only logged.
        /// </summary>
        public void RequestNewToken()
        {
            if (_tokenExpireTimer != null)
            {
                _tokenExpireTimer.Change(1000, SystemInfo.TokenRetryInterval);
            }
            else
                EnvironmentManager.Instance.Log(false, "LoginCompleted null Timer", "");
        }
        #endregion

        /// <summary>
        /// Get info about sequences from recorders
        /// Maintained during Beta until everyone has upgraded
        /// </summary>
        /// <param name="deviceId">Device Guid</param>
        /// <param name="time">Time span before time included</param>
        /// <param name="minutesBefore">Minutes before time to return</param>
        /// <param name="maxCountBefore">Max number of events to return</param>
        /// <param name="minutesAfter">Minutes after time to return</param>
        /// <param name="maxCountAfter">Max number of events to return</param>
        /// <param name="seqType">Guid for sequence type, Guid.undefined for all sequences</param>
        /// <returns>array of sequences</returns>
        public virtual SequenceCollection GetSequences(
        System.Guid deviceId,
        System.DateTime time,
        System.TimeSpan minutesBefore,
        int maxCountBefore,
        System.TimeSpan minutesAfter,
        int maxCountAfter,
        System.Guid seqType)
        {
            throw new System.NotImplementedException("Get Sequences via LoginServer...");
        }

        /// <summary>
        /// PTZ camera do a simple move.
        /// This is used by ImageDisplay, so that a PTZ camera
        /// can use Focus.NEAR and Focus.FAR to change focus.
        /// </summary>
        /// <param name="deviceGuid">Camera to do move</param>
        /// <param name="direction">direction, see inner classes in ImageDisplay</param>
        public virtual void PTZMove(System.Guid deviceGuid, string direction)
        {
        }

        public virtual void SetCustomSettingGlobal(Guid id, System.Xml.XmlNode xml, int version, bool global)
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// This class represents database access only (without connact to http service on management server).
    /// </summary>
    public class DBLoginServer : LoginServerBase, ILoginServer
    {

        /// <summary>
        /// Root path in the file tree to the Media Database
        /// </summary>
        internal string RootPath { get; set; }

        /// <summary>
        /// Hardcoded login info for simulation
        /// </summary>
        public override VideoOS.Platform.SDK.Interface.ILoginInfo LoginInfo
        {
            // A new LoginInfo is built on every read, so RegistrationTime is always the moment of
            // the read and the one-hour token never appears expired; writes are ignored.
            get
            {
                return new LoginInfo
                {
                    Token = "#a-login_token",
                    RegistrationTime = DateTime.UtcNow,
                    TimeToLive = new TimeDuration { MicroSeconds = 3600000000L },	// 1 hour
                    TimeToLiveLimited = false
                };
            }
            set
            {
            }
        }

        private UserContext _userContext;

        /// <summary>
        /// The database is of type database
        /// </summary>
        public override ServerTypes ServerType
        {
            get
            {
                // Always reports DATABASE whatever is assigned, since the setter discards the
                // value.
                return ServerTypes.DATABASE;
            }
            set
            {
            }
        }

        public override UserContext UserContext
        {
            get { return _userContext; }
            set { _userContext = value; }
        }

        /// <summary>
        /// Not avilable for this type of connection
        /// </summary>
        public System.Xml.XmlDocument EnterpriseSystemInfo
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Server commands to the Corporate or Recording server.
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IConfigurationInfo CorporateSystemInfo
        {
            get { throw new System.NotImplementedException(); }
        }

        public VideoOS.Platform.SDK.Interface.ISystemLicenseInfo GetSystemLicenseInfo()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Database mode has no server to coordinate, so there is nothing to check and nothing to
        /// throw.
        /// </summary>
        public override void CoordinateServertype(Uri uri, bool throwexception)
        {

        }

        public override bool IsServerAvailable(Uri uri) { return true; }

        /// <summary>
        /// Returns true without calling the base Login, so no renewal timer is created and no token
        /// events are posted for this connection.
        /// </summary>
        public override bool Login(Uri uri)
        {
            return true;
        }

        public override void GetGuidAndName() { }

        public override bool IsLoggedIn() { return true; }

        /// <summary>
        /// Nothing to release, since Login opened no session and created no timer.
        /// </summary>
        public override void Logout() { }

        public bool GetSystemInfoAndLogin()
        {
            return true;
        }

        /// <summary>
        /// No change tracking in database mode; callers always get an empty array, never null.
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IChange[] QueryChanges(System.DateTime changesFrom) { return new VideoOS.Platform.SDK.Interface.IChange[] { }; }

        public VideoOS.Platform.SDK.Interface.IRecorderInfo QueryRecorderInfo(System.Guid recorderId)
        {
            throw new System.NotImplementedException();
        }

        public VideoOS.Platform.SDK.Interface.IRecorderInfo[] GetRecorderInfos(System.Guid[] recorderIds)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Get info about hardware like Transactions from Corporate or Recorder
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IHardwareInfo[] GetHardwareInfos(Guid[] hardwareIds)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Get info about alerts from Corporate or Recorders
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IAlertOccurrence[] GetAlerts(
        System.Guid guid,
        System.DateTime time,
        VideoOS.Platform.SDK.Interface.ITimeDuration timeBefore,
        int maxCountBefore,
        VideoOS.Platform.SDK.Interface.ITimeDuration timeAfter,
        int maxCountAfter
        )
        {
            // Returns an empty array, so alert queries succeed but find nothing in this mode.
            return new VideoOS.Platform.SDK.Interface.IAlertOccurrence[] { };
        }

        /// <summary>
        /// Ask the Corporate/Recordingserver to change the output on the monitor
        /// </summary>
        public void MatrixMonitorActivateCamera(System.Guid matrixGuid, System.Guid cameraGuid)
        {
        }

        /// <summary>
        /// Trigger an event..
        /// </summary>
        public void EventTrigger(System.Guid eventGuid)
        {
        }

        /// <summary>
        /// Trigger an event with metadata..
        /// </summary>
        public void EventTriggerWithMetadata(System.Guid eventGuid, VideoOS.Platform.SDK.Interface.IKeyValue[] metadata)
        {
        }

        /// <summary>
        /// Get global settings
        /// </summary>
        /// <param name="platformDefinitionId">Guid for this plugin</param>
        /// <returns>XML Document with new settings</returns>
        public VideoOS.Platform.SDK.Interface.ICustomSetting GetCustomSettingDataGlobal(System.Guid platformDefinitionId)
        {
            // RootPath must be set, otherwise the ToUpper call below throws. The settings folder
            // is derived from the directory that holds RootPath.
            string filePath = System.IO.Path.GetDirectoryName(RootPath);
            string dir;
            // A path ending in "INI" in any letter case uses a CustomSettings folder beside it:
            // "C:\Data\config.ini" gives "C:\Data\CustomSettings". Any other path goes two levels
            // up: "C:\A\B\C\db" gives "C:\A\B\C\..\..\CustomSettings", which is
            // "C:\A\CustomSettings".
            if (RootPath.ToUpper().EndsWith("INI"))
                dir = filePath + "\\CustomSettings";
            else
                dir = filePath + "\\..\\..\\CustomSettings";

            if (System.IO.Directory.Exists(dir))
            {
                // The file name is the plugin Guid in its default hyphenated form plus ".xml"; a
                // missing folder or file returns null.
                string path = System.IO.Path.Combine(dir, platformDefinitionId.ToString() + ".xml");
                if (System.IO.File.Exists(path))
                {
                    // Malformed XML makes LoadXml throw to the caller here; GetItemConfiguration
                    // catches it, direct callers do not.
                    string content = System.IO.File.ReadAllText(path);
                    System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                    xd.LoadXml(content);
                    CustomSettingData csd = new CustomSettingData()
                    {
                        CustomSettingDataXml = xd,
                        DataVersion = 1
                    };
                    // The file's creation time stands in as the modification time, and the user is
                    // fixed as "Unknown" because the file records no editor.
                    CustomSettingInfo csi = new CustomSettingInfo()
                    {
                        Id = platformDefinitionId,
                        LastModifiedTime = System.IO.File.GetCreationTime(path),
                        LastModifiedUser = "Unknown",
                    };
                    return new CustomSetting()
                    {
                        CustomSettingData = csd,
                        CustomSettingInfo = csi
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// returns user settings data
        /// </summary>
        /// <param name="platformDefinitionId">Guid for this plugin</param>
        public VideoOS.Platform.SDK.Interface.ICustomSetting GetCustomSettingDataUser(System.Guid platformDefinitionId)
        {
            // User-level settings are not stored in database mode, so this always reports none.
            return null;
        }

        /// <summary>
        /// Get a specific config from the global settings
        /// </summary>
        /// <param name="platformDefinitionId">Plugin id</param>
        /// <param name="itemKind">Kind of item (camera, event, etc.)</param>
        /// <param name="itemId">Item id</param>
        public Item GetItemConfiguration(Guid platformDefinitionId, Guid itemKind, Guid itemId)
        {
            // Every failure, from a missing file to bad XML or a deserialization error, returns
            // null, so callers cannot tell "not configured" from "unreadable".
            try
            {
                var cs = GetCustomSettingDataGlobal(platformDefinitionId);
                if (cs == null)
                    return null;

                System.Xml.XmlNode n = cs.CustomSettingData.CustomSettingDataXml;
                if (n != null)
                {
                    // Parses a new document from the settings' outer XML, so the absolute
                    // "/PlatformConfiguration" path is evaluated on that copy and the loaded
                    // settings object is not modified.
                    System.Xml.XmlDocument literalSettings = new System.Xml.XmlDocument();
                    literalSettings.LoadXml(n.OuterXml);
                    // Get plugin config....
                    System.Xml.XmlNode configurations = literalSettings.SelectSingleNode("/PlatformConfiguration");
                    if (configurations == null)
                        return null;
                    // Items are stored as elements named "GUID" followed by the kind Guid,
                    // selected by their itemID attribute. For kind k and id i the path is
                    // Configurations/GUIDk[@itemID="i"] using the hyphenated Guid text, so the
                    // first matching element is taken.
                    System.Xml.XmlNode i = configurations.SelectSingleNode("Configurations/GUID" + itemKind.ToString() + "[@itemID=\"" + itemId.ToString() + "\"]");
                    if (i == null)
                        return null;
                    Item item = VideoOS.Platform.Util.ConfigurationUtil.DeserializeItem(i);
                    // Puts this connection's user context on the item's server id so later calls
                    // made with the item use this login.
                    item.FQID.ServerId.UserContext = UserContext;
                    return item;
                }
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Not supported by this login mode
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IBookmarkReference BookmarkGetNewReference(Guid deviceId, bool live)
        {
            // Bookmark, preset, PTZ, disabled-device and recorder queries throw in database mode
            // rather than return empty results, so callers must check the server type before using
            // them.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported by this login mode
        /// </summary>
        public VideoOS.Platform.SDK.Interface.BookmarkSearchTimeCompletedEventHandler BookmarkSearchTimeCompletedEventHandler
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Not supported by this login mode
        /// </summary>
        public VideoOS.Platform.SDK.Interface.BookmarkSearchFromBookmarkCompletedEventHandler BookmarkSearchFromBookmarkCompletedEventHandler
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Not supported by this login mode
        /// </summary>
        public void BookmarkSearchFromBookmarkAsync(Guid fromBookmarkId, VideoOS.Platform.SDK.Interface.ITimeDuration timeLimit, int countLimit, VideoOS.Platform.SDK.Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object searchData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported by this login mode
        /// </summary>
        public void BookmarkSearchTimeAsync(DateTime time, VideoOS.Platform.SDK.Interface.ITimeDuration timeLimit, int countLimit, VideoOS.Platform.SDK.Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr, object searchData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported by this login mode
        /// </summary>
        public void BookmarkDelete(Guid bookmarkId)
        {
            throw new NotSupportedException();
        }

        public VideoOS.Platform.SDK.Interface.IBookmark BookmarkCreate(Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            throw new NotSupportedException();
        }

        public VideoOS.Platform.SDK.Interface.IBookmark[] BookmarkSearchTime(DateTime time, VideoOS.Platform.SDK.Interface.ITimeDuration timeLimit, int countLimit,
            VideoOS.Platform.SDK.Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            throw new NotSupportedException();
        }

        public VideoOS.Platform.SDK.Interface.IBookmark BookmarkGet(Guid bookmarkId)
        {
            throw new NotSupportedException();
        }

        public VideoOS.Platform.SDK.Interface.IBookmark BookmarkUpdate(Guid bookmarkId, Guid deviceId, DateTime timeBegin, DateTime timeTrigged, DateTime timeEnd, string reference, string header, string description)
        {
            throw new NotSupportedException();
        }

        public VideoOS.Platform.SDK.Interface.IBookmark[] BookmarkSearchFromBookmark(Guid fromBookmarkId, VideoOS.Platform.SDK.Interface.ITimeDuration timeLimit, int countLimit,
            VideoOS.Platform.SDK.Interface.IMediaDeviceType[] deviceTypes, Guid[] optDeviceIds, string[] optUsers, string optSearchStr)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// View groups are not stored in database mode: a single group is null and the list is an
        /// empty array.
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IViewGroup GetViewGroupData(Guid groupId)
        {
            return null;
        }

        public VideoOS.Platform.SDK.Interface.IViewGroupInfo[] GetViewGroups()
        {
            return new VideoOS.Platform.SDK.Interface.IViewGroupInfo[0];
        }

        public VideoOS.Platform.SDK.Interface.IPresetInfo[] GetPresets(Guid deviceId)
        {
            throw new NotSupportedException();
        }

        public void DeletePreset(Guid id, Guid deviceId)
        {
            throw new NotSupportedException();
        }

        public void UpdatePresetName(Guid id, Guid deviceId, string newName)
        {
            throw new NotSupportedException();
        }

        public void UpdatePresetPosition(Guid id, Guid deviceId)
        {
            throw new NotSupportedException();
        }

        public Guid CreatePreset(Guid deviceId, string name)
        {
            throw new NotSupportedException();
        }

        public void OrderPresets(Guid deviceId, Guid[] ids)
        {
            throw new NotSupportedException();
        }

        public override SequenceCollection GetSequences(Guid deviceId, DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType)
        {
            throw new NotSupportedException("Should be support via the SDK.Export dll");
        }

        public override void PTZMove(Guid deviceGuid, string direction)
        {
            throw new NotSupportedException();
        }

        public VideoOS.Platform.SDK.Interface.IDeviceDisabledInfo[] GetDisabledDevices()
        {
            throw new NotSupportedException();
        }

    }

    /// <summary>
    /// Security definitions on one device (camera, microphone, speaker)
    /// Note that this is the user's rights on the current logged in server,
    /// even if the device may be a propagate of a device on another server...to get
    /// the rights on the original device.. do a UserRightsroutine on the server in
    /// the full Environment.
    /// </summary>
    public abstract class DeviceSecurity<TI, TC> : IDeviceSecurity where TI : VideoOS.Platform.SDK.Interface.IDeviceSecurityInfo where TC : TI, new()
    {
        #region Private data
        /// <summary>
        /// Shared by every right getter below; set once by one of the constructors and read-only
        /// afterwards through this class.
        /// </summary>
        protected TI _deviceSecurityInfo;
        #endregion
        #region Public propertie declarations
        /// <summary>
        /// Can the user access live media
        /// </summary>
        public bool Live
        {
            // Each right getter reads straight from the info object, so a later change made
            // directly on that object shows through.
            get { return _deviceSecurityInfo.Live; }
        }
        /// <summary>
        /// Can the user access recorded media
        /// </summary>
        public bool Browse
        {
            get { return _deviceSecurityInfo.Browse; }
        }
        /// <summary>
        /// Can the user get sequences
        /// </summary>
        public bool GetSequences
        {
            get { return _deviceSecurityInfo.GetSequences; }
        }
        /// <summary>
        /// Can the user perform database exports.
        /// </summary>
        public bool ExportDatabase
        {
            get { return _deviceSecurityInfo.ExportDatabase; }
        }

        /// <summary>
        /// Can the user create bookmarks
        /// </summary>
        public bool BookmarkAdd
        {
            get { return _deviceSecurityInfo.BookmarkAdd; }
        }
        
        /// <summary>
        /// Can the user remove bookmarks
        /// </summary>
        public bool BookmarkDelete
        {
            get { return _deviceSecurityInfo.BookmarkDelete; }
        }
        
        /// <summary>
        /// Can the user edit bookmarks
        /// </summary>
        public bool BookmarkEdit
        {
            get { return _deviceSecurityInfo.BookmarkEdit; }
        }
        
        /// <summary>
        /// Can the user view bookmarks
        /// </summary>
        public bool BookmarkView
        {
            get { return _deviceSecurityInfo.BookmarkView; }
        }
        
        /// <summary>
        /// Can the user add new retention
        /// </summary>
        public bool RetentionCreate
        {
            get { return _deviceSecurityInfo.RetentionCreate; }
        }
        
        /// <summary>
        /// Can the user remove retention
        /// </summary>
        public bool RetentionRemove
        {
            get { return _deviceSecurityInfo.RetentionRemove; }
        }
        
        /// <summary>
        /// Can the user view retention
        /// </summary>
        public bool RetentionView
        {
            get { return _deviceSecurityInfo.RetentionView; }
        }
        
        /// <summary>
        /// Can the user Start/Stop Recording
        /// </summary>
        public bool StartRecording
        {
            get { return _deviceSecurityInfo.StartRecording; }
        }

        /// <summary>
        /// Can the user query and get Recordings from an Edge Device
        /// </summary>
        public bool RetrieveEdgeRecordings
        {
            get { return _deviceSecurityInfo.RetrieveEdgeRecordings; }
        }

        #endregion
        /// <summary>
        /// Builds rights from the "userrights" child of any device element, despite the parameter
        /// name. Without that child every right keeps the default of a new TC.
        /// </summary>
        internal DeviceSecurity(System.Xml.XmlElement microphoneNode)
        {
            _deviceSecurityInfo = new TC();

            System.Xml.XmlNode xmlNode = microphoneNode.SelectSingleNode("userrights");
            if (xmlNode != null)
            {
                // Each right is true only when its element exists and reads "yes" in any letter
                // case; missing elements give false.
                _deviceSecurityInfo.Live = IsYes(xmlNode["live"]);        //<live>yes</live>
                _deviceSecurityInfo.Browse = IsYes(xmlNode["browse"]);    //<browse>yes</browse>
                _deviceSecurityInfo.ExportDatabase = IsYes(xmlNode["databaseexport"]); //<databaseexport>yes</databaseexport>
                _deviceSecurityInfo.GetSequences = IsYes(xmlNode["sequences"]);     //<sequences>yes</sequences>
                _deviceSecurityInfo.StartRecording = IsYes(xmlNode["startrecording"]);     //<startrecording>yes</startrecording>

                // When userrights is present, the bookmark, retention and edge recording rights
                // are always false, whatever the XML holds, because this format is not read for
                // them.
                _deviceSecurityInfo.BookmarkAdd = false;
                _deviceSecurityInfo.BookmarkDelete = false;
                _deviceSecurityInfo.BookmarkEdit = false;
                _deviceSecurityInfo.BookmarkView = false;
                _deviceSecurityInfo.RetentionCreate = false;
                _deviceSecurityInfo.RetentionRemove = false;
                _deviceSecurityInfo.RetentionView = false;
                _deviceSecurityInfo.RetrieveEdgeRecordings = false;
            }
        }
        /// <summary>
        /// Returns false for a null node, so optional elements need no separate presence check.
        /// </summary>
        protected bool IsYes(System.Xml.XmlNode node)
        {
            if (node != null && node.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                return true;
            return false;
        }

        /// <summary>
        /// Wraps an info object obtained elsewhere without copying its values or checking it for
        /// null.
        /// </summary>
        internal DeviceSecurity(TI deviceSecurityInfo)
        {
            this._deviceSecurityInfo = deviceSecurityInfo;
        }
    }

    /// <summary>
    /// Translates the exceptions thrown by SOAP, WCF and HTTP calls into MIPException subclasses
    /// that SDK callers handle.
    /// </summary>
    internal static class ExceptionHandler
    {
        /// <summary>
        /// Checks run in a fixed order: SOAP fault, WCF fault with ExceptionDetail, web error,
        /// message security error, negotiation error; anything unmatched becomes a general
        /// MIPException with an "Internal error - " prefix.
        /// </summary>
        public static MIPException HandleException(Exception ex)
        {
            // SOAP and typed WCF faults are decoded first because they carry server error numbers
            // that the transport checks below would lose.
            System.Web.Services.Protocols.SoapException soapEx = ex as System.Web.Services.Protocols.SoapException;
            if (soapEx != null)
                return DecodeSoapException(ex as System.Web.Services.Protocols.SoapException);

            System.ServiceModel.FaultException<System.ServiceModel.ExceptionDetail> wcfEx = ex as System.ServiceModel.FaultException<System.ServiceModel.ExceptionDetail>;
            if (wcfEx != null)
                return DecodeWCFException(wcfEx);

            if (ex is System.Net.WebException)
            {
                System.Net.WebException webEx = ex as System.Net.WebException;
                System.Net.HttpWebResponse httpResponse = webEx.Response as System.Net.HttpWebResponse;
                // A 401 response means not authorized; any other web error whose status is not
                // Success means unreachable, with the status in the message. A web error with
                // Success status falls through to the general MIPException.
                if (httpResponse != null && httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    return new NotAuthorizedMIPException("User cannot be authorized", ex);
                else if (ex as System.Net.WebException != null && (ex as System.Net.WebException).Status != System.Net.WebExceptionStatus.Success)
                    return new CommunicationMIPException(String.Format("Server unreachable. Reason: {0}", (ex as System.Net.WebException).Status), ex);
            }
            else if (ex is System.ServiceModel.Security.MessageSecurityException)
            {
                // A message security error counts as not authorized only when it wraps a 401 web
                // response; otherwise it becomes the general exception.
                System.Net.WebException webEx = ex.InnerException as System.Net.WebException;
                if (webEx != null)
                {
                    System.Net.HttpWebResponse httpResponse = webEx.Response as System.Net.HttpWebResponse;
                    if (httpResponse != null && httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        return new NotAuthorizedMIPException("User cannot be authorized", ex);
                }
            }
            else if (ex is System.ServiceModel.Security.SecurityNegotiationException)
                return new NotAuthorizedMIPException("User cannot be authorized", ex);

            // Keeps the original exception as inner exception so its stack trace and type remain
            // available.
            return new MIPException("Internal error - " + ex.Message, ex);
        }

        /// <summary>
        /// Reads the fault detail as XML: ErrorNumber and SubErrorNumber child elements and an
        /// ErrorCode attribute on the root; each is optional and parsed as a 32-bit integer.
        /// </summary>
        private static CommunicationMIPException DecodeSoapException(System.Web.Services.Protocols.SoapException soapEx)
        {
            CommunicationMIPException communicationEx = new CommunicationMIPException(soapEx.Message);
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // A null Detail or text that does not parse as an integer lands in the catch
                // below, which keeps the values set up to that point and skips FormatExtraMessage.
                xmlDoc.LoadXml(soapEx.Detail.OuterXml);

                if (xmlDoc.DocumentElement == null)
                    return communicationEx;

                System.Xml.XmlNode errorNumberNode = xmlDoc.DocumentElement.SelectSingleNode("ErrorNumber");
                if (errorNumberNode != null)
                    communicationEx.ErrorNumber = Convert.ToInt32(errorNumberNode.InnerText);

                System.Xml.XmlNode subErrorNumberNode = xmlDoc.DocumentElement.SelectSingleNode("SubErrorNumber");
                if (subErrorNumberNode != null)
                    communicationEx.SubErrorNumber = Convert.ToInt32(subErrorNumberNode.InnerText);

                System.Xml.XmlAttribute errorCodeAttr = xmlDoc.DocumentElement.Attributes["ErrorCode"];
                if (errorCodeAttr != null)
                    communicationEx.ErrorCode = Convert.ToInt32(errorCodeAttr.InnerText);

                // Called only once parsing finishes, so the extra message reflects every number
                // that was found.
                communicationEx.FormatExtraMessage();
            }
            catch (Exception)
            {
                // rest of exception handling (DecodeWCFException) ignores exceptions...
            }
            return communicationEx;
        }

        /// <summary>
        /// Takes the error number from the fault code name and the sub-number from its sub-code,
        /// with the original fault kept as inner exception.
        /// </summary>
        private static CommunicationMIPException DecodeWCFException(System.ServiceModel.FaultException<System.ServiceModel.ExceptionDetail> faultException)
        {
            CommunicationMIPException communicationEx = new CommunicationMIPException(faultException.Message, faultException);
            try
            {
                Int32 code;
                // TryParse leaves a non-numeric code name out without throwing, and the sub-code
                // is read only when the main code parsed.
                if (faultException.Code != null && faultException.Code != null && Int32.TryParse(faultException.Code.Name, out code))
                {
                    communicationEx.ErrorNumber = code;

                    if (faultException.Code.SubCode != null && Int32.TryParse(faultException.Code.SubCode.Name, out code))
                        communicationEx.SubErrorNumber = code;
                }
            }
            catch (Exception)
            {
                //ignore
            }
            // Runs whether or not any code was parsed, unlike the SOAP path.
            communicationEx.FormatExtraMessage();
            return communicationEx;
        }
    }

    /// <summary>
    /// Holds an input event's id, name and owning recorder id exactly as passed to the constructor;
    /// nothing is validated.
    /// </summary>
    internal class InputEvent
    {
        internal Guid Guid;
        internal string Name;
        internal Guid RecorderGuid;

        internal InputEvent(Guid guid, string name, Guid recorderGuid)
        {
            Guid = guid;
            Name = name;
            RecorderGuid = recorderGuid;
        }
    }
}
