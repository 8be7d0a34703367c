using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Util;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Server
{
    /// <summary>
    /// Handles logins, population, etc. in parallel for faster performance
    /// </summary>
    class ParallelHandler
    {
        #region Public static methods

        /// <summary>
        /// Tries to login any systemInfo objects in the userContext to their desired server.
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="lastException"></param>
        /// <param name="autoReconnect">Indicates whether to automatically take care of reconnect if the connection is lost</param>
        /// <param name="autoLoadConfiguration">Auto load configuration after login. Include Slave site-servers when spawning an Enterprise instance of the FQID</param>
        /// <returns></returns>
        public static bool TryLoginUserContext(UserContext userContext, out Exception lastException, bool autoReconnect, bool autoLoadConfiguration)
        {
            // Polled by the wait loop below and reset on each pass, so it ends up true when at
            // least one login thread reported success. It stays false when no login setting
            // matched a system.
            bool success = false;
            lastException = null;

            // One entry per login thread started. If it stays empty, the wait loop runs once and
            // the method returns false with lastException null.
            var states = new List<ThreadState>();

            foreach (var loginSetting in userContext.LoginSettings)
            {
                // Only a system that is not yet logged in can be picked. A login setting whose URI
                // or host matches only logged-in systems starts no thread.
                ISystemInfo systemInfo = null;

                // Add any configuration objects not attempted connecting to way.  Restore if previously disconnected.
                foreach (ISystemInfo existingsystemInfo in (userContext.Configuration as SDKConfiguration).SystemInfoList.Values)
                    if (!existingsystemInfo.IsLoggedIn())
                        if (existingsystemInfo.LoginSettings.Uri.Equals(loginSetting.Uri) ||
                            loginSetting.Uri.DnsSafeHost == existingsystemInfo.LoginSettings.Uri.DnsSafeHost)
                        {
                            // The first match by full URI or by DNS host wins. Two systems on the
                            // same host with different ports resolve to whichever the dictionary
                            // lists first.
                            systemInfo = existingsystemInfo;
                            break;
                        }
                if (systemInfo != null)
                    states.Add(TryLogin(systemInfo, autoReconnect, autoLoadConfiguration));
            }
            // Threads are never joined. Completion is read from the volatile Complete flag every
            // 50 ms, so this call blocks until every login thread finishes.
            bool keepWaiting = true;
            while (keepWaiting)
            {
                // Reset each pass so a pass that breaks early on an incomplete state cannot leave
                // a stale value. Only the final pass, with all states complete, decides the
                // result.
                success = false;
                keepWaiting = false;
                foreach (ThreadState state in states)
                {
                    // Success is read before Complete, and the thread writes Success before
                    // Complete. Once Complete is seen, Success holds its final value.
                    if (state.Success) success = true;
                    else
                        if (state.SystemInfo.LastException != null)
                            lastException = state.SystemInfo.LastException;

                    // Break at the first unfinished state. States after it are not examined until
                    // a later pass, so lastException can be overwritten several times and ends as
                    // the last failing state in list order.
                    if (!state.Complete)
                    {
                        keepWaiting = true;
                        break;
                    }
                }
                if (keepWaiting)
                {
                    Thread.Sleep(50);
                }
            }
            return success;
        }

        #endregion

        /// <summary>
        /// Shared between a worker thread and the polling caller. Login, populate and address
        /// probing each use only some of the fields. Complete is always written last by the worker,
        /// so it marks when the other fields may be read.
        /// </summary>
        internal class ThreadState
        {
            /// <summary>
            /// Whether the connect has success  (valid until Thread.IsAlive == false)
            /// </summary>
            public volatile bool Success;

            /// <summary>
            /// Whether the connect has completed (valid until Thread.IsAlive == false)
            /// </summary>
            public volatile bool Complete;
            /// <summary>
            /// Kept only for naming and starting. No caller joins or aborts it.
            /// </summary>
            public Thread Thread;

            //TryLogin
            internal ISystemInfo SystemInfo;
            /// <summary>
            /// Set only for address probing. Login and populate threads leave it null.
            /// </summary>
            internal CredentialCache CredentialCache;
            internal bool AutoReconnect;
            internal bool AutoLoadConfiguration;

            //FindBestAddress
            internal bool Https;
            /// <summary>
            /// Written by the probe thread without volatile. The caller reads it inside
            /// lock(state), and the probe thread takes the same lock when it sets Complete.
            /// </summary>
            internal bool Unauthorized;
            internal bool ExceptionReceived;
            internal string Address;
            internal string ServerType;
        }

        /// <summary>
        /// Tries to login one systemInfo
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <param name="autoReconnect">Indicates whether to automatically take care of reconnect if the connection is lost</param>
        /// <param name="autoLoadConfiguration">Auto load configuration after login</param>
        /// <returns></returns>
        private static ThreadState TryLogin(ISystemInfo systemInfo, bool autoReconnect, bool autoLoadConfiguration)
        {
            // The thread is a background thread, so a login still hanging does not keep the
            // process alive at exit.
            var state = new ThreadState();
            state.Thread = new Thread(TryLoginThread);
            state.Thread.Name = "TryLogin thread";
            state.Thread.IsBackground = true;
            state.SystemInfo = systemInfo;
            state.AutoReconnect = autoReconnect;
            state.AutoLoadConfiguration = autoLoadConfiguration;
            state.ExceptionReceived = false;
            // Every field is assigned before Start, so the thread sees a fully initialised state.
            state.Thread.Start(state);
            return state;
        }

        private static void TryLoginThread(object state)
        {
            var threadState = (ThreadState)state;
            try
            {
                // On a failed login, SetConnectRetry still arms the reconnect behaviour. Success
                // stays false, and Complete is still set below.
                if (!threadState.SystemInfo.Login())
                    threadState.SystemInfo.SetConnectRetry(threadState.AutoReconnect);
                else
                {
                    // The client type check runs only when the user context names a client type.
                    // An empty or null type skips it.
                    if (!string.IsNullOrEmpty(threadState.SystemInfo.UserContext.ClientType))
                    {
                        if (!SecurityAccess.IsClientAllowed(threadState.SystemInfo.ServerId,
                            threadState.SystemInfo.UserContext.ClientType))
                        {
                            // Log out before throwing, so a rejected client does not stay
                            // connected. The exception reaches the catch below and is stored as
                            // LastException for the caller.
                            threadState.SystemInfo.Logout();
                            throw new ClientTypeNotAllowedMIPException("Client type not allowed");
                        }
                    }
                
                    // Reconnect is armed only after the client type is accepted, so a rejected
                    // client is never reconnected automatically.
                    threadState.SystemInfo.SetConnectRetry(threadState.AutoReconnect);
                    if (threadState.AutoLoadConfiguration)
                        threadState.SystemInfo.Populate();

                    // Set only after Populate returns. When auto-load is on, a configuration
                    // failure throws first and the login counts as failed.
                    threadState.Success = true;
                }
            }
            catch (Exception exp)
            {
                // Any exception, including the client type rejection, is kept on the system info.
                // This lets TryLoginUserContext report it through lastException.
                threadState.Success = false;
                threadState.SystemInfo.LastException = exp;
            }
            // Must remain the last write. The caller treats Complete as proof that Success and
            // LastException are final.
            threadState.Complete = true;
        }

        #region Populate

        /// <summary>
        /// Populates any systemInfo objects in the userContext.
        /// Only after all configurations have been populated is it safe to make
        /// requests for slave objects.
        ///  </summary>
        /// <param name="userContext"></param>
        /// <param name="lastException"></param>
        /// <returns></returns>
        public static bool PopulateUserContext(UserContext userContext, out Exception lastException)
        {
            // Not reset inside the wait loop, so success from systems already tried before this
            // call is kept alongside new results.
            bool success = false;
            lastException = null;

            // Populate threads started by this call. Systems already tried add no thread.
            var states = new List<ThreadState>();

            foreach (var loginSetting in userContext.LoginSettings)
            {
                ISystemInfo systemInfo = null;
                // Held while scanning because AddSlaveIfReachable adds slave systems to the same
                // configuration under this lock from pool threads.
                lock (userContext.Configuration)
                {
                    // Add any configuration objects not attempted connecting to way.  Restore if previously disconnected.
                    foreach (ISystemInfo existingsystemInfo in (userContext.Configuration as SDKConfiguration).SystemInfoList.Values)
                    {
                        // Matching does not require the system to be logged in, unlike
                        // TryLoginUserContext, so disconnected systems are populated too.
                        if (existingsystemInfo.LoginSettings.Uri.Equals(loginSetting.Uri) ||
                            loginSetting.Uri.DnsSafeHost == existingsystemInfo.LoginSettings.Uri.DnsSafeHost)
                        {
                            // Each system is populated at most once through this path. A repeat
                            // call only counts whether an already tried system is logged in.
                            if (!existingsystemInfo.PopulatedHasBeenTried)
                            {
                                systemInfo = existingsystemInfo;
                                break;
                            }
                            // An already tried system counts toward success when it is logged in.
                            // The break stops at the first matching system either way.
                            success |= existingsystemInfo.IsLoggedIn();
                            break;
                        }
                    }
                }
                if (systemInfo != null)
                    states.Add(Populate(systemInfo));
            }
            bool keepWaiting = true;
            while (keepWaiting)
            {
                keepWaiting = false;
                foreach (ThreadState state in states)
                {
                    // Populate threads never take this lock. It orders reads only against other
                    // code that locks the state.
                    lock (state)
                    {
                        // Once true, success is never cleared, so one populated system is enough
                        // for a true result.
                        if (state.Success) success = true;
                        else
                            if (state.SystemInfo.LastException != null)
                                lastException = state.SystemInfo.LastException;

                        // As in the login loop, scanning stops at the first unfinished state. The
                        // result is final only after a pass sees every state complete.
                        if (!state.Complete)
                        {
                            keepWaiting = true;
                            break;
                        }
                    }
                }
                if (keepWaiting)
                {
                    Thread.Sleep(50);
                }
            }
            return success;
        }

        private static ThreadState Populate(ISystemInfo systemInfo)
        {
            // No credentials or flags are needed. Populate works from what the system info already
            // holds.
            var state = new ThreadState();
            state.Thread = new Thread(PopulateThread);
            state.Thread.Name = "Populate thread";
            state.Thread.IsBackground = true;
            state.SystemInfo = systemInfo;
            state.ExceptionReceived = false;
            state.Thread.Start(state);
            return state;
        }

        private static void PopulateThread(object state)
        {
            var threadState = (ThreadState)state;
            try
            {
                // Populate may finish without throwing on a system that is not connected. That
                // case leaves Success false with no LastException, so the caller gets no exception
                // for it.
                threadState.SystemInfo.Populate();

                if (threadState.SystemInfo.IsConnected)
                {
                    // Success is set before slave discovery. Complete is still set only after
                    // AddSlaveConfigurations returns, so the caller waits for slaves too.
                    threadState.Success = true;
                    // A failure here is caught below. It sets Success back to false even though
                    // Populate itself succeeded.
                    AddSlaveConfigurations(threadState.SystemInfo);
                }
            }
            catch (Exception exp)
            {
                threadState.Success = false;
                threadState.SystemInfo.LastException = exp;
            }
            // Set after slave discovery, so PopulateUserContext does not return while slaves are
            // still being added by this thread.
            threadState.Complete = true;
        }

        /// <summary>
        /// Adds embedded slaves if the sysinfoMaster has already been populated if desired
        /// </summary>
        /// <param name="sysinfoMaster">Master site</param>
        internal static void AddSlaveConfigurations(ISystemInfo sysinfoMaster)
        {
            // Slaves are loaded here only when both flags are on. Otherwise they are expected to
            // be loaded with the master configuration.
            if (!sysinfoMaster.LoadEnterpriseSlavesSeperately || !sysinfoMaster.LoadSubSitesAfterwards)
                return;
            // Only a master site has slaves to add, and SlavesPopulated makes repeat calls return
            // at once.
            if (sysinfoMaster.SiteServerType != SiteServerType.Master || sysinfoMaster.SlavesPopulated)
                return;
            // Site hierarchy comes from SiteInfoManager, not from the system info, so a missing
            // entry is logged and discovery stops without marking slaves populated.
            var siteInfoManager = new SiteInfoManager();
            SiteInfo siteMaster = siteInfoManager.GetSite(sysinfoMaster.ServerId.Id);
            if (siteMaster == null)
            {
                EnvironmentManager.Instance.Log(false, "ParallelHandler:AddSlaveConfigurations", "SiteInfoManager.GetSite() returned null for " + sysinfoMaster.Name);
                return;
            }
            // Only children not yet in the configuration are collected. This keeps a second pass
            // from logging in to the same slave again.
            List<SiteInfo> slaveSites = new List<SiteInfo>();
            ISystemInfo systemInfo;
            SiteInfo siteInfo;
            foreach (Guid childId in siteMaster.Children)
            {
                // A child already present as a system info is skipped and only traced, so a
                // repeated discovery does not duplicate it.
                systemInfo = (sysinfoMaster.UserContext.Configuration as SDKConfiguration).GetSystemInfo(childId);
                if (systemInfo != null)
                {
                    Trace.WriteLine("ParallelHandler: Finding slaves again?  " + systemInfo.Name);
                    continue;
                }
                // A child unknown to SiteInfoManager is dropped silently.
                siteInfo = siteInfoManager.GetSite(childId);
                if (siteInfo != null)
                    slaveSites.Add(siteInfo);
            }
            // Reused for each slave. It is cleared per slave, so a wait covers only that slave's
            // own addresses.
            List<ManualResetEvent> doneEvents = new List<ManualResetEvent>();

            foreach (SiteInfo slaveChild in slaveSites)
            {
                // Clear before adding, or WaitAny would also match events already set for an
                // earlier slave and return at once.
                doneEvents.Clear();
                // A slave with no addresses gets no work item and no wait, and it is never added.
                if (slaveChild.AddressCollection.Count > 0)
                {
                    foreach (Address add in slaveChild.AddressCollection)
                    {
                        // Each address of a slave is probed in parallel with the master's
                        // credentials. The first probe to finish, reachable or not, lets the loop
                        // move on.
                        Uri slaveUri = new Uri(add.Url);
                        ManualResetEvent doneEvent = new ManualResetEvent(false);
                        doneEvents.Add(doneEvent);
                        var slaveServerNetInfo = new SlaveServerNetInfo(slaveUri, slaveChild.Id,
                            sysinfoMaster.LoginSettings.NetworkCredential.UserName,
                            sysinfoMaster.LoginSettings.NetworkCredential.Password,
                            sysinfoMaster.LoginSettings.IsBasicUser, doneEvent, sysinfoMaster.UserContext, sysinfoMaster);
                        // Pool threads run AddSlaveIfReachable. Probes for other addresses keep
                        // running after WaitAny returns and may still add the slave later. The
                        // SlaveIds check there keeps it from being added twice.
                        ThreadPool.QueueUserWorkItem(AddSlaveIfReachable, slaveServerNetInfo);
                    }
                    // WaitAny, not WaitAll, so the slowest address of a slave does not hold up the
                    // next slave. Slaves are still handled one after another.
                    WaitHandle.WaitAny(doneEvents.ToArray());
                }
            }
            ((SystemInfo)sysinfoMaster).SlavesPopulated = true;
            // SlavesPopulated is set even when no slave was reachable, so unreachable slaves are
            // not retried through this method.
            return;
        }


        /// <summary>
        /// Ping and verify login good for each of each slaveserver asynchronously, before adding to configuration.
        /// </summary>
        /// <param name="threadContext">Configuration to add the system to</param>
        private static void AddSlaveIfReachable(object threadContext)
        {
            // Credentials are rebuilt per slave from the master's user name and password, so a
            // slave is reached with the same account as its master.
            var netInfo = (SlaveServerNetInfo)threadContext;
            var cc = SDKConfiguration.GetNetworkCredentialCache(netInfo.ServerUri, netInfo.UserName, netInfo.Password, netInfo.IsBasicUser);
            var loginSetting = new LoginSettings(netInfo.ServerUri, cc, netInfo.ServerId, netInfo.ServerUri.DnsSafeHost);
            // Created as a slave-type system info before any contact. It is added to the
            // configuration only after a successful login.
            var syscfgSlave = SDKConfiguration.CreateSystemInfo(loginSetting, netInfo.UserContext, SiteServerType.Slave, true, false);
            try
            {
                // The login is attempted only when the host answers a ping. An unreachable host
                // leaves the system not logged in, so it is not added.
                if (PingUtil.IsReachable(netInfo.ServerUri.DnsSafeHost))
                    syscfgSlave.Login();
                // Same lock PopulateUserContext uses, so the configuration and SlaveIds are not
                // changed while another thread scans them.
                lock (netInfo.UserContext.Configuration)
                    if (syscfgSlave.IsLoggedIn())
                    {
                        // Several address probes for one slave can log in. Only the first to get
                        // here adds it, and the rest are discarded.
                        if (!netInfo.MasterInfo.SlaveIds.Contains(syscfgSlave.Id))
                        {
                            (netInfo.UserContext.Configuration as SDKConfiguration).AddConfiguration(syscfgSlave);
                            netInfo.MasterInfo.SlaveIds.Add(syscfgSlave.Id);
                        }
                    }
            }
            catch (Exception)
            {
                //timeout already established without a response, not much to do
            }
            // Signalled after the try/catch on every path through it, so WaitAny in
            // AddSlaveConfigurations is not left waiting on a failed login.
            netInfo.DoneEvent.Set();
        }

        #endregion

        /// <summary>
        /// Finds the first address on the server that has a valid configuration using XProtect Corporate patterns first, then XProtect Expert.  Falls back to unauthorzied pattern if present.
        /// </summary>
        /// <param name="addresses"></param>
        /// <param name="credentialCache"></param>
        /// <returns></returns>
        public static string FindBestAddress(List<string> addresses, CredentialCache credentialCache)
        {
            // The unauthorized result is discarded. Callers of this overload get only the address,
            // or null.
            bool unauthorized;
            return FindBestAddress(addresses, credentialCache, out unauthorized);
        }

        /// <summary>
        /// Finds the first address on the server that has a valid configuration by trying to access the server configuration using XProtect Corporate patterns first, then XProtect Expert
        /// </summary>
        /// <param name="addresses">Addresses to try</param>
        /// <param name="credentialCache">Cretentials cache to use</param>
        /// <param name="unauthorized">Indicates that the server was found, but the credentials were incorrect</param>
        /// <returns>First good address found</returns>
        public static string FindBestAddress(List<string> addresses, CredentialCache credentialCache, out bool unauthorized)
        {
            // Null means no cached type for any address, and the probing then tries every known
            // pattern.
            string serverType = null;
            foreach (string address in addresses)
            {
                // The first address with a cached server type decides the type for all addresses
                // in the list.
                string st = ServerTypeCache.GetServerType(new UriBuilder(address).Uri);
                if (!string.IsNullOrEmpty(st))
                {
                    serverType = st;
                    break;
                }
            }

            return FindBestAddress(addresses, credentialCache, out unauthorized, serverType);
        }

        /// <summary>
        /// Finds the first address on the server that has a valid configuration by trying to access the server configuration using the specified patterns
        /// </summary>
        /// <param name="addresses">Addresses to try</param>
        /// <param name="credentialCache">Cretentials cache to use</param>
        /// <param name="unauthorized">Indicates that the server was found, but the credentials were incorrect</param>
        /// <param name="serverType">Known pattern to use, XPCO=XProtect Corporate, XPE=XProtect Expert, or null if unknown follow XProtect Corporate then Expert</param>
        /// <returns>First good address found</returns>
        public static string FindBestAddress(List<string> addresses, CredentialCache credentialCache, out bool unauthorized, string serverType)
        {
            // One probe thread per address and pattern. All of them start before any result is
            // read.
            var states = new List<ThreadState>();
            //addresses could includes duplicates like http://server and http://server:80, which shouldn't be canonicalized because exchange requires specific address
            var triedAddresses = new Dictionary<string, bool>();
            unauthorized = false;
            foreach (string address in addresses)
            {
                try
                {
                    // EnsureHttpPrefix runs before parsing, so a bare host name such as "server"
                    // becomes an http URI instead of failing in UriBuilder.
                    var uri = new UriBuilder(ServerTypeCache.EnsureHttpPrefix(address)).Uri;
                    // This value is always replaced by one of the branches below.
                    var findAddress = uri.DnsSafeHost;
                    if (!uri.IsDefaultPort)
                        findAddress = new UriBuilder(Uri.UriSchemeHttp, uri.Host, uri.Port).ToString();
                    else
                        findAddress = uri.ToString();
                    // Skips an address whose probe key has already been handled in this call.
                    if (!triedAddresses.ContainsKey(findAddress))
                    {
                        // With an unknown type, four probes start per address: https XPCO, http
                        // XPCO, XPE and ARCUS. Their order in the list matters to the result loop
                        // below.
                        if (serverType == null || serverType == "XP")
                        //"XP" is used by OS as a short for "XPE" and "XPCO"
                        {
                            // Built from the parsed host and port rather than the input string.
                            // This keeps the https probe on the same host as the http probes.
                            var httpsAddress = uri.IsDefaultPort ? new UriBuilder("https:", uri.Host).Uri : new UriBuilder("https:", uri.Host, uri.Port).Uri;
                            states.Add(FindBestAddressCreate(httpsAddress.ToString(), "XPCO", credentialCache));
                            states.Add(FindBestAddressCreate(findAddress, "XPCO", credentialCache));
                            states.Add(FindBestAddressCreate(findAddress, "XPE", credentialCache));
                            states.Add(FindBestAddressCreate(findAddress, "ARCUS", credentialCache));
                        }
                        else states.Add(FindBestAddressCreate(findAddress, serverType, credentialCache));
                        // Recorded only after the probes are created. An address that throws while
                        // parsing is logged and does not block later entries.
                        triedAddresses[address] = true;
                    }
                }
                catch (Exception)
                {
                    // A bad address is logged and skipped. The remaining addresses are still
                    // probed.
                    EnvironmentManager.Instance.Log(false, "FindBestAddress", "Unable to use address:" + (address ?? ""));
                }
            }

            // Stays null when no probe succeeds. That includes an empty address list, because the
            // loop then ends after one pass.
            string bestAddress = null;
            DateTime startTime = DateTime.Now;
            long startTicks = startTime.Ticks;
            TimeSpan additionalTimeExpectedToBeNeeded = default(TimeSpan);
            // True at the start of each pass only when some probe is still running. When a pass
            // finds all probes complete, the loop ends.
            bool waitForHTTPsOrXPCOTimeout = true;
            bool successFound = false;
            // With XPE or ARCUS there is no https probe to wait for. The first success can end the
            // search at once.
            bool waitNow = serverType != "XPE" && serverType != "ARCUS";
            bool firstCompleteFound = false;
            // The loop continues while probes run and either nothing has succeeded or an https or
            // XPCO result is still awaited. It never waits on probes after every one has
            // completed.
            while (waitForHTTPsOrXPCOTimeout && (!successFound || waitNow))
            {
                waitForHTTPsOrXPCOTimeout = false;
                foreach (ThreadState state in states)
                {
                    lock (state)
                    {
                        if (state.Complete)
                        {
                            // A finished https probe, whether it succeeded or not, stops the wait
                            // for a preferred result.
                            if (state.Https)
                                waitNow = false;
                            if (state.Success)
                            {
                                // Overwritten by every successful probe seen in this pass. With
                                // several successes, the last one in list order wins, so later
                                // pattern entries override earlier ones.
                                bestAddress = state.Address;
                                // Only the first authorized success fixes the unauthorized flag
                                // and marks that address online. Later successes just change
                                // bestAddress.
                                if (!firstCompleteFound)
                                {
                                    unauthorized = state.Unauthorized;
                                    if (!state.Unauthorized)
                                    {
                                        firstCompleteFound = true;
                                        ServerOfflineCache.SetServerOnLine(state.Address);
                                    }
                                    else ServerOfflineCache.SetServerOffline(state.Address);
                                    // A probe that threw is marked offline even if it reported
                                    // success.
                                    if (state.ExceptionReceived)
                                        ServerOfflineCache.SetServerOffline(state
                                            .Address);
                                }
                                if (waitNow)
                                {
                                    // Estimate extra waiting time from how long the first XPCO
                                    // success took. Example: a success after 0.5 s gives 4 × 0.5 s
                                    // + 2 s = 4 s, measured from the start.
                                    if (state.ServerType == "XPCO")
                                        additionalTimeExpectedToBeNeeded =
                                            new TimeSpan((DateTime.Now.Ticks - startTicks) * 4) +
                                            TimeSpan.FromSeconds(2);
                                    waitNow = false;
                                }
                                successFound = true;
                            }
                            else
                            {
                                // Failures update unauthorized only until an authorized success
                                // has been seen. A credential rejection can therefore still be
                                // reported when nothing succeeds, and a failure without one does
                                // not clear it.
                                if (!firstCompleteFound && state.Unauthorized)
                                    unauthorized = true;
                            }
                        }
                        else waitForHTTPsOrXPCOTimeout = true;
                    }
                }
                if (waitForHTTPsOrXPCOTimeout)
                    Thread.Sleep(50); //give other threads a chance
                else
                {
                    // Reached only when every probe has completed. Either way the loop condition
                    // then ends the search, so this adds at most one 50 ms pause.
                    if (DateTime.Now.Ticks > startTicks + additionalTimeExpectedToBeNeeded.Ticks)
                        break;
                    Thread.Sleep(50); //complete, wait for XPCO expected timeout
                }
            }
            return bestAddress;
        }

        /// <summary>
        /// FindBestOne state
        /// </summary>
        /// <param name="address"></param>
        /// <param name="serverType"></param>
        /// <param name="credentialCache"></param>
        /// <returns></returns>
        private static ThreadState FindBestAddressCreate(string address, string serverType, CredentialCache credentialCache)
        {
            // The thread name includes the address, so a hanging probe can be told apart from the
            // others.
            var state = new ThreadState();
            state.Thread = new Thread(FindBestAddress);
            state.Thread.Name = "FindBestAddress thread " + address;
            state.Thread.IsBackground = true;
            state.Address = address;
            state.ServerType = serverType;
            state.CredentialCache = credentialCache;
            // Overwritten through the out parameter of ConnectionCheck when the probe runs.
            state.Https = false;
            state.Unauthorized = false;
            state.ExceptionReceived = false;
            state.Thread.Start(state);
            return state;
        }

        /// <summary>
        /// Cached value to use for GetVersionTimeout for thread safety
        /// </summary>
        internal static int GetVersionTimeout = 15;

        /// <summary>
        /// Runs on its own thread per address and pattern. It writes its results into the shared
        /// state and marks Complete under the state lock.
        /// </summary>
        private static void FindBestAddress(object state)
        {
            var threadState = (ThreadState)state;
            try
            {
                // An address already known to be offline is not contacted. The state completes
                // with Success false.
                if (ServerOfflineCache.IsServerOnline(threadState.Address))
                {
                    bool unauthorized;
                    // Https is written straight into the state field through the out parameter, so
                    // it holds the probe's own result.
                    if (ConnectionCheck.IsServerOnline(threadState.Address, GetVersionTimeout,
                        threadState.ServerType, out threadState.Https, threadState.CredentialCache, out unauthorized))
                    {
                        ServerOfflineCache.SetServerOnLine(threadState.Address);
                        //store the identification
                        lock (state)
                        {
                            // The identified server type is cached. Later FindBestAddress calls
                            // for this host can then skip the four-pattern probe.
                            Uri uri = UrlUtil.BuildUri(threadState.Address);
                            ServerTypeCache.ServerIdentified(uri, threadState.ServerType, threadState.Https);
                            threadState.Success = true;
                        }
                    }
                    // Set on failure as well as on success, so the caller can tell a credential
                    // rejection from no answer.
                    threadState.Unauthorized = unauthorized;
                }
            }
            catch (Exception)
            {
                // Any exception counts as a failed probe. The caller then marks the address
                // offline when it handles this state.
                threadState.ExceptionReceived = true;
                lock (state)
                {
                    threadState.Success = false;
                }
            }
            lock (state)
            {
                // The final write, under the lock, so a caller that sees Complete also sees
                // Success, Https and Unauthorized.
                threadState.Complete = true;
            }
        }

        /// <summary>
        /// Attempts to do a single check on a given address to update the result in ServerOfflineCache
        /// </summary>
        /// <param name="address">Address to check</param>
        /// <param name="serverType">Server type</param>
        /// <param name="credentialCache">Credential cache to use</param>
        internal static void RecheckServerOnlineState(string address, string serverType, CredentialCache credentialCache)
        {
            // A single synchronous probe on the calling thread, with the same timeout as the
            // parallel probes.
            try
            {
                // Only addresses whose state is still undefined are probed. Known online or
                // offline states are left unchanged.
                if (ServerOfflineCache.IsStateUndefined(address))
                {
                    bool https = false;
                    bool unauthorized;
                    // A success both marks the address online and caches the server type and https
                    // flag, as the parallel probe does.
                    if (ConnectionCheck.IsServerOnline(address, GetVersionTimeout, serverType, out https, credentialCache, out unauthorized))
                    {
                        ServerOfflineCache.SetServerOnLine(address);
                        Uri uri = UrlUtil.BuildUri(address);
                        ServerTypeCache.ServerIdentified(uri, serverType, https);
                    }
                    else
                        if (!unauthorized)
                            ServerOfflineCache.SetServerOffline(address);
                    //else leave undefined state, good chance situation will resolve while we are still populating other servers


                }
            }
            catch (Exception)
            {
                // Any exception during the probe records the address as offline. An unauthorized
                // answer without an exception leaves the state undefined.
                ServerOfflineCache.SetServerOffline(address);
            }
        }
    }
}
