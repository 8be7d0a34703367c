namespace VideoOS.Platform.SDK.Proxy.RecorderServices
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class TimeDuration
    {
        /// <remarks/>
        public long MicroSeconds;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class PTZPairDouble
    {
        /// <remarks/>
        public string name;

        /// <remarks/>
        public double value;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class PTZPairBoolean
    {
        /// <remarks/>
        public string name;

        /// <remarks/>
        public bool value;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class PTZArgs
    {
        /// <remarks/>
        public PTZPairDouble[] movement;

        /// <remarks/>
        public PTZPairDouble[] speed;

        /// <remarks/>
        public PTZPairBoolean[] automatic;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class PtzSessionInfo
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public enum IOState
    {
        /// <remarks/>
        Activated,

        /// <remarks/>
        Deactivated,

        /// <remarks/>
        NotAvailable,

        /// <remarks/>
        Unknown,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class SequenceType
    {
        /// <remarks/>
        public System.Guid Id;

        /// <remarks/>
        public string Name;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class SequenceEntry
    {
        /// <remarks/>
        public System.DateTime TimeBegin;

        /// <remarks/>
        public System.DateTime TimeTrigged;

        /// <remarks/>
        public System.DateTime TimeEnd;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class TimeLineInformationData
    {
        /// <remarks/>
        public System.Guid DeviceId;

        /// <remarks/>
        public System.Guid Type;

        /// <remarks/>
        public System.DateTime BeginTime;

        /// <remarks/>
        public TimeDuration Interval;

        /// <remarks/>
        public int Count;

        /// <remarks/>
        public string Data;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class ImageMask
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class Size
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class SmartSearchStatus
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class SmartSearchResult
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class LiveStreamDevice
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class ManualRecordingInfo
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class ManualRecordingResult
    {    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class ClientCapabilities
    {
        /// <remarks/>
        public bool PrivacyMask;

        /// <remarks/>
        public int PrivacyMaskVersion;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public partial class MulticastInfo
    {
        /// <remarks/>
        public System.Guid DeviceId;

        /// <remarks/>
        public System.Guid MulticastSessionId;

        /// <remarks/>
        public string IPAddress;

        /// <remarks/>
        public int ClientPort;

        /// <remarks/>
        public long SSRC;

        /// <remarks/>
        public string PrivacyMask;

        /// <remarks/>
        public int PrivacyMaskVersion;

        /// <remarks/>
        public TimeDuration KeepAliveInterval;

        /// <remarks/>
        public bool Encrypted;

        /// <remarks/>
        public bool Success;
    }
}
