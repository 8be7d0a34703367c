/*
 * Watches one server's reachability on a background thread and keeps process-wide caches of server
 * state. ServerMonitor builds its own UserContext and SDKConfiguration from either the
 * environment's login or explicit credentials. Init starts a thread that repeatedly asks the
 * configuration to check the connection and stores each result through IsConnected, which raises
 * ConnectionStateChangedEvent on a change. ServerOfflineCache remembers recent offline and online
 * sightings per address, each with a short expiry window, and ServerTypeCache remembers each host
 * and port's server type and service flavor. SiteUtil reads the type cache, and fills it if
 * needed, before building a site Item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

using VideoOS.Platform.SDK;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Server;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.SDK.Util
{
    /// <summary>
    /// Call order is construct, Init, then Close or Dispose. Both of the last two only raise the
    /// stop flag. The thread then exits within about a second, logs out all servers of its
    /// configuration and clears _thread.
    /// </summary>
    public class ServerMonitor : IDisposable
    {
        /// <summary>
        /// Null while no poll thread runs. Run sets it back to null under _syncObject as its last
        /// step, and Running reports exactly this.
        /// </summary>
        Thread _thread;
        /// <summary>
        /// Stop request, read by the poll loop between polls and before each one-second sleep.
        /// </summary>
        bool _stop;
        /// <summary>
        /// Null before the first poll of a run, afterwards the last poll result.
        /// </summary>
        bool? _isConnected = null;
        /// <summary>
        /// Guards writes to _stop and _isConnected and the reset of _thread. The change event fires
        /// while this lock is held.
        /// </summary>
        object _syncObject = new object();
        /// <summary>
        /// Seconds between polls, though Run never waits more than 5 seconds whatever this holds.
        /// </summary>
        int _pollInterval = 15;
        private Uri _uri;
        /// <summary>
        /// Private context whose configuration holds the login for _uri and performs the connection
        /// checks.
        /// </summary>
        UserContext _userContext;

        public ServerMonitor(Uri uri)
        {
            _userContext = new UserContext();
            _userContext.Configuration = new SDKConfiguration(_userContext);

            _uri = uri;

            // Reuses a credential only when the environment exists, has a login credential and the
            // application is logged on. Any gap, or a null credential for this uri and the
            // environment's auth type, ends in InvalidCredentialsMIPException.
            if (EnvironmentManager.Instance != null &&
                EnvironmentManager.Instance.LoginNetworkCredential != null &&
                EnvironmentManager.Instance.ApplicationLoggedOn)
            {
                NetworkCredential cred = EnvironmentManager.Instance.LoginNetworkCredential.GetCredential(_uri, EnvironmentManager.Instance.LoginAuthType);
                if (cred != null)
                {
                    _userContext.CredentialCache.Add(_uri, EnvironmentManager.Instance.LoginAuthType, cred);
                    // The settings carry Guid.Empty and the uri's host. AddConfiguration then
                    // registers them with the configuration that the poll thread checks against.
                    LoginSettings loginSettings = new LoginSettings(_uri, _userContext.CredentialCache, Guid.Empty, _uri.DnsSafeHost);
                    _userContext.AddLoginSettings(loginSettings);
                    ((SDKConfiguration)_userContext.Configuration).AddConfiguration(_userContext.LoginSettings, true, false);
                    return;
                }
            }

            throw new InvalidCredentialsMIPException(uri.AbsolutePath);
        }

        public ServerMonitor(Uri uri, string username, string password, bool adUser)
        {
            _userContext = new UserContext();
            _userContext.Configuration = new SDKConfiguration(_userContext);

            _uri = uri;

            NetworkCredential credential;
            // AD users authenticate with Negotiate and others with Basic. The same scheme name
            // builds the credential and keys it in the cache. Unlike the other constructor, this
            // one does not throw over credentials.
            if (adUser)
            {
                credential = Login.Util.BuildNetworkCredential(_uri, username, password, "Negotiate");
                _userContext.CredentialCache.Add(_uri, "Negotiate", credential);
            }
            else
            {
                credential = Login.Util.BuildNetworkCredential(_uri, username, password, "Basic");
                _userContext.CredentialCache.Add(_uri, "Basic", credential);
            }

            LoginSettings loginSettings = new LoginSettings(_uri, _userContext.CredentialCache, Guid.Empty, _uri.DnsSafeHost);
            _userContext.AddLoginSettings(loginSettings);
            ((SDKConfiguration)_userContext.Configuration).AddConfiguration(_userContext.LoginSettings, true, false);
        }

        public void Init()
        {
            try
            {
                // Starts a thread only when none exists. An Init made after Close while the old
                // thread is still finishing leaves _stop set and starts nothing.
                if (_thread == null)
                {
                    _stop = false;
                    _thread = new Thread(new ThreadStart(Run));
                    _thread.Name = "ServerMonitor:" + _uri;
                    _thread.Start();
                }
            }
            catch (Exception ex)
            {
                throw new MIPException("Unable to connect to EventServer.CommunicationService", ex);
            }
        }

        /// <summary>
        /// Only flags the stop and returns before the thread has logged out, so Running can still
        /// be true afterwards.
        /// </summary>
        public void Close()
        {
            lock (_syncObject)
            {
                _stop = true;
            }
        }

        /// <summary>
        /// Same effect as Close. Nothing is joined or released here.
        /// </summary>
        public void Dispose()
        {
            lock (_syncObject)
            {
                _stop = true;
            }
        }

        public bool IsConnected
        {
            // Reads false until the first poll of a run completes.
            get
            {
                lock (_syncObject)
                {
                    return _isConnected.HasValue ? _isConnected.Value : false;
                }
            }
            internal set
            {
                lock (_syncObject)
                {
                    // Null counts as a change, so the first poll result always fires an event,
                    // even when it is NotConnected.
                    if (!_isConnected.HasValue || (_isConnected.Value != value))
                    {
                        _isConnected = value;
                        FireConnectionStateChanged(value ? ConnectStates.Connected : ConnectStates.NotConnected);
                    }
                }
            }
        }

        public int PollInterval
        {
            get { return _pollInterval; }

            set { _pollInterval = value; }
        }

        public Uri Uri
        {
            get { return _uri; }
        }

        public Exception LastException
        {
            get
            {
                // Asks the configuration for the last error recorded for _uri, but only while
                // disconnected. While connected it is null.
                if (!IsConnected)
                    return ((SDKConfiguration)_userContext.Configuration).LastException(_uri);

                return null;
            }
        }

        /// <summary>
        /// True from Init until the thread has finished its cleanup, not merely until Close is
        /// called.
        /// </summary>
        public bool Running
        {
            get { return _thread != null; }
        }

        public ServerId ServerId
        {
            get
            {
                // Null while the configuration has no ServerFQID.
                if (_userContext.Configuration.ServerFQID != null)
                    return _userContext.Configuration.ServerFQID.ServerId;
                else
                    return null;
            }
        }

        /// <summary>
        /// Raised on the poll thread, from inside the IsConnected setter while _syncObject is held.
        /// </summary>
        public event ConnectionStateChangedEventHandler ConnectionStateChangedEvent;

        internal void FireConnectionStateChanged(ConnectStates connectionState)
        {
            try
            {
                // Without this catch, a throwing subscriber would reach Run's catch. That catch
                // sets IsConnected to false, which fires a second, NotConnected event.
                if (ConnectionStateChangedEvent != null)
                    ConnectionStateChangedEvent(this, new ConnectionStateChangedEventArgs(connectionState));
            }
            catch (Exception)
            {
                //Exception user code
            }
        }

        void Run()
        {
            try
            {
                EnvironmentManager.Instance.Log(false, "ServerMonitor background thread", "Now starting...");
                // Reset for each run, so a restarted monitor also reports its first result.
                _isConnected = null;
                // When the loop ends, the configuration logs out all its servers before the thread
                // clears _thread.
                while (!_stop)
                {
                    try
                    {
                        // Any exception from the check counts as disconnected and does not end the
                        // loop.
                        bool ok = ((SDKConfiguration)_userContext.Configuration).CheckServerConnection(_uri);
                        IsConnected = ok;
                    }
                    catch(Exception)
                    {
                        IsConnected = false;
                    }

                    // Waits min(5, PollInterval) seconds in one-second steps, so a stop is seen
                    // within a second. With the default 15 the wait is 5 s, with 2 it is 2 s, and
                    // with 0 or less the next poll follows immediately.
                    int sleepTime = Math.Min(5, _pollInterval);
                    while (sleepTime-- > 0 && !_stop)
                        Thread.Sleep(1000);
                }

                ((SDKConfiguration)_userContext.Configuration).LogoutAllServers();
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, "ServerMonitor background thread", "Exception:" + ex.Message);
            }
            // Cleared last and under the lock, so Running turns false only after logout and Init
            // can then start a fresh thread.
            lock (_syncObject)
            {
                _thread = null;
            }
        }

    }
    /// <summary>
    /// Process-wide record of recent offline and online sightings, keyed by the exact address
    /// string. Entries expire lazily when queried, not on a timer.
    /// </summary>
    internal class ServerOfflineCache
    {
        /// <summary>
        /// Shared by all callers in the process. Access to the list is locked on the list itself.
        /// </summary>
        static System.Collections.ObjectModel.Collection<ServerOfflineInfo> _serverInfos = new System.Collections.ObjectModel.Collection<ServerOfflineInfo>();
        internal class ServerOfflineInfo
        {
            internal string ServerAddress;
            internal DateTime LastInvalidTry;
            internal DateTime LastValidTry;
        }

        /// <summary>
        /// Linear search by ordinal string equality on the address. Returns null when there is no
        /// entry.
        /// </summary>
        private static ServerOfflineInfo GetInfo(string serverAddress)
        {
            lock (_serverInfos)
            {
                foreach (ServerOfflineInfo info in _serverInfos)
                    if (info.ServerAddress == serverAddress)
                        return info;
            }
            return null;
        }

        /// <summary>
        /// A new entry has only one timestamp set and the other stays DateTime.MinValue. An entry
        /// added as online therefore looks like an invalid try from long ago.
        /// </summary>
        private static void AddInfo(string serverAddress, bool online)
        {
            lock (_serverInfos)
            {
                if (online)
                    _serverInfos.Add(new ServerOfflineInfo {ServerAddress = serverAddress, LastValidTry = DateTime.UtcNow});
                else
                    _serverInfos.Add(new ServerOfflineInfo {ServerAddress = serverAddress, LastInvalidTry = DateTime.UtcNow});
            }
        }
        private static void RemoveInfo(string serverAddress)
        {
            lock (_serverInfos)
            {
                foreach (ServerOfflineInfo info in _serverInfos)
                    if (info.ServerAddress == serverAddress)
                    {
                        _serverInfos.Remove(info);
                        break;
                    }
            }
        }

        /// <summary>
        /// An existing entry is left untouched, so LastInvalidTry keeps the time of that entry's
        /// first offline report.
        /// </summary>
        public static void SetServerOffline(string serverAddress)
        {
            ServerOfflineInfo info = GetInfo(serverAddress);
            if (info != null)
                return;   // We often get true for false, which would destroy our use of this
            AddInfo(serverAddress, false);
        }

        /// <summary>
        /// Refreshing LastValidTry on an existing entry makes the address read as online for the
        /// next 30 seconds, whatever its offline mark.
        /// </summary>
        public static void SetServerOnLine(string serverAddress)
        {
            ServerOfflineInfo info = GetInfo(serverAddress);
            if (info != null)
            {
                info.LastValidTry = DateTime.UtcNow;
                return;
            }
            AddInfo(serverAddress, true);
        }

        /// <summary>
        /// Undefined means there is no entry, or the offline mark is more than 20 seconds old. An
        /// entry created only by SetServerOnLine has LastInvalidTry at MinValue, so this method
        /// removes it and reports undefined.
        /// </summary>
        public static bool IsStateUndefined(string serverAddress)
        {
            ServerOfflineInfo info = GetInfo(serverAddress);
            if (info == null)
                return true;  // It is undefined
            if (info.LastInvalidTry + TimeSpan.FromSeconds(20) < DateTime.UtcNow)
            {
                RemoveInfo(serverAddress);	// Normalize ... allow exceptions to return
                return true;
            }
            return false;
        }

        public static bool IsServerOnline(string serverAddress)
        {
            bool result = IsServerOnline2(serverAddress);
            ServerTrace.Info("ServerOfflineCache", "IsServerOnline", "Server:" + serverAddress + ", is considered " + (result ? "Online" : "Offline"));
            return result;
        }

        /// <summary>
        /// Example: SetServerOffline at t=0 with no prior entry. At t=10, LastValidTry is MinValue
        /// and 0+20 is not before 10, so the result is false. At t=25 the mark has expired, so the
        /// entry is removed and the result is true. A SetServerOnLine at t=5 would instead make
        /// every call return true.
        /// </summary>
        private static bool IsServerOnline2(string serverAddress)
        {
            ServerOfflineInfo info = GetInfo(serverAddress);
            if (info == null)
                return true;
            if (info.LastValidTry + TimeSpan.FromSeconds(30) > DateTime.UtcNow)
                return true;
            if (info.LastInvalidTry + TimeSpan.FromSeconds(20) < DateTime.UtcNow)
            {
                RemoveInfo(serverAddress);	// Normalize ... allow exceptions to return
                return true;
            }
            return false;
        }
        /// <summary>
        /// Drops every entry, so all addresses then read as online and as undefined.
        /// </summary>
        public static void Clear()
        {
            lock (_serverInfos)
            {
                _serverInfos.Clear();
            }
        }
    }
    /// <summary>
    /// Logs only while TraceServerCommunication is set. A null uriOrId prints as empty, and the
    /// padded prefixes keep the three kinds aligned.
    /// </summary>
    internal static class ServerTrace
    {
        internal static bool TraceServerCommunication = false;
        internal static void BeforeCall(string where, string name, string uriOrId)
        {
            if (TraceServerCommunication)
                EnvironmentManager.Instance.Log(false, where, string.Format("Before: {0}  -- {1}", name, uriOrId ?? ""));
        }
        internal static void AfterCall(string where, string name, string uriOrId)
        {
            if (TraceServerCommunication)
                EnvironmentManager.Instance.Log(false, where, string.Format("After:  {0}  -- {1}", name, uriOrId ?? ""));
        }
        internal static void Info(string where, string name, string uriOrId)
        {
            if (TraceServerCommunication)
                EnvironmentManager.Instance.Log(false, where, string.Format("Info:   {0}  -- {1}", name, uriOrId ?? ""));
        }
    }
    /// <summary>
    /// Process-wide cache matched on host (case-insensitive) and port. Both are parsed again from
    /// the stored address string on every lookup.
    /// </summary>
    internal static class ServerTypeCache
    {
        static System.Collections.ObjectModel.Collection<ServerInfo> _serverInfos = new System.Collections.ObjectModel.Collection<ServerInfo>();
        internal class ServerInfo
        {
            internal string ServerAddress;
            internal string ServerType;
            /// <summary>
            /// Records which service flavor answered: ASMX sets IsHttpValid and SVC sets
            /// IsHttpsValid.
            /// </summary>
            internal bool IsHttpValid;
            internal bool IsHttpsValid;
            /// <summary>
            /// Misses since the last identification. The third miss removes the entry.
            /// </summary>
            internal int InvalidCount;
        }

        private static ServerInfo TryGet(Uri uri)
        {
            lock (_serverInfos)
            {
                foreach (ServerInfo info in _serverInfos)
                {
                    int port;
                    string address = GetDnsSafeHost(info.ServerAddress, out port);
                    if ((uri.DnsSafeHost.Equals(address, StringComparison.InvariantCultureIgnoreCase)) && uri.Port == port)
                        return info;
                }
                return null;
            }
        }

        /// <summary>
        /// An existing entry only has its miss count reset. Its type and flags are not updated from
        /// these settings.
        /// </summary>
        internal static void ServerIdentified(LoginSettings loginSettings)
        {
            lock (_serverInfos)
            {

                ServerInfo s = TryGet(loginSettings.Uri);

                if (s != null)
                    s.InvalidCount = 0;
                else
                {
                    s = new ServerInfo {ServerAddress = loginSettings.Uri.ToString(), ServerType = loginSettings.ServerType, IsHttpValid = (loginSettings.ServerWebType == "ASMX"), IsHttpsValid = (loginSettings.ServerWebType == "SVC"), InvalidCount = 0};
                    _serverInfos.Add(s);
                }
            }
        }

        /// <summary>
        /// Unlike the LoginSettings overload, an existing entry gains the flag for the scheme seen,
        /// so one entry can end up with both flags set.
        /// </summary>
        internal static void ServerIdentified(Uri uri, string serverType, bool https)
        {
            lock (_serverInfos)
            {

                ServerInfo s = TryGet(uri);

                if (s != null)
                {
                    s.InvalidCount = 0;
                    if (https)
                        s.IsHttpsValid = true;
                    else
                        s.IsHttpValid = true;
                }
                else
                {
                    s = new ServerInfo {ServerAddress = uri.ToString(), ServerType = serverType, IsHttpValid = !https, IsHttpsValid = https, InvalidCount = 0};
                    _serverInfos.Add(s);
                }
            }
        }

        /// <summary>
        /// Unknown servers are ignored. A known one is removed on the third miss without an
        /// identification in between (InvalidCount 1, 2, then 3 &gt; 2).
        /// </summary>
        internal static void ServerNotFound(LoginSettings loginSettings)
        {
            lock (_serverInfos)
            {
                ServerInfo s = TryGet(loginSettings.Uri);

                if (s != null)
                {
                    s.InvalidCount++;
                    if (s.InvalidCount > 2)
                        _serverInfos.Remove(s);
                }
            }
        }

        internal static void RemoveServer(LoginSettings loginSettings)
        {
            lock (_serverInfos)
            {
                ServerInfo s = TryGet(loginSettings.Uri);

                if (s != null)
                    _serverInfos.Remove(s);
            }
        }

        internal static void RemoveAllServers()
        {
            lock (_serverInfos)
            {
                _serverInfos.Clear();
            }
        }

        /// <summary>
        /// Copies cached knowledge into the settings. SVC wins when both flags are set, and an
        /// empty cached type leaves the settings' type unchanged.
        /// </summary>
        internal static void Fill(LoginSettings loginSettings)
        {
            lock (_serverInfos)
            {
                ServerInfo s = TryGet(loginSettings.Uri);

                if (s != null)
                {
                    if (!String.IsNullOrEmpty(s.ServerType))
                        loginSettings.ServerType = s.ServerType;
                    if (s.IsHttpsValid)
                        loginSettings.ServerWebType = "SVC";
                    else if (s.IsHttpValid)
                        loginSettings.ServerWebType = "ASMX";
                }
            }
        }

        internal static bool Contains(Uri uri)
        {
            lock (_serverInfos)
            {
                ServerInfo s = TryGet(uri);
                return s != null;
            }
        }

        internal static string GetServerType(Uri uri)
        {
            lock (_serverInfos)
            {
                ServerInfo s = TryGet(uri);
                if (s != null)
                    return s.ServerType;
            }
            // An uncached uri yields an empty string.
            return "";
        }

        /// <summary>
        /// The port defaults to 80 and the host to empty when the address cannot be parsed, so such
        /// an entry matches no uri that has a host.
        /// </summary>
        private static string GetDnsSafeHost(string address, out int port)
        {
            port = 80;
            try
            {
                UriBuilder uriBuilder = new UriBuilder(EnsureHttpPrefix(address));
                Uri uri = uriBuilder.Uri;

                port = uri.Port;
                return uri.DnsSafeHost;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string EnsureHttpPrefix(string address)
        {
            if (address.StartsWith("http"))
                return address;
            return "http://" + address;
        }

    }

    // Helper class to build/cache/return a site information Item
    internal class SiteUtil
    {
        /// <summary>
        /// Find information about a site.
        /// </summary>
        /// <param name="uri">The uri to an ECS server (for the site)</param>
        /// <param name="credentialCache">Login credentials for the site</param>
        /// <returns>Information in the form of an Item, a normal configuration Item. Null if not found</returns>
        internal static Item LoadSiteItem(Uri uri, System.Net.CredentialCache credentialCache)
        {
            // Find the serverType of the central site. 
            if (!ServerTypeCache.Contains(uri))
            {
                // When the type is unknown, probes this single address with FindBestAddress and
                // then checks the cache again. The item is built only if the probe left an entry.
                List<string> l = new List<string>();
                l.Add(uri.ToString());
                ParallelHandler.FindBestAddress(l, credentialCache);
                if (!ServerTypeCache.Contains(uri))
                    return null;
            }

            string serverType = ServerTypeCache.GetServerType(uri);
            return LoadSiteItem(uri, credentialCache, serverType);
        }

        /// <summary>
        /// Find information about a site with a known server type.
        /// </summary>
        /// <param name="uri">The uri to an ECS server (for the site)</param>
        /// <param name="credentialCache">Login credentials for the site</param>
        /// <param name="serverType">The corresponding server type</param>
        /// <returns>Information in the form of an Item, a normal configuration Item. Null if not found</returns>
        internal static Item LoadSiteItem(Uri uri, System.Net.CredentialCache credentialCache, string serverType)
        {
            // A fresh SiteInfoManager is used per call and handed on to the resulting
            // SiteServerItem. Guid.Empty from BuildSiteInfo, or no site for the id, gives null.
            SiteInfoManager siteInfoMgr = new SiteInfoManager();
            // This information will be cached in siteInfoMgr.
            Guid siteId = siteInfoMgr.BuildSiteInfo(uri, credentialCache, serverType);
            if (siteId != Guid.Empty)
            {
                // Fetch real information ...
                SiteInfo used = siteInfoMgr.GetSite(siteId);

                // and return it in the form of an Item...
                if (used != null)
                    return new SiteServerItem(new ServerId(used.ServerType, used.ServerUri.DnsSafeHost, used.ServerUri.Port, used.Id), used, siteInfoMgr);
            }
            return null;
        }
    }
}
