using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using VideoOS.Platform.Data.MediaProviderInternal;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Represents one device.
    /// </summary>
    /// <seealso cref="MediaProviderDriverDefinition"/>
    public class MediaProviderChannel
    {
        /// <summary>
        /// Session opening delegate. Use this to register for new sessions/clients. When new sessions open, they will send video frames the received client.
        /// </summary>
        /// <param name="session">The session that is now opening.</param>
        public delegate void SessionOpeningDelegate(MediaProviderSession session);
        /// <summary>
        /// Session closed delegate. This is to be used to find out when a session is closed.
        /// </summary>
        /// <param name="session">The session that is closing.</param>
        public delegate void SessionClosedDelegate(MediaProviderSession session);
        /// <summary>
        /// Get media data delegate use this to provide the video data
        /// </summary>
        /// <param name="session">the session that demands the video data, the session identifies fps, resolution and mediacontent (H264 or Jpeg)</param>
        /// <returns>MediaData with frame data with H264 bytes or Jpeg bytes</returns>
        public delegate MediaData GetMediaDataDelegate(MediaProviderSession session);

        /// <summary>
        /// Called when incoming control command arrive, is yours to handle.
        /// </summary>
        /// <param name="controlCommandMessageId">controlCommandMessageId is identifying the command, see <see cref="MessageId.Control"/></param>
        /// <param name="controlCommandData">controlCommandData could be any type, and potentially null if the command has no related data</param>
        /// <returns>You must handle logging yourself, but you should send them to the <see cref="MessageId.Control.LogToServerCommand"/></returns>
        public delegate object HandlePTZCommandDelegate(string controlCommandMessageId, object controlCommandData);

        /// <summary>
        /// HTTP connection on port 80 of this type;  http://127.0.0.1:80/[DriverType]/Param.cgi?Action=A&DeviceNum=x
        /// </summary>
        private readonly int _channel = 1;

        private bool _toBeDisconnected;
        private bool _connected;

        /*****
         * The currently open sessions using this channel is tracked in this List.
         * 
         ****/
        private readonly List<RequestHeader> _activeSessions = new List<RequestHeader>();

        /*****
         * used while not yet connected
         ****/
        private static readonly byte[] _noVideoJpeg;

        static MediaProviderChannel()
        {
            var thisExe = Assembly.GetExecutingAssembly();
            using (Stream stream = thisExe.GetManifestResourceStream(thisExe.GetName().Name + ".Resources.video_push_no_video.jpg"))
            {
                _noVideoJpeg = new byte[stream.Length];
                // ReSharper disable UnusedVariable
                int bytesRead = stream.Read(_noVideoJpeg, 0, (int)stream.Length);
                // ReSharper restore UnusedVariable
            }
        }

        internal MediaProviderChannel(int channel)
        {
            _channel = channel;
            ParameterDictionary = new Dictionary<string, string>();
            SetParameterDictionary = new Dictionary<string, string>();

            InIdleMode = true;
        }

        /// <summary>
        /// Not used currently.
        /// </summary>
        public void Init()
        {
            
        }

        /// <summary>
        /// Not used currently.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Current channel with regards to the driver.
        /// </summary>
        public int Channel
        {
            get { return _channel; }
        }

        /// <summary>
        /// Parameters of this channel.
        /// </summary>
        public Dictionary<string, string> ParameterDictionary { get; internal set; }

        /// <summary>
        /// Parameters set on this channel.
        /// </summary>
        public Dictionary<string, string> SetParameterDictionary { get; internal set; }

        /// <summary>
        /// Track whether channel is actually doing anything
        /// </summary>
        public bool IsConnected
        {
            get 
            { 
                return _connected; 
            }
            set {   }
        }

        /// <summary>
        /// Always returns false
        /// </summary>
        /// <returns></returns>
        public bool Connect() { return false; }

        /// <summary>
        /// Disconnect this channel.
        /// </summary>
        public void Disconnect() {  _toBeDisconnected = true; }

        /// <summary>
        /// Determines if driver is idle
        /// </summary>
        public bool InIdleMode { get; set; }

        internal bool ToBeDisconnnected { get { return _toBeDisconnected; } }

        /// <summary>
        /// Called when a new session takes place - this is typically a recorder client requesting streams - 
        /// or a Smart Client requesting streams (devices are started from the driver and not declared in hardware.
        /// When streaming federated architecture hardware and all its devices, this event is debatable, and there
        /// is not a good solution for how to map the session to the channel uniquely.
        /// </summary>
        public event SessionOpeningDelegate SessionOpening;

        internal void FireSessionOpeningEvent(RequestHeader requestHeader)
        {
            lock (_activeSessions)
            {
                _activeSessions.Add(requestHeader);
            }
            _connected = true;
            if (SessionOpening != null)
                SessionOpening(requestHeader.MediaProviderSession);
        }

        /// <summary>
        /// Called when a session ends.<see cref="SessionOpening"/>
        /// </summary>
        public event SessionClosedDelegate SessionClosed;

        internal void FireSessionClosedEvent(RequestHeader requestHeader)
        {
            lock (_activeSessions)
            {
                if (_activeSessions.Contains(requestHeader))
                    _activeSessions.Remove(requestHeader);
                if (_activeSessions.Count == 0)
                    _connected = false;
            }
            if (SessionClosed != null)
                SessionClosed(requestHeader.MediaProviderSession);
        }

        /// <summary>
        /// Called when video data is requested. This is done by the core framework the frequency given by 
        /// <see cref="SessionOpening"/>
        /// </summary>
        public event GetMediaDataDelegate GetMediaData;
        /// <summary>
        /// Execute GetMediaDataDelegate.
        /// </summary>
        /// <param name="requestHeader"></param>
        /// <returns>Captured <see cref="MediaData"/>, null if no data is to be delivered.</returns>
        internal MediaData ExecGetMediaDataEvent(RequestHeader requestHeader)
        {
            if (InIdleMode)
                return new MediaData { Bytes = _noVideoJpeg, DateTime = DateTime.UtcNow, MediaContent = MediaContent.Jpeg };
            if (GetMediaData != null)
                return GetMediaData(requestHeader.MediaProviderSession);
            return null;
        }

        /// <summary>
        /// Called for all incoming control messages.
        /// </summary>
        public event HandlePTZCommandDelegate HandlePTZCommandEvent;

        /// <summary>
        /// One command is received from client.
        /// You can use this to either handle the command or to just log all commands.
        /// </summary>
        /// <param name="controlCommandMessageId">Identify the command - for the most common commands, this is done by specifying the Command parameter. For some commands like PTZFFFF, you have to analyze the <paramref name="controlCommandMessageId"/>.</param>
        /// <param name="controlCommandData">Possible command data</param>
        /// <returns></returns>
        internal object FireHandlePTZCommandEvent(string controlCommandMessageId, object controlCommandData)
        {
            if (HandlePTZCommandEvent != null)
                return HandlePTZCommandEvent(controlCommandMessageId, controlCommandData);
            return null;
        }

        /// <summary>
        /// How many active users on this channel.
        /// </summary>
        public int ActiveSessions
        {
            get { return _activeSessions.Count; }
        }
    }
}
