using System.Net;
using System.Diagnostics.CodeAnalysis;
using System;
using VideoOS.Platform.Util;
using VideoOS.Platform.Util.ImageServer;

namespace VideoOS.Platform.Login
{
    /// <summary>
    /// Class to keep information about a login session.
    /// It contains credentials for Windows credentials,
    /// token for Basic User login etc.
    /// </summary>
    public class LoginSettings
    {
        /// <summary>
        /// Event handler to be called when the token changes - internal use only
        /// </summary>
        public event EventHandler TokenChangedEvent;

        /// <summary>
        /// Event handler to be called when the token should be renewed - internal use only
        /// </summary>
        public event EventHandler RequestNewTokenEvent;

        /// <summary>
        /// Fire RequestNewToken event - internal use only
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public void FireRequestNewToken()
        {
            // Raised with this instance as sender and empty event arguments; with no subscribers
            // nothing happens.
            RequestNewTokenEvent?.Invoke(this, new EventArgs());
            return;
        }

        /// <summary>
        /// The Uri/address used when establishing this session.
        /// </summary>
        public Uri Uri { get; set; }

        /// <summary>
        /// The Guid/ID used when establishing the connection (taken from configuration file or from the communication protocol during connection).
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// If known, the type of server on the other end (unknown initially, assumption is XProtect P - port 80 (if no port specified in uri)).
        /// XPCO / XPE / XPP / XPUnknown (default value is XP) if known.
        /// </summary>
        public string ServerType { get; set; }

        /// <summary>
        /// If known, the type of product on the other end (may be unknown initially, assumption is XP 4.5-/2011).
        /// 02/2011 / 2012R2 / 2014 / 2016 / 2016R2  / Unknown (default value XP 4.5-/2011) if well known.
        /// </summary>
        public string ServerWebType { get; set; }

        /// <summary>
        /// Name of the initial server connection used.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Credentials used (in most cases this is resolved from the CredentialCache, in a few cases this may be used directly)
        /// </summary>
        public NetworkCredential NetworkCredential { get; set; }

        /// <summary>
        /// Credential cache with all credentials that may apply to this login
        /// </summary>
        public CredentialCache CredentialCache { get; set; }

        /// <summary>
        /// Get the URI that can be used to resolve out towards a connected corporate server (e.g. to access status API).
        /// </summary>
        public Uri UriCorporate
        {
            get
            {
                // Basic users are reached over https and others over http. The scheme is taken
                // from the login type and never from Uri itself, so an https Windows login still
                // yields an http address.
                if (IsBasicUser)
                {
                    if (!Uri.IsDefaultPort)
                        return new UriBuilder("https:", Uri.Host, Uri.Port).Uri;
                    return new UriBuilder("https:", Uri.Host).Uri;
                }

                if (!Uri.IsDefaultPort)
                    return new UriBuilder("http:", Uri.Host, Uri.Port).Uri;
                return new UriBuilder("http:", Uri.Host).Uri;
            }
        }

        /// <summary>
        /// The unique presence of this login session
        /// This ID is unique for each LoginSettings object,
        /// even if established to the same Server and Credentials.
        /// So it can be used to detect/calculate the potential risk to have multiple sockets
        /// between the same two servers.
        /// </summary>
        public readonly Guid InstanceGuid = Guid.NewGuid();

        /// <summary>
        /// Server product information (if known) - see <see cref="LoginServerProductInfo"/>
        /// This data is often provided from the GetManagementServer method in the XProtect message communications protocol.
        /// Applications should not think it is available, but can use isKnown property to determine wether this is updated.
        /// </summary>
        public LoginServerProductInfo ServerProductInfo = new LoginServerProductInfo();

        ///<param name="uri">
        /// The uri of the MasterService when using Basic User authentication.
        /// IMPORTANT NOTE: The port should always be specified, for backwards compability with ver 2.x of the protocol the uri should
        /// always be the uri of the MasterService, e.g. http://server:80/ or https://server:22888/,
        ///</param>
        /// <param name="credentialCache">
        /// The credentials for using Windows Authentication when using Windows (Active Directory) logon.
        /// ONLY required or allowed to use the user's credentials if running within the domain, otherwise use CredentialCache.DefaultCredentials.
        ///</param>
        /// <param name="guid">
        /// The ID of the Recording Server
        ///</param>
        /// <param name="serverName">
        /// The name of the Recording Server
        ///</param>
        public LoginSettings(Uri uri, CredentialCache credentialCache, Guid guid, string serverName)
        {
            this.Uri = uri;
            this.Guid = guid;
            this.CredentialCache = credentialCache;
            // Default network credentials stay in place if both cache lookups below throw. If the
            // cache lookups return null instead, that null replaces them.
            this.NetworkCredential = CredentialCache.DefaultNetworkCredentials;
            try
            {
                // Negotiate is tried before Basic, so a cache holding both for this uri yields the
                // Windows credential.
                this.NetworkCredential = credentialCache.GetCredential(uri, "Negotiate");
                if (this.NetworkCredential == null)
                    this.NetworkCredential = credentialCache.GetCredential(uri, "Basic");
            }
            catch
            {
            }

            this.Name = serverName;
            // Without an explicit server type the session is assumed to be "XP", which takes
            // neither the XPE nor the XPCO branch in UserInformation.
            this.ServerType = "XP";
        }


