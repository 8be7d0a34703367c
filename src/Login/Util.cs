/*
 * Builds Basic or Negotiate credentials from a user name and password, finds a server's credential
 * through LoginSettingsCache, and reduces URLs to comparable host names. The static constructor
 * works out the local machine's domain suffix once, and GetHostNameWithoutDomain strips that
 * suffix from names produced by GetHostName. GetHostName lowercases the text and removes the
 * scheme, the trailing slash and the port. IPv6 literals are returned in uppercase with their
 * brackets removed, so they can still be compared with each other.
 */
using System;
using System.Net;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Login
{
    /// <summary>
    /// Static helper functions related to login
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Build CredentialCache using common credential cache logic
        /// </summary>
        /// <param name="uri">Uri to connect with</param>
        /// <param name="username">Username to register</param>
        /// <param name="password">Password</param>
        /// <param name="authenticationType">Basic or Negotiate</param>
        /// <returns></returns>
        public static CredentialCache BuildCredentialCache(Uri uri, string username, string password, string authenticationType)
        {
            CredentialCache credentialCache = new CredentialCache();
            Uri baseUri;
            // The cache key keeps only the scheme, host and port, so any path in the input uri is
            // dropped. For https the port is kept only when it is not the default, while http
            // always passes the port.
            if (uri.Scheme == Uri.UriSchemeHttps)
            {
                if (uri.IsDefaultPort)
                    baseUri = new UriBuilder(Uri.UriSchemeHttps, uri.Host).Uri;
                else
                    baseUri = new UriBuilder(Uri.UriSchemeHttps, uri.Host, uri.Port).Uri;
            }
            else
                baseUri = new UriBuilder(Uri.UriSchemeHttp, uri.Host, uri.Port).Uri;

            switch (authenticationType)
            {
                case "Basic":
                    // A "[BASIC]" prefix forces an https key whatever the input scheme was, and
                    // keeps the port unless it is 0 or 80. The first eight characters ("[BASIC]"
                    // plus the backslash) are cut off and "[BASIC]" becomes the domain, so
                    // "[BASIC]\\bob" is stored as user "bob" in domain "[BASIC]".
                    if (username.StartsWith("[BASIC]"))
                    {
                        if (uri.Port != 0 && uri.Port != 80) // Only for https://
                            baseUri = new UriBuilder(Uri.UriSchemeHttps, uri.Host, uri.Port).Uri;
                        else
                            baseUri = new UriBuilder(Uri.UriSchemeHttps, uri.Host).Uri;

                        credentialCache.Add(baseUri, "Basic",
                                                           new NetworkCredential(
                                                               username.Substring("[BASIC]\\".Length), password, "[BASIC]"));
                    }
                    else
                        credentialCache.Add(baseUri, "Basic",
                                                       new NetworkCredential(username, password));
                    break;
                case "Negotiate":
                    bool doDefaultCredential = false;
                    // Splitting on the backslash gives the domain: "corp\\alice" becomes domain
                    // "corp" and user "alice", and "alice" alone gets an empty domain. An empty
                    // name or one with two or more backslashes, such as "a\\b\\c", falls back to
                    // the process's default credentials and ignores the password.
                    string[] usernamesplit = username.Split('\\');
                    string usernamedomain = "";
                    if (usernamesplit.Length == 1 && usernamesplit[0].Length > 0) // No domain
                    {
                        username = usernamesplit[0];
                    }
                    else if (usernamesplit.Length == 2)
                    {
                        usernamedomain = usernamesplit[0];
                        username = usernamesplit[1];
                    }
                    else
                        doDefaultCredential = true;

                    if (doDefaultCredential)
                        credentialCache.Add(baseUri, "Negotiate",
                                                       CredentialCache.DefaultNetworkCredentials);
                    else
                        credentialCache.Add(baseUri, "Negotiate",
                                                       new NetworkCredential(username, password, usernamedomain));
                    break;
                // An authentication type other than "Basic" or "Negotiate" returns an empty cache,
                // not null.
                default:
                    break;
            }
            return credentialCache;
        }

        /// <summary>
        /// Build NewtworkCredential using common network credential logic
        /// </summary>
        /// <param name="uri">Uri to connect with</param>
        /// <param name="username">Username to use</param>
        /// <param name="password">Password</param>
        /// <param name="authenticationType">Basic or Negotiate</param>
        /// <returns></returns>
        public static NetworkCredential BuildNetworkCredential(Uri uri, string username, string password, string authenticationType)
        {
            // Starting from the default credentials means an unrecognized authentication type
            // returns the process's default credentials.
            NetworkCredential networkCredential = CredentialCache.DefaultNetworkCredentials;
            switch (authenticationType)
            {
                case "Basic":
                    // Unlike BuildCredentialCache, a "[BASIC]" prefix is not handled here, so the
                    // name is stored as given.
                    networkCredential = new NetworkCredential(username, password);
                    break;
                case "Negotiate":
                    bool doDefaultCredential = false;
                    string[] usernamesplit = username.Split('\\');
                    string usernamedomain = "";
                    if (usernamesplit.Length == 1 && usernamesplit[0].Length > 0) // No domain
                    {
                        username = usernamesplit[0];
                    }
                    else if (usernamesplit.Length == 2)
                    {
                        usernamedomain = usernamesplit[0];
                        username = usernamesplit[1];
                    }
                    else
                        doDefaultCredential = true;

                    if (doDefaultCredential)
                        networkCredential = CredentialCache.DefaultNetworkCredentials;
                    else
                        networkCredential = new NetworkCredential(username, password, usernamedomain);
                    break;
                default:
                    break;
            }
            return networkCredential;
        }

        /// <summary>
        /// Find network credential for specific serverID
        /// </summary>
        /// <param name="serverId">Serverd id to find login NetworkCredential</param>
        /// <returns></returns>
        public static NetworkCredential GetCredential(ServerId serverId)
        {
            // When no login session matches the server, the environment's login credential is
            // returned instead, so callers get null only if that value is itself null.
            LoginSettings ls = LoginSettingsCache.GetLoginSettings(serverId);
            if (ls != null)
                return ls.NetworkCredential;
            else
                return EnvironmentManager.Instance.LoginNetworkCredential;
        }

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static Util()
        {
            // The local host entry's HostName may be fully qualified while GetHostName returns the
            // bare name; the extra tail is the suffix, e.g. "pc.corp.local" minus "pc" gives
            // ".corp.local".
            string hostname = Dns.GetHostEntry("").HostName;
            string hostnameWithoutDomain = Dns.GetHostName();
            if (hostname.Length > hostnameWithoutDomain.Length)
            {
                _domainPostFix = hostname.Substring(hostnameWithoutDomain.Length);
            }
            else
                _domainPostFix = "";
        }
        private static string _domainPostFix;

        /// <summary>
        /// Get the name of the host
        /// </summary>
        /// <param name="mixedUrl">some uri that must contain a host name. Ex. "http://host:80/servicechannel/ClientService.asmx" </param>
        /// <returns>Converted host name. Ex "host"</returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
        public static string GetHostName(string mixedUrl)
        {
            // A null input is treated as the local machine.
            if (mixedUrl == null)
                return "localhost";

            // Lowercasing here makes every non-IPv6 result case-insensitive when compared with ==,
            // which LoginSettingsCache relies on.
            mixedUrl = mixedUrl.ToLowerInvariant();

            if (mixedUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                mixedUrl = mixedUrl.Substring("http://".Length);
            if (mixedUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                mixedUrl = mixedUrl.Substring("https://".Length);
            if (mixedUrl.EndsWith("/", StringComparison.OrdinalIgnoreCase))
                mixedUrl = mixedUrl.Substring(0, mixedUrl.Length - 1);

            // More than one colon means an IPv6 address without brackets, e.g. "fe80::1" splits
            // into three parts. These skip the port stripping below, because the colons belong to
            // the address.
            int colonCount = mixedUrl.Split(':').Length;
            if (mixedUrl.StartsWith("[", StringComparison.Ordinal) || colonCount > 2)
            {
                // The brackets are removed only when they open and close the whole string.
                if (mixedUrl.StartsWith("[", StringComparison.Ordinal) && mixedUrl.EndsWith("]", StringComparison.Ordinal))
                    mixedUrl = mixedUrl.Substring(1, mixedUrl.Length - 2);

                return mixedUrl.ToUpperInvariant();
            }

            // Anything after ":" must be a port
            int colonIndex = mixedUrl.IndexOf(":", StringComparison.Ordinal);
            // Only the first colon counts, so "host:80" becomes "host". A colon at position 0
            // leaves the text unchanged.
            if (colonIndex > 0)
                mixedUrl = mixedUrl.Substring(0, colonIndex);

            return mixedUrl;
        }

        /// <summary>
        /// Get the name of the host without any domain name
        /// </summary>
        /// <param name="mixedUrl">some uri that must contain a host name. Ex. "http://host:80/servicechannel/ClientService.asmx" </param>
        /// <returns>Converted host name. Ex "host"</returns>
        public static string GetHostNameWithoutDomain(string mixedUrl)
        {
            string hostname = GetHostName(mixedUrl);

            // Only the local machine's own domain suffix is removed, so "pc.corp.local" becomes
            // "pc" only when this machine's suffix is ".corp.local". Names in other domains are
            // returned whole.
            if (hostname.EndsWith(_domainPostFix, StringComparison.OrdinalIgnoreCase))
                hostname = hostname.Substring(0, hostname.Length - _domainPostFix.Length);

            return hostname;
        }
    }
}
