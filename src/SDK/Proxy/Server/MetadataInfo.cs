using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Proxy.Server
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MetadataDeviceSecurityInfo : object, IMetadataDeviceSecurityInfo
    {
        public bool Browse { get; set; }

        public bool ExportDatabase { get; set; }

        public bool GetSequences { get; set; }

        public bool Live { get; set; }

        public bool RetrieveEdgeRecordings { get; set; }

        public bool StartRecording { get; set; }

        public bool StopRecording { get; set; }
        private bool retentionViewField;
        
        private bool retentionCreateField;
        
        private bool retentionRemoveField;
        
        /// <remarks/>
        public bool RetentionView {
            get {
                return this.retentionViewField;
            }
            set {
                this.retentionViewField = value;
            }
        }
        
        /// <remarks/>
        public bool RetentionCreate {
            get {
                return this.retentionCreateField;
            }
            set {
                this.retentionCreateField = value;
            }
        }
        
        /// <remarks/>
        public bool RetentionRemove {
            get {
                return this.retentionRemoveField;
            }
            set {
                this.retentionRemoveField = value;
            }
        }
    }

    public class MetadataTypeInfo : IMetadataTypeInfo
    {
        public System.Guid Id { get; set; }

        public string Name { get; set; }

        public System.Guid DisplayId { get; set; }

        public string DisplayName { get; set; }

        public int ValidTime { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MetadataDeviceInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo
    {
        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks
        {
            get
            {
                return this.Tracks;
            }
            set
            {
                this.Tracks = (VideoOS.Platform.SDK.Proxy.Server.TrackInfo[])value;
            }
        }

        public bool EdgeStorageSupported { get; set; }

        public bool EdgeStoragePlayback { get; set; }

        VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo.MetadataDeviceSecurity
        {
            get
            {
                return this.MetadataDeviceSecurity;
            }
            set
            {
                this.MetadataDeviceSecurity = (VideoOS.Platform.SDK.Proxy.Server.MetadataDeviceSecurityInfo)value;
            }
        }

        public MetadataTypeInfo[] MetadataTypes { get; set; }

        VideoOS.Platform.SDK.Interface.IMetadataTypeInfo[] VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo.MetadataTypes
        {
            get
            {
                return this.MetadataTypes;
            }
            set
            {
                this.MetadataTypes = (MetadataTypeInfo[])value;
            }
        }

        public bool MulticastEnabled { get; set; }

        public int StopManualRecordingSeconds { get; set; }
        private TrackInfo[] tracksField;
        
        private MetadataDeviceSecurityInfo metadataDeviceSecurityField;
        
        /// <remarks/>
        public TrackInfo[] Tracks {
            get {
                return this.tracksField;
            }
            set {
                this.tracksField = value;
            }
        }
        
        /// <remarks/>
        public MetadataDeviceSecurityInfo MetadataDeviceSecurity {
            get {
                return this.metadataDeviceSecurityField;
            }
            set {
                this.metadataDeviceSecurityField = value;
            }
        }
    }

    /// <remarks/>
    public class MetadataDeviceGroupInfo : VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo
    {
        public MetadataDeviceGroupInfo[] MetadataDeviceGroups { get; set; }

        VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo[] VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo.MetadataDeviceGroups
        {
            get
            {
                return this.MetadataDeviceGroups;
            }
            set
            {
                this.MetadataDeviceGroups =
                    (VideoOS.Platform.SDK.Proxy.Server.MetadataDeviceGroupInfo[]) value;
            }
        }

        public System.Guid[] MetadataDevices { get; set; }

        public System.Guid GroupId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
