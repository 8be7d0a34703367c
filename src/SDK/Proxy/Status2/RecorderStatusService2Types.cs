namespace VideoOS.Platform.SDK.Proxy.Status2
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class KeyValue
    {
        /// <remarks/>
        public string Key { get; set; }

        /// <remarks/>
        public string Value { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfigurationChangedStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HardwareStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceStatusBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MediaStreamDeviceStatusBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CameraDeviceStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IODeviceStatusBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InputDeviceStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutputDeviceStatus))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public abstract partial class StatusBase
    {
        /// <remarks/>
        public System.DateTime Time { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class ConfigurationChangedStatus : StatusBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class EventStatus : StatusBase
    {
        /// <remarks/>
        public System.Guid SourceId { get; set; }

        /// <remarks/>
        public System.Guid EventId { get; set; }

        /// <remarks/>
        public KeyValue[] Metadata { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class HardwareStatus : StatusBase
    {
        /// <remarks/>
        public System.Guid HardwareId { get; set; }

        /// <remarks/>
        public bool Enabled { get; set; }

        /// <remarks/>
        public bool Started { get; set; }

        /// <remarks/>
        public bool IsChange { get; set; }

        /// <remarks/>
        public bool Error { get; set; }

        /// <remarks/>
        public bool ErrorNoConnection { get; set; }

        /// <remarks/>
        public bool ErrorNotLicensed { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public abstract partial class DeviceStatusBase : StatusBase
    {
        /// <remarks/>
        public System.Guid DeviceId { get; set; }

        /// <remarks/>
        public bool Enabled { get; set; }

        /// <remarks/>
        public bool Started { get; set; }

        /// <remarks/>
        public bool IsChange { get; set; }

        /// <remarks/>
        public bool Error { get; set; }

        /// <remarks/>
        public bool ErrorNoConnection { get; set; }

        /// <remarks/>
        public bool ErrorNotLicensed { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MediaStreamDeviceStatusBase : DeviceStatusBase
    {
        /// <remarks/>
        public bool Recording { get; set; }

        /// <remarks/>
        public bool DbMoveInProgress { get; set; }

        /// <remarks/>
        public bool ErrorOverflow { get; set; }

        /// <remarks/>
        public bool ErrorWritingGop { get; set; }

        /// <remarks/>
        public bool DbRepairInProgress { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class CameraDeviceStatus : MediaStreamDeviceStatusBase
    {
        /// <remarks/>
        public bool Motion { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public abstract partial class IODeviceStatusBase : DeviceStatusBase
    {
        /// <remarks/>
        public IOState State { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class InputDeviceStatus : IODeviceStatusBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class OutputDeviceStatus : IODeviceStatusBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class Status
    {
        /// <remarks/>
        public ConfigurationChangedStatus ConfigurationChangedStatus { get; set; }

        /// <remarks/>
        public EventStatus[] EventStatusArray { get; set; }

        /// <remarks/>
        public CameraDeviceStatus[] CameraDeviceStatusArray { get; set; }

        /// <remarks/>
        public InputDeviceStatus[] InputDeviceStatusArray { get; set; }

        /// <remarks/>
        public MediaStreamDeviceStatusBase[] MicrophoneDeviceStatusArray { get; set; }

        /// <remarks/>
        public OutputDeviceStatus[] OutputDeviceStatusArray { get; set; }

        /// <remarks/>
        public MediaStreamDeviceStatusBase[] SpeakerDeviceStatusArray { get; set; }

        /// <remarks/>
        public MediaStreamDeviceStatusBase[] MetadataDeviceStatusArray { get; set; }

        /// <remarks/>
        public HardwareStatus[] HardwareStatusArray { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class AttachAndConnectionState
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class StorageStatus
    {    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoDeviceStatistics))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AudioDeviceStatistics))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataDeviceStatistics))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class DeviceStatisticsBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MediaStreamStatisticsBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class VideoDeviceStatistics : DeviceStatisticsBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class AudioDeviceStatistics : DeviceStatisticsBase
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MetadataDeviceStatistics : DeviceStatisticsBase
    {    }
}
