using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Config;
using static VideoOS.Platform.SDK.Environment;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Proxy.Status2;
using VideoOS.Platform.SDK.StatusClient.StatusEventArgs;

namespace VideoOS.Platform.SDK.StatusClient
{
    /// <summary>
    /// Creates a session for getting status and event information from recording servers
    /// </summary>
    public class StatusSession : IDisposable
    {
        private bool _disposed;
        private readonly Item _recorderServer;
        private readonly AsyncPoller _asyncPoller;
        private volatile ConnectStates _connectState = ConnectStates.NotConnected;
        private HashSet<Guid> _idsOfSubscribedDevices = new HashSet<Guid>();
        private HashSet<Guid> _idsOfSubscribedEvents = new HashSet<Guid>();
        private readonly EventArgsMapper _eventArgsMapper = new EventArgsMapper();
        private readonly Collection<Guid> _deviceKinds = new BindingList<Guid>();

        /// <summary>
        /// Creates a new StatusSession, that communicates with the recorder server using the login credentials from the given Item
        /// </summary>
        /// <param name="recorderServer">An item that comes from a Configuration object</param>
        /// <exception cref="ArgumentException">if the given Item does not point to a recorder server that implements StatusAPI</exception>
        /// <exception cref="ArgumentNullException">if recorderServer is null</exception>
        public StatusSession(Item recorderServer)
        {
            if (recorderServer == null)
                throw new ArgumentNullException("recorderServer");

            ServerId itemServerId = recorderServer.FQID.ServerId;
            if (!ServerSupportsStatusApi(itemServerId))
            {
                throw new ArgumentException("The supplied Item does not point to a server with a Status API Service", "recorderServer");
            }

            _recorderServer = recorderServer;
            _asyncPoller = new AsyncPoller(this);
        }

        /// <summary>
        /// The types of devices to subscribe to. By default it contains no subscriptions
        /// Note: Provided for Binding in a BindingSource
        /// </summary>
        public Collection<Guid> DeviceKinds
        {
            get { return _deviceKinds; }
        }

        /// <summary>
        /// Queries whether a ServerId supports StatusApi
        /// </summary>
        /// <param name="serverId">the Server to check</param>
        /// <returns>true if the given ServerId points to a StatusApi supporting server, false otherwise</returns>
        public static bool ServerSupportsStatusApi(ServerId serverId)
        {
            return serverId.ServerType == "XPCORS" || serverId.ServerType == "ARCUS";
        }

        /// <summary>
        /// Lists all unique events which can be reported by the VMS (systemwide) 
        /// Note that we only list unique events: Events are only listed once, even though the event might be attached to multiple devices.
        /// </summary>
        /// <returns>A list of Events with information about the event kind, as well as Guid and user-readable name</returns>
        public ReadOnlyCollection<StatusEventMessages> GetAllStatusEventMessages()
        {
            var statusEventMessagesList = new Collection<StatusEventMessages>();
            SDKConfiguration sdkConfiguration = _recorderServer.GetParent().FQID.ServerId.UserContext.Configuration as SDKConfiguration;
            if (sdkConfiguration != null)
            {
                ISystemInfo systemInfo = sdkConfiguration.GetSystemInfo(_recorderServer.GetParent().FQID.ServerId.Id);
                if (systemInfo != null)
                {
                    foreach (ISystemEventTypeInfo info in systemInfo.ConfigurationInfo.SystemEventTypes)
                    {
                        var statusEventMessages = new StatusEventMessages { Id = info.EventTypeId, StatusEventName = info.Name };
                        statusEventMessages.EventMessageName =
                            EventMapper.StatusEventGuidToBaseEventMessageId(info.EventTypeId, info.Name);
                        statusEventMessagesList.Add(statusEventMessages);
                    }
                }
            }
            return new ReadOnlyCollection<StatusEventMessages>(statusEventMessagesList);
        }

