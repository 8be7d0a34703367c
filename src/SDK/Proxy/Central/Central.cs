/*
 * Central keeps an XML command connection to a recording server through a CentralSession, logs in,
 * holds a list of devices with their states, and raises events for connection changes, device
 * events, system status and camera statistics. Open calls Connect, which tears down any earlier
 * session, opens a new one, starts the PacketHandler thread running Run, and waits up to 30
 * seconds for the log-on handshake to reach Connected. Run hands each received message to
 * DataReceived, which dispatches by XPath to handlers that either answer the server (login, status
 * requests) or update shared fields and raise events on that thread. A one-second timer compares
 * the time since the last message with AliveInterval and calls Connect again when the server has
 * been silent too long. Outgoing commands are wrapped in the XMLstart/XMLend envelope, which Run
 * picks only after the first message has arrived.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.SDK.Proxy.Central
{
    /// <summary>
    /// Provides access central api information from a Calbevia XProtect Enterprise server
    /// </summary>
    [Description("Provides access central api information from a Calbevia XProtect Enterprise server")]
    public partial class Central
    {
        #region Private Members

        /// <summary>
        /// Values placed in the token attribute of outgoing command elements; they are sent as they
        /// stand and are not read back anywhere in this class.
        /// </summary>
        private const string LOGIN_TOKEN = "197001";
        private const string STATUS_TOKEN = "197002";
        private const string STATUSLIST_TOKEN = "197003";
        private const string CAMERASTATISTICS_TOKEN = "1980001";

        /// <summary>
        /// Envelope templates for servers that report Unicode; they carry CRLF separators and are
        /// rebuilt with the server's node name when the session reports a namespace change.
        /// </summary>
        private string XMLstartUnicode = "<?xml version=\"1.0\"?>\r\n<calbeviaSurveillance protocolVersion=\"2.0\">";
        private string XMLendUnicode = "</calbeviaSurveillance>\r\n";

        /// <summary>
        /// Envelope templates without line breaks, used when the session does not report Unicode.
        /// </summary>
        private string XMLstartUTF8 = "<?xml version=\"1.0\"?><calbeviaSurveillance protocolVersion=\"2.0\">";
        private string XMLendUTF8 = "</calbeviaSurveillance>";

        /// <summary>
        /// The envelope actually wrapped around every outgoing command; Run copies it from the
        /// Unicode or UTF-8 templates on the first message after each StartThread.
        /// </summary>
        private string XMLstart;
        private string XMLend;

        private ThreadStart threadStart;
        private Thread thread;

        private ServerId _serverId;
        private string _userName = "";
        private string _password = "";
        /// <summary>
        /// Set by Reset to ask Run to stop, and cleared again by Run on exit and by Connect after a
        /// new session opens; the handlers also check it to drop data during shutdown.
        /// </summary>
        private bool _shutDown = false;
        private bool _unicodeChar = true;
        /// <summary>
        /// True until Run has chosen the envelope from the first message of the current thread.
        /// </summary>
        private bool _firstTime = true;
        /// <summary>
        /// Id taken from the last simple or status reply; it is echoed back as the destination id
        /// of the next login or status command.
        /// </summary>
        private int _replyId;

        private CentralSession _session;

        /// <summary>
        /// Time of the last received message, or of the last AliveInterval change; the alive timer
        /// measures silence from here.
        /// </summary>
        private DateTime _lastAliveTime;
        private string _serverAddress;

        private ConnectStates _connectState = ConnectStates.NotConnected;

        private List<CentralDevice> _deviceList = new List<CentralDevice>();

        private SystemStatus _systemStatus = null;
        private CameraStatistics _cameraStatistics = null;

        private int _systemInfoUpdateInterval;

        /// <summary>
        /// Seconds the server is expected to stay silent at most; -1 means unknown, and the alive
        /// timer does nothing until it becomes positive.
        /// </summary>
        private int _aliveInterval = -1;

        private bool _continuesRetryMode;

        #endregion

        private System.Timers.Timer _aliveTimer = null;

        /// <summary>
        /// Connects with an explicit user name and password; the address is used as given when
        /// Connect builds its Uri.
        /// </summary>
        public Central(string serverAddress, string userName, string password)
        {
            _userName = userName;
            _password = password;
            _serverAddress = serverAddress;
        }

        public Central(ServerId serverId, int port = 1237)
        {
            _serverId = serverId;
            _serverAddress = "http://" + serverId.ServerHostname + ":" + port;

            _password = "";
            _userName = "";
        }

        /// <summary>
        /// When true, Open forces a 10 second alive interval so the timer keeps retrying Connect
        /// even if the first attempt fails.
        /// </summary>
        public bool ContinuesRetryMode
        {
            get { return _continuesRetryMode; }
            set { _continuesRetryMode = value; }
        }

        [Browsable(false)]
        public bool IsConnected
        {
            get { return ConnectionState == ConnectStates.Connected; }
        }

        [Browsable(false)]
        public ConnectStates ConnectionState
        {
            get { return _connectState; }
            // The event is raised before the field changes, so a handler reading ConnectionState
            // during the event still sees the previous state; the new one is in the event args.
            // Setting the same state again raises nothing.
            private set
            {
                if (value != _connectState)
                {
                    OnConnectionStateChanged(new ConnectionStateChangedEventArgs(value));
                    _connectState = value;
                }
            }
        }

        [Browsable(false)]
        public CentralDeviceCollection Devices
        {
            // Wraps the current list in a new collection on every call; HandleStatus replaces the
            // list with a new one on each status reply.
            get { return new CentralDeviceCollection(_deviceList); }
        }

        [Browsable(true)]
        public int SystemInfoUpdateInterval
        {
            get { return _systemInfoUpdateInterval; }
            // While connected, a new value is sent to the server at once, before it is stored;
            // otherwise it is only stored and HandleStatus sends it when the connection first
            // becomes Connected.
            set
            {
                if (_systemInfoUpdateInterval != value)
                {
                    if (ConnectionState == ConnectStates.Connected)
                        RequestSystemInfo(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _systemInfoUpdateInterval = value;
                }
            }
        }

        public SystemStatus CurrentSystemStatus
        {
            get { return _systemStatus; }
        }

        [Browsable(false)]
        public int AliveInterval
        {
            get { return _aliveInterval; }
            // Resetting _lastAliveTime makes the timer measure silence from the moment the
            // interval changed, so a new interval cannot trigger an instant reconnect.
            private set
            {
                if (_aliveInterval != value)
                {
                    _aliveInterval = value;
                    _lastAliveTime = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// Returns the result of the first Connect only; the alive timer is started in every case,
        /// but it only reconnects once AliveInterval is positive, either forced here or supplied by
        /// the server.
        /// </summary>
        public bool Open()
        {
            bool retVal = Connect();

            if (_continuesRetryMode)
                AliveInterval = 10; // most circumstancies will check the connection (and reconnect) at least every 15 seconds

            StartAliveTimer();

            return retVal;
        }

        /// <summary>
        /// Stops the receive thread by setting _shutDown and polling every 100 ms for up to 5
        /// seconds until Run clears thread, then disconnects and drops the session and reports
        /// NotConnected. If Run does not end within 5 seconds, Reset continues anyway.
        /// </summary>
        private void Reset()
        {
            if (thread != null)
            {
                _shutDown = true;
                DateTime endTime = DateTime.UtcNow + new TimeSpan(0, 0, 5);
                while (thread != null && DateTime.UtcNow < endTime)
                    Thread.Sleep(100);
            }

            if (_session != null)
            {
                _session.Disconnect();
                _session = null;
            }

            ConnectionState = ConnectStates.NotConnected;
        }

        /// <summary>
        /// The timer is stopped first so that it cannot start a reconnect while the session is
        /// being torn down.
        /// </summary>
        public void Close()
        {
            StopAliveTimer();

            Reset();
        }

        /// <summary>
        /// Sends a statistics request for one camera; guid and Reset are XML-escaped. The reply
        /// arrives later through DataReceived as a statisticlist and is reported by
        /// CameraStatisticsUpdated.
        /// </summary>
        public void RequestCameraStatistics(string guid, string Reset)
        {
            string cameraToken = "<command token=\"" + CAMERASTATISTICS_TOKEN + "\">";
            string commandSection = "<base>XMLSimpleCommand</base>";
            string action = "<action><commandName>Request Statistics</commandName><guid>" + System.Security.SecurityElement.Escape(guid) + "</guid><resetstatistics>" + System.Security.SecurityElement.Escape(Reset) + "</resetstatistics></action>";
            string cameraTokenEnd = "</command>";

            // Exceptions from sending are traced and not rethrown, so the caller gets no failure
            // signal.
            try
            {
                _session.Send(XMLstart + cameraToken + commandSection + action + cameraTokenEnd + XMLend);
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.GetType() + ": " + exception.Message + "\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Same request as RequestCameraStatistics but for all cameras, so no guid is sent; each
        /// returned object raises its own CameraStatisticsUpdated.
        /// </summary>
        public void RequestCameraStatisticsList(string Reset)
        {
            string cameraToken = "<command token=\"" + CAMERASTATISTICS_TOKEN + "\">";
            string commandSection = "<base>XMLSimpleCommand</base>";
            string action = "<action><commandName>Request Statistics List</commandName><resetstatistics>" + System.Security.SecurityElement.Escape(Reset) + "</resetstatistics></action>";
            string cameraTokenEnd = "</command>";

            try
            {
                _session.Send(XMLstart + cameraToken + commandSection + action + cameraTokenEnd + XMLend);
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.GetType() + ": " + exception.Message + "\n" + exception.StackTrace);
            }
        }

        #region Event

        #region ConnectionStateChanged

        public event VideoOS.Platform.SDK.Config.ConnectionStateChangedEventHandler ConnectionStateChanged;

        /// <summary>
        /// Raised on whichever thread changes ConnectionState: the caller of Open or Close, the
        /// alive timer thread, or the PacketHandler thread during the handshake.
        /// </summary>
        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (ConnectionStateChanged != null)
                ConnectionStateChanged(this, e);
        }

        #endregion

        #region SystemInfoUpdated

        public delegate void SystemStatusEventHandler(object sender, SystemStatusEventArgs e);

        /// <summary>
        /// Carries the SystemStatus just parsed from a system info message; it is created only
        /// inside this assembly.
        /// </summary>
        public class SystemStatusEventArgs : EventArgs
        {
            private SystemStatus _systemStatus;

            internal SystemStatusEventArgs(SystemStatus systemStatus)
            {
                _systemStatus = systemStatus;
            }

            public SystemStatus SystemStatus
            {
                get { return _systemStatus; }
            }
        }

        public event SystemStatusEventHandler SystemStatusUpdated;

        /// <summary>
        /// Raised on the PacketHandler thread, so handlers that touch UI must marshal the call
        /// themselves.
        /// </summary>
        protected void OnSystemInfoUpdated(SystemStatusEventArgs e)
        {
            if (SystemStatusUpdated != null)
                SystemStatusUpdated(this, e);
        }

        #endregion

        #region Camera Statistics Updated

        public delegate void CameraStatisticsEventHandler(object sender, CameraStatisticsEventArgs e);

        public class CameraStatisticsEventArgs : EventArgs
        {
            private CameraStatistics _cameraStatistics;

            internal CameraStatisticsEventArgs(CameraStatistics cameraStatistics)
            {
                _cameraStatistics = cameraStatistics;
            }

            public CameraStatistics CameraStatistics
            {
                get { return _cameraStatistics; }
            }
        }

        public event CameraStatisticsEventHandler CameraStatisticsUpdated;

        /// <summary>
        /// Raised once per statistics object on the PacketHandler thread.
        /// </summary>
        protected void OnCameraStatisticsUpdated(CameraStatisticsEventArgs e)
        {
            if (CameraStatisticsUpdated != null)
                CameraStatisticsUpdated(this, e);
        }

        #endregion

        #region Device Event

        #region Enum - DeviceEvent & DeviceType

        public enum DeviceStatus
        {
            Start, //Enabled
            Stop, //Disabled
            CameraNotResponding,//Not Responding
            RunningOutOfDiskSpace,//Running out of disk space
            UnitOK,//Responding
            MotionDetected,//Motion Detected
            ExternalEvent,//External Event
            ArchivedFailure,//Archive Failure
            ArchiveMoveFailure,//Archive move failure
            NotificationDefineEngine,//DEFINE_ENGINE
            NotificationAddCamera,//ADD_CAMERA
            NotificationAddPIR,//ADD_PIR
            Other,
            MotionEnded //Motion Ended
        }

        /// <summary>
        /// GetDevice chooses the type from the classification and, for PIRElement, from the id.
        /// </summary>
        public enum DeviceType
        {
            Camera,
            Button,
            PirElement,
            GenericEvent,
            Recorder,
            Other
        }

        #endregion

        public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);

        /// <summary>
        /// Time is in UTC, Device is the device parsed from the message itself, not the instance
        /// held in Devices, and Status is the status parsed from the same message.
        /// </summary>
        public class DeviceEventArgs : EventArgs
        {
            private DateTime _time;
            private CentralDevice _device;
            private DeviceStatus _status;

            internal DeviceEventArgs(DateTime time, CentralDevice device, DeviceStatus status)
            {
                _time = time;
                _device = device;
                _status = status;
            }

            public DateTime Time
            {
                get { return _time; }
            }

            public CentralDevice Device
            {
                get { return _device; }
            }

            public DeviceStatus Status
            {
                get { return _status; }
            }
        }

        public event DeviceEventHandler DeviceEvent;

        /// <summary>
        /// Raised on the PacketHandler thread for every bubble message, also for devices that are
        /// not in the current list.
        /// </summary>
        protected void OnDeviceEvent(DeviceEventArgs e)
        {
            if (DeviceEvent != null)
                DeviceEvent(this, e);
        }

        #endregion

        #endregion

        #region AliveTimer Operations

        /// <summary>
        /// The timer is created once with a one second period and reused; each tick runs
        /// AliveTimer_Elapsed on a thread pool thread.
        /// </summary>
        void StartAliveTimer()
        {
            if (_aliveTimer == null)
            {
                _aliveTimer = new System.Timers.Timer();
                _aliveTimer.Interval = 1000;
                _aliveTimer.Elapsed += AliveTimer_Elapsed;
            }
            _aliveTimer.Enabled = true;
        }

        /// <summary>
        /// Disables the timer and detaches its handler; the timer object itself is kept.
        /// </summary>
        void StopAliveTimer()
        {
            if (_aliveTimer != null)
            {
                _aliveTimer.Enabled = false;
                _aliveTimer.Elapsed -= AliveTimer_Elapsed;
            }
        }

        #endregion

        #region Connection Operations

        /// <summary>
        /// Attempt to establish the connection to the XProtect Enterprise remote management service.
        /// </summary>
        /// <returns>True if connect was successfull</returns>
        private bool Connect()
        {
            // Reset stops any previous thread and session, so Connect can be called again from the
            // alive timer while an old connection is still open.
            Reset();

            _session = new CentralSession();
            // Must be attached before Connect so that the envelope templates carry the server's
            // node name before Run chooses XMLstart.
            _session.NodeNameSpaceChangedEvent += _session_NodeNameSpaceChangedEvent;

            // The handshake moves the state away from TryingToLogOn: HandleStatus sets Connected
            // once the device list has arrived.
            ConnectionState = ConnectStates.TryingToLogOn;

            bool connectionOpen = _session.Connect(new Uri(_serverAddress));

            if (connectionOpen)
            {
                _shutDown = false;

                StartThread();

                // Busy-waits in 10 ms steps; the loop ends when the handshake on the PacketHandler
                // thread changes the state, when Run stops and sets _shutDown, or after 30
                // seconds, when the attempt is reported as failed even though the thread keeps
                // running.
                DateTime endTime = DateTime.Now + new TimeSpan(0, 0, 30);
                while (ConnectionState == ConnectStates.TryingToLogOn && _shutDown == false)
                {
                    System.Threading.Thread.Sleep(10);

                    if (DateTime.Now > endTime)
                    {
                        EnvironmentManager.Instance.Log(true, "Central.Connect", "Timeout - did not receive initial configuration within 30 seconds");

                        ConnectionState = ConnectStates.FailedToConnect;
                        connectionOpen = false;
                        break;
                    }
                }
            }
            else
            {
                ConnectionState = ConnectStates.FailedToConnect;
            }

            return connectionOpen;
        }

        /// <summary>
        /// Rebuilds all four templates with the session's node name in place of the default root
        /// element; XMLstart and XMLend are only copied from them when Run sees the first message.
        /// </summary>
        private void _session_NodeNameSpaceChangedEvent(object sender, EventArgs e)
        {
            XMLstartUnicode = "<?xml version=\"1.0\"?>\r\n" + "<" + _session.NodeNameSpace + " protocolVersion=\"2.0\">";
            XMLendUnicode = "</" + _session.NodeNameSpace + ">\r\n";

            XMLstartUTF8 = "<?xml version=\"1.0\"?>" + "<" + _session.NodeNameSpace + " protocolVersion=\"2.0\">";
            XMLendUTF8 = "</" + _session.NodeNameSpace + ">";
        }

        /// <summary>
        /// Receive loop of the PacketHandler thread. A null result is skipped, and each pass sleeps
        /// 10 ms. Any exception ends the loop after logging; the thread then clears thread and
        /// _shutDown so that a waiting Reset can finish.
        /// </summary>
        private void Run()
        {
            try
            {
                while (_shutDown == false)
                {
                    string receivedData = _session.Receive();

                    if ((receivedData != null) && (_shutDown == false))
                    {
                        // The session reports the character form only once data has been read, so
                        // the envelope for outgoing commands is chosen here and not in Connect.
                        if (_firstTime == true)
                        {
                            _unicodeChar = _session.IsUnicode;

                            if (_unicodeChar == true)
                            {
                                XMLstart = XMLstartUnicode;
                                XMLend = XMLendUnicode;
                            }
                            else
                            {
                                XMLstart = XMLstartUTF8;
                                XMLend = XMLendUTF8;
                            }

                            _firstTime = false;
                        }
                        // All parsing and every event raised from the received data happen on this
                        // thread.
                        DataReceived(receivedData);
                    }
                    System.Threading.Thread.Sleep(10); // Give rest of system some CPU cycles                    
                }
            }
            catch (Exception exception)
            {
                EnvironmentManager.Instance.Log(true, "CentralSession", exception.Message);
                System.Diagnostics.Trace.WriteLine(exception.GetType() + ": " + exception.Message + "\n" + exception.StackTrace);
            }

            thread = null;
            _shutDown = false;
        }

        private void StartThread()
        {
            _firstTime = true;

            threadStart = new ThreadStart(Run);
            thread = new Thread(threadStart);

            thread.Name = "PacketHandler";
            thread.Start();
        }

        /// <summary>
        /// Uses token sign-in with the cached login settings when no user name and password were
        /// given and a ServerId is known; otherwise signs in with the user name and XML-escaped
        /// password. Either way the command is addressed to the id from the preceding
        /// UserLoginManager reply.
        /// </summary>
        private void Login()
        {
            // log in automatically if we have cached login settings
            if (_userName == "" && _password == "" && _serverId != null)
            {
                LoginSettings loginSettings = LoginSettingsCache.GetLoginSettings(_serverId);

                // Thrown on the PacketHandler thread; it reaches DataReceived's catch and is only
                // traced, so Connect ends by timeout.
                if (loginSettings == null)
                    throw new VideoOS.Platform.MIPException("LoginSettings not found for " + _serverId.ServerHostname);

                string loginToken = "<command token=\"" + string.Format(CultureInfo.InvariantCulture, "{0}", LOGIN_TOKEN) + "\">";
                string commandSection = "<base>XMLSignIn</base>";
                string action = string.Format(CultureInfo.InvariantCulture, "<action><commandName>Token Sign In</commandName><destinations><object><classification>UserLoginManager</classification><id>{0}</id></object></destinations></action>", _replyId);
                string parameter = string.Format(CultureInfo.InvariantCulture, "<parameter><login><token>{0}</token></login></parameter></command>", loginSettings.Token);
                _session.Send(XMLstart + loginToken + commandSection + action + parameter + XMLend);
                return;
            }

            string loginToken2 = "<command token=\"" + string.Format(CultureInfo.InvariantCulture, "{0}", LOGIN_TOKEN) + "\">";
            string commandSection2 = "<base>XMLSignIn</base>";
            string action2 = string.Format(CultureInfo.InvariantCulture, "<action><commandName>Sign In</commandName><destinations><object><classification>UserLoginManager</classification><id>{0}</id></object></destinations></action>", _replyId);
            string parameter2 = string.Format(CultureInfo.InvariantCulture, "<parameter><login><user>{0}</user><pass>{1}</pass></login></parameter></command>", System.Security.SecurityElement.Escape(_userName), System.Security.SecurityElement.Escape(_password));
            _session.Send(XMLstart + loginToken2 + commandSection2 + action2 + parameter2 + XMLend);
        }

        #endregion

        #region Node Handling

        /// <summary>
        /// Every non-empty message counts as a sign of life before it is parsed. The XPath tests
        /// run in a fixed order and the first match wins: simple reply, status, alive, bubble,
        /// camera bubble, system info, and last statistics. Anything thrown while parsing or
        /// handling is traced and the message dropped.
        /// </summary>
        private void DataReceived(string data)
        {
            if (String.IsNullOrEmpty(data))
                return;

            HandleAlive();

            XmlDocument doc = new XmlDocument();

            try
            {
                doc.LoadXml(data);

                XmlElement simpleReplyElement = doc.SelectSingleNode(_session.NodeNameSpace + "/reply[base='XMLSimpleReply']/object") as XmlElement;
                if (simpleReplyElement != null)
                {
                    HandleSimpleReply(simpleReplyElement);
                    return;
                }

                XmlElement statusElement = doc.SelectSingleNode(_session.NodeNameSpace + "/reply[base='XMLStatus']/object") as XmlElement;
                if (statusElement != null)
                {
                    HandleStatus(statusElement);
                    return;
                }

                // An alive message needs no further work because HandleAlive has already refreshed
                // _lastAliveTime.
                XmlElement aliveElement = doc.SelectSingleNode(_session.NodeNameSpace + "/alive") as XmlElement;
                if (aliveElement != null)
                {
                    return;
                }

                XmlElement bubbleElement = doc.SelectSingleNode(_session.NodeNameSpace + "/bubble[base='XMLBubble']") as XmlElement;
                if (bubbleElement != null)
                {
                    HandleBubble(bubbleElement);
                    return;
                }

                XmlElement bubbleCameraElement = doc.SelectSingleNode(_session.NodeNameSpace + "/bubble[base='XMLBubbleCamera']") as XmlElement;
                if (bubbleCameraElement != null)
                {
                    HandleBubbleCamera(bubbleCameraElement);
                    return;
                }

                // Unlike the other tests, the system info test applies its base filter to the root
                // element itself and not to a reply child.
                XmlElement systemInfoElement = doc.SelectSingleNode(_session.NodeNameSpace + "[base='XMLSystemInfo']/object") as XmlElement;
                if (systemInfoElement != null)
                {
                    HandleSystemInfo(systemInfoElement);
                    return;
                }

                XmlNodeList statisticsElements = doc.SelectNodes(_session.NodeNameSpace + "/reply/statisticlist/object");
                for (int i = 0; i < statisticsElements.Count; i++)
                {
                    XmlElement statisticsElement = statisticsElements[i] as XmlElement;
                    if (statisticsElement != null)
                    {
                        XmlElement statisticsID = statisticsElement.SelectSingleNode("id") as XmlElement;
                        // Each statistic id is compared without case against every known device
                        // id; the last match supplies the guid, and with no match the statistics
                        // carry an empty guid string.
                        CentralDeviceCollection devices = Devices;
                        string guid = "";
                        string Id = statisticsID.InnerText;
                        for (int j = 0; j < devices.Count; j++)
                        {
                            string s = devices[j].Id;
                            if (String.Compare(s, Id, true, CultureInfo.InvariantCulture) == 0)
                                guid = devices[j].guid;
                        }
                        HandleCameraStatistics(statisticsElement, guid);
                    }

                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.GetType() + ": " + exception.Message + "\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Handles a camera bubble whose device is nested one level deeper than in a plain bubble,
        /// and which may also carry a new alive interval.
        /// </summary>
        private void HandleBubbleCamera(XmlElement bubbleCameraElement)
        {
            DateTime dateTime = DateTime.Now;
            XmlElement spawnTimeElement = bubbleCameraElement.SelectSingleNode("spawnTime") as XmlElement;
            if (spawnTimeElement != null)
            {
                // A spawn time without offset parses with Kind Unspecified; ToLocalTime treats it
                // as UTC and the later ToUniversalTime turns it back, so the event time always
                // ends up with Kind Utc.
                dateTime =
                    DateTime.Parse(spawnTimeElement.InnerText, CultureInfo.InvariantCulture);
                dateTime = dateTime.ToLocalTime();
            }

            spawnTimeElement = bubbleCameraElement.SelectSingleNode("source/object/aliveinterval") as XmlElement;
            if (spawnTimeElement != null)
                AliveInterval = int.Parse(spawnTimeElement.InnerText, CultureInfo.InvariantCulture);

            XmlElement objectElement = bubbleCameraElement.SelectSingleNode("source/object/object") as XmlElement;
            if (dateTime.Kind != DateTimeKind.Utc)
                dateTime = dateTime.ToUniversalTime();
            DeviceStatus deviceStatus;
            CentralDevice device = GetDevice(objectElement, out deviceStatus);
            // Updates the status of the held devices whose guid string equals the message's, so
            // Devices reflects the latest camera bubble.
            foreach (CentralDevice d in _deviceList)
                if (d.guid == device.guid && d.guid != "")
                    d.DeviceStatus = deviceStatus;

            OnDeviceEvent(new DeviceEventArgs(dateTime, device, deviceStatus));
        }

        /// <summary>
        /// Keeps only the latest system status, readable through CurrentSystemStatus after the
        /// event.
        /// </summary>
        private void HandleSystemInfo(XmlElement systemInfoElement)
        {
            if (_shutDown == false)
            {
                _systemStatus = new SystemStatus(systemInfoElement);

                OnSystemInfoUpdated(new SystemStatusEventArgs(_systemStatus));
            }
        }

        /// <summary>
        /// Only the latest statistics object is kept; a statisticlist with several objects
        /// overwrites it once per object.
        /// </summary>
        private void HandleCameraStatistics(XmlElement cameraStatisticsElement, string guid)
        {
            if (_shutDown == false)
            {
                _cameraStatistics = new CameraStatistics(cameraStatisticsElement, guid);

                OnCameraStatisticsUpdated(new CameraStatisticsEventArgs(_cameraStatistics));
            }
        }

        /// <summary>
        /// Same time handling as HandleBubbleCamera, but the device is read from source/object and
        /// held devices are matched by id instead of guid.
        /// </summary>
        private void HandleBubble(XmlElement bubbleElement)
        {
            DateTime dateTime = DateTime.Now;
            XmlElement spawnTimeElement = bubbleElement.SelectSingleNode("spawnTime") as XmlElement;
            if (spawnTimeElement != null)
            {
                dateTime = DateTime.Parse(spawnTimeElement.InnerText, CultureInfo.InvariantCulture);
                dateTime = dateTime.ToLocalTime();
            }
            if (dateTime.Kind != DateTimeKind.Utc)
                dateTime = dateTime.ToUniversalTime();

            XmlElement objectElement = bubbleElement.SelectSingleNode("source/object") as XmlElement;
            DeviceStatus deviceStatus;
            CentralDevice device = GetDevice(objectElement, out deviceStatus);
            foreach (CentralDevice d in _deviceList)
                if (d.Id == device.Id)
                    d.DeviceStatus = deviceStatus;

            OnDeviceEvent(new DeviceEventArgs(dateTime, device, deviceStatus));
        }

        /// <summary>
        /// Drives the log-on handshake: a UserLoginManager reply triggers Login, a User reply
        /// triggers RequestStatus and a StatusList reply triggers RequestStatusList. Each command
        /// is addressed to the id taken from this reply; other classifications only update the id.
        /// </summary>
        private void HandleSimpleReply(XmlElement simpleReplyElement)
        {
            _replyId = int.Parse(simpleReplyElement.SelectSingleNode("id").InnerText, CultureInfo.InvariantCulture);
            string classification = simpleReplyElement.SelectSingleNode("classification").InnerText;
            switch (classification)
            {
                case "UserLoginManager":
                    // Reported here as well because the handshake can restart on a connection that
                    // was already Connected.
                    ConnectionState = ConnectStates.TryingToLogOn;
                    Login();
                    break;
                case "User":
                    RequestStatus();
                    break;
                case "StatusList":
                    RequestStatusList();
                    break;
            }
        }

        private void HandleAlive()
        {
            _lastAliveTime = DateTime.UtcNow;
        }

        /// <summary>
        /// A StatusList status reply carries the alive interval of the server. The device list is
        /// rebuilt from scratch with the recorder object first, followed by each object below it.
        /// </summary>
        private void HandleStatus(XmlElement statusElement)
        {
            _replyId = int.Parse(statusElement.SelectSingleNode("id").InnerText, CultureInfo.InvariantCulture);
            string classification = statusElement.SelectSingleNode("classification").InnerText;
            switch (classification)
            {
                case "StatusList":
                    AliveInterval = int.Parse(statusElement.SelectSingleNode("statuslist/object/aliveinterval").InnerText, CultureInfo.InvariantCulture);
                    break;
            }
            _deviceList = new List<CentralDevice>();

            XmlNode recorderObject = statusElement.SelectSingleNode("statuslist/object");
            UpdateRecorder(recorderObject);

            XmlNodeList cameraNodeList = statusElement.SelectNodes("statuslist/object/object");
            UpdateDeviceList(cameraNodeList);

            // Only the first status reply of a connection requests system info with the current
            // interval; setting Connected afterwards releases the wait loop in Connect.
            if (ConnectionState != ConnectStates.Connected)
            {
                RequestSystemInfo(this._systemInfoUpdateInterval.ToString(System.Globalization.CultureInfo.InvariantCulture));
                ConnectionState = ConnectStates.Connected;
            }
        }

        /// <summary>
        /// Exceptions from Send are not caught here; on the PacketHandler thread they reach
        /// DataReceived's catch.
        /// </summary>
        private void RequestStatus()
        {
            const string cameraToken = "<command token=\"" + STATUS_TOKEN + "\">";
            const string commandSection = "<base>XMLSimpleCommand</base>";
            string action =
                "<action><commandName>Request Status Condenser</commandName><destinations><object><classification>User</classification><id>" +
                _replyId + "</id></object></destinations></action>";
            const string cameraTokenEnd = "</command>";

            _session.Send(XMLstart + cameraToken + commandSection + action + cameraTokenEnd + XMLend);
        }

        private void RequestStatusList()
        {
            const string cameraToken = "<command token=\"" + STATUSLIST_TOKEN + "\">";
            const string commandSection = "<base>XMLSimpleCommand</base>";
            string action =
                "<action><commandName>Request Status</commandName><destinations><object><classification>StatusList</classification><id>" +
                _replyId + "</id></object></destinations></action>";
            const string cameraTokenEnd = "</command>";

            _session.Send(XMLstart + cameraToken + commandSection + action + cameraTokenEnd + XMLend);
        }

        /// <summary>
        /// The interval is inserted unescaped, which is why callers pass an integer formatted with
        /// the invariant culture; this command carries no token attribute.
        /// </summary>
        private void RequestSystemInfo(string interval)
        {
            const string cameraToken = "<command>";
            const string commandSection = "<base>XMLSimpleCommand</base>";
            string action = "<action><commandName>Request Systeminfo</commandName><interval>" + interval + "</interval></action>";
            const string cameraTokenEnd = "</command>";

            _session.Send(XMLstart + cameraToken + commandSection + action + cameraTokenEnd + XMLend);
        }

        #endregion

        #region Device Handling

        /// <summary>
        /// Adds the recorder parsed from the status list's top object to the device list that
        /// HandleStatus has just emptied.
        /// </summary>
        private void UpdateRecorder(XmlNode recorderObject)
        {
            DeviceStatus deviceStatus;
            CentralDevice recorder = GetDevice(recorderObject as XmlElement, out deviceStatus);
            _deviceList.Add(recorder);
        }

        private void UpdateDeviceList(XmlNodeList cameraNodeList)
        {
            foreach (XmlElement cameraElement in cameraNodeList)
            {
                DeviceStatus deviceStatus;
                CentralDevice device = GetDevice(cameraElement, out deviceStatus);
                _deviceList.Add(device);
            }
        }

        /// <summary>
        /// Reads classification, id, name, status and guid, each staying null when its element is
        /// missing. A guid that does not parse is traced and keeps the default empty Guid. For
        /// example a PIRElement with id "Button" becomes DeviceType.Button, a PIRElement with any
        /// other id becomes PirElement.
        /// </summary>
        private static CentralDevice GetDevice(XmlElement cameraElement, out DeviceStatus deviceStatus)
        {
            string classification = null, Id = null, name = null, status = null;
            Guid guid = Guid.Empty;

            XmlElement element = cameraElement.SelectSingleNode("classification") as XmlElement;
            if (element != null)
                classification = element.InnerText;
            element = cameraElement.SelectSingleNode("id") as XmlElement;
            if (element != null)
                Id = element.InnerText;
            element = cameraElement.SelectSingleNode("name") as XmlElement;
            if (element != null)
                name = element.InnerText;
            element = cameraElement.SelectSingleNode("status") as XmlElement;
            if (element != null)
                status = element.InnerText;
            element = cameraElement.SelectSingleNode("guid") as XmlElement;
            if (element != null)
            {
                string sguid = element.InnerText;
                try
                {
                    guid = new Guid(sguid);
                }
                catch (Exception exception)
                {
                    System.Diagnostics.Trace.WriteLine(exception.GetType() + ": " + exception.Message + "\n" + exception.StackTrace);
                }
            }
            DeviceType deviceType;
            switch (classification)
            {
                case "CameraElement":
                    deviceType = DeviceType.Camera;
                    break;
                case "PIRElement":
                    switch (Id)
                    {
                        case ("Button"):
                            deviceType = DeviceType.Button;
                            break;
                        case ("GenericEvent"):
                            deviceType = DeviceType.GenericEvent;
                            break;
                        default:
                            deviceType = DeviceType.PirElement;
                            break;
                    }
                    break;
                case "EngineElement":
                    deviceType = DeviceType.Recorder;
                    break;
                default:
                    deviceType = DeviceType.Other;
                    break;
            }
            // The status text is mapped twice, once for the new device and once for the out
            // parameter; both give the same value.
            CentralDevice device = new CentralDevice(deviceType, name, guid, Id, GetDeviceStatus(status));

            deviceStatus = GetDeviceStatus(status);

            return device;
        }

        /// <summary>
        /// Maps the server's status text to DeviceStatus; both "Failed" and "Not Responding" give
        /// CameraNotResponding, and any other text, or null, gives Other.
        /// </summary>
        private static DeviceStatus GetDeviceStatus(string status)
        {
            switch (status)
            {
                case ("Enabled"):
                    return DeviceStatus.Start;
                case ("Disabled"):
                    return DeviceStatus.Stop;
                case ("Failed"):
                case ("Not Responding"):
                    return DeviceStatus.CameraNotResponding;
                case ("Running Out of Disk Space"):
                    return DeviceStatus.RunningOutOfDiskSpace;
                case ("Responding"):
                    return DeviceStatus.UnitOK;
                case ("Motion Detected"):
                    return DeviceStatus.MotionDetected;
                case ("Motion Ended"):
                    return DeviceStatus.MotionEnded;
                case ("External Event"):
                    return DeviceStatus.ExternalEvent;
                case ("Archive Failure"):
                    return DeviceStatus.ArchivedFailure;
                case ("Archive Move Failure"):
                    return DeviceStatus.ArchiveMoveFailure;
                case ("Define Engine"):
                    return DeviceStatus.NotificationDefineEngine;
                case ("Added"):
                    return DeviceStatus.NotificationAddCamera;
                default:
                    return DeviceStatus.Other;
            }
        }

        #endregion

        /// <summary>
        /// Runs every second. Reconnects when the interval is known and the silence exceeds one and
        /// a half intervals, truncated to whole seconds; for example an interval of 7 gives 10.5,
        /// so a reconnect starts after more than 10 seconds.
        /// </summary>
        private void AliveTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // test if alive interval is known and alive was missing too long
            if (_shutDown == false && AliveInterval > 0 && (DateTime.UtcNow - _lastAliveTime) > new TimeSpan(0, 0, 0, (int)(AliveInterval * 1.5)))
            {
                // The silence clock restarts and the timer is disabled while Connect blocks for up
                // to 30 seconds, so no later tick starts a second reconnect meanwhile.
                _lastAliveTime = DateTime.UtcNow;
                _aliveTimer.Enabled = false;
                try
                {
                    this.Connect();
                }
                catch (Exception)
                {
                }
                // Re-enabled even when Connect failed, so reconnects continue every one and a half
                // intervals while retry conditions hold.
                _aliveTimer.Enabled = true;
            }
        }

        #region Statistics classes

        #region System Status

        /// <summary>
        /// Snapshot parsed from one system info message; fields whose elements are missing keep
        /// their default values.
        /// </summary>
        public class SystemStatus
        {
            private DateTime _lastUpdated;
            private double _cpuUsage;
            private double _cpuPeek;
            private int _memoryUsed;
            private int _memoryFree;
            private int _virtualMemoryUsed;
            private int _virtualMemoryFree;
            private int _diskFree;

            internal SystemStatus(XmlElement systemInfoElement)
            {
                // CPU usage is read with TryParse, so bad text does not throw; the other numbers
                // use Parse and throw on bad text, which DataReceived catches and drops the whole
                // message.
                XmlElement element = systemInfoElement.SelectSingleNode("cpuusage") as XmlElement;
                if (element != null)
                {
                    _cpuUsage = 1.0;
                    double.TryParse(element.InnerText, System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture, out _cpuUsage);
                }
                element = systemInfoElement.SelectSingleNode("cpupeak") as XmlElement;
                if (element != null)
                    _cpuPeek = double.Parse(element.InnerText, CultureInfo.InvariantCulture);
                element = systemInfoElement.SelectSingleNode("memoryused") as XmlElement;
                if (element != null)
                    _memoryUsed = int.Parse(element.InnerText, CultureInfo.InvariantCulture);
                element = systemInfoElement.SelectSingleNode("memoryfree") as XmlElement;
                if (element != null)
                    _memoryFree = int.Parse(element.InnerText, CultureInfo.InvariantCulture);
                element = systemInfoElement.SelectSingleNode("virtualused") as XmlElement;
                if (element != null)
                    _virtualMemoryUsed = int.Parse(element.InnerText, CultureInfo.InvariantCulture);
                element = systemInfoElement.SelectSingleNode("virtualfree") as XmlElement;
                if (element != null)
                    _virtualMemoryFree = int.Parse(element.InnerText, CultureInfo.InvariantCulture);
                element = systemInfoElement.SelectSingleNode("diskfree") as XmlElement;
                if (element != null)
                    _diskFree = int.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = systemInfoElement.SelectSingleNode("spawnTime") as XmlElement;
                if (element != null)
                {
                    // Converted to local time only when the element's format attribute is "UTC";
                    // otherwise the parsed value is kept as given.
                    _lastUpdated = DateTime.Parse(element.InnerText, CultureInfo.InvariantCulture);
                    if (element.GetAttribute("format") == "UTC")
                        _lastUpdated = _lastUpdated.ToLocalTime();
                }
            }

            public DateTime LastUpdated
            {
                get { return _lastUpdated; }
            }

            public double CpuUsage
            {
                get { return _cpuUsage; }
            }

            public double CpuPeek
            {
                get { return _cpuPeek; }
            }

            public int MemoryUsed
            {
                get { return _memoryUsed; }
            }

            public int MemoryFree
            {
                get { return _memoryFree; }
            }

            public int VirtualMemoryUsed
            {
                get { return _virtualMemoryUsed; }
            }

            public int VirtualMemoryFree
            {
                get { return _virtualMemoryFree; }
            }

            public int DiskFree
            {
                get { return _diskFree; }
            }
        }

        #endregion

        #region Camera Statistics

        /// <summary>
        /// Snapshot of one camera's statistics object; the guid comes from DataReceived's id
        /// lookup, not from the object itself.
        /// </summary>
        public class CameraStatistics
        {
            private DateTime _spawnTime;
            private string _id;
            private string _guid;
            private string _name;
            private string _codec;
            private int _width;
            private int _height;
            private double _fps;
            private double _receivedKBytes;
            private int _totalFrames;
            private int _motionDetection;
            private int _notResponceNumber;
            private string _active;
            private string _connecting;
            private string _running;

            internal CameraStatistics(XmlElement statisticsElement, string guid)
            {
                _guid = guid;

                XmlElement element = statisticsElement.SelectSingleNode("spawnTime") as XmlElement;
                if (element != null)
                {
                    // Same rule as SystemStatus: local time only when the format attribute says
                    // UTC.
                    _spawnTime = DateTime.Parse(element.InnerText, CultureInfo.InvariantCulture);
                    if (element.GetAttribute("format") == "UTC")
                        _spawnTime = _spawnTime.ToLocalTime();
                }

                element = statisticsElement.SelectSingleNode("id") as XmlElement;
                if (element != null)
                    _id = element.InnerText;

                element = statisticsElement.SelectSingleNode("name") as XmlElement;
                if (element != null)
                    _name = element.InnerText;

                element = statisticsElement.SelectSingleNode("codec") as XmlElement;
                if (element != null)
                    _codec = element.InnerText;

                element = statisticsElement.SelectSingleNode("width") as XmlElement;
                if (element != null)
                    _width = int.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("height") as XmlElement;
                if (element != null)
                    _height = int.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("fps") as XmlElement;
                if (element != null)
                    _fps = double.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("receivedkbytes") as XmlElement;
                if (element != null)
                    _receivedKBytes = double.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("totalframes") as XmlElement;
                if (element != null)
                    _totalFrames = int.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("motiondetectnumber") as XmlElement;
                if (element != null)
                    _motionDetection = int.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("notrespondnumber") as XmlElement;
                if (element != null)
                    _notResponceNumber = int.Parse(element.InnerText, CultureInfo.InvariantCulture);

                element = statisticsElement.SelectSingleNode("active") as XmlElement;
                if (element != null)
                    _active = element.InnerText;

                element = statisticsElement.SelectSingleNode("connecting") as XmlElement;
                if (element != null)
                    _connecting = element.InnerText;

                element = statisticsElement.SelectSingleNode("running") as XmlElement;
                if (element != null)
                    _running = element.InnerText;
            }

            public DateTime SpawnTime
            {
                get { return _spawnTime; }
            }

            public string Id
            {
                get { return _id; }
            }

            public string guid
            {
                get { return _guid; }
            }

            public string Name
            {
                get { return _name; }
            }

            public string Codec
            {
                get { return _codec; }
            }

            public int Width
            {
                get { return _width; }
            }

            public int Height
            {
                get { return _height; }
            }

            public double FPS
            {
                get { return _fps; }
            }

            public double ReceivedKBytes
            {
                get { return _receivedKBytes; }
            }

            public int TotalFrames
            {
                get { return _totalFrames; }
            }

            public int MotionDetection
            {
                get { return _motionDetection; }
            }

            public int NotResponceNumber
            {
                get { return _notResponceNumber; }
            }

            public string Active
            {
                get { return _active; }
            }

            public string Connecting
            {
                get { return _connecting; }
            }

            public string Running
            {
                get { return _running; }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Device entry built by GetDevice; only DeviceStatus changes after construction, set by
        /// the bubble handlers.
        /// </summary>
        public class CentralDevice
        {
            private Guid _guid;
            private string _name;
            private string _id;
            private DeviceType _deviceType;
            private DeviceStatus _deviceStatus;

            public CentralDevice(DeviceType deviceType, string name, Guid guid, string id, DeviceStatus status)
            {
                _guid = guid;
                _name = name;
                _id = id;
                _deviceType = deviceType;
                _deviceStatus = status;
            }

            public string guid
            {
                // Returned in the standard hyphenated Guid text form, which is what the bubble
                // handlers and the statistics lookup compare.
                get { return _guid.ToString(); }
            }

            public string Name
            {
                get { return _name; }
            }

            public string Id
            {
                get { return _id; }
            }

            public DeviceType DeviceType
            {
                get { return _deviceType; }
            }

            public DeviceStatus DeviceStatus
            {
                get { return _deviceStatus; }
                set { _deviceStatus = value; }
            }
        }
    }
}
