using System;
using System.Collections.Generic;
using System.Net;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Login
{
    /// <summary>
    /// Keeps track of all LoginSettings
    /// </summary>
    public class LoginSettingsCache
    {
        /// <summary>
        /// Add a new LoginSettings to the cache - internal use only
        /// </summary>
        /// <param name="loginSettings"></param>
        public static void AddLoginSettings(LoginSettings loginSettings)
        {
            // The lookup matches on host name, domain-less name or resolved address, so two
            // spellings of the same server on one port count as a duplicate.
            LoginSettings oldSettings = GetLoginSettings(loginSettings.Uri.Host, loginSettings.Uri.Port);

            // An empty host never counts as a duplicate and is always added.
            if (oldSettings != null && loginSettings.Uri.Port == oldSettings.Uri.Port && !string.IsNullOrEmpty(loginSettings.Uri.Host))
            { // If reference not the same, but same port and host we need to log it to find out why
                // Re-adding the same instance is a silent no-op. A different instance for the same
                // host and port is logged and dropped, and the first one stays.
                if (oldSettings == loginSettings) //was the same
                    return;
                EnvironmentManager.Instance.Log(false, "LoginSettingsCache.Add", "Duplicate Entry on Hostname:+" + loginSettings.Uri.Host);
                return;
            }
            // Unlike RemoveLoginSettings, this add takes no lock.
            _loginSettings.Add(loginSettings);
        }

        /// <summary>
        /// Remove a LoginSettings from the cache - internal use
        /// </summary>
        /// <param name="loginSettings"></param>
        public void RemoveLoginSettings(LoginSettings loginSettings)
        {
            // The list is locked here, but Add, Clear and the lookups do not take this lock.
            lock (_loginSettings)
            {
                if (_loginSettings.Contains(loginSettings))
                    _loginSettings.Remove(loginSettings);
            }
        }

        /// <summary>
        /// Clear log for all login attempts - internal use only
        /// </summary>
        public static void Clear()
        {
            // Clear swaps in a new list and does not empty the old one. Callers holding the list
            // from LoginSettings keep the old entries.
            _loginSettings = new List<LoginSettings>();
        }

        private static List<LoginSettings> _loginSettings = new List<LoginSettings>();

        /// <summary>
        /// Get a list of all LoginSettings in cache
        /// </summary>
        public static List<LoginSettings> LoginSettings => _loginSettings;

        /// <summary>
        /// Find login session with some guid
        /// </summary>
        /// <param name="serverGuid">ID to search for</param>
        /// <returns></returns>
        public static LoginSettings GetLoginSettings(Guid serverGuid)
        {
            foreach (LoginSettings loginSettings in _loginSettings)
            {
                if (loginSettings.Guid == serverGuid)
                    return loginSettings;
            }
            return null;
        }

        /// <summary>
        /// Find login seesion for a specific ServerId
        /// </summary>
        /// <param name="serverId">The server which we are trying to find the loginsettings</param>
        /// <returns></returns>
        public static LoginSettings GetLoginSettings(ServerId serverId)
        {
            // With user contexts, serverId is dereferenced before the null check below.
            if (EnvironmentManager.UsingUserContext)
                return serverId.UserContext.GetLoginSettings(serverId);

            if (serverId != null)
            {
                LoginSettings ls = GetLoginSettings(serverId.Id);
                if (ls != null)
                    return ls;

                // Try with Hostname and port
                return GetLoginSettings(serverId.ServerHostname, serverId.Serverport);
            }
            return null;
        }

        /// <summary>
        /// Find login session with hostname
        /// </summary>
        /// <param name="hostName">Hostname of target server</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Login")]
        public static LoginSettings GetLoginSettings(string hostName)
        {
            return GetLoginSettings(hostName, 0);
        }

        /// <summary>
        /// Find login session with hostname
        /// </summary>
        /// <param name="hostName">Name to search for (ignored on port use)</param>
        /// <param name="port">port to search for or 0 for any</param>
        /// <returns></returns>
        public static LoginSettings GetLoginSettings(string hostName, int port)
        {
            // Only the normalized name is compared. IP literals come back upper-cased, which
            // matters for IPv6.
            string searchHostName = Util.GetHostName(hostName);
            // It can be an IP address
            IPAddress address = null;
            IPAddress[] addressList = null;
            if (IPAddress.TryParse(searchHostName, out address))
                addressList = new IPAddress[] { address };
            else
            {
                try
                {
                    // The raw hostName is resolved here, not the normalized one. Resolution
                    // failure leaves addressList null, so only name matching is done.
                    addressList = Dns.GetHostAddresses(hostName);
                }
                catch (Exception)
                {
                }
            }

            foreach (LoginSettings loginSettings in _loginSettings)
            {
                // Port 0 matches any port. The first matching session in list order wins.
                if (port == 0 || loginSettings.Uri.Port == port)
                {
                    if (Util.GetHostName(loginSettings.Uri.Host) == searchHostName)
                        return loginSettings;

                    // Need to compare names without domain name, since the logindomain may (or may not contain the full name depending on how we are connected)
                    if (Util.GetHostNameWithoutDomain(loginSettings.Uri.Host) == searchHostName)
                        return loginSettings;

                    // Perform compare with address list
                    if (addressList != null)
                    {
                        if (IPAddress.TryParse(loginSettings.Uri.Authority, out IPAddress authorityAddress))
                        {
                            foreach (IPAddress address2 in addressList)
                            {
                                if (address2.Equals(authorityAddress))
                                    return loginSettings;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Find login session settings for a specific FQID
        /// </summary>
        /// <param name="fqid">The FQID which is used to match the loginsesion used with the ServerId referenced in this FQID</param>
        /// <returns></returns>
        public static LoginSettings GetLoginSettings(FQID fqid)
        {
            if (fqid != null)
            {
                // Must use the right usercontext to get the right LoginSettings
                if (EnvironmentManager.UsingUserContext)
                    return fqid.ServerId.UserContext.GetLoginSettings(fqid);

                LoginSettings ls = GetLoginSettings(fqid.ServerId.Id);
                if (ls != null)
                    return ls;

                // ParentId is passed to the Guid overload and compared with each session's Guid.
                ls = GetLoginSettings(fqid.ParentId);
                if (ls != null)
                    return ls;

                // Try with Hostname and port
                ls = GetLoginSettings(fqid.ServerId.ServerHostname, fqid.ServerId.Serverport);
                if (ls != null)
                    return ls;

                // Stops the upward walk when the parent has the same ids, which would otherwise
                // recurse forever.
                if (fqid.EqualGuids(fqid.GetParent()))
                    return null;

                return GetLoginSettings(fqid.GetParent());
            }
            return null;
        }

        /// <summary>
        /// Find NetworkCredential for serverId
        /// </summary>
        /// <param name="serverId">The server which we are trying to find the login credentials for</param>
        /// <returns></returns>
        public static NetworkCredential GetNetworkCredential(ServerId serverId)
        {
            if (EnvironmentManager.UsingUserContext)
                return serverId.UserContext.GetNetworkCredential(serverId);

            // Falls back to host and port when no session has the server's Guid.
            LoginSettings ls = GetLoginSettings(serverId.Id);
            if (ls == null)
                ls = GetLoginSettings(serverId.ServerHostname, serverId.Serverport);

            NetworkCredential credentials = EnvironmentManager.Instance.LoginNetworkCredential;
            try
            {
                // If no session is found, ls is null and the exception is swallowed, so the
                // environment's login credential is returned.
                credentials = ls.CredentialCache.GetCredential(ls.Uri, "Negotiate");
                // Negotiate is preferred over Basic, in the same order as the LoginSettings
                // constructors.
                if (credentials == null)
                    credentials = ls.CredentialCache.GetCredential(ls.Uri, "Basic");
            }
            catch
            {
            }
            return credentials;
        }
    }
}