        /// <summary>
        /// Fires when the connection state of the StatusSession changes
        /// </summary>
        public event EventHandler<Config.ConnectionStateChangedEventArgs> ConnectionStateChanged;
        /// <summary>
        /// Fires when the configuration of the recorder changes (enabled through <see cref="SetConfigurationChangesSubscription(bool)"/>)
        /// </summary>
        public event EventHandler<StatusApiEventArgs> ConfigurationChanged;
        /// <summary>
        /// Fires when an event occurs that the StatusSession is subscribing for:<see cref="SetSubscribedEvents(ISet{Guid})"/>
        /// </summary>
        public event EventHandler<EventFiredEventArgs> EventFired;
        /// <summary>
        /// Fires when the status of a camera device changed
        /// </summary>
        public event EventHandler<CameraStateChangedEventArgs> CameraStateChanged;
        /// <summary>
        /// Fires when the status of an input device changed
        /// </summary>
        public event EventHandler<IODeviceStateChangedEventArgs> InputDeviceStateChanged;
        /// <summary>
        /// Fires when the status of an output device changed
        /// </summary>
        public event EventHandler<IODeviceStateChangedEventArgs> OutputDeviceStateChanged;
        /// <summary>
        /// Fires when the status of a microphone changed
        /// </summary>
        public event EventHandler<MediaStreamDeviceStateChangedEventArgs> MicrophoneStateChanged;
        /// <summary>
        /// Fires when the status of a speaker device changed
        /// </summary>
        public event EventHandler<MediaStreamDeviceStateChangedEventArgs> SpeakerStateChanged;
        /// <summary>
        /// Fires when the status of a metadata stream changed
        /// </summary>
        public event EventHandler<MediaStreamDeviceStateChangedEventArgs> MetadataStateChanged;
        /// <summary>
        /// Fires when the status of a hardware device changed
        /// </summary>
        public event EventHandler<HardwareStateChangedEventArgs> HardwareStateChanged;


        private void OnConnectionStateChanged(ConnectStates state)
        {
            if (ConnectionStateChanged != null)
                ConnectionStateChanged(this, new Config.ConnectionStateChangedEventArgs(state));
            EnvironmentManager.Instance.Log(false, GetType().FullName, "Connection state changed to " + state + ", for:" + (_recorderServer != null ? _recorderServer.Name : ""));
        }

        private void OnEventFired(EventStatus eventStatus)
        {
            var handler = EventFired;
            if (handler != null)
            {
                EventFiredEventArgs eva = _eventArgsMapper.MapToEventFiredEventArgs(eventStatus);
                handler(this, eva);
            }
        }

        private void OnCameraStateChanged(CameraDeviceStatus cameraDeviceStatus)
        {
            var handler = CameraStateChanged;
            if (handler != null)
            {
                CameraStateChangedEventArgs ccsa = _eventArgsMapper.MapToCameraStateEventArgs(cameraDeviceStatus);
                handler(this, ccsa);
            }
        }

        private void OnInputDeviceStateChanged(InputDeviceStatus inputDeviceStatus)
        {
            var handler = InputDeviceStateChanged;
            if (handler != null)
            {
                IODeviceStateChangedEventArgs iodsea = _eventArgsMapper.MapToIODeviceStateChangedEventArgs(inputDeviceStatus);
                handler(this, iodsea);
            }
        }

        private void OnOutputDeviceStateChanged(OutputDeviceStatus outputStatus)
        {
            var handler = OutputDeviceStateChanged;
            if (handler != null)
            {
                IODeviceStateChangedEventArgs iodsea = _eventArgsMapper.MapToIODeviceStateChangedEventArgs(outputStatus);
                handler(this, iodsea);
            }
        }

        private void OnMicrophoneStateChanged(MediaStreamDeviceStatusBase microphoneStatus)
        {
            var handler = MicrophoneStateChanged;
            if (handler != null)
            {
                MediaStreamDeviceStateChangedEventArgs eventArgs = _eventArgsMapper.ToMediaStreamDeviceStateChangedEventArgs(microphoneStatus);
                handler(this, eventArgs);
            }
        }

