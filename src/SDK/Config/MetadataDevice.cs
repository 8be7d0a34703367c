using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Device representation of a VMS Metadata device.
    /// An instance of this class is typically obtained via a CameraDevice object
    /// </summary>
    public class MetadataDevice : IMetadataDevice
    {
        private readonly ISystemInfo _systemInfo;
        private readonly Interface.IMetadataDeviceInfo _metadataDeviceInfo;
        private readonly Interface.IRecorderInfo _recorderInfo;
        private int _channel;
        private readonly IDictionary<System.Guid, MetadataType> _metadataTypes;
        private PositioningInformation _posInfo;

        internal MetadataDevice(ISystemInfo systemInfo, Interface.IMetadataDeviceInfo metadataDeviceInfo, IRecorder recorder, Interface.IRecorderInfo recorderInfo)
        {
            _systemInfo = systemInfo;
            _metadataDeviceInfo = metadataDeviceInfo;
            _recorderInfo = recorderInfo;
            Recorder = recorder;
            // The channel is copied from DeviceIndex at construction and never updated afterwards.
            _channel = metadataDeviceInfo.DeviceIndex;
            // Metadata types are keyed by their Id, so ToDictionary throws if the device info
            // lists two types with the same Id.
            _metadataTypes = metadataDeviceInfo.MetadataTypes.ToDictionary(info => info.Id, info => new MetadataType(info));

            // Positioning is captured once at construction; later changes to the device info's GIS
            // or coverage values are not reflected.
            _posInfo = new PositioningInformation(metadataDeviceInfo.GisPoint,
                                                  metadataDeviceInfo.CoverageDirection,
                                                  metadataDeviceInfo.CoverageDepth,
                                                  metadataDeviceInfo.CoverageFieldOfView);
        }

        /// <summary>
        /// Get the SystemInfo instance
        /// </summary>
        public ISystemInfo SystemInfo
        {
            get { return _systemInfo; } 
        }

        /// <summary>
        /// Get/set Id of this device.
        /// This is the guid represented as a string
        /// </summary>
        public string Id
        {
            get { return _metadataDeviceInfo.DeviceId.ToString(); }
        }

        /// <summary>
        /// Get/set Guid of this device
        /// Read only - no action
        /// </summary>
        public System.Guid Guid
        {
            get { return _metadataDeviceInfo.DeviceId; }
            // Assignments are silently discarded; the Guid always comes from the device info, so
            // callers cannot rebind a device to another id.
            set { } // ignore all actions
        }

        /// <summary>
        /// Get/set the display Name of the device
        /// Read only - no action
        /// </summary>
        public string Name
        {
            get { return _metadataDeviceInfo.Name; }
            // The name always comes from the device info, so a set here has no effect and raises
            // no error.
            set { } // ignore all direct modifications
        }

        /// <summary>
        /// Get/set the Disabled state of the device
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Get/Set the Recorder that serves this device
        /// </summary>
        public IRecorder Recorder { get; set; }

        /// <summary>
        /// Given name of DB in Export tool
        /// </summary>
        public string DBExportName => null;

        /// <summary>
        /// Access positioning information
        /// </summary>
        public PositioningInformation PositioningInformation => _posInfo;

        /// <summary>
        /// Name of host (typically IP address)
        /// </summary>
        public string HostName => _recorderInfo.HostName;

        /// <summary>
        /// The channel number (zero-based)
        /// </summary>
        public int Channel => _channel;

        /// <summary>
        /// Get information about metadata types supported from this device
        /// </summary>
        public IDictionary<System.Guid, MetadataType> MetadataTypes => _metadataTypes;

        /// <summary>
        /// Gets the playback sequence sequence types for this source
        /// </summary>
        /// <returns>Array of SequenceType</returns>
        public SequenceType[] GetSequenceTypes()
        {
            // Both sequence calls go through Recorder, which is settable, so they use whichever
            // recorder is assigned at call time and fail if it is null.
            return Recorder.GetSequenceTypes(Guid);
        }

        /// <summary>
        /// Get Sequence from a point in time
        /// </summary>
        /// <param name="time">point in time backwards</param>
        /// <param name="minutesBefore">Time before point in time</param>
        /// <param name="maxCountBefore">Maximum count before point in time</param>
        /// <param name="minutesAfter">Time after point in time</param>
        /// <param name="maxCountAfter">Maximum count after point in time</param>
        /// <param name="seqType">Optional type of metadata sequence to get sequence of</param>
        /// <returns></returns>
        public SequenceCollection GetSequenceAtTimeMinutes(System.DateTime time, System.TimeSpan minutesBefore, int maxCountBefore, System.TimeSpan minutesAfter, int maxCountAfter, System.Guid seqType)
        {
            return Recorder.GetSequenceAtTimeMinutes(Guid, time, minutesBefore, maxCountBefore, minutesAfter, maxCountAfter, seqType);
        }

        /// <summary>
        /// Indication of recording server port, useful for Export
        /// </summary>
        public int Port
        {
            get
            {
                UriBuilder b = new UriBuilder(_recorderInfo.WebServerUri);
                return b.Port;
            }
        }
    }

    /// <summary>
    /// Device representation of a VMS metadata device
    /// Used for playback from a local file backup in the File Export Tool.
    /// Note that configuration is only minimally supported (in backup for cross recorders or workup export)
    /// </summary>
    public class MetadataDeviceInFile : IMetadataDevice
    {
        private readonly ISystemInfo _systemInfo;

        internal MetadataDeviceInFile(ISystemInfo systemInfo, IRecorder recorder, System.Guid guid, string name, string dbExportName)
        {
            _systemInfo = systemInfo;
            Recorder = recorder;
            // Guid and Name are plain settable properties here, unlike MetadataDevice, because a
            // file device has no live device info to read them from.
            Guid = guid;
            Name = name;
            DBExportName = dbExportName;
        }

        /// <summary>
        /// Internal folder path for database - only used in setup
        /// </summary>
        public string DatabasePath { get; set; }

        /// <summary>
        /// Internal folder path for archive database - only used in setup
        /// </summary>
        public string ArchivePath { get; set; }

        /// <summary>
        /// Internal folder path for camera path - only used in setup
        /// </summary>
        public string CameraPath { get; set; }

        /// <summary>
        /// Access positioning information
        /// </summary>
        public PositioningInformation PositioningInformation => null;

        /// <summary>
        /// Get the SystemInfo instance
        /// </summary>
        public ISystemInfo SystemInfo
        {
            get { return _systemInfo; }
        }

        /// <summary>
        /// Get/set Id of this camera.
        /// This is the guid represented as a string
        /// </summary>
        public string Id
        {
            // Derived from Guid on every read, so it follows any later assignment to Guid.
            get { return Guid.ToString(); }
        }

        /// <summary>
        /// Get/set Name of device.
        /// Matches metadata device name.
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Get/Set the Recorder that serves this device
        /// </summary>
        public IRecorder Recorder { get; set; }

        /// <summary>
        /// Get/set Guid of metadata device
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Get/set the Disabled state of the device
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Given name of DB in Export tool
        /// </summary>
        public string DBExportName { get; private set; }

        /// <summary>
        /// Name of host (typically IP address)
        /// </summary>
        public string HostName => _systemInfo.ServerId.ServerHostname;

        /// <summary>
        /// Hardware channel (0 based)
        /// Not used here.
        /// </summary>
        public int Channel => 0;

        /// <summary>
        /// Get information about metadata types supported from this device
        /// </summary>
        public IDictionary<System.Guid, MetadataType> MetadataTypes
        {
            // A new empty dictionary per read, so entries added by a caller are lost on the next
            // read.
            get { return new Dictionary<System.Guid, MetadataType>(); }
        }

        /// <summary>
        /// Gets the playback sequence sequence types for this device
        /// </summary>
        /// <returns>Array of SequenceType</returns>
        public SequenceType[] GetSequenceTypes()
        {
            // Callers must handle null here, whereas GetSequenceAtTimeMinutes returns an empty
            // collection.
            return null;
        }

        /// <summary>
        /// Get Sequence from a point in time
        /// </summary>
        /// <param name="time">point in time backwards</param>
        /// <param name="minutesBefore">Time before point in time</param>
        /// <param name="maxCountBefore">Maximum count before point in time</param>
        /// <param name="minutesAfter">Time after point in time</param>
        /// <param name="maxCountAfter">Maximum count after point in time</param>
        /// <param name="seqType">Optional type of metadata sequence to get sequence of</param>
        /// <returns></returns>
        public SequenceCollection GetSequenceAtTimeMinutes(System.DateTime time, System.TimeSpan minutesBefore, int maxCountBefore, System.TimeSpan minutesAfter, int maxCountAfter, System.Guid seqType)
        {
            return new SequenceCollection();
        }
    }
}
