using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Management;
using System.Threading;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Data.Speaker;


namespace VideoOS.Platform.Data
{
    /// <summary>
    /// DirectSpeakerController
    /// </summary>
    public class DirectSpeakerController : IDisposable
    {
        /// <summary>
        /// Maximum allowable time out in mili seconds
        /// </summary>
        public const int MaxAllowableTimeOutMSec = 10000;
        /// <summary>
        /// Default allowable time out in mili seconds
        /// </summary>
        public const int DefAllowableTimeOutMSec = 100;

        /// <summary>
        /// Busy treats UnInitialised and Disconnected as idle; Connect only proceeds from those two
        /// states and returns false from any other.
        /// </summary>
        private enum ConnectState
        {
            UnInitialised,
            Disconnected,
            Connecting,
            Connected,
            Disconnecting
        }


        FQID _deviceFQID;

        /// <summary>
        /// Keyed by server hostname. ConnectClient overwrites the entry for the same host, so one
        /// host holds at most one client.
        /// </summary>
        private Dictionary<string, ImageServerClient> _isClients = new Dictionary<string, ImageServerClient>();

        //Error detected in outgoing audio.
        //When set to true, this boolean will force a retry connect.
        //A timer is then been called to retry connection after DoRetryConnect seconds.
        //You might need this feature if there if an intermediate reason that prevent the speaker 
        //arguments to be send to Management Server.
        //It could be a reboot of the Management Server for example.
        //When the retry connect is True and connection with the Management Server is obtained,
        //a boolean has true is return from the method ConnectClients.
        private System.Timers.Timer _retryConnectTimer = new System.Timers.Timer();
        /// <summary>
        /// Gets or sets the do retry connect flag.
        /// </summary>
        /// <value>The do retry connect flag.</value>
        public bool DoRetryConnect { get; set; }
        /// <summary>
        /// Retry delay in seconds. It starts at 2, grows by 2 per retry until it reaches 60, and
        /// goes back to 2 on a successful connect.
        /// </summary>
        private int _retryConnectTimerInterval = 2;
        VideoOS.Platform.Login.LoginSettings _loginSettings = null;

        /// <summary>
        /// Set property for the login settings for the server, to which this controller is connected.
        /// </summary>
        /// <value>Current value for the login settings.</value>
        public VideoOS.Platform.Login.LoginSettings LoginSettings
        {
            set { _loginSettings = value; }
        }

        ConnectState _connectState;
        bool _sendAudioToServer;
        private bool _outgoingAudioTransmitEnableState = false;
        bool _mute;
        private string _outgoingAudioErrorText = null;

        public virtual void Close(int timeoutMSec = DefAllowableTimeOutMSec)
        {
            // Clamps the timeout to the range 100..10000 ms. For example, 50 becomes 100 and 20000
            // becomes 10000.
            if (timeoutMSec > MaxAllowableTimeOutMSec)
                timeoutMSec = MaxAllowableTimeOutMSec;
            else if (timeoutMSec < DefAllowableTimeOutMSec)
                timeoutMSec = DefAllowableTimeOutMSec;
            DisconnectClients(timeoutMSec);
            // This flag is cleared after the disconnect, so the enable-state change raised just
            // below ends up on the stop path.
            _sendAudioToServer = false;
            OutgoingAudioTransmitEnableState = false;
        }

        /// <summary>
        /// Gets a value indicating if one or more ISClients is present.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has any IS clients; otherwise, <c>false</c>.
        /// </value>
        protected bool HasAnyISClients
        {
            get { return _isClients.Count > 0; }
        }


        /// <summary>
        /// Gets a value indicating whether this <see cref="T:DirectSpeakerController"/> is connected.
        /// </summary>
        /// <value><c>true</c> if connected; otherwise, <c>false</c>.</value>
        public bool Connected
        {
            get { return _connectState == ConnectState.Connected; }
        }