        private void OnSpeakerStateChanged(MediaStreamDeviceStatusBase speakerStatus)
        {
            var handler = SpeakerStateChanged;
            if (handler != null)
            {
                MediaStreamDeviceStateChangedEventArgs eventArgs = _eventArgsMapper.ToMediaStreamDeviceStateChangedEventArgs(speakerStatus);
                handler(this, eventArgs);
            }
        }

        private void OnMetadataStateChanged(MediaStreamDeviceStatusBase metadataStatus)
        {
            var handler = MetadataStateChanged;
            if (handler != null)
            {
                MediaStreamDeviceStateChangedEventArgs eventArgs = _eventArgsMapper.ToMediaStreamDeviceStateChangedEventArgs(metadataStatus);
                handler(this, eventArgs);
            }
        }

        private void OnHardwareStateChanged(SDK.Proxy.Status2.HardwareStatus hardwareStatus)
        {
            var handler = HardwareStateChanged;
            if (handler != null)
            {
                HardwareStateChangedEventArgs eventArgs = _eventArgsMapper.ToHardwareStateChangedEventArgs(hardwareStatus);
                handler(this, eventArgs);
            }
        }

        private void OnConfigurationChanged(ConfigurationChangedStatus configurationChangedStatus)
        {
            var handler = ConfigurationChanged;
            if (handler != null)
            {
                StatusApiEventArgs eva = _eventArgsMapper.MapToStatusApiEventArgs(configurationChangedStatus);
                handler(this, eva);
            }
        }

        /// <summary>
        /// See <see cref="VideoOS.Platform.SDK.Config.ConnectStates"/>
        /// </summary>
        [Browsable(false)]
        public ConnectStates ConnectionState
        {
            get { return _connectState; }
            private set
            {
                if (value != _connectState)
                {
                    _connectState = value;
                    OnConnectionStateChanged(value);
                }
            }
        }

        /// <summary>
        /// The endpoint of this session
        /// </summary>
        public Item RecorderServer
        {
            get { return _recorderServer; }
        }

        /// <summary>
        /// Starts a session on the endpoint in a background thread. The session will continue until <see cref="Dispose()"/> is called
        /// </summary>
        public void StartSession()
        {
            _asyncPoller.StartPolling();
        }

        /// <summary>
        /// Adds subscriptions to devices of a certain kind, i.e. add subscriptions to all cameras by passing in GUID.Empty or add subscriptions to outputs by passing in <see cref="Kind.Output"/>
        /// It is not necessary to enumerate cameras, to subscribe to all cameras. Instead use this method and the subscription will evolve as new cameras are added.
        ///
        /// This method adds subscriptions to the specified kind, and have no influence on the existing subscriptions to other devices.
        /// </summary>
        /// <param name="deviceKind">The kind of device to add subscriptions to. Use GUID.Empty for all cameras</param>
        /// <returns>The ids of the devices subscribed to</returns>
        public ISet<Guid> AddSubscriptionsToDevicesOfKind(Guid deviceKind)
        {
            List<Item> children = _recorderServer.GetChildren();
            var devices = FindAllDevicesOfKind(children, deviceKind);
            var idsOfDevicesSubscribedTo = new HashSet<Guid>(devices.Select(item => item.FQID.ObjectId));
            if (!_deviceKinds.Contains(deviceKind))
                _deviceKinds.Add(deviceKind);
            if (idsOfDevicesSubscribedTo.Any())
            {
                _idsOfSubscribedDevices.UnionWith(idsOfDevicesSubscribedTo);
                _asyncPoller.SetSubscribedDevices(_idsOfSubscribedDevices);
            }
            return idsOfDevicesSubscribedTo;
        }