        ///<param name="uri">
        /// The uri of the MasterService when using Basic User authentication.
        /// IMPORTANT NOTE: The port should always be specified, for backwards compability with ver 2.x of the protocol the uri should
        /// always be the uri of the MasterService, e.g. http://server:80/ or https://server:22888/,
        ///</param>
        /// <param name="credentialCache">
        /// The credentials for using Windows Authentication when using Windows (Active Directory) logon.
        /// ONLY required or allowed to use the user's credentials if running within the domain, otherwise use CredentialCache.DefaultCredentials.
        ///</param>
        /// <param name="guid">
        /// The ID of the Recording Server
        ///</param>
        /// <param name="serverName">
        /// The name of the Recording Server
        ///</param>
        ///<param name="serverType">
        /// Describes the type of Server.
        ///</param>
        public LoginSettings(Uri uri, CredentialCache credentialCache, Guid guid, string serverName, string serverType)
        {
            this.Uri = uri;
            this.Guid = guid;
            this.CredentialCache = credentialCache;
            // Same credential resolution as the four-argument constructor: Negotiate first, then
            // Basic, with default credentials if a lookup throws.
            this.NetworkCredential = CredentialCache.DefaultNetworkCredentials;
            try
            {
                this.NetworkCredential = credentialCache.GetCredential(uri, "Negotiate");
                if (this.NetworkCredential == null)
                    this.NetworkCredential = credentialCache.GetCredential(uri, "Basic");
            }
            catch
            {
            }

            this.Name = serverName;
            this.ServerType = serverType;
        }

        ///<param name="uri">
        /// The uri of the MasterService when using Basic User authentication.
        /// IMPORTANT NOTE: The port should always be specified, for backwards compability with ver 2.x of the protocol the uri should
        /// always be the uri of the MasterService, e.g. http://server:80/ or https://server:22888/,
        ///</param>
        /// <param name="networkCredential">
        /// The credentials for using Windows Authentication when using Windows (Active Directory) logon.
        /// ONLY required or allowed to use the user's credentials if running within the domain, otherwise use CredentialCache.DefaultCredentials.
        ///</param>
        /// <param name="guid">
        /// The ID of the Recording Server
        ///</param>
        /// <param name="serverName">
        /// The name of the Recording Server
        ///</param>
        public LoginSettings(Uri uri, NetworkCredential networkCredential, Guid guid, string serverName)
        {
            this.Uri = uri;
            this.Guid = guid;
            this.NetworkCredential = networkCredential;
            // The cache is built fresh with the given credential under Negotiate only. IsBasicUser
            // is therefore always false for sessions made this way.
            this.CredentialCache = new CredentialCache();
            this.CredentialCache.Add(uri, "Negotiate", networkCredential);
            this.Name = serverName;
            this.ServerType = "XP";
        }

        ///<param name="uri">
        /// The uri of the MasterService when using Basic User authentication.
        /// IMPORTANT NOTE: The port should always be specified, for backwards compability with ver 2.x of the protocol the uri should
        /// always be the uri of the MasterService, e.g. http://server:80/ or https://server:22888/,
        ///</param>
        /// <param name="networkCredential">
        /// The credentials for using Windows Authentication when using Windows (Active Directory) logon.
        /// ONLY required or allowed to use the user's credentials if running within the domain, otherwise use CredentialCache.DefaultCredentials.
        ///</param>
        /// <param name="guid">
        /// The ID of the Recording Server
        ///</param>
        /// <param name="serverName">
        /// The name of the Recording Server
        ///</param>
        ///<param name="serverType">
        /// Describes the type of Server.
        ///</param>
        public LoginSettings(Uri uri, NetworkCredential networkCredential, Guid guid, string serverName, string serverType)
        {
            this.Uri = uri;
            this.Guid = guid;
            this.NetworkCredential = networkCredential;
            this.CredentialCache = new CredentialCache();
            this.CredentialCache.Add(uri, "Negotiate", networkCredential);
            this.Name = serverName;
            this.ServerType = serverType;
        }

