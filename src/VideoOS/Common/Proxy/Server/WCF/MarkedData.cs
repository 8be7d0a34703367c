namespace VideoOS.Common.Proxy.Server.WCF {
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkedData", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedData : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMarkedData {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid IdField;
        
        private System.Guid[] DeviceIdsField;
        
        private System.DateTime CreatedField;
        
        private System.DateTime LastModifiedField;
        
        private string ReferenceField;
        
        private string HeaderField;
        
        private string DescriptionField;
        
        private string UserField;
        
        private System.DateTime StartTimeField;
        
        private System.DateTime TagTimeField;
        
        private System.DateTime EndTimeField;
        
        private bool UseRetentionField;
        
        private System.DateTime RetentionExpireField;
        
        private long RetentionSizeField;
        
        private RetentionOption RetentionOptionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] DeviceIds {
            get {
                return this.DeviceIdsField;
            }
            set {
                this.DeviceIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Created {
            get {
                return this.CreatedField;
            }
            set {
                this.CreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModified {
            get {
                return this.LastModifiedField;
            }
            set {
                this.LastModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                this.ReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                this.HeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TagTime {
            get {
                return this.TagTimeField;
            }
            set {
                this.TagTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRetention {
            get {
                return this.UseRetentionField;
            }
            set {
                this.UseRetentionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RetentionExpire {
            get {
                return this.RetentionExpireField;
            }
            set {
                this.RetentionExpireField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RetentionSize {
            get {
                return this.RetentionSizeField;
            }
            set {
                this.RetentionSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetentionOption RetentionOption {
            get {
                return this.RetentionOptionField;
            }
            set {
                this.RetentionOptionField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IRetentionOption VideoOS.Platform.SDK.Interface.IMarkedData.RetentionOption {
            get {
                return this.RetentionOption;
            }
            set {
                this.RetentionOption = ((RetentionOption)(value));
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkedDataReference", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedDataReference : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMarkedDataReference {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ReferenceField;
        
        private System.DateTime TimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                this.ReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get {
                return this.TimeField;
            }
            set {
                this.TimeField = value;
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkedDataResult", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedDataResult : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMarkedDataResult {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private MarkedData MarkedDataField;
        
        private FaultDevice[] FaultDevicesField;
        
        private ResultStatus StatusField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MarkedData MarkedData {
            get {
                return this.MarkedDataField;
            }
            set {
                this.MarkedDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FaultDevice[] FaultDevices {
            get {
                return this.FaultDevicesField;
            }
            set {
                this.FaultDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResultStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IMarkedData VideoOS.Platform.SDK.Interface.IMarkedDataResult.MarkedData {
            get {
                return this.MarkedData;
            }
            set {
                this.MarkedData = ((MarkedData)(value));
            }
        }
        
        VideoOS.Platform.SDK.Interface.IFaultDevice[] VideoOS.Platform.SDK.Interface.IMarkedDataResult.FaultDevices {
            get {
                return this.FaultDevices;
            }
            set {
                this.FaultDevices = ((FaultDevice[])(value));
            }
        }
        
        VideoOS.Platform.SDK.Interface.IResultStatus VideoOS.Platform.SDK.Interface.IMarkedDataResult.Status {
            get {
                return ((VideoOS.Platform.SDK.Interface.IResultStatus)(System.Enum.Parse(typeof(VideoOS.Platform.SDK.Interface.IResultStatus), this.Status.ToString())));
            }
            set {
                this.Status = ((ResultStatus)(System.Enum.Parse(typeof(ResultStatus), value.ToString())));
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FaultDevice", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class FaultDevice : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IFaultDevice {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid DeviceIdField;
        
        private int ErrorCodeField;
        
        private string MessageField;
        
        private object SourceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultStatus", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum ResultStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartlySuccess = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarkedDataNotFound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotLicensed = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecorderNotFound = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManagementServerUnavailable = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unauthorized = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SortOrderOption", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum SortOrderOption : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Header = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Description = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartTime = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TagTime = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndTime = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateTime = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RetentionExpireTime = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserName = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Size = 8,
    }
}