        /// <summary>
        /// Sets the devices that the StatusSession will subscribe to for CameraStateChanged, InputDeviceStateChanged, OutputDeviceStateChanged, MicrophoneStateChanged, SpeakerStateChanged, MetadataStateChanged and HardwareStateChanged status events
        /// 
        /// Note: this is currently the only way to unsubscribe from device events. Events from old device IDs arriving after the subscription has been replaced will be filtered away.
        /// </summary>
        /// <param name="deviceIds">a set of all device IDs to subscribe to</param>
        public void SetSubscribedDevicesForStateChanges(ISet<Guid> deviceIds)
        {
            if (deviceIds == null)
                throw new ArgumentNullException("deviceIds");
            if (deviceIds.Count == 0)
                throw new ArgumentException("deviceIds cannot be the empty set", "deviceIds");

            _idsOfSubscribedDevices = new HashSet<Guid>(deviceIds);
            _asyncPoller.SetSubscribedDevices(_idsOfSubscribedDevices);
        }

        /// <summary>
        /// Quickly evaluates whether we subscribe to the devices state changes
        /// </summary>
        /// <param name="id">to test whether is in our subscription</param>
        /// <returns>true if the id is in the current device subscription, false otherwise</returns>
        public bool IsDeviceBeingSubscribed(Guid id)
        {
            return _idsOfSubscribedDevices.Contains(id);
        }

        /// <summary>
        /// Sets the StatusEvents that the StatusSession will subscribe to. This will call EventFired for those StatusEvents
        /// <see cref="ConfigurationChanged"/> can be enabled through SetConfigurationChangesSubscription(bool)
        /// </summary>
        /// <param name="eventIds">a set of all event IDs to subscribe to. Use <see cref="GetAllStatusEventMessages"/> to get all available eventIds</param>
        public void SetSubscribedEvents(ISet<Guid> eventIds)
        {
            if (eventIds == null)
                throw new ArgumentNullException("eventIds");
            if (eventIds.Count == 0)
                throw new ArgumentException("eventIds cannot be the empty set", "eventIds");

            _idsOfSubscribedEvents = new HashSet<Guid>(eventIds);
            _asyncPoller.SetSubscribedEvents(_idsOfSubscribedEvents);
        }

        /// <summary>
        /// Turns on or off whether the session receives ConfigurationChanged events
        /// </summary>
        /// <param name="subscribe">If true, the program will fire ConfigurationChanged when the configuration changes</param>
        public void SetConfigurationChangesSubscription(bool subscribe)
        {
            _asyncPoller.SetConfigurationChangesSubscription(subscribe);
        }

        private IEnumerable<Item> FindAllDevicesOfKind(IEnumerable<Item> items, Guid deviceKind)
        {
            foreach (Item item in items)
            {
                if (item.FQID.Kind == deviceKind && item.FQID.ParentId == _recorderServer.FQID.ServerId.Id && item.FQID.FolderType == FolderType.No)
                    yield return item;
                else
                {
                    if (item.FQID.FolderType == FolderType.No)
                        continue;
                    foreach (Item nextItem in FindAllDevicesOfKind(item.GetChildren(), deviceKind))
                        yield return nextItem;
                }
            }
        }

        /// <summary>
        /// Returns true if the specified id should be included in status updates.
        /// This is normally not needed, because changing states are only reported after subscribing to the change via
        /// <see cref="SetSubscribedDevicesForStateChanges"/> or <see cref="AddSubscriptionsToDevicesOfKind"/>
        /// </summary>
        /// <param name="id">the id to test</param>
        /// <returns>whether the id is included in the subscription for updates</returns>
        public bool ContainsDeviceId(Guid id)
        {
            return _asyncPoller.ContainsSubscribedDeviceId(id);
        }

        /// <summary>
        /// Waits until the background listener thread of the session has finished
        /// </summary>
        public void WaitForSessionCompletion()
        {
            _asyncPoller.WaitForSessionCompletion();
        }

        /// <summary>
        /// Closes the current session and stops subscribing for events.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _asyncPoller.Shutdown();

