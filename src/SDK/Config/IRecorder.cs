using System;
using System.Collections.Generic;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Defines commands against a recorder server.
    /// </summary>
    public partial interface IRecorder
    {
        /// <summary>Changes when the recorder is removed and added back.</summary>
        Guid Instance { get; }
        /// <summary>Lock object to use for serializing access to members.</summary>
        object LockObject { get; }
        /// <summary>Recorder name.</summary>
        string Name { get; }
        /// <summary>When the configuration was last modified.</summary>
        DateTime LastModified { get; }
        /// <summary>Recorder unique identifier.</summary>
        Guid Guid { get; }
        /// <summary>Hostname used to communicate with the recorder.</summary>
        string HostName { get; }
        /// <summary>Web server uri of the recorder.</summary>
        Uri WebServerUri { get; }
        /// <summary>Port used to communicate with the recorder.</summary>
        int Port { get; }
        /// <summary>The id identifying the recorder.</summary>
        ServerId ServerId { get; }
        /// <summary>Cameras on the recorder.</summary>
        CameraCollection Cameras { get; }
        /// <summary>Microphones on the recorder.</summary>
        MicrophoneCollection Microphones { get; }
        /// <summary>Speakers on the recorder.</summary>
        SpeakerCollection Speakers { get; }
        /// <summary>Events on the recorder.</summary>
        XpeEventCollection Events { get; }
        /// <summary>Outputs on the recorder.</summary>
        OutputDeviceCollection OutputDevices { get; }
        /// <summary>Matrix monitors on the recorder.</summary>
        MatrixMonitorCollection MatrixMonitors { get; }
        /// <summary>Metadata devices on the recorder.</summary>
        IDictionary<Guid, IMetadataDevice> MetadataDevices { get; }
        /// <summary>Hardware on the recorder.</summary>
        IDictionary<Guid, IHardwareInfo> Hardware { get; }

        /// <exclude />
        void UpdateOrAdd(System.Xml.XmlDocument doc);
        /// <exclude />
        VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType[] GetSequenceTypes(Guid deviceGuid);
        /// <exclude />
        SequenceCollection GetSequenceAtTimeMinutes(Guid deviceGuid, DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType);
        /// <exclude />
        TimeLineInformationCollection GetTimeLineInformation(Guid deviceGuid, Guid[] types, DateTime beginTime, int interval, int maxCount);
        /// <exclude />
        void MoveToPreset(string deviceId, string presetName);
        /// <exclude />
        void CameraPtzMoveAction(ICamera device, PtzMoveRelativeTypes ptzMoveType);
        /// <exclude />
        void CameraPtzMoveAction(ICamera device, PtzMoveRelativeTypes ptzMoveType, double speed, double step);
        /// <exclude />
        void CameraPtzMoveActionAbsolute(ICamera camera, double pan, double tilt, double zoom);
        /// <exclude />
        void CameraPtzMoveActionAbsolute(ICamera camera, PTZArgs ptzArgs);
        /// <exclude />
        PTZArgs PtzGetAbsolutePosition(ICamera camera);
        /// <exclude />
        void PtzMoveHome(ICamera camera);
        /// <exclude />
        void CameraPtzMoveStart(ICamera camera, PTZArgs ptzArgs);
        /// <exclude />
        void CameraPtzMoveStart(Guid cameraGuid, PTZArgs ptzargs);
        /// <exclude />
        void CameraPtzMoveRelative(Guid cameraGuid, PTZArgs ptzargs);
        /// <exclude />
        void CameraDriverCommand(Guid cameraGuid, string command);
        /// <exclude />
        void AsyncCameraDriverCommandWithResponse(Guid cameraGuid, string command, string parameter, Action<string, object> responseAction, object userState);
        /// <exclude />
        void CameraPtzAuxOn(ICamera camera, int auxNumber);
        /// <exclude />
        void CameraPtzAuxOff(ICamera camera, int auxNumber);
        /// <exclude />
        void CameraPtzMoveStop(ICamera camera);
        /// <exclude />
        void CameraPtzCenter(ICamera camera, double refWidth, double refHeight, double centerX, double centerY, double zoom);
        /// <exclude />
        void CameraPtzRectangle(ICamera camera, double refWidth, double refHeight, double left, double top, double bottom, double right);
        /// <exclude />
        void OutputActivate(string deviceId);
        /// <exclude />
        void OutputDeactive(string deviceId);
        /// <exclude />
        VideoOS.Platform.SDK.Proxy.RecorderServices.IOState OutputGetState(string deviceId);
        /// <exclude />
        void OuputTrigger(string deviceId, int duration);
        /// <exclude />
        void AsyncMulticastStart(List<Guid> sessionIds, VideoOS.Platform.SDK.Proxy.RecorderServices.ClientCapabilities clientCapabilities, object asyncState);
        /// <exclude />
        void AsyncMulticastContinue(Guid[] sessionIds, object asyncState);
        /// <exclude />
        void AsyncMulticastStop(List<Guid> sessionIds, object asyncState);
    }
}
