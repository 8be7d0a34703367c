using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Caching;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.StatusClient.StatusEventArgs;

namespace VideoOS.Platform.SDK.StatusClient
{
    /// <summary>
    /// Client interface to retrieve status information from one or more recording servers.
    /// Clients uses for instance getting information about whether a device is active or not.
    /// This information can be sent to the client by events or the client can attach event handlers
    /// to notifications.
    /// 
    /// For retrieving information, either use methods available on this interface or register
    /// for notifications by using the events exposed.
    /// </summary>
    public class SystemStatusClient
    {
        private readonly ConcurrentDictionary<FQID, StatusSession> _sessions = new ConcurrentDictionary<FQID, StatusSession>();
        private readonly MemoryCache _dedupeCache = new MemoryCache("StatusApiDedupe");
        private readonly HashSet<Guid> _userdefinedEvents = new HashSet<Guid>();
        private readonly FQID _managementServerId;
        private readonly object _dummyCacheValue = new object();
        private object _regObj1;
        private readonly object _stateLock = new object();
        private Collection<Guid> _deviceKinds = new Collection<Guid>();

        /// <summary>
        /// Setup Status client subsystem
        /// </summary>
        /// <param name="managementServerId">FQID pointing to management server</param>
        public SystemStatusClient(FQID managementServerId)
        {
            _managementServerId = managementServerId;
        }

        /// <summary>
        /// Expose session connection state to clients
        /// 
        /// Different states are provided to indicate that server is/isn't connected:
        /// - ConnectionState.Initializing
        /// - ConnectionState.Connecting
        /// - ConnectionState.Connected
        /// - ConnectionState.Retrying
        /// - ConnectionState.Stopping
        /// </summary>
        public event EventHandler<StatusSessionChangesArgs> ConnectionStateChanged;

        /// <summary>
        /// Register this event to catch chages to configuration of system (adding, removing
        /// or changing configuration items).
        /// Note: Only configuration changes that are related to a device on a recorder that has
        /// registered status api capability will be reported.
        /// </summary>
        public event EventHandler<StatusApiEventArgs> ConfigurationChanged;

        /// <summary>
        /// This event expose events of type Analytics event and Generic event.
        /// </summary>
        public event EventHandler<EventFiredEventArgs> EventFired;

        /// <summary>
        /// Camera state has changed
        /// </summary>
        public event EventHandler<CameraStateChangedEventArgs> CameraStateChanged;

        /// <summary>
        /// Input device state has changed
        /// </summary>
        public event EventHandler<IODeviceStateChangedEventArgs> InputDeviceStateChanged;

        /// <summary>
        /// Oputput device state has changed
        /// </summary>
        public event EventHandler<IODeviceStateChangedEventArgs> OutputDeviceStateChanged;

        /// <summary>
        /// Microphone state has changed
        /// </summary>
        public event EventHandler<MediaStreamDeviceStateChangedEventArgs> MicrophoneStateChanged;

        /// <summary>
        /// Speaker state has changed
        /// </summary>
        public event EventHandler<MediaStreamDeviceStateChangedEventArgs> SpeakerStateChanged;

        /// <summary>
        /// Metadata state has changed
        /// </summary>
        public event EventHandler<MediaStreamDeviceStateChangedEventArgs> MetadataStateChanged;

        /// <summary>
        /// Hardware state has changed
        /// </summary>
        public event EventHandler<HardwareStateChangedEventArgs> HardwareStateChanged;

        /// <summary>
        /// Start all the sessions created (one per recording server basically) and start listing to status and events
        /// </summary>
        public void CreateAndStartSessions()
        {
            // The receiver is registered only once, so repeated calls never add a second handler.
            // StopAndRemoveSessions sets it back to null.
            if (_regObj1 == null)
                _regObj1 = EnvironmentManager.Instance.RegisterReceiver(LocalConfigChangedEvent,
                    new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));

            var configuration = _managementServerId.ServerId.UserContext.Configuration;
            var managementServerItem = configuration.GetItem(_managementServerId);
            var managementServerItemChildren = managementServerItem.GetChildren();

