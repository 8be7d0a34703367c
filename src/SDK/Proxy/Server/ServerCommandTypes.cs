namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    using VideoOS.Platform.SDK.Interface;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertTypeGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CameraGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventTypeGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InputGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MicrophoneGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutputGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpeakerGroupInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GroupInfo : IGroupInfo {

        /// <remarks/>
        public System.Guid GroupId { get; set; }

        /// <remarks/>
        public string Name { get; set; }

        /// <remarks/>
        public string Description { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AlertTypeGroupInfo : GroupInfo, IAlertTypeGroupInfo {

        IAlertTypeGroupInfo[] IAlertTypeGroupInfo.AlertTypeGroups {
            get => this.AlertTypeGroups;
            set => this.AlertTypeGroups = (AlertTypeGroupInfo[]) value;
        }

        /// <remarks/>
        public AlertTypeGroupInfo[] AlertTypeGroups { get; set; }

        /// <remarks/>
        public System.Guid[] AlertTypes { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AlertTypeInfo : IAlertTypeInfo {

        /// <remarks/>
        public System.Guid AlertTypeId { get; set; }

        /// <remarks/>
        public string Name { get; set; }

        /// <remarks/>
        public string Description { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ApplicationSecurityInfo : IApplicationSecurityInfo {

        ISmartClientSecurityInfo IApplicationSecurityInfo.SmartClientSecurity {
            get => this.SmartClientSecurity;
            set => this.SmartClientSecurity = (SmartClientSecurityInfo) value;
        }

        /// <remarks/>
        public SmartClientSecurityInfo SmartClientSecurity { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class BookmarkSettingInfo : IBookmarkSettingInfo {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum ResultStatus {

        /// <remarks/>
        Undefined,

        /// <remarks/>
        Success,

        /// <remarks/>
        PartlySuccess,

        /// <remarks/>
        Failed,

        /// <remarks/>
        MarkedDataNotFound,

        /// <remarks/>
        FeatureNotLicensed,

        /// <remarks/>
        RecorderNotFound,

        /// <remarks/>
        ManagementServerUnavailable,

        /// <remarks/>
        Unauthorized,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum RetentionOptionType {

        /// <remarks/>
        Unused,

        /// <remarks/>
        Days,

        /// <remarks/>
        Weeks,

        /// <remarks/>
        Months,

        /// <remarks/>
        Years,

        /// <remarks/>
        UserDefined,

        /// <remarks/>
        Indefinite,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum SetCustomSettingResultType {

        /// <remarks/>
        Success,

        /// <remarks/>
        ModifiedError,

        /// <remarks/>
        UnspecifiedError,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Bookmark", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class BookmarkInfo : IBookmark {

        /// <remarks/>
        public System.Guid Id { get; set; }

        /// <remarks/>
        public System.Guid DeviceId { get; set; }

        /// <remarks/>
        public System.DateTime TimeBegin { get; set; }

        /// <remarks/>
        public System.DateTime TimeTrigged { get; set; }

        /// <remarks/>
        public System.DateTime TimeEnd { get; set; }

        /// <remarks/>
        public string Reference { get; set; }

        /// <remarks/>
        public string Header { get; set; }

        /// <remarks/>
        public string Description { get; set; }

        /// <remarks/>
        public string User { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BookmarkReference", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class BookmarkReferenceInfo : IBookmarkReference {

        /// <remarks/>
        public string Reference { get; set; }

        /// <remarks/>
        public System.DateTime Time { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AlertOccurrence : IAlertOccurrence {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum MediaDeviceType {

        /// <remarks/>
        Camera,

        /// <remarks/>
        Microphone,

        /// <remarks/>
        Speaker,
    }
}