        private string _token = "";
        /// <summary>
        /// The Basic User credentials used or the token recieved in the Login process
        /// </summary>
        public virtual string Token
        {
            get
            {
                return _token;
            }
            set
            {
                // The value is stored before subscribers are notified, so handlers read the new
                // token.
                _token = value;

                try
                {
                    // A throwing handler is reported to the exception handler and does not undo
                    // the assignment or reach the setter's caller.
                    TokenChangedEvent?.Invoke(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.ExceptionHandler("LoginSettings.Tokenset", ex);
                }
            }
        }

        /// <summary>
        /// MinValue means no lifetime has been set.
        /// </summary>
        private DateTime _tokenTimeToLive = DateTime.MinValue;
        /// <summary>
        /// The Timeto live of the token retrieved during the Login process
        /// </summary>
        public DateTime TokenTimeToLive
        {
            get
            {
                return this._tokenTimeToLive;
            }
            set
            {
                this._tokenTimeToLive = value;
            }
        }

        /// <summary>
        /// The sid of the user that logged in
        /// </summary>
        public string UserIdentity => UserInformation.Sid;

        /// <summary>
        /// The display name of the user that logged in
        /// </summary>
        public string UserName => UserInformation.DisplayName;

        /// <summary>
        /// A list of SIDs representing Groups
        /// The groups that the user is a member off
        /// </summary>
        public string[] GroupMemberShip => UserInformation.MemberOf;

        /// <summary>
        /// Is this Login using BasicUser - yes, if the credentialcache has the uri as a Basic user entry
        /// </summary>
        public bool IsBasicUser => CredentialCache.GetCredential(this.Uri, "Basic") != null;

        private UserIdentification _userIdentification;
        /// <summary>
        /// Provide userInformation based upon the method used to login(ServerType) and credentials (Windows or Basic)
        /// </summary>
        /// <returns>
        /// A userIdentification
        /// </returns>
        public UserIdentification UserInformation
        {
            get
            {
                // The result is computed once and cached. Later changes to Token, ServerType or
                // credentials do not refresh it.
                if (_userIdentification == null)
                {
                    if (ServerType == "XPE")
                    {
                        TokenValidationEx te = new TokenValidationEx();
                        // XPE sessions validate the token against the session host and port. A
                        // null result falls through to the fallback below.
                        _userIdentification = te.DoRequest(Uri.Host, Uri.Port, Token);
                    }
                    else if (ServerType == "XPCO")
                    {
                        try
                        {
                            if (CredentialCache.GetCredential(Uri, "Basic") != null)
                            {
                                // Basic users are looked up with the "[BASIC]\" prefix, matching
                                // how BuildCredentialCache splits that prefix off.
                                string username = NetworkCredential.UserName;
                                _userIdentification =
                                    VideoOS.Platform.Util.SecurityAccess.GetUserIdentificationViaName("[BASIC]\\" + username, this);
                            }
                            else if (NetworkCredential.UserName == "")
                            {
                                string username = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

                                _userIdentification =
                                    VideoOS.Platform.Util.SecurityAccess.GetUserIdentificationViaName(username, this);
                            }
                            else
                            {
                                string username =
                                    string.IsNullOrEmpty(NetworkCredential.Domain)
                                        ? NetworkCredential.UserName
                                        : NetworkCredential.Domain + "\\" + NetworkCredential.UserName;
                                _userIdentification = VideoOS.Platform.Util.SecurityAccess.GetUserIdentificationViaName(username, this);
                            }
                        }
                        catch (Exception)
                        {
                            // Failure is only logged, and the fallback below still produces an
                            // identity.
                            EnvironmentManager.Instance.Log(false, "LoginSettings",
                                "Unable to get UserIdentification filled");
                        }
                    }

                    // Fallback
                    if (_userIdentification == null)
                    {
                        // The code below is to fix windows user id can't be found issue on server message processing
                        string sid = "";
                        string name = "";
                        UserIdType.UserIDType userType = UserIdType.UserIDType.WindowsUser;

                        // For Basic users there is no Windows account, so the user name serves as
                        // both SID and display name.
                        if (CredentialCache.GetCredential(Uri, "Basic") != null)
                        {
                            userType = UserIdType.UserIDType.BasicUser;
                            name = NetworkCredential.UserName;
                            sid = NetworkCredential.UserName;
                        }
                        else
                        {
                            try
                            {
                                if (NetworkCredential.UserName == "")
                                {
                                    name = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                                    System.Security.Principal.NTAccount account =
                                        new System.Security.Principal.NTAccount(NetworkCredential.Domain, name);
                                    System.Security.Principal.SecurityIdentifier sidObject =
                                        (System.Security.Principal.SecurityIdentifier)account.Translate(
                                            typeof(System.Security.Principal.SecurityIdentifier));
                                    sid = sidObject.ToString();
                                }
                                else
                                {
                                    name = NetworkCredential.UserName;
                                    System.Security.Principal.NTAccount account =
                                        new System.Security.Principal.NTAccount(NetworkCredential.Domain,
                                            NetworkCredential.UserName);
                                    System.Security.Principal.SecurityIdentifier sidObject =
                                        (System.Security.Principal.SecurityIdentifier)account.Translate(
                                            typeof(System.Security.Principal.SecurityIdentifier));
                                    sid = sidObject.ToString();
                                }
                            }
                            catch (Exception)
                            {
                                // Continue, don't care
                            }
                        }

                        // MemberOf is an empty array, never null, so GroupMemberShip callers can
                        // enumerate without a null check.
                        _userIdentification =
                            new UserIdentification { MemberOf = new string[0], Sid = sid, DisplayName = name, Type = userType };
                    }
                }
                return _userIdentification;
            }
        }
    }
}
