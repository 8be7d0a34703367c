using System;
using System.Collections.Generic;
using System.Xml;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Simplified recorder config object only containing info given in the ISystemInfo.
    /// </summary>
    public class RecorderInFile : IRecorder
    {
        private readonly ISystemInfo _systemInfo;
        private readonly string _name;
        private readonly Guid _guid;
        /// <summary>
        /// A new Guid is made for each object, so two objects built from the same file have equal
        /// Guid but different Instance.
        /// </summary>
        private Guid _instance = Guid.NewGuid();
        private readonly ServerId _serverId;
        /// <summary>
        /// Starts empty and nothing in this class fills it, so Hardware stays empty unless a caller
        /// adds to the returned dictionary.
        /// </summary>
        private readonly IDictionary<Guid, IHardwareInfo> _hardware = new Dictionary<Guid, IHardwareInfo>();

        /// <summary>
        /// One lock object lives as long as this instance; callers that lock it before a refresh
        /// and after it hold the same monitor.
        /// </summary>
        private readonly object _lockObject = new object();

        internal RecorderInFile(ISystemInfo systemInfo, string name, Guid guid, ServerId serverId)
        {
            _systemInfo = systemInfo;
            _name = name;
            _guid = guid;
            _serverId = serverId;
        }

        /// <summary>
        /// The Instance Guid created per unique instantiation of the Recorder.
        /// </summary>
        public Guid Instance => _instance;

        /// <summary>
        /// The XML encoding used.
        /// </summary>
        public string XmlEncoding => "utf-8";

        /// <summary>
        /// A lock object, that is reused every time this instance is refreshed from server.
        /// </summary>
        public object LockObject => _lockObject;

        /// <summary>
        /// The name of the Recorder
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Last time the configuration was updated for this recorder.
        /// </summary>
        public DateTime LastModified => DateTime.MinValue;

        /// <summary>
        /// The guid of the Recorder
        /// </summary>
        public Guid Guid => _guid;

        /// <summary>
        /// The hostname of this recorder.
        /// </summary>
        public string HostName => _serverId.ServerHostname;

        /// <summary>
        /// Web server Uri.
        /// </summary>
        public Uri WebServerUri => new Uri("file:\\" + _serverId.ServerHostname);

        /// <summary>
        /// The http port of this recorder.
        /// What Web server name should be used when using WebClient, etc.
        /// </summary>
        public int Port => 0;

        /// <summary>
        /// The server id of this recorder.
        /// </summary>
        public ServerId ServerId => _serverId;

        /// <summary>
        /// The cameras connected to this recorder (system wide).
        /// </summary>
        public CameraCollection Cameras => _systemInfo.Cameras;

        /// <summary>
        /// The microphones connected to this recorder.
        /// </summary>
        public MicrophoneCollection Microphones => _systemInfo.Microphones;

        /// <summary>
        /// The speakers connected to this recorder.
        /// </summary>
        public SpeakerCollection Speakers => _systemInfo.Speakers;

        /// <summary>
        /// Events for this recorder.
        /// </summary>
        public XpeEventCollection Events => _systemInfo.Events;

        /// <summary>
        /// Outputs for this recorder.
        /// </summary>
        public OutputDeviceCollection OutputDevices => _systemInfo.OutputDevices;

        /// <summary>
        /// Monitor walls for this recorder.
        /// </summary>
        public MatrixMonitorCollection MatrixMonitors => _systemInfo.MatrixMonitors;

        /// <summary>
        /// Metadata devices for this recorder.
        /// </summary>
        public IDictionary<Guid, IMetadataDevice> MetadataDevices => _systemInfo.MetadataDevices;
        /// <summary>
        /// Hardware devices for this recorder.
        /// </summary>
        public IDictionary<Guid, IHardwareInfo> Hardware => _hardware;

        /// <summary>
        /// Not really supported in this version.
        /// </summary>
        public void UpdateOrAdd(XmlDocument doc) {}

        /// <summary>
        /// PTZ, driver and output commands do nothing here and report no error, because a recorder
        /// read from a file has no device to send them to.
        /// </summary>
        public void MoveToPreset(string deviceId, string presetName) { }
        public void CameraPtzMoveAction(ICamera device, PtzMoveRelativeTypes ptzMoveType) { }
        public void CameraPtzMoveAction(ICamera device, PtzMoveRelativeTypes ptzMoveType, double speed, double step) { }
        public void CameraPtzMoveActionAbsolute(ICamera camera, double pan, double tilt, double zoom) { }
        public void CameraPtzMoveActionAbsolute(ICamera camera, PTZArgs ptzArgs) { }
        public void CameraPtzMoveStart(Guid cameraGuid, PTZArgs ptzargs) { }
        public void CameraPtzMoveRelative(Guid cameraGuid, PTZArgs ptzargs) { }
        public void CameraDriverCommand(Guid cameraGuid, string command) { }
        public void PtzMoveHome(ICamera camera) { }
        public void CameraPtzMoveStart(ICamera camera, PTZArgs ptzArgs) { }
        public void CameraPtzAuxOn(ICamera camera, int auxNumber) { }
        public void CameraPtzAuxOff(ICamera camera, int auxNumber) { }
        public void CameraPtzMoveStop(ICamera camera) { }
        public void CameraPtzRectangle(ICamera camera, double refWidth, double refHeight, double left, double top, double bottom, double right) { }
        public void OutputActivate(string deviceId) { }
        public void OutputDeactive(string deviceId) { }
        public void OuputTrigger(string deviceId, int duration) { }
        public void CameraPtzCenter(ICamera camera, double refWidth, double refHeight, double centerX, double centerY, double zoom) { }
        public void AsyncCameraDriverCommandWithResponse(Guid cameraGuid, string command, string parameter, Action<string, object> responseAction, object userState) { }
        public VideoOS.Platform.SDK.Proxy.RecorderServices.IOState OutputGetState(string deviceId) { return default(VideoOS.Platform.SDK.Proxy.RecorderServices.IOState); }
        public PTZArgs PtzGetAbsolutePosition(ICamera camera) { return null; }
        public void AsyncMulticastStart(List<Guid> sessionIds, VideoOS.Platform.SDK.Proxy.RecorderServices.ClientCapabilities clientCapabilities, object asyncState) { }
        public void AsyncMulticastContinue(Guid[] sessionIds, object asyncState) { }
        public void AsyncMulticastStop(List<Guid> sessionIds, object asyncState) { }

        /// <summary>
        /// A recorder read from a file holds no recordings: the queries give empty answers.
        /// </summary>
        public VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType[] GetSequenceTypes(Guid deviceGuid) { return new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType[0]; }
        public SequenceCollection GetSequenceAtTimeMinutes(Guid deviceGuid, DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType) { return new SequenceCollection(); }
        public TimeLineInformationCollection GetTimeLineInformation(Guid deviceGuid, Guid[] types, DateTime beginTime, int interval, int maxCount) { return new TimeLineInformationCollection(); }
    }
}