            try
            {
                // The lock keeps callers that enumerate _sessions and change _userdefinedEvents
                // under _stateLock from running while sessions are being built.
                lock (_stateLock)
                {
                    foreach (var item in managementServerItemChildren)
                    {
                        // Only children of the management server that are servers supporting the
                        // Status API get a session; all other servers are skipped.
                        if (item.FQID.Kind == Kind.Server && StatusSession.ServerSupportsStatusApi(item.FQID.ServerId))
                            HandleRecordingServerItem(item);

                        if (item.FQID.Kind == Kind.TriggerEvent)
                        {
                            HandleUserDefinedEventsItem(item);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On any failure, sessions started so far are torn down and the receiver is
                // unregistered before the exception is rethrown, leaving no partly started state.
                StopAndRemoveSessions();
                throw;
            }
        }

        /// <summary>
        ///     Stop all session created (one per recording server basically). This will stop listing to status and events
        ///     and release connections setup in background threads.
        /// </summary>
        public void StopAndRemoveSessions()
        {
            StopAndRemoveSessions(false);
        }

        /// <summary>
        /// Stop all session created (one per recording server basically). This 
        /// will stop listing to status and events and release connections 
        /// setup in background threads. 
        /// </summary>
        /// <param name="waitForsessionCompletetion">If true, blocks until all sessions have completed it shut-down sequence.</param>
        public void StopAndRemoveSessions(bool waitForsessionCompletetion)
        {
            // The receiver is removed first, so configuration changes arriving during teardown do
            // not create new sessions.
            if (_regObj1 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);

            _regObj1 = null;

            lock (_stateLock)
            {
                // Every session is disposed before any is waited on, so all of them shut down in
                // parallel instead of one after another.
                foreach (StatusSession session in _sessions.Values)
                    session.Dispose();

                if (waitForsessionCompletetion)
                {
                    foreach (StatusSession session in _sessions.Values)
                    {
                        session.WaitForSessionCompletion();
                    }
                }

                // Clearing the user-defined events and device kinds means a later
                // CreateAndStartSessions starts again from nothing; kinds must be added again
                // after it returns.
                _sessions.Clear();
                _userdefinedEvents.Clear();
                _deviceKinds.Clear();
            }
        }

        /// <summary>
        /// Set plugin events that are already created. This version of getting access to the plugin events you are interested
        /// only add events to existing sessions for the recording servers, so only to be
        /// called after calling CreateAndStartSessions method and has returned.
        /// </summary>
        /// <param name="eventGuids">Guid for the events to subscribe to</param>
        public void SetSubscribedEventsOnCreatedSessions(ISet<Guid> eventGuids)
        {
            if (eventGuids == null)
            {
                throw new ArgumentNullException(@"eventGuids");
            }

            lock (_stateLock)
            {
                foreach (var session in _sessions.Values)
                {
                    session.SetSubscribedEvents(eventGuids);
                }
            }
        }

        /// <summary>
        /// Get all existing devices of a certain kind. This version of getting access to the device you are interested
        /// only add items to existing sessions for the recording servers, so only to be
        /// called after calling CreateAndStartSessions method and has returned.
        /// </summary>
        /// <param name="deviceKind"></param>
        public void AddSubscriptionsToDevicesOfKindOnCreatedSessions(Guid deviceKind)
        {
            lock (_stateLock)
            {
                // Each kind is kept once; it is recorded even when no session exists yet, so
                // servers added later receive it.
                if (!_deviceKinds.Contains(deviceKind))
                    _deviceKinds.Add(deviceKind);

                foreach (var session in _sessions.Values)
                {
                    session.AddSubscriptionsToDevicesOfKind(deviceKind);
                }
            }
        }

        /// <summary>
        /// Activate subscription to changes to the configuration of devices on the system.
        /// If the system supports - see SupportConfigurationChanges - the server will report changes
        /// to the configuration that affect the client subscription. 
        /// Example 1:
        /// 	Camera is added to an eventserver, with which the client is subscribing to generic events.
        /// Example 2:
        ///		Camera settings are changed like Recording settings or description and tags
        /// Example 3:
        ///		Client is subscribing to plugin defined events and a new event type is added to the system
        /// Note: Only devices unded a recorder that has the Status API capability enabled, will get notifications.
        /// </summary>
        public void SubscribeToConfigurationChanges(bool subscribe)
        {
            lock (_stateLock)
            {
                foreach (var session in _sessions.Values)
                {
                    session.SetConfigurationChangesSubscription(subscribe);
                }
            }
        }

        /// <summary>
        /// Get a collection of status events that the client should prepare to recieve from the
        /// server (managementserver). The developer can subscribe to messages on the local
        /// message system as follows.
        /// var reciever = EnvironmentManager.Instance.RegisterReceiver(
        ///    MessageRecieved,
        ///    new MessageIdFilter(** Guid **)
        /// )
        /// Events include VMD (Video Motion detection), ObjectInFov, Fence crossing, Shock sensor triggered and more.
        /// For more information about a specific event type refer to documentation 'Events available on XProtect Corporate and XProtect Expert'.
        /// </summary>
        /// <returns> Collection of status events </returns>
        public ReadOnlyCollection<StatusEventMessages> GetAllStatusEventMessages()
        {
            var statusEvents = new Collection<StatusEventMessages>();
            // Returns an empty collection when the configuration is not an SDKConfiguration or no
            // system info is available.
            SDKConfiguration sdkConfiguration = _managementServerId.ServerId.UserContext.Configuration as SDKConfiguration;
            if (sdkConfiguration != null)
            {
                // The result is not used; the call is made only for what it does before
                // GetSystemInfo is read.
                sdkConfiguration.GetItem(_managementServerId);
                ISystemInfo systemInfo = sdkConfiguration.GetSystemInfo(_managementServerId.ServerId.Id);
                if (systemInfo != null)
                {
                    foreach (ISystemEventTypeInfo ev in systemInfo.ConfigurationInfo.SystemEventTypes)
                    {
                        StatusEventMessages statusEventMessage = new StatusEventMessages()
                        {
                            Id = ev.EventTypeId,
                            StatusEventName = ev.Name,
                            EventMessageName = EventMapper.StatusEventGuidToBaseEventMessageId(ev.EventTypeId, ev.Name)
                        };
                        statusEvents.Add(statusEventMessage);
                    }
                }
            }
            return new ReadOnlyCollection<StatusEventMessages>(statusEvents);
        }

        /// <summary>
        /// Runs on the local message system when configuration changes. It reads and changes
        /// _sessions and _deviceKinds without taking _stateLock.
        /// </summary>
        private object LocalConfigChangedEvent(Message message, FQID dest, FQID sender)
        {
            // Messages whose data is not a list of FQIDs are ignored. The handler always returns
            // null.
            var configChangedList = message.Data as List<FQID>;
            if (configChangedList != null)
            {
                var infoChangeSessionList = new List<StatusSession>();

                foreach (var fqidChange in configChangedList)
                {
                    var statusSession = GetStatusSessionServerId(fqidChange.ServerId);
                    if (statusSession != null)
                    {
                        // A changed device leads to re-subscribing its server's session when its
                        // kind is subscribed on that session, or when the device is already
                        // tracked by some session, but only when this session does not already
                        // hold that device id. Each session is queued once, even if several
                        // changes point at it.
                        if ((statusSession.DeviceKinds.Contains(fqidChange.Kind)
                             || CheckSubscribedElseWhere(fqidChange))
                            && !statusSession.ContainsDeviceId(fqidChange.ObjectId)
                            && !infoChangeSessionList.Contains(statusSession))
                        {
                            infoChangeSessionList.Add(statusSession);
                        }
                    }
                    else
                    {
                        // A change from a server with no session means a recording server that
                        // appeared after start; when it supports the Status API, a session is
                        // created and started for it, then subscribed to every kind asked for so
                        // far.
                        var recorderItem = _managementServerId.ServerId.UserContext.Configuration.GetItem(fqidChange.ServerId, fqidChange.ServerId.Id, Kind.Server);
                        if (recorderItem != null && StatusSession.ServerSupportsStatusApi(recorderItem.FQID.ServerId))
                        {
                            HandleRecordingServerItem(recorderItem);
                            // This indexer throws if HandleRecordingServerItem found the FQID
                            // already registered and so did not add it, because then only the
                            // earlier session is stored under that key.
                            var ss = _sessions[recorderItem.FQID];
                            infoChangeSessionList.Add(ss);
                        }
                    }
                }

                // Resubscribing uses every kind collected by
                // AddSubscriptionsToDevicesOfKindOnCreatedSessions, so servers and devices found
                // later get the same subscriptions as the ones present at start.
                foreach (var ss in infoChangeSessionList)
                {
                    foreach (var deviceKOfKind in _deviceKinds)
                    {
                        ss.AddSubscriptionsToDevicesOfKind(deviceKOfKind);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches only on the server id's Id, so a change reported with a differing ServerId
        /// object still finds its session. Returns null when no session matches.
        /// </summary>
        private StatusSession GetStatusSessionServerId(ServerId serverId)
        {
            if (_sessions != null)
            {
                foreach (var item in _sessions.Keys)
                {
                    if (item.ServerId.Id == serverId.Id)
                        return _sessions[item];
                }
            }

            return null;
        }

        /// <summary>
        /// True when any session already tracks a device with this object id.
        /// </summary>
        private bool CheckSubscribedElseWhere(FQID fqid)
        {
            if (_sessions != null)
            {
                foreach (var session in _sessions.Values)
                {
                    if (session.ContainsDeviceId(fqid.ObjectId))
                        return true;
                }
            }

            return false;
        }

        private void HandleUserDefinedEventsItem(Item item)
        {
            var estChildren = item.GetChildren();
            foreach (var evtItem in estChildren)
            {
                _userdefinedEvents.Add(evtItem.FQID.ObjectId);
            }
        }

        private void HandleRecordingServerItem(Item item)
        {
            var session = CreateStatusSession(item);
            // When the FQID is already registered, the new session is only logged and not stored,
            // but it is still started below.
            if (!_sessions.TryAdd(item.FQID, session))
                EnvironmentManager.Instance.Log(true, GetType().FullName, @"Status API server with FQID " + item.FQID + @" already registered");

            session.StartSession();
        }

        private StatusSession CreateStatusSession(Item item)
        {
            var session = new StatusSession(item);
			session.EventFired += StatusSessionOnEventFired;
            session.ConnectionStateChanged += StatusSessionOnConnectionStateChanged;
            session.ConfigurationChanged += StatusSessionOnConfigurationChanged;

            session.CameraStateChanged += StatusSessionOnCameraStateChanged;
            session.InputDeviceStateChanged += StatusSessionOnInputDeviceStateChanged;
            session.MicrophoneStateChanged += StatusSessionOnMicrophoneStateChanged;
            session.OutputDeviceStateChanged += StatusSessionOnOutputDeviceStateChanged;
            session.SpeakerStateChanged += StatusSessionOnSpeakerStateChanged;
            session.MetadataStateChanged += StatusSessionOnMetadataStateChanged;
            session.HardwareStateChanged += StatusSessionOnHardwareStateChanged;
            return session;
        }

        private void StatusSessionOnHardwareStateChanged(object sender, HardwareStateChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local so a listener that unsubscribes between the null
            // check and the call cannot cause a NullReferenceException.
            var evnt = HardwareStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnMetadataStateChanged(object sender, MediaStreamDeviceStateChangedEventArgs eventArgs)
        {
            var evnt = MetadataStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnSpeakerStateChanged(object sender, MediaStreamDeviceStateChangedEventArgs eventArgs)
        {
            var evnt = SpeakerStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnOutputDeviceStateChanged(object sender, IODeviceStateChangedEventArgs eventArgs)
        {
            var evnt = OutputDeviceStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnMicrophoneStateChanged(object sender, MediaStreamDeviceStateChangedEventArgs eventArgs)
        {
            var evnt = MicrophoneStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnInputDeviceStateChanged(object sender, IODeviceStateChangedEventArgs eventArgs)
        {
            var evnt = InputDeviceStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnCameraStateChanged(object sender, CameraStateChangedEventArgs eventArgs)
        {
            var evnt = CameraStateChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnConnectionStateChanged(object sender, Config.ConnectionStateChangedEventArgs eventArgs)
        {
            // The sender is assumed to be a StatusSession; any other sender gives a
            // NullReferenceException here.
            var session = sender as StatusSession;
            var e = new StatusSessionChangesArgs(session.RecorderServer, eventArgs.ConnectionState);
            var evnt = ConnectionStateChanged;
            if (evnt != null) evnt(this, e);
        }

        private void StatusSessionOnEventFired(object sender, EventFiredEventArgs eventArgs)
        {
            // Only events whose id was collected from a TriggerEvent item are de-duplicated; every
            // other event goes straight to listeners.
            if (EventCanHaveDuplicates(eventArgs))
            {
                // Use an all including unique key while caching temporarily while stored events can have duplicates (timetag "space" too small)
                string key = eventArgs.GetUniqueKey();

                // MemoryCache.AddOrGetExisting returns null only when the key was not yet present,
                // so a non-null result means the same user-defined event was already forwarded
                // within the last minute and this copy is dropped. The entry expires one minute
                // after it was first added; a repeat after that is forwarded again.
                if (_dedupeCache.AddOrGetExisting(key, _dummyCacheValue, DateTimeOffset.Now.AddMinutes(1)) != null)
                    return;
            }

            var evnt = EventFired;
            if (evnt != null) evnt(this, eventArgs);
        }

        private void StatusSessionOnConfigurationChanged(object sender, StatusApiEventArgs eventArgs)
        {
            string key = eventArgs.GetUniqueKey();

            // Configuration changes are always de-duplicated, unlike fired events. They share one
            // cache with events, so keys from the two kinds must not coincide or one would
            // suppress the other.
            if (_dedupeCache.AddOrGetExisting(key, _dummyCacheValue, DateTimeOffset.Now.AddMinutes(1)) != null)
                return;

            var evnt = ConfigurationChanged;
            if (evnt != null) evnt(this, eventArgs);
        }

        private bool EventCanHaveDuplicates(EventFiredEventArgs eventArgs)
        {
            // _userdefinedEvents is filled under _stateLock while sessions may already be firing,
            // so the lookup takes the same lock.
            lock (_stateLock)
            {
                return _userdefinedEvents.Contains(eventArgs.EventId);
            }

        }
    }
}
