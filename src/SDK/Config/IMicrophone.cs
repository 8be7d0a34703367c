using System;
using System.Xml;
using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A microphone on a recording server or in an exported database.
    /// </summary>
    public interface IMicrophone : IDevice
    {
        ISystemInfo SystemInfo { get; }
        string HostName { get; }
        string ConnectionXml { get; }
        MicrophoneSecurity MicrophoneAccess { get; }
        XmlDocument ConfigurationXml();
        SequenceType[] GetSequenceTypes();
        SequenceCollection GetSequenceAtTimeMinutes(DateTime centerTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid sequenceType);
    }

    /// <summary>
    /// A speaker on a recording server or in an exported database.
    /// </summary>
    public interface ISpeaker
    {
        ISystemInfo SystemInfo { get; }
        Guid Guid { get; set; }
        string Name { get; set; }
        bool Disabled { get; set; }
        IRecorder Recorder { get; set; }
        string DBExportName { get; }
        PositioningInformation PositioningInformation { get; }
        string ConnectionXml { get; }
        SpeakerSecurity SpeakerAccess { get; }
        XmlDocument ConfigurationXml();
        SequenceType[] GetSequenceTypes();
        SequenceCollection GetSequenceAtTimeMinutes(DateTime centerTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid sequenceType);
    }

    /// <summary>
    /// A metadata device on a recording server or in an exported database.
    /// </summary>
    public interface IMetadataDevice : IDevice
    {
        ISystemInfo SystemInfo { get; }
        string Id { get; }
        string HostName { get; }
        int Channel { get; }
        System.Collections.Generic.IDictionary<Guid, MetadataType> MetadataTypes { get; }
        SequenceType[] GetSequenceTypes();
        SequenceCollection GetSequenceAtTimeMinutes(DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType);
    }

    /// <summary>
    /// A named PTZ argument.
    /// </summary>
    public interface IPTZName
    {
        string Name { get; set; }
    }

    /// <summary>
    /// How a panoramic lens stream is to be presented.
    /// </summary>
    public enum PanoramicLensType
    {
        /// <summary>Not known</summary>
        Undefined,
        /// <summary>ImmerVision lens</summary>
        ImmerVision
    }

    /// <summary>
    /// Tells about a change of a device's connection state.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs the event arguments.
        /// </summary>
        public ConnectionStateChangedEventArgs(ConnectStates connectState)
        {
            ConnectionState = connectState;
        }

        /// <summary>
        /// The new state.
        /// </summary>
        public ConnectStates ConnectionState { get; private set; }
    }
}
