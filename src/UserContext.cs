using System;
using System.Collections.Generic;
using System.Net;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util;

namespace VideoOS.Platform
{
    /// <summary>
    /// Container which keeps credentials(Login settings for different servers), physical client staration time, arguments, etc.
    /// </summary>
    public class UserContext
    {
        private bool _privacyMaskLifted; //Has the appropriate permission to lit masking
        public UserContext()
        {
            CredentialCache = new CredentialCache();
            ClientType = "";
        }

        /// <summary>
        /// Credential Cache 
        /// </summary>
        public CredentialCache CredentialCache { get; set; }

        /// <summary>
        /// Client configuration
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The type of the client that is currently running. Could be used in conjunction with ClientType field in plugins to enable and disable plugins.
        /// </summary>
        public string ClientType { get; set; }

        /// <summary>
        /// Indicates whether privacy mask for different cameras should be lifted. Lifting of masking should be dependant of permission.
        /// </summary>
        public bool PrivacyMaskLifted => _privacyMaskLifted;

        /// <summary>
        /// Sets privacy masks to be lifted for different cameras for the duration of applcation execution
        /// </summary>
        /// <param name="liftMask">True - indicates that privacy masking should be lifted.False otherwise.</param>
        /// <returns>True -  privacy mask lift is successfull. False - user doesn't have appropriate permission to set lift.</returns>
        public bool SetPrivacyMaskLifted(bool liftMask)
        {
            ServerId firstServer = Configuration.ServerFQID.ServerId;
            if (SecurityAccess.HasOverallPermission(firstServer, CameraNamespaceId,
                "LIFT_PRIVACY_MASKING"))
            {
                _privacyMaskLifted = liftMask;
                PrivacyMaskLiftChanged.Invoke(this, new EventArgs());
                return true;
            }
            return false;
        }

        private List<LoginSettings> _loginSettings = new List<LoginSettings>();

        #region Public functions

        /// <summary>
        /// Called when privacy mask lift value has changed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")] //Compatability fix
        public EventHandler PrivacyMaskLiftChanged = delegate { };