        /// <summary>
        /// Gets a value indicating whether this is busy.
        /// </summary>
        /// <value><c>true</c> if busy; otherwise, <c>false</c>.</value>
        public bool Busy
        {
            get
            {
                switch (_connectState)
                {
                    case ConnectState.UnInitialised:
                    case ConnectState.Disconnected:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if DirectSpeakerController is mute.
        /// </summary>
        /// <value><c>true</c> if mute; otherwise, <c>false</c>.</value>
        public bool Mute
        {
            get { return _mute; }
            set
            {
                if (_mute != value)
                {
                    _mute = value;
                    FireMuteStatusChangedEvent();
                }
            }
        }

        // The event that clients can use to be notified that the Mute status has changed.
        public event EventHandler MuteStatusChangedEvent;

        // Invoke the MuteStatusChangedEvent event; 
        // called whenever a emit Mute status changes
        protected virtual void FireMuteStatusChangedEvent()
        {
            // Raised only when the value actually changes, because the Mute setter filters out
            // repeated writes.
            if (MuteStatusChangedEvent != null)
                MuteStatusChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Gets or sets a value indicating if outgoing audio transmit is enable state.
        /// </summary>
        /// <value><c>true</c> if outgoing audio transmit enable state; otherwise, <c>false</c>.</value>
        public bool OutgoingAudioTransmitEnableState
        {
            get { return _outgoingAudioTransmitEnableState; }
            set
            {
                if (_outgoingAudioTransmitEnableState != value)
                {
                    _outgoingAudioTransmitEnableState = value;
                    FireOutgoingAudioTransmitEnableStateChangedEvent();
                }
            }
        }

        // The event that clients can use to be notified the OutgoingAudioTransmitEnableState bool has changed.
        public event EventHandler OutgoingAudioTransmitEnableStateChangedEvent;

        // Invoke the OutgoingAudioTransmitEnableStateChangedEvent event; 
        // called whenever a emit OutgoingAudioTransmitEnableState bool changes
        protected virtual void FireOutgoingAudioTransmitEnableStateChangedEvent()
        {
            if (OutgoingAudioTransmitEnableStateChangedEvent != null)
                OutgoingAudioTransmitEnableStateChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Gets or sets a string with error text indicating what is wrong with the speaker.
        /// </summary>
        /// <value>The error text for the outgoing audio.</value>
        public string OutgoingAudioErrorText
        {
            get { return _outgoingAudioErrorText; }
            // Unlike the other setters, this one raises its event on every assignment, even when
            // the same text is assigned again.
            set
            {
                _outgoingAudioErrorText = value;
                FireOutgoingAudioErrorTextEvent();
            }
        }

        // The event that clients can use to be notified that the OutgoingAudioErrorText has changed.
        public event EventHandler OutgoingAudioErrorTextEvent;

        // Invoke the OutgoingAudioErrorTextEvent event; 
        // called whenever a emit OutgoingAudioErrorText changes
        protected virtual void FireOutgoingAudioErrorTextEvent()
        {
            if (OutgoingAudioErrorTextEvent != null)
                OutgoingAudioErrorTextEvent(this, new EventArgs());
        }

        /// <summary>
        /// Class ActiveOutgoingSpeakersChangedEventArgs.
        /// </summary>
        public class ActiveOutgoingSpeakersChangedEventArgs : EventArgs
        {
            private FQID _activeOutgoingSpeaker;

            /// <summary>
            /// Initializes a new instance of the <see cref="ActiveOutgoingSpeakersChangedEventArgs"/> class.
            /// </summary>
            /// <param name="activeOutgoingSpeaker">The active outgoing speaker.</param>
            public ActiveOutgoingSpeakersChangedEventArgs(FQID activeOutgoingSpeaker)
            {
                _activeOutgoingSpeaker = activeOutgoingSpeaker;
            }

            /// <summary>
            /// Gets or sets the active outgoing speaker.
            /// </summary>
            /// <value>The active outgoing speaker.</value>
            public virtual FQID ActiveOutgoingSpeaker
            {
                get { return _activeOutgoingSpeaker; }
                set { _activeOutgoingSpeaker = value; }
            }
        }

        /// <summary>
        /// Class OutgoingAudioTransmitLockEventArgs.
        /// </summary>
        public class OutgoingAudioTransmitLockEventArgs : EventArgs
        {
            private bool _locked;

            /// <summary>
            /// Initializes a new instance of the <see cref="OutgoingAudioTransmitLockEventArgs"/> class.
            /// </summary>
            /// <param name="locked">if set to <c>true</c> [locked].</param>
            public OutgoingAudioTransmitLockEventArgs(bool locked)
            {
                _locked = locked;
            }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="OutgoingAudioTransmitLockEventArgs"/> is locked.
            /// </summary>
            /// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
            public virtual bool Locked
            {
                get { return _locked; }
                set { _locked = value; }
            }
        }

        object _regObj1 = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectSpeakerController"/> class.
        /// </summary>
        public DirectSpeakerController()
        {
            DoRetryConnect = false;
            _retryConnectTimer.Elapsed +=new System.Timers.ElapsedEventHandler(RetryConnectTimerTick);
            // This receiver lets the controller follow configuration changes to its speaker. It
            // stays registered until Dispose unregisters it.
            _regObj1 = EnvironmentManager.Instance.RegisterReceiver(SystemConfigChangedEvent,
                                                                    new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));
        }

        /// <summary>
        /// Only the disposing path releases anything, and both releases null their fields so a
        /// second Dispose call does nothing.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_regObj1 != null)
                {
                    EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);
                    _regObj1 = null;
                }
                if (_retryConnectTimer != null)
                {
                    _retryConnectTimer.Stop();
                    // The handler is detached before the timer is disposed, so that a tick already
                    // queued cannot run against a timer that has been released.
                    _retryConnectTimer.Elapsed -= new System.Timers.ElapsedEventHandler(RetryConnectTimerTick);
                    _retryConnectTimer.Dispose();
                    _retryConnectTimer = null;
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Connects the specified speaker FQID.
        /// </summary>
        /// <param name="speakerFQID">The speaker FQID.</param>
        /// <param name="timeoutMSec">The timeout in milliseconds.</param>
        /// <returns><c>true</c> if connected, <c>false</c> otherwise.</returns>
        public virtual bool Connect(FQID speakerFQID, int timeoutMSec = MaxAllowableTimeOutMSec)
        {
            // Only the state check is locked. A second caller can still get past this point before
            // ConnectClient sets the state to Connecting; ConnectClient checks again under its own
            // lock.
            lock (this)
            {
                switch (_connectState)
                {
                    case ConnectState.UnInitialised:
                    case ConnectState.Disconnected:
                        break;
                    default:
                        return false;
                }
            }

            // The state check happens before this null check, so a busy controller returns false
            // even when the argument is null.
            if (speakerFQID == null)
                throw (new ArgumentException("Speaker FQID cannot be null", "speakerFQID"));


            _deviceFQID = speakerFQID;

            // Login settings supplied through the LoginSettings property take precedence. The
            // cache lookup runs only when none were set.
            if (_loginSettings == null)
                _loginSettings = LoginSettingsCache.GetLoginSettings(_deviceFQID);

            if (timeoutMSec > MaxAllowableTimeOutMSec)
                timeoutMSec = MaxAllowableTimeOutMSec;
            else if (timeoutMSec < DefAllowableTimeOutMSec)
                timeoutMSec = DefAllowableTimeOutMSec;

            // Each call adds the handler again. After several Connect calls, a single change of
            // enable state runs the start or stop logic once per subscription.
            OutgoingAudioTransmitEnableStateChangedEvent += AudioController_OutgoingAudioTransmitEnableStateChangedEvent;
            SetOutgoingSpeaker();


            return ConnectClients(timeoutMSec);
        }

        /// <summary>
        /// Transmits the start function.
        /// </summary>
        public void TransmitStart()
        {
            _sendAudioToServer = true;
            OutgoingAudioTransmissionStart();

        }

        /// <summary>
        /// Transmits the stop function.
        /// </summary>
        public void TransmitStop()
        {
            _sendAudioToServer = false;
            OutgoingAudioTransmissionStop();
        }

        /// <summary>
        /// Sends the data to the specified Speaker.
        /// </summary>
        /// <param name="audioData">The audio data.</param>
        public virtual void SendData(byte[] audioData)
        {
            if (audioData != null)
                SendDataToImageServers(audioData, false);
        }

        private void AudioController_OutgoingAudioTransmitEnableStateChangedEvent(object sender, EventArgs e)
        {
            if (_sendAudioToServer)
            {
                OutgoingAudioTransmissionStart();
                return;
            }

            OutgoingAudioTransmissionStop();
        }

        private object SystemConfigChangedEvent(Message message, FQID dest, FQID sender)
        {
            List<FQID> changedKindList = message.Data as List<FQID>;
            if (changedKindList != null && _deviceFQID != null)
            {
                foreach (FQID fqid in changedKindList)
                {
                    // An item counts as this speaker only when its object id matches and it
                    // belongs to the same user context.
                    if ((fqid.ObjectId == _deviceFQID.ObjectId) && (fqid.ServerId.UserContext == _deviceFQID.ServerId.UserContext))
                    {
                        Item newItem;
                        if (fqid.ServerId.UserContext != null)
                        {
                            newItem = fqid.ServerId.UserContext.Configuration.GetItem(fqid);
                        }
                        else
                        {
                            newItem = Configuration.Instance.GetItem(fqid);
                        }
                        // A missing item, or an unchanged FQID, leaves the current connection
                        // alone.
                        if (newItem == null || newItem.FQID.Equals(_deviceFQID))
                        {
                            break;
                        }
                        _deviceFQID = newItem.FQID;
                        // The new FQID is stored even while the controller is not connected, so
                        // the next Connect uses it.
                        if (_connectState != ConnectState.Connected)
                        {
                            break;
                        }
                        // Uses a short 10 ms disconnect timeout before reconnecting to the updated
                        // item. Connect then uses its default timeout.
                        DisconnectClients(10);
                        Connect(newItem.FQID);
                        break;
                    }
                }
            }
            return null;
        }

        internal virtual void ISClient_ClientStateEvent(object sender, ImageServerClient.ClientStateEventArgs e)
        {
            // Exceptions from state handling are swallowed so they cannot reach the client that
            // raised the event.
            try
            {
                HandleClientState(((ImageServerClient)sender).RecorderName, e.ClientState, e.ErrorMessage, e.FailedDevices);
            }
            catch (Exception)
            {

            }
        }

        internal delegate void HandleClientStateEventDelegate(string recorderName,
                                                              ClientState clientState,
                                                              string errorMessage,
                                                              ArrayList failedDevices);

        private void RetryConnectTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            _retryConnectTimer.Stop();
            // A tick does nothing if retry has been turned off, the device is unknown, or the
            // controller is already connected.
            if ((!DoRetryConnect) || (_deviceFQID == null) || Connected)
                return;
            // A timeout of 0 means ConnectClient checks the state once and returns without
            // waiting.
            ConnectClients(0);
        }

        internal void HandleClientState(string recorderName,
                                        ClientState clientState,
                                        string errorMessage,
                                        ArrayList failedDevices)
        {
            if (failedDevices != null)
            {
                foreach (Guid failedDeviceId in failedDevices)
                    EnvironmentManager.Instance.Log(false, "OutgoingAudioPlugin", "Failed Device: " + failedDeviceId.ToString());
            }

            bool showError = false;
            bool connecting = false;
            bool connected = false;
            bool disconnected = false;

            // Client states are only evaluated while the controller is connecting, connected or
            // disconnecting. Events in any other state only log the failed devices.
            switch (_connectState)
            {
                case ConnectState.Connecting:
                case ConnectState.Connected:
                    // The controller counts as connected only when no client is still in a
                    // transitional state and at least one has reached Initialized or is speaking.
                    connecting = true;
                    foreach (ImageServerClient isc in _isClients.Values)
                    {
                        switch (isc.ClientState)
                        {
                            case ClientState.Initialized:
                                connected = true;
                                break;
                            case ClientState.Connecting:
                            case ClientState.Connected:
                            case ClientState.Initializing:
                                // Any client still in a transitional state leaves the overall
                                // state undecided. That path raises an error and may schedule a
                                // retry.
                                connecting = false;
                                break;
                            case ClientState.Disconnected:
                                errorMessage = "Internal error. Invalid state: Disconnected";
                                showError = true;
                                break;
                            case ClientState.BeginningSpeak:
                            case ClientState.Speaking:
                                connected = true;
                                // A speaking client that reports failed devices keeps the
                                // connection but still raises the error text.
                                if (isc.FailedDeviceIds.Count > 0)
                                    showError = true;                                
                                break;
                            case ClientState.ErrorDetected:
                                showError = true;
                                break;
                        }
                    }

                    if (connecting)
                    {
                        if (connected)
                        {
                            // Setting an empty error text clears the error and raises the error
                            // event. It also resets the backoff, so the next failure waits only 2
                            // s.
                            OutgoingAudioErrorText = "";
                            _retryConnectTimer.Stop();
                            _retryConnectTimerInterval = 2;

                            _connectState = ConnectState.Connected;
                        }
                        else
                        {
                            showError = true;
                            if (DoRetryConnect)
                                RetryConnectLater();
                        }
                    }

                    // Transmit is enabled only when every client is settled and at least one is
                    // ready.
                    OutgoingAudioTransmitEnableState = connecting && connected;

                    break;
                case ConnectState.Disconnecting:
                    disconnected = true;
                    foreach (ImageServerClient isc in _isClients.Values)
                    {
                        ClientState clientState1 = isc.ClientState;
                        switch (clientState1)
                        {
                            case ClientState.Disconnected:
                                break;
                            default:
                                disconnected = false;
                                break;
                        }
                    }
                    // The controller becomes Disconnected only when every client reports
                    // Disconnected. An empty client set counts as disconnected.
                    if (disconnected)
                        _connectState = ConnectState.Disconnected;
                    break;
            }
            if (showError)
            {
                ShowErrorInISClientCommunicationMessage(errorMessage);
            }
        }

        private void OutgoingAudioTransmissionStart()
        {
            bool starting;
            if (!StartTransmission(out starting))
            {
                ShowErrorInISClientCommunicationMessage("During transmission start");
                if (DoRetryConnect)
                    RetryConnectLater();
            }
        }

        private void OutgoingAudioTransmissionStop()
        {
            bool stopping;
            if (!StopTransmission(out stopping))
            {
                ShowErrorInISClientCommunicationMessage("During transmission stop");
            }
            // The enable state is cleared only when some client was actually speaking, even if
            // ending the speech failed.
            if (stopping)
                OutgoingAudioTransmitEnableState = false;
        }

        /// <summary>
        /// Sets the outgoing speaker.
        /// </summary>
        protected virtual void SetOutgoingSpeaker()
        {
            OutgoingAudioErrorText = "";
            if (_deviceFQID == null || _connectState != ConnectState.Connected)
            {
                OutgoingAudioTransmitEnableState = false;
            }
        }

        /// <summary>
        /// Retries the connect function.
        /// </summary>
        protected void RetryConnectLater()
        {
            // Clients are dropped before the timer starts, so the tick's ConnectClients begins
            // from Disconnected.
            DisconnectClients(0);
            OutgoingAudioTransmitEnableState = false;
            // The current delay is used before it grows. Successive failures wait 2, 4, 6 s and so
            // on, up to 60 s.
            _retryConnectTimer.Interval = _retryConnectTimerInterval * 1000;
            _retryConnectTimer.Start();
            if (_retryConnectTimerInterval < 60)
                _retryConnectTimerInterval += 2;
            Trace.WriteLine("ReConnTInterval: " + _retryConnectTimerInterval.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Connects the clients.
        /// </summary>
        protected virtual bool ConnectClients(int timeoutMsec = MaxAllowableTimeOutMSec)
        {
            ImageServerClient isc = new ImageServerClient();
            return ConnectClient(isc, timeoutMsec);
        }

        /// <summary>
        /// Returns true right away if the controller is already connecting or connected, and false
        /// while a disconnect is in progress.
        /// </summary>
        internal bool ConnectClient(ImageServerClient isc, int timeoutMsec = MaxAllowableTimeOutMSec)
        {
            // Connect only if not connected!
            lock (this)
            {
                switch (_connectState)
                {
                    case ConnectState.Connecting:
                    case ConnectState.Connected:
                        return true;
                    case ConnectState.Disconnecting:
                        return false;
                    default:
                        _connectState = ConnectState.Connecting;
                        break;
                }
            }

            isc.ClientStateEvent += ISClient_ClientStateEvent;
            // Both fields are set from the hostname. Only the address and port are used to reach
            // the server.
            isc.RecorderName = _deviceFQID.ServerId.ServerHostname;  // will fail anyway ... not used for direct speak
            isc.ServerIPAddress = _deviceFQID.ServerId.ServerHostname; // since this one is used to build web service
            isc.ServerPort = _deviceFQID.ServerId.Serverport;
            isc.Token = _loginSettings.Token;
            isc.DeviceIds = new List<Guid>();
            isc.DeviceIds.Add(_deviceFQID.ObjectId);
            // The new client replaces any client already stored for the same host. The loop below
            // connects every client in the dictionary.
            _isClients[_deviceFQID.ServerId.ServerHostname] = isc;
            bool ok = true;
            foreach (ImageServerClient isc1 in _isClients.Values)
                if (!isc1.Connect())
                    ok = false;

            // If any client fails to connect, all clients are disconnected. This sets the state to
            // Disconnected, which ends the wait loop below with false.
            if (!ok)
                DisconnectClients(0);

            DateTime startTime = DateTime.Now;
            // Polls every 200 ms until the state events bring the controller to Connected or
            // Disconnected, or until the timeout runs out.
            do
            {
                bool disconnected;
                lock (this)
                {
                    switch (_connectState)
                    {
                        case ConnectState.Connected:
                            if (ok)
                                return true;
                            return false;
                        case ConnectState.Disconnected:
                            return false;
                        case ConnectState.UnInitialised:
                            return false;
                        case ConnectState.Disconnecting:
                        case ConnectState.Connecting:
                            disconnected = false;
                            break;
                        default:
                            disconnected = true;
                            break;
                    }
                }
                if (!disconnected)
                    Thread.Sleep(200);
                TimeSpan timeElapsed = DateTime.Now - startTime;
                if (timeElapsed.TotalMilliseconds >= timeoutMsec)
                    break;
            } while (true);

            return false;
        }

        /// <summary>
        /// Disconnect IS clients
        /// </summary>
        protected virtual bool DisconnectClients(int timeoutMsec = MaxAllowableTimeOutMSec)
        {
            // Disconnect only if not disconnected!
            lock (this)
            {
                // Returns true at once when the controller is already disconnected or
                // disconnecting, so repeated calls are harmless.
                switch (_connectState)
                {
                    case ConnectState.UnInitialised:
                    case ConnectState.Disconnected:
                    case ConnectState.Disconnecting:
                        return true;
                    default:
                        _connectState = ConnectState.Disconnecting;
                        break;
                }
            }

            bool ok = true;
            ArrayList cameras = new ArrayList();
            foreach (ImageServerClient isc in _isClients.Values)
            {
                if (isc != null)
                {
                    if (!isc.Disconnect())
                        ok = false;
                    // The handler is removed right after the client's Disconnect, so later state
                    // events from this client no longer reach HandleClientState.
                    isc.ClientStateEvent -= ISClient_ClientStateEvent;
                    String cameraName = isc.RecorderName;
                    cameras.Add(cameraName);
                }
            }

            DateTime startTime = DateTime.Now;

            if (timeoutMsec > MaxAllowableTimeOutMSec)
                timeoutMsec = MaxAllowableTimeOutMSec;

            // The result of the individual disconnects is discarded. The return value only reports
            // whether the state reached Disconnected in time.
            ok = false;
            do
            {
                switch (_connectState)
                {
                    case ConnectState.UnInitialised:
                    case ConnectState.Disconnected:
                        ok = true;
                        break;
                }

                // The loop always sleeps once, so even a timeout of 0 blocks for at least 200 ms.
                Thread.Sleep(200);
                TimeSpan timeElapsed = DateTime.Now - startTime;
                if ((ok) || (timeElapsed.TotalMilliseconds >= timeoutMsec))
                    break;
            } while (true);

            // Clients are removed by RecorderName, which equals the hostname key set in
            // ConnectClient.
            foreach (string cameraName in cameras)
                _isClients.Remove(cameraName);
            // The state is forced to Disconnected even when the wait timed out, so that a later
            // Connect can proceed.
            _connectState = ConnectState.Disconnected;
            return ok;
        }

        /// <summary>
        /// Start transmission from all clients
        /// </summary>
        protected virtual bool StartTransmission(out bool starting)
        {
            bool ok = true;
            starting = false;
            foreach (ImageServerClient isc in _isClients.Values)
                if ((isc != null) && (isc.ClientState != ClientState.ErrorDetected) && (!isc.IsSpeaking()))
                {
                    starting = true;
                    if (!isc.BeginSpeak())
                        ok = false;
                }

            return ok;
        }

        /// <summary>
        /// Stop transmission from all clients
        /// </summary>
        protected virtual bool StopTransmission(out bool stopping)
        {
            bool ok = true;
            stopping = false;
            foreach (ImageServerClient isc in _isClients.Values)
                if ((isc != null) && isc.IsSpeaking())
                {
                    stopping = true;
                    if (!isc.EndSpeak())
                        ok = false;
                }

            return ok;
        }

        /// <summary>
        /// Send data
        /// </summary>
        /// <param name="audioData">audio data</param>
        /// <param name="wrapData">flag to indicate if audioData should be wrappted in a SOAP web service envelope</param>
        protected void SendDataToImageServers(byte[] audioData, bool wrapData)
        {
            foreach (ImageServerClient isc in _isClients.Values)
            {
                // Data reaches only clients that are in the Speaking state. Audio sent while
                // speech is still beginning is dropped.
                if ((isc != null) && isc.ClientState == ClientState.Speaking)
                    isc.Speak(audioData, wrapData);
            }
        }

        /// <summary>
        /// Show error using local PC microphone message.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        protected void ShowErrorUsingLocalPCMicrophoneMessage(string errorMessage)
        {
            OutgoingAudioErrorText = "OutgoingAudioErrorUsingLocalPCMicrophone";
            EnvironmentManager.Instance.Log(false, "OutgoingAudioPlugin", "Audio Recorder error: " + errorMessage);
        }

        /// <summary>
        /// Shows the error in IS client communication messages
        /// </summary>
        protected void ShowErrorInISClientCommunicationMessage(string errorMessage)
        {
            OutgoingAudioErrorText = "OutgoingAudioErrorSendingAudioToSpeaker";
            EnvironmentManager.Instance.Log(false, "OutgoingAudioPlugin", "ISClient error: " + errorMessage);
        }

    }
}
