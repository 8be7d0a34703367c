/*
 * Client side of the token-authenticated alarm service. The constructor resolves the service
 * address, takes the login settings cached for the server and configures one HTTP binding, then
 * builds the service proxy. Each operation forwards its arguments, together with the current login
 * token, to that proxy. On any exception it builds a fresh proxy and tries again, up to three
 * attempts in all, and rethrows the last exception. The binding and endpoint are kept in fields so
 * that CreateClient can rebuild the proxy the same way at any time, while OpenClient, CloseClient
 * and State act on whichever proxy is current.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VideoOS.Platform;
using VideoOS.Platform.Login;
using VideoOS.Platform.Data;
using VideoOS.Platform.Util;
using VideoOS.Platform.Proxy.Alarm;

namespace VideoOS.Platform.Proxy.AlarmClient
{
    /// <summary>
    /// CA1001 is suppressed because the class holds the service proxy in a field without
    /// implementing IDisposable; CloseClient is the shown way to release that proxy.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001")]
    class AlarmClientToken : IAlarmClient
    {
        /// <summary>
        /// CreateClient replaces this after every failed attempt, so a reference to the proxy stays
        /// current only until the next failure; State and CloseClient always read the field anew.
        /// </summary>
        AlarmCommandTokenClient _client;
        /// <summary>
        /// Looked up once in the constructor, but its Token property is read again on each attempt,
        /// so every retry sends the token this object holds at that moment.
        /// </summary>
        private LoginSettings _loginSettings;

        /// <summary>
        /// 500,000,000 is used for every size quota on the binding, so large alarm lists and
        /// snapshots are not rejected by the default limits.
        /// </summary>
        const int MESSAGE_BUFFER_SIZE = 500000000;
        /// <summary>
        /// Overwritten by the constructor argument; if that argument is null, AddEvent falls back
        /// to sending events as alarms.
        /// </summary>
        private Version _eventServerVersion = new Version(1, 0);

        BasicHttpBinding _binding;
        EndpointAddress _ep;

        /// <summary>
        /// eventServerAddr must be a parseable absolute URI, because new Uri throws otherwise.
        /// </summary>
        internal AlarmClientToken(ServerId serverId, string eventServerAddr, Version eventServerVersion)
        {
            _eventServerVersion = eventServerVersion;
            Uri uri = new Uri(new Uri(eventServerAddr), "Central/AlarmServiceToken");
            // When the resolved address has port 0, it is rebuilt with plain http and port 22331,
            // keeping only the host, so the scheme and path of the given address are dropped.
            if (uri.Port == 0)
            {
                var builder = new UriBuilder(Uri.UriSchemeHttp, uri.Host, 22331,
                    "Central/AlarmServiceToken");
                uri = builder.Uri;
            }
            string endPoint = uri.AbsoluteUri;
            _loginSettings = LoginSettingsCache.GetLoginSettings(serverId);

            _ep = new EndpointAddress(endPoint);
            _binding = new BasicHttpBinding();
            // Total message size and the ReaderQuotas limits on parsing the message XML are
            // separate checks, so both are raised; MaxDepth gets the same large number, which in
            // effect lifts the nesting limit.
            _binding.MaxReceivedMessageSize = MESSAGE_BUFFER_SIZE;
            _binding.MaxBufferSize = MESSAGE_BUFFER_SIZE;
            _binding.MaxBufferPoolSize = MESSAGE_BUFFER_SIZE;
            _binding.ReaderQuotas.MaxArrayLength = MESSAGE_BUFFER_SIZE;
            _binding.ReaderQuotas.MaxBytesPerRead = MESSAGE_BUFFER_SIZE;
            _binding.ReaderQuotas.MaxNameTableCharCount = MESSAGE_BUFFER_SIZE;
            _binding.ReaderQuotas.MaxDepth = MESSAGE_BUFFER_SIZE;
            _binding.ReaderQuotas.MaxStringContentLength = MESSAGE_BUFFER_SIZE;

            // Must come after the binding and endpoint are set, because CreateClient builds the
            // proxy from those two fields.
            CreateClient();
        }

        #region IAlarmClient Members

        public void Add(VideoOS.Platform.Data.Alarm alarm)
        {
            // The post-decrement loop gives exactly three attempts. It tests 3, 2 and 1, leaving
            // retries at 2, 1 and 0 inside the body, so only a failure on the third attempt sees
            // zero and rethrows.
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.Add(_loginSettings.Token, alarm);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    // The next attempt runs on a new proxy made from the same binding and
                    // endpoint, and repeats the whole call with the same arguments.
                    CreateClient();
                }
            }
        }

        public void AddAsEvent(VideoOS.Platform.Data.Alarm alarm)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.AddAsEvent(_loginSettings.Token, alarm);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        public void AddEvent(BaseEvent baseEvent)
        {
            // When an event server version is present, the BaseEvent is sent as is. Otherwise it
            // is converted to an alarm and sent through AddAsEvent, which runs its own three
            // attempts.
            if (_eventServerVersion != null)
            {
                int retries = 3;
                while (retries-- > 0)
                {
                    try
                    {
                        _client.AddEvent(_loginSettings.Token, baseEvent);
                        break;
                    }
                    catch (Exception)
                    {
                        if (retries == 0)
                            throw;
                        CreateClient();
                    }
                }
            }
            else
            {
                VideoOS.Platform.Data.Alarm alarm = AlarmBuilder.CreateAlarmFromEvent(baseEvent);
                AddAsEvent(alarm);
            }
        }

        // Get a specific alarm
        public VideoOS.Platform.Data.Alarm Get(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.Get(_loginSettings.Token, id);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
            return null;
        }

        public BaseEvent GetEvent(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetEvent(_loginSettings.Token, id);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
            return null;
        }

        // Get the header for a specific alarm
        public EventHeader GetHeader(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetHeader(_loginSettings.Token, id);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
            return null;
        }

        /// <summary>
        /// Get a list of all snapshots attached to a specific alarm.
        /// </summary>
        public SnapshotList GetSnapshots(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetSnapshots(_loginSettings.Token, id);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
            return null;
        }


        /// <summary>
        /// Attach a snapshot to an alarm
        /// </summary>
        public void AttachSnapshot(Guid id, Snapshot snapshot)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.AttachSnapshot(_loginSettings.Token, id, snapshot);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        /// <summary>
        /// All values pass through unchanged; state and priority are sent as plain integers with no
        /// range check on this side.
        /// </summary>
        public void UpdateAlarm(Guid id, string text, int state, int priority,
                                        DateTime time, string assignedTo)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.UpdateAlarm(_loginSettings.Token, id, text, state, priority, time, assignedTo);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;

                    CreateClient();
                }
            }
        }

        /// <summary>
        /// Keyed by objectId with an oldState and newState pair instead of a single alarm id;
        /// nothing is validated on this side before the call.
        /// </summary>
        public void UpdateMultipleAlarms(Guid objectId, int oldState, int newState, DateTime time, string assignedTo)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.UpdateMultipleAlarms(_loginSettings.Token, objectId, oldState, newState, time, assignedTo);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        public void Acknowledge(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.Acknowledge(_loginSettings.Token, id);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        public void AcknowledgeMultipleAlarms(Guid objectId)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.AcknowledgeMultipleAlarms(_loginSettings.Token, objectId);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        /// <summary>
        /// from and maxCount are forwarded as given, so paging is left to the service; the filter
        /// carries the Conditions and Orders arrays defined on AlarmFilter.
        /// </summary>
        public AlarmLine[] GetAlarmLines(int from, int maxCount, AlarmFilter filter)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetAlarmLines(_loginSettings.Token, from, maxCount, filter);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        public EventLine[] GetEventLines(int from, int maxCount, EventFilter filter)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetEventLines(_loginSettings.Token, from, maxCount, filter);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        public Statistic[] GetStatistics()
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetStatistics(_loginSettings.Token);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        // Get a the history for a specific alarm
        public AlarmHistory[] GetAlarmHistory(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetAlarmHistory(_loginSettings.Token, id);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        public string[] GetAlarmMessages()
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetAlarmMessages(_loginSettings.Token);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        /// <summary>
        /// Open is followed by a polling wait of at most 1,000,000 ticks, which is 100 ms since one
        /// tick is 100 ns, checking every 5 ms while the state is still Opening.
        /// </summary>
        public void OpenClient()
        {
            // ThreadAbortException is caught without logging; on .NET Framework the runtime raises
            // it again at the end of the catch block unless the abort is reset. Any other
            // exception propagates unchanged.
            try
            {
                _client.Open();
                DateTime start = DateTime.Now;
                long stopTicks = start.Ticks + 1000000L;
                while (DateTime.Now.Ticks < stopTicks && _client.State == CommunicationState.Opening)
                    Thread.Sleep(5);
                // Any state other than Opened is only logged, not thrown, so callers that need an
                // open channel must check State themselves.
                if (_client.State != CommunicationState.Opened)
                    EnvironmentManager.Instance.Log(true, GetType().Name, String.Format(CultureInfo.InvariantCulture, "AlarmClientToken was not opened correctly. State: {0}", _client.State.ToString()));
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void CloseClient()
        {
            // Acts on the current proxy; Close on a faulted WCF channel throws, and this method
            // does not catch that.
            _client.Close();
        }

        /// <summary>
        /// Reports the proxy that is current now, so right after a retry has replaced it this is
        /// usually Created until its first call opens it.
        /// </summary>
        public CommunicationState State
        {
            get
            {
                return _client.State;
            }
        }

        #endregion

        /// <summary>
        /// Uses the same three-attempt pattern as the interface members, although it is declared
        /// outside that region.
        /// </summary>
        public AlarmUpdate[] GetAlarmUpdateHistory(Guid id)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetAlarmUpdateHistory(_loginSettings.Token, id);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        /// <summary>
        /// Fetches changes for a session begun by StartAlarmLineSession. The AlarmUpdateData result
        /// keeps Deleted ids apart from the Inserted and Updated lines.
        /// </summary>
        public AlarmUpdateData GetSessionAlarmLines(int maxCount, Guid sessionId)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetSessionAlarmLines(_loginSettings.Token, maxCount, sessionId);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        public EventUpdateData GetSessionEventLines(int maxCount, Guid sessionId)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.GetSessionEventLines(_loginSettings.Token, maxCount, sessionId);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the id of a session for the given filter; GetSessionAlarmLines reads that
        /// session and StopAlarmLineSession ends it.
        /// </summary>
        public Guid StartAlarmLineSession(AlarmFilter filter)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.StartAlarmLineSession(_loginSettings.Token, filter);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            // new Guid() is Guid.Empty, returned only when the loop ends without any call having
            // returned a value.
            return new Guid();
        }

        public void StopAlarmLineSession(Guid sessionId)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.StopAlarmLineSession(_loginSettings.Token, sessionId);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        /// <summary>
        /// Event counterpart of StartAlarmLineSession. Its id feeds GetSessionEventLines, whose
        /// EventUpdateData has Deleted ids and Inserted lines but no Updated list.
        /// </summary>
        public Guid StartEventLineSession(EventFilter filter)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    return _client.StartEventLineSession(_loginSettings.Token, filter);
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }

            return new Guid();
        }

        public void StopEventLineSession(Guid sessionId)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.StopEventLineSession(_loginSettings.Token, sessionId);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        /// <summary>
        /// The key and value pairs are forwarded in the given order; duplicate keys are not merged
        /// on this side.
        /// </summary>
        public void UpdateAlarmValues(Guid id, KeyValuePair<string, string>[] updates)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    _client.UpdateAlarmValues(_loginSettings.Token, id, updates);
                    break;
                }
                catch (Exception)
                {
                    if (retries == 0)
                        throw;
                    CreateClient();
                }
            }
        }

        /// <summary>
        /// Builds a new proxy in the Created state from the stored binding and endpoint. WCF opens
        /// such a proxy implicitly on its first call, so a retry does not need OpenClient.
        /// </summary>
        private void CreateClient()
        {
            _client = new AlarmCommandTokenClient(_binding, _ep);
        }
    }
}
