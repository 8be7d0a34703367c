/*
 * Polls, on a background thread, each registered user context's configuration for changes per
 * connected system and raises the collected changes on that configuration. Contexts are added,
 * removed or marked stale under an instance lock, and the thread works on a snapshot of them. Each
 * context keeps a per-system schedule built from failover check intervals, and only systems whose
 * time has come are queried, using the newest LastModified of their recorders and hardware.
 * StartQuery begins polling and StopQuery ends it, while an AutoResetEvent lets only one query
 * thread run its loop at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Platform;
using System.Web.Services.Protocols;

namespace VideoOS.Platform.SDK.Config
{
    internal class QueryConfigurationChanges
    {
        /// <summary>
        /// Null whenever no thread is started; StartQuery and StopQuery use it as the running flag,
        /// and each thread keeps its own instance, so a stopped thread still sees its own
        /// IsLoggedIn as false.
        /// </summary>
        private Thread _queryThread;
        private QueryThreadState _queryThreadState;

        /// <summary>
        /// Registered contexts, guarded by _instanceLock; the query thread reads them only through
        /// a copy.
        /// </summary>
        private readonly List<UserContextQueryInfo> _userContextQueryInfos = new List<UserContextQueryInfo>(); 
        private readonly object _instanceLock = new object();
        /// <summary>
        /// Starts signalled so the first thread enters at once; a thread started after StopQuery
        /// waits here until the previous thread releases it in its finally block.
        /// </summary>
        private readonly AutoResetEvent _exclusiveQueryAccess = new AutoResetEvent(true);

        private class UserContextQueryInfo
        {
            public UserContext UserContextToUpdate;
            /// <summary>
            /// False means NextCheck must be rebuilt from the configuration on the next pass.
            /// </summary>
            public bool ProcessedByQueryThread;
            /// <summary>
            /// Maps a system id to the UTC time of its next query; a removed system is not queried
            /// again until the schedule is rebuilt.
            /// </summary>
            public readonly Dictionary<Guid, DateTime> NextCheck = new Dictionary<Guid, DateTime>();
        }

        private class QueryThreadState
        {
            /// <summary>
            /// StartQuery replaces this value with the outer ConfigurationRefreshIntervalInMs, so
            /// the thread uses whatever that property holds at start time.
            /// </summary>
            public int ConfigurationRefreshIntervalInMs = 5000;
            /// <summary>
            /// Cleared by StopQuery from another thread and checked at several points in the loop,
            /// so the thread stops at the next check.
            /// </summary>
            public volatile bool IsLoggedIn = true;
            /// <summary>
            /// Set by StopQuery to cut short the wait between passes.
            /// </summary>
            public readonly AutoResetEvent StopEvent = new AutoResetEvent(false);
        }

        /// <summary>
        /// Create an empty QueryConfigurationChanges
        /// </summary>
        public QueryConfigurationChanges()
        {
        }

        public QueryConfigurationChanges(IEnumerable<UserContext> userContexts)
        {
            foreach (UserContext userContext in userContexts)
                AddUserContext( userContext );
        }

        public QueryConfigurationChanges(UserContext userContext)
        {
            AddUserContext(userContext);
        }

        /// <summary>
        /// Configuration refresh interval in miilli seconds
        /// </summary>
        public int ConfigurationRefreshIntervalInMs { get; set; }

        /// <summary>
        /// Duplicates are detected by InstanceGuid and silently ignored; a new entry starts
        /// unprocessed, so its schedule is built on the next pass.
        /// </summary>
        public void AddUserContext(UserContext userContext)
        {
            var item = new UserContextQueryInfo {UserContextToUpdate = userContext};
            lock (_instanceLock)
            {
                // test for duplicate (instance guid is unique)
                foreach (UserContextQueryInfo userContextQueryInfo in _userContextQueryInfos)
                    if (userContextQueryInfo.UserContextToUpdate.InstanceGuid == userContext.InstanceGuid)
                        return;

                _userContextQueryInfos.Add(item);
            }
        }

        public void RemoveUserContext(UserContext userContext)
        {
            lock (_instanceLock)
            {
                // Matches by reference, unlike AddUserContext, which compares InstanceGuid.
                _userContextQueryInfos.RemoveAll(userContextQueryInfo => userContextQueryInfo.UserContextToUpdate == userContext);
            }
        }

        /// <summary>
        /// Forces the schedule of every entry for this context to be rebuilt on the next pass.
        /// </summary>
        public void InvalidateData(UserContext userContext)
        {
            lock (_instanceLock)
            {
                foreach (UserContextQueryInfo userContextQueryInfo in _userContextQueryInfos)
                    if (userContextQueryInfo.UserContextToUpdate == userContext)
                        userContextQueryInfo.ProcessedByQueryThread = false;
            }
        }

        /// <summary>
        /// Gets the number of UserContext
        /// </summary>
        public int UserContextCount
        {
            get 
            {
                lock (_instanceLock)
                {
                    return _userContextQueryInfos.Count;
                }
            }
        }

        #region Query change

        private void QueryThread(object state)
        {
            try
            {
                QueryThreadState s = (QueryThreadState)state;
                // The first pass always waits one full refresh interval.
                TimeSpan waitTimeSpan = TimeSpan.FromMilliseconds(s.ConfigurationRefreshIntervalInMs);
                List<IChange> changes = new List<IChange>();
                List<Guid> connectedSystemIds = new List<Guid>();
                List<Guid> externalConnectedSystemIds = new List<Guid>();
                List<Guid> processedSystemIds = new List<Guid>();
                // Blocks until any earlier query thread has left its loop.
                _exclusiveQueryAccess.WaitOne();
                for(;;)
                {
                    if(!s.IsLoggedIn)
                        return;

                    // Returns early when StopQuery sets the event; either way IsLoggedIn is
                    // checked again before any work.
                    s.StopEvent.WaitOne(waitTimeSpan);

                    if (!s.IsLoggedIn)
                        return;

                    // get a copy of the list with userContextInfo.
                    // It will be accessed in more than one thread
                    List<UserContextQueryInfo> copyOfUserContextQueryInfos;
                    lock (_instanceLock)
                    {
                        // Contexts added during this pass wait for the next one, and contexts
                        // removed meanwhile may still be processed once.
                        copyOfUserContextQueryInfos = new List<UserContextQueryInfo>(_userContextQueryInfos);
                    }
                    foreach (UserContextQueryInfo userContextQueryInfo in copyOfUserContextQueryInfos)
                    {
                        // this action happens on a configuration new update or
                        // when data in the configuration is known to be unavailable
                        LoadFailoverIntervals(userContextQueryInfo, s.ConfigurationRefreshIntervalInMs);

                        DateTime thisWaitStart = DateTime.UtcNow;
                        changes.Clear();
                        connectedSystemIds.Clear();
                        processedSystemIds.Clear();
                        SDKConfiguration config = (SDKConfiguration)userContextQueryInfo.UserContextToUpdate.Configuration;
                        foreach (KeyValuePair<Guid, DateTime> systemNextCheck in userContextQueryInfo.NextCheck)
                        {
                            Guid systemId = systemNextCheck.Key;
                            DateTime nextCheck = systemNextCheck.Value;
                            // Systems not yet due are skipped and keep their scheduled time.
                            if (nextCheck <= thisWaitStart)
                            {
                                try
                                {
                                    if (!s.IsLoggedIn)
                                        return;

                                    if (config != null)
                                    {
                                        DateTime lastModified = LastModified(systemId, config);
                                        IChange[] ch = config.QueryChanges(lastModified, systemId);
                                        // A null answer puts the system on the removal list unless
                                        // it has answered before on this thread; it is not
                                        // rescheduled, so it drops out of the schedule below.
                                        if (ch == null)
                                        {
                                            if (!externalConnectedSystemIds.Contains(systemId))
                                                connectedSystemIds.Add(systemId);
                                            continue;
                                        }
                                        changes.AddRange(ch);
                                    }
                                    // This list is never cleared while the thread runs, so a
                                    // system that answered once stays scheduled even after later
                                    // null answers or SOAP failures.
                                    if (!externalConnectedSystemIds.Contains(systemId))
                                        externalConnectedSystemIds.Add(systemId);
                                }
                                catch (Exception e)
                                {
                                    // A SOAP failure is treated like a null answer; any other
                                    // exception falls through, and the system is rescheduled as
                                    // processed.
                                    if (e is SoapException)
                                    {
                                        if (!externalConnectedSystemIds.Contains(systemId))
                                            connectedSystemIds.Add(systemId);
                                        continue;
                                    }
                                }
                                processedSystemIds.Add(systemId);
                            }
                            // These systems will not be checked again until this loop is repeated.
                        }
                        if (!s.IsLoggedIn)
                            return;

                        // All changes from one context's systems are raised together in a single
                        // call.
                        if (changes.Count > 0 && config != null)
                            config.OnRecorderInfoChange(changes.ToArray());

                        // Update nextCheck for all the systems that are processed (including any fresh from getRecorderInfo())
                        thisWaitStart = DateTime.UtcNow;
                        // Only keys already in the schedule are updated, so a processed system
                        // that was never scheduled is not added.
                        foreach (Guid systemId in processedSystemIds)
                            UpdateNextCheckForUserContext(userContextQueryInfo, systemId, thisWaitStart.AddMilliseconds(s.ConfigurationRefreshIntervalInMs));

                        if (connectedSystemIds.Count > 0)
                        {
                            foreach (Guid systemId in connectedSystemIds)
                                userContextQueryInfo.NextCheck.Remove(systemId);
                        }

                        // With an empty schedule the minimum stays MaxValue, which leads to a
                        // full-interval wait.
                        DateTime minNextCheck = DateTime.MaxValue;
                        foreach (DateTime nextCheck in userContextQueryInfo.NextCheck.Values)
                            if (nextCheck < minNextCheck)
                                minNextCheck = nextCheck;
                        DateTime now = DateTime.UtcNow;
                        // The wait is overwritten for each context, so the last context in the
                        // snapshot decides the next wait.
                        if (now < minNextCheck)
                        {
                            waitTimeSpan = TimeSpan.FromMilliseconds(s.ConfigurationRefreshIntervalInMs);
                        } else
                        {
                            // Reached only when a check is already overdue; for example, 300 ms
                            // overdue gives a 700 ms wait, while 2 s overdue goes negative and
                            // falls back to the full interval.
                            waitTimeSpan = minNextCheck.Subtract(now);
                            waitTimeSpan = waitTimeSpan.Add(TimeSpan.FromSeconds(1)); // at least one second (add to avoid repeated events a few ms. earlier than expected)
                            if (waitTimeSpan.Ticks < 0)
                                waitTimeSpan = TimeSpan.FromMilliseconds(s.ConfigurationRefreshIntervalInMs);
                            else if (waitTimeSpan.Ticks / TimeSpan.TicksPerMillisecond > int.MaxValue)
                                waitTimeSpan = TimeSpan.FromMilliseconds(s.ConfigurationRefreshIntervalInMs);

                        }
                    }
                    // the userContext information result from queries is saved when there is a new getConfiguration()
                }
            }
            catch (ThreadAbortException)
            {
                // Terminate thread
            }
            catch (Exception e)
            {
                // Any other exception ends the thread for good, and nothing restarts it.
                EnvironmentManager.Instance.Log(GetType().FullName, true, "QueryThread",
                                                "Unhandled exception in query thread - shutting down thread: {0}", e);
            }
            finally
            {
                // Releases the gate even on failure, so a later StartQuery thread can enter its
                // loop.
                _exclusiveQueryAccess.Set();
            }
        }

        private void UpdateNextCheckForUserContext(UserContextQueryInfo userContextQueryInfo, Guid systemId, DateTime nextCheckTime)
        {
            if (userContextQueryInfo.NextCheck.ContainsKey(systemId))
                userContextQueryInfo.NextCheck[systemId] = nextCheckTime;
        }

        private void LoadFailoverIntervals(UserContextQueryInfo userContextQueryInfo, int configurationRefreshIntervalInMs)
        {
            if (userContextQueryInfo.ProcessedByQueryThread)
                return; // already done after new configuration

            userContextQueryInfo.NextCheck.Clear();

            SDKConfiguration config = (SDKConfiguration) userContextQueryInfo.UserContextToUpdate.Configuration;
            if (config != null)
            {
                // The refresh interval goes in as the default interval, so systems without their
                // own setting wait a full interval before their first check.
                Dictionary<Guid, TimeSpan> checkIntervals = config.GetFailoverCheckIntervals(new TimeSpan(0, 0, 0, 0, configurationRefreshIntervalInMs)); // make first loop go full time
                DateTime now = DateTime.UtcNow;
                foreach (KeyValuePair<Guid, TimeSpan> checkInterval in checkIntervals)
                {
                    // A zero interval is replaced by the refresh interval; with 5000 ms, zero
                    // gives now plus 5 s, and 30 s gives now plus 30 s.
                    DateTime nextCheck = checkInterval.Value.Ticks == 0 ? 
                        now.Add(TimeSpan.FromMilliseconds(configurationRefreshIntervalInMs)) :
                        now.Add(checkInterval.Value);
                    userContextQueryInfo.NextCheck[checkInterval.Key] = nextCheck;
                }
            }
            // Set even when there is no configuration, so such a context keeps an empty schedule
            // until InvalidateData is called.
            userContextQueryInfo.ProcessedByQueryThread = true;
        }

        /// <summary>
        /// Start thread to query for changes in configuration from VMS
        /// </summary>
        /// <returns>False if there was a thread already</returns>
        public bool StartQuery()
        {
            if (_queryThreadState == null)
            {
                _queryThreadState = new QueryThreadState()
                                        {ConfigurationRefreshIntervalInMs = this.ConfigurationRefreshIntervalInMs};
                // A background thread does not keep the process alive.
                _queryThread = new Thread(QueryThread)
                                   {
                                       Name = "QueryConfigurationChanges thread",
                                       IsBackground = true
                                   };
                _queryThread.Start(_queryThreadState);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stop thread to query for changes in configuration from VMS
        /// </summary>
        public void StopQuery()
        {
            if (_queryThreadState != null)
            {
                _queryThreadState.IsLoggedIn = false;
                _queryThreadState.StopEvent.Set();
                // Cleared before joining, so StartQuery can run again at once; its new thread
                // waits at the gate while the old one finishes.
                _queryThreadState = null;
                if (_queryThread != null)
                    _queryThread.Join(10000);
            }
        }

        /// <summary>
        /// Takes the newest LastModified across the system's recorders and their hardware; with no
        /// recorders, or only MinValue dates, the current UTC time is used instead.
        /// </summary>
        private DateTime LastModified(Guid systemId, SDKConfiguration configuration)
        {
            DateTime lastModified = DateTime.MinValue;
            List<IRecorder> recordingServerList = configuration.GetRecorders(systemId);
            if (recordingServerList != null)
            {
                foreach (IRecorder recorder in recordingServerList)
                {
                    if (recorder.LastModified > lastModified)
                        lastModified = recorder.LastModified;
                    foreach (IHardwareInfo hi in recorder.Hardware.Values)
                        if (hi.LastModified > lastModified)
                            lastModified = hi.LastModified;
                }
            }
            if (lastModified == DateTime.MinValue)
                lastModified = DateTime.UtcNow;
            return lastModified;
        }
        #endregion
    }
}