        /// <summary>
        /// Add a set of login settings, if the LoginSettings cannot be uniquely identified via it's serverguid, an attempt will be made to unique via host and port combination.
        /// </summary>
        /// <param name="loginSettings">LoginSettings to add</param>
        public void AddLoginSettings(LoginSettings loginSettings)
        {
            LoginSettings lsCheck = GetLoginSettings(loginSettings.Uri.Host, loginSettings.Uri.Port);
            if (lsCheck != null && loginSettings.Uri.Port == lsCheck.Uri.Port &&
                !String.IsNullOrEmpty(loginSettings.Uri.Host))
            {
                if (lsCheck == loginSettings)
                {
                    return; //OK - already added
                }
                EnvironmentManager.Instance.Log(false, "UserContext.Add", "Duplicate Entry on Hostname:+" + loginSettings.Uri.Host, null);
                return;
            }
            _loginSettings.Add(loginSettings);
        }
        /// <summary>
        /// Remove a set of login settings
        /// </summary>
        /// <param name="loginSettings">LoginSettings to remove</param>
        public void RemoveLoginSettings(LoginSettings loginSettings)
        {
            lock (_loginSettings)
            {
                if (_loginSettings.Contains(loginSettings))
                    _loginSettings.Remove(loginSettings);
            }
        }
        /// <summary>
        /// Remove all logins
        /// </summary>
        public void Clear()
        {
            if (_loginSettings != null)
            {
                lock (_loginSettings)
                {
                    foreach (LoginSettings l in _loginSettings)
                        SecurityAccess.Logout(l);
                    _loginSettings = new List<LoginSettings>();
                }
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// List of login settings
        /// </summary>
        public List<LoginSettings> LoginSettings
        {
            get { return _loginSettings; }
        }
        /// <summary>
        /// Get login settings with given Server Guid
        /// </summary>
        /// <param name="serverGuid">Guid for Server</param>
        /// <returns>LoginSettings matching server guid - or null</returns>
        public LoginSettings GetLoginSettings(Guid serverGuid)
        {
            foreach (LoginSettings ls in _loginSettings)
            {
                if (ls.Guid == serverGuid)
                    return ls;
            }
            return null;
        }
        /// <summary>
        /// Get login settings matching what ServerId is referring to
        /// </summary>
        /// <param name="serverId">ServerId structure identifying the server</param>
        /// <returns>LoginSettings matching server id - or null</returns>
        public LoginSettings GetLoginSettings(ServerId serverId)
        {
            if (serverId != null)
            {
                LoginSettings ls = GetLoginSettings(serverId.Id);
                if (ls != null)
                    return ls;
                return GetLoginSettings(serverId.ServerHostname, serverId.Serverport);
            }
            return null;
        }
        /// <summary>
        /// Get login settings matching what server hostname and port is referring to
        /// </summary>
        /// <param name="hostName">Hostname of the server. Can also be an URI.</param>
        /// <param name="port">port number</param>
        /// <returns>LoginSettings matching server hostname/port - or null</returns>
        public LoginSettings GetLoginSettings(string hostName, int port = 0)
        {
            string hostname = Login.Util.GetHostName(hostName);
            System.Net.IPAddress address;
            System.Net.IPAddress[] ipAddresses = null;
            if (System.Net.IPAddress.TryParse(hostname, out address))
                ipAddresses = new[] {address};
            else
            {
                try
                {
                    ipAddresses = System.Net.Dns.GetHostAddresses(hostName);
                }
                catch (Exception)
                {
                }
            }

            foreach (LoginSettings ls in _loginSettings)
            {
                if (port == 0 || ls.Uri.Port == port)
                {
                    if (Login.Util.GetHostName(ls.Uri.Host) == hostname)
                        return ls;
                    if (Login.Util.GetHostNameWithoutDomain(ls.Uri.Host) == hostname)
                        return ls;
                    if (ipAddresses != null && System.Net.IPAddress.TryParse(ls.Uri.Authority, out address))
                    {
                        foreach (System.Net.IPAddress serverIP in ipAddresses)
                        {
                            if (serverIP.Equals(address))
                            {
                                return ls;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Get login settings matching what FQID is referring to
        /// </summary>
        /// <param name="fqid">FQID structure identifying the server</param>
        /// <returns>LoginSettings matching server hostname/port - or null</returns>
        public LoginSettings GetLoginSettings(FQID fqid)
        {
            if (fqid != null)
            {
                LoginSettings ls = GetLoginSettings(fqid.ServerId.Id);
                if (ls != null)
                    return ls;
                ls = GetLoginSettings(fqid.ParentId);
                if (ls != null)
                    return ls;
                ls = GetLoginSettings(fqid.ServerId.ServerHostname, fqid.ServerId.Serverport);
                if (ls != null)
                    return ls;
                return GetLoginSettings(fqid.GetParent());
            }
            return null;
        }

        /// <summary>
        /// Return the NetworkCredential for a specified server or null if not found
        /// </summary>
        /// <param name="serverId">ServerId</param>
        /// <returns>NetworkCredential for given ServerId</returns>
        public NetworkCredential GetNetworkCredential(ServerId serverId)
        {
            LoginSettings ls = GetLoginSettings(serverId.Id);
            if (ls == null)
                ls = GetLoginSettings(serverId.ServerHostname, serverId.Serverport);

            NetworkCredential credential = EnvironmentManager.Instance.LoginNetworkCredential;
            try
            {
                credential = ls.CredentialCache.GetCredential(ls.Uri, "Negotiate");
                if (credential == null)
                    credential = ls.CredentialCache.GetCredential(ls.Uri, "Basic");
            }
            catch
            {
            }
            return credential;
        }

        #endregion

        static readonly string CameraNamespaceId = "623D03F8-C5D5-46BC-A2F4-4C03562D4F85";
        public Guid InstanceGuid = Guid.NewGuid();
    }
}