                if (disposing)
                    ConnectionState = ConnectStates.NotConnected;
                StopAllEvents();
                _idsOfSubscribedDevices = null;
                _idsOfSubscribedEvents = null;
                _disposed = true;
            }
        }

        private void StopAllEvents()
        {
            CameraStateChanged = null;
            ConfigurationChanged = null;
            ConnectionStateChanged = null;
            EventFired = null;
            InputDeviceStateChanged = null;
            MicrophoneStateChanged = null;
            OutputDeviceStateChanged = null;
            SpeakerStateChanged = null;
            MetadataStateChanged = null;
            HardwareStateChanged = null;
        }

        /// <summary>
        /// Finalizes the StatusSession instance.
        /// </summary>
        /// <remarks>
        /// Tries to dispose unmanaged resources to avoid memory leaks.
        /// </remarks>
        ~StatusSession()
        {
            Dispose(false);
        }

        private LoginSettings GetLoginSettingsForServer()
        {
            return _recorderServer.FQID.ServerId.UserContext.GetLoginSettings(_recorderServer.FQID);
        }

        private class AsyncPoller
        {
            private const int ServerTimeoutInMilliseconds = 5000;
            private static readonly TimeSpan InitialBackoffTimer = new TimeSpan(0);
            private readonly StatusSession _parent;
            private readonly Lazy<System.Threading.Thread> _listenerThread;
            private RecorderStatusService2 _soapClient;
            private Guid? _statusSessionId;
            private readonly LoginSettings _loginSettings;
            private volatile HashSet<Guid> _idsOfNextDevicesToSubscribe;
            private volatile HashSet<Guid> _idsOfNextEventsToSubscribe;
            private volatile bool _subscribeConfigurationChanges;
            private volatile bool _devicesSubscribedOnServer;
            private volatile bool _eventsSubscribedOnServer;
            private volatile bool _configurationChangesSubscribedOnServer;
            private volatile bool _shuttingDown;
            private bool _isInvalidTokenLogged = false;
            private TimeSpan _backOffInterval = InitialBackoffTimer;
            private readonly TimeSpan _maxBackOffTime = TimeSpan.FromSeconds(30);

            public AsyncPoller(StatusSession parent)
            {
                _parent = parent;
                _loginSettings = _parent.GetLoginSettingsForServer();
                _listenerThread = new Lazy<System.Threading.Thread>(
                    () => new System.Threading.Thread(CommunicationThreadMainLoop) { Name = String.Format("Status API listener thread for endpoint {0}", _parent._recorderServer.Name) }, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
            }

            public void StartPolling()
            {
                _listenerThread.Value.Start();
            }

            public void Shutdown()
            {
                _shuttingDown = true;
            }

            public void SetSubscribedDevices(IEnumerable<Guid> nextDevicesToSubscribes)
            {
                var copyOfIdsOfNextDevices = new HashSet<Guid>(nextDevicesToSubscribes);
                _idsOfNextDevicesToSubscribe = copyOfIdsOfNextDevices;
                SignalDeviceSubscriptionChanged();
            }

            public bool ContainsSubscribedDeviceId(Guid id)
            {
                return _idsOfNextDevicesToSubscribe != null && _idsOfNextDevicesToSubscribe.Contains(id);
            }

            public void SetSubscribedEvents(IEnumerable<Guid> nextEventsToSubscribe)
            {
                var copyOfIdsOfNextEvents = new HashSet<Guid>(nextEventsToSubscribe);
                _idsOfNextEventsToSubscribe = copyOfIdsOfNextEvents;
                SignalEventSubscriptionChanged();
            }

            public void WaitForSessionCompletion()
            {
                if (_listenerThread.IsValueCreated)
                    _listenerThread.Value.Join();
            }

            public void SetConfigurationChangesSubscription(bool subscribe)
            {
                _subscribeConfigurationChanges = subscribe;
                SignalConfigurationChangesSubcriptionChanged();
            }

            private void CommunicationThreadMainLoop()
            {

                while (!_shuttingDown)
                {
                    try
                    {
                        StartSoapSessionIfNotPresent();
                        StartSessionIfNotPresent();
                        RegisterSubscriptionsIfNotRegistered();
                        PollStatus();
                        ResetBackOffTimer();
                        _isInvalidTokenLogged = false;
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        if (soapException.Detail != null && soapException.Detail.InnerText == "40000")
                        {
                            _parent.ConnectionState = ConnectStates.NotConnected;
                            ResetSession();
                            EnvironmentManager.Instance.Log(false, GetType().FullName, "status session lost - creating new status session");
                        }
                        else if (soapException.Detail != null && soapException.Detail.InnerText.StartsWith("20001"))
                        {
                            if (!_isInvalidTokenLogged)
                            {
                                EnvironmentManager.Instance.Log(false, GetType().FullName, String.Format("Invalid token from server (Note: Only logged once)", _parent._recorderServer.Name));
                                _isInvalidTokenLogged = true;
                            }
                            _loginSettings.FireRequestNewToken();
                            
                        }
                        else
                            EnvironmentManager.Instance.ExceptionHandler(GetType().FullName, String.Format(System.Globalization.CultureInfo.InvariantCulture, "Error communicating with the status API at server {0}", _parent._recorderServer.Name), soapException);
                        WaitWithBackoff();
                            
                    }
                    catch (Exception exception)
                    {
                        _parent.ConnectionState = ConnectStates.NotConnected;
                        ResetSoapSession();
                        EnvironmentManager.Instance.ExceptionHandler(GetType().FullName, String.Format(System.Globalization.CultureInfo.InvariantCulture, "Error communicating with the status API at server {0}", _parent._recorderServer.Name), exception);
                        WaitWithBackoff();
                    }
                }

                StopRemoteSession();
            }

            private void StartSoapSessionIfNotPresent()
            {
                if (_soapClient == null)
                {
                    EnvironmentManager.Instance.Log(false, GetType().Name, "Creating StatusAPI SOAP for: " + _parent._recorderServer.FQID.ServerId.Uri);
                    _soapClient = new RecorderStatusService2(_parent._recorderServer.FQID.ServerId.Uri);
                    _soapClient.Timeout = 15000;
                }
            }

            private void ResetSoapSession()
            {
                if (_soapClient != null)
                {
                    if (_parent != null && _parent._recorderServer!=null && _parent._recorderServer.FQID!=null)
                        EnvironmentManager.Instance.Log(false, GetType().Name, "Disposing StatusAPI SOAP for: " + _parent._recorderServer.FQID.ServerId.Uri);
                    else
                        EnvironmentManager.Instance.Log(false, GetType().Name, "Disposing StatusAPI SOAP");
                    _soapClient.Dispose();
                    _soapClient = null;
                }
            }

            private void SignalDeviceSubscriptionChanged()
            {
                _devicesSubscribedOnServer = false;
            }

            private void SignalEventSubscriptionChanged()
            {
                _eventsSubscribedOnServer = false;
            }

            private void SignalConfigurationChangesSubcriptionChanged()
            {
                _configurationChangesSubscribedOnServer = false;
            }

            private void ResetSession()
            {
                if (_parent != null && _parent._recorderServer != null && _parent._recorderServer.FQID != null)
                    EnvironmentManager.Instance.Log(false, GetType().Name, "Resetting StatusAPI virtual session for: " + _parent._recorderServer.FQID.ServerId.Uri);
                else
                    EnvironmentManager.Instance.Log(false, GetType().Name, "Resetting StatusAPI virtual session");
                _statusSessionId = null;
            }

            private void ResetBackOffTimer()
            {
                _backOffInterval = InitialBackoffTimer;
            }

            private void WaitWithBackoff()
            {
                if (_backOffInterval == InitialBackoffTimer)
                {
                    _backOffInterval = TimeSpan.FromSeconds(1);
                    return;
                }
                System.Threading.Thread.Sleep(_backOffInterval);
                if (_backOffInterval != _maxBackOffTime)
                {
                    TimeSpan newBackOffTime = _backOffInterval.Add(_backOffInterval);
                    _backOffInterval = _maxBackOffTime < newBackOffTime ? _maxBackOffTime : newBackOffTime;
                }
            }

            private void RegisterSubscriptionsIfNotRegistered()
            {
                if (!_devicesSubscribedOnServer)
                {
                    if (_idsOfNextDevicesToSubscribe != null)
                        _soapClient.SubscribeDeviceStatus(_loginSettings.Token, _statusSessionId.Value, _idsOfNextDevicesToSubscribe.ToArray());
                    _devicesSubscribedOnServer = true;
                }
                if (!_eventsSubscribedOnServer)
                {
                    if (_idsOfNextEventsToSubscribe != null)
                        _soapClient.SubscribeEventStatus(_loginSettings.Token, _statusSessionId.Value, _idsOfNextEventsToSubscribe.ToArray());
                    _eventsSubscribedOnServer = true;
                }
                if (!_configurationChangesSubscribedOnServer)
                {
                    _soapClient.SubscribeConfigurationStatus(_loginSettings.Token, _statusSessionId.Value,
                                                             _subscribeConfigurationChanges);
                    _configurationChangesSubscribedOnServer = true;
                }
            }

            private void StartSessionIfNotPresent()
            {
                if (!_statusSessionId.HasValue)
                {
                    _parent.ConnectionState = ConnectStates.TryingToLogOn;
                    UpdateProxyHostToHandleFailover();
                    _statusSessionId = _soapClient.StartStatusSession(_loginSettings.Token);
                    _parent.ConnectionState = ConnectStates.Connected;
                    SignalDeviceSubscriptionChanged();
                    SignalEventSubscriptionChanged();
                    SignalConfigurationChangesSubcriptionChanged();
                    EnvironmentManager.Instance.Log(false, GetType().Name, "Creating StatusAPI virtual session for: " + _soapClient.Url);
                }
            }

            private void UpdateProxyHostToHandleFailover()
            {
                var uriBuilder = new UriBuilder(_soapClient.Url)
                {
                    Host = _parent._recorderServer.FQID.ServerId.ServerHostname
                };

                _soapClient.Url = uriBuilder.ToString();
            }

            private void PollStatus()
            {
                SDK.Proxy.Status2.Status status = _soapClient.GetStatus(_loginSettings.Token, _statusSessionId.Value, ServerTimeoutInMilliseconds);
                if (!_shuttingDown)
                    FireEventsFrom(status);
            }

            private void FireEventsFrom(SDK.Proxy.Status2.Status status)
            {
                if (status.ConfigurationChangedStatus != null)
                    _parent.OnConfigurationChanged(status.ConfigurationChangedStatus);

                ApplyActionToElements(status.EventStatusArray, _parent.OnEventFired);
                ApplyActionToElements(status.CameraDeviceStatusArray, _parent.OnCameraStateChanged);
                ApplyActionToElements(status.InputDeviceStatusArray, _parent.OnInputDeviceStateChanged);
                ApplyActionToElements(status.MicrophoneDeviceStatusArray, _parent.OnMicrophoneStateChanged);
                ApplyActionToElements(status.OutputDeviceStatusArray, _parent.OnOutputDeviceStateChanged);
                ApplyActionToElements(status.SpeakerDeviceStatusArray, _parent.OnSpeakerStateChanged);
                ApplyActionToElements(status.MetadataDeviceStatusArray, _parent.OnMetadataStateChanged);
                ApplyActionToElements(status.HardwareStatusArray, _parent.OnHardwareStateChanged);
            }

            private void ApplyActionToElements<T>(IEnumerable<T> elements, Action<T> action)
            {
                if (elements == null)
                    return;

                foreach (T element in elements)
                {
                    action(element);
                }
            }

            private void StopRemoteSession()
            {
                if (_statusSessionId.HasValue)
                {
                    try
                    {
                        _soapClient.StopStatusSession(_loginSettings.Token, _statusSessionId.Value);
                    }
                    catch (Exception exception2)
                    {
                        EnvironmentManager.Instance.ExceptionHandler(GetType().FullName, "Failed to stop remote session - server will have to clean up by itself", exception2);
                    }

                }
            }
        }
    }
}
