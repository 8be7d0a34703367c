namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [KnownTypeAttribute(typeof(InputInfo))]
    [KnownTypeAttribute(typeof(MicrophoneInfo))]
    [KnownTypeAttribute(typeof(OutputInfo))]
    [KnownTypeAttribute(typeof(SpeakerInfo))]
    [KnownTypeAttribute(typeof(CameraInfo))]
    [KnownTypeAttribute(typeof(MetadataDeviceInfo))]
    [DataContractAttribute(Name="DeviceInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeviceInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IDeviceInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private System.Guid DeviceIdField;
        
        private int DeviceIndexField;
        
        private System.Guid HardwareIdField;
        
        private string NameField;
        
        private System.Guid RecorderIdField;
        
        private string ShortcutField;

        private string gisPointField;

        private string shortNameField;
        private int iconField;
        private double coverageDirectionField;
        private double coverageDepthField;
        private double coverageFieldOfViewField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid DeviceId
        {
            get
            {
                return this.DeviceIdField;
            }
            set
            {
                this.DeviceIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int DeviceIndex
        {
            get
            {
                return this.DeviceIndexField;
            }
            set
            {
                this.DeviceIndexField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid HardwareId
        {
            get
            {
                return this.HardwareIdField;
            }
            set
            {
                this.HardwareIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid RecorderId
        {
            get
            {
                return this.RecorderIdField;
            }
            set
            {
                this.RecorderIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Shortcut
        {
            get
            {
                return this.ShortcutField;
            }
            set
            {
                this.ShortcutField = value;
            }
        }

        [DataMemberAttribute()]
        public string GisPoint
        {
            get
            {
                return this.gisPointField;
            }
            set
            {
                this.gisPointField = value;
            }
        }

        [DataMemberAttribute()]
        public string ShortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
            }
        }
        [DataMemberAttribute()]
        public int Icon
        {
            get => iconField;
            set => iconField = value;
        }
        [DataMemberAttribute()]
        public double CoverageDirection
        {
            get => coverageDirectionField;
            set => coverageDirectionField = value;
        }
        [DataMemberAttribute()]
        public double CoverageDepth
        {
            get => coverageDepthField;
            set => coverageDepthField = value;
        }
        [DataMemberAttribute()]
        public double CoverageFieldOfView
        {
            get => coverageFieldOfViewField;
            set => coverageFieldOfViewField = value;
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="CameraInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CameraInfo : VideoOS.Common.Proxy.Server.WCF.DeviceInfo, VideoOS.Platform.SDK.Interface.ICameraInfo
    {
        
        private bool BrowsableStreamField;
        
        private VideoOS.Common.Proxy.Server.WCF.CameraSecurityInfo CameraSecurityField;
        
        private bool EdgeStoragePlaybackField;
        
        private bool EdgeStorageSupportedField;
        
        private VideoOS.Common.Proxy.Server.WCF.IpixInfo IpixSettingsField;
        
        private double MaxFPSField;
        
        private bool MulticastEnabledField;
        
        private VideoOS.Common.Proxy.Server.WCF.PanoramicLensInfo PanoramicLensSettingsField;
        
        private VideoOS.Common.Proxy.Server.WCF.PtzInfo PtzSettingsField;
        
        private int StopManualRecordingSecondsField;
        
        private VideoOS.Common.Proxy.Server.WCF.StreamInfo[] StreamsField;
        
        private VideoOS.Common.Proxy.Server.WCF.TrackInfo[] TracksField;
        
        [DataMemberAttribute()]
        public bool BrowsableStream
        {
            get
            {
                return this.BrowsableStreamField;
            }
            set
            {
                this.BrowsableStreamField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.CameraSecurityInfo CameraSecurity
        {
            get
            {
                return this.CameraSecurityField;
            }
            set
            {
                this.CameraSecurityField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool EdgeStoragePlayback
        {
            get
            {
                return this.EdgeStoragePlaybackField;
            }
            set
            {
                this.EdgeStoragePlaybackField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool EdgeStorageSupported
        {
            get
            {
                return this.EdgeStorageSupportedField;
            }
            set
            {
                this.EdgeStorageSupportedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.IpixInfo IpixSettings
        {
            get
            {
                return this.IpixSettingsField;
            }
            set
            {
                this.IpixSettingsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double MaxFPS
        {
            get
            {
                return this.MaxFPSField;
            }
            set
            {
                this.MaxFPSField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool MulticastEnabled
        {
            get
            {
                return this.MulticastEnabledField;
            }
            set
            {
                this.MulticastEnabledField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.PanoramicLensInfo PanoramicLensSettings
        {
            get
            {
                return this.PanoramicLensSettingsField;
            }
            set
            {
                this.PanoramicLensSettingsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.PtzInfo PtzSettings
        {
            get
            {
                return this.PtzSettingsField;
            }
            set
            {
                this.PtzSettingsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int StopManualRecordingSeconds
        {
            get
            {
                return this.StopManualRecordingSecondsField;
            }
            set
            {
                this.StopManualRecordingSecondsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.StreamInfo[] Streams
        {
            get
            {
                return this.StreamsField;
            }
            set
            {
                this.StreamsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.TrackInfo[] Tracks
        {
            get
            {
                return this.TracksField;
            }
            set
            {
                this.TracksField = value;
            }
        }
        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks 
        { 
            get => Tracks; 
            set => Tracks = (VideoOS.Common.Proxy.Server.WCF.TrackInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.IStreamInfo[] VideoOS.Platform.SDK.Interface.ICameraInfo.Streams 
        { 
            get => Streams; 
            set => Streams = (VideoOS.Common.Proxy.Server.WCF.StreamInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.ICameraSecurityInfo VideoOS.Platform.SDK.Interface.ICameraInfo.CameraSecurity 
        { 
            get => CameraSecurity; 
            set => CameraSecurity = (VideoOS.Common.Proxy.Server.WCF.CameraSecurityInfo)value; 
        }
        VideoOS.Platform.SDK.Interface.IPtzInfo VideoOS.Platform.SDK.Interface.ICameraInfo.PtzSettings 
        { 
            get => PtzSettings; 
            set => PtzSettings = (VideoOS.Common.Proxy.Server.WCF.PtzInfo)value; 
        }
        VideoOS.Platform.SDK.Interface.IIpixInfo VideoOS.Platform.SDK.Interface.ICameraInfo.IpixSettings 
        { 
            get => IpixSettings; 
            set => IpixSettings = (VideoOS.Common.Proxy.Server.WCF.IpixInfo)value; 
        }
        VideoOS.Platform.SDK.Interface.IPanoramicLensInfo VideoOS.Platform.SDK.Interface.ICameraInfo.PanoramicLensSettings 
        { 
            get => PanoramicLensSettings; 
            set => PanoramicLensSettings = (VideoOS.Common.Proxy.Server.WCF.PanoramicLensInfo)value; 
        }
    }
}
