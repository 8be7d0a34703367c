using System.Linq;

namespace VideoOS.Common.Proxy.Server.WCF {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class ConfigurationInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IConfigurationInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private AlertTypeGroupInfo[] AlertTypeGroupsField;
        
        private AlertTypeInfo[] AlertTypesField;
        
        private ApplicationSecurityInfo ApplicationAccessField;
        
        private BookmarkSettingInfo BookmarkSettingsField;
        
        private CameraGroupInfo[] CameraGroupsField;
        
        private DeviceMappingInfo[] DeviceMappingsField;
        
        private EventTypeGroupInfo[] EventTypeGroupsField;
        
        private EventTypeInfo[] EventTypesField;
        
        private int FailoverCheckIntervalField;
        
        private InputGroupInfo[] InputGroupsField;
        
        private LicenseInfo[] LicensesField;
        
        private MatrixMonitorInfo[] MatrixMonitorsField;
        
        private MetadataDeviceGroupInfo[] MetadataDeviceGroupsField;
        
        private MicrophoneGroupInfo[] MicrophoneGroupsField;
        
        private OutputGroupInfo[] OutputGroupsField;
        
        private RecorderInfo[] RecordersField;
        
        private RetentionSettingInfo RetentionSettingsField;

        private string ServerDescriptionField;
        
        private System.Guid ServerIdField;
        
        private string ServerNameField;
        
        private ServerOption[] ServerOptionsField;
        
        private SpeakerGroupInfo[] SpeakerGroupsField;
        
        private SystemEventTypeInfo[] SystemEventTypesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlertTypeGroupInfo[] AlertTypeGroups {
            get {
                return this.AlertTypeGroupsField;
            }
            set {
                this.AlertTypeGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlertTypeInfo[] AlertTypes {
            get {
                return this.AlertTypesField;
            }
            set {
                this.AlertTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ApplicationSecurityInfo ApplicationAccess {
            get {
                return this.ApplicationAccessField;
            }
            set {
                this.ApplicationAccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BookmarkSettingInfo BookmarkSettings {
            get {
                return this.BookmarkSettingsField;
            }
            set {
                this.BookmarkSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraGroupInfo[] CameraGroups {
            get {
                return this.CameraGroupsField;
            }
            set {
                this.CameraGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceMappingInfo[] DeviceMappings {
            get {
                return this.DeviceMappingsField;
            }
            set {
                this.DeviceMappingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventTypeGroupInfo[] EventTypeGroups {
            get {
                return this.EventTypeGroupsField;
            }
            set {
                this.EventTypeGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventTypeInfo[] EventTypes {
            get {
                return this.EventTypesField;
            }
            set {
                this.EventTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FailoverCheckInterval {
            get {
                return this.FailoverCheckIntervalField;
            }
            set {
                this.FailoverCheckIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroupInfo[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LicenseInfo[] Licenses {
            get {
                return this.LicensesField;
            }
            set {
                this.LicensesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MatrixMonitorInfo[] MatrixMonitors {
            get {
                return this.MatrixMonitorsField;
            }
            set {
                this.MatrixMonitorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MetadataDeviceGroupInfo[] MetadataDeviceGroups {
            get {
                return this.MetadataDeviceGroupsField;
            }
            set {
                this.MetadataDeviceGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MicrophoneGroupInfo[] MicrophoneGroups {
            get {
                return this.MicrophoneGroupsField;
            }
            set {
                this.MicrophoneGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputGroupInfo[] OutputGroups {
            get {
                return this.OutputGroupsField;
            }
            set {
                this.OutputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecorderInfo[] Recorders {
            get {
                return this.RecordersField;
            }
            set {
                this.RecordersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetentionSettingInfo RetentionSettings {
            get {
                return this.RetentionSettingsField;
            }
            set {
                this.RetentionSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerDescription {
            get {
                return this.ServerDescriptionField;
            }
            set {
                this.ServerDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServerId {
            get {
                return this.ServerIdField;
            }
            set {
                this.ServerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServerOption[] ServerOptions {
            get {
                return this.ServerOptionsField;
            }
            set {
                this.ServerOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SpeakerGroupInfo[] SpeakerGroups {
            get {
                return this.SpeakerGroupsField;
            }
            set {
                this.SpeakerGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SystemEventTypeInfo[] SystemEventTypes {
            get {
                return this.SystemEventTypesField;
            }
            set {
                this.SystemEventTypesField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IRetentionSettingInfo VideoOS.Platform.SDK.Interface.IConfigurationInfo.RetentionSettings
        {
            get
            {
                return this.RetentionSettings;
            }
            set
            {
                this.RetentionSettings = (RetentionSettingInfo)value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IServerOption[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.ServerOptions
        {
            get
            {
                return this.ServerOptions;
            }
            set
            {
                if ((value == null))
                {
                    throw new global::System.ArgumentNullException("IConfigurationInfo.ServerOptions");
                }
                this.ServerOptions = value.OfType<ServerOption>().Where((i) => VideoOS.Platform.SDK.Interface.ServerOptionUtility.IsValid(i)).ToArray();
            }
        }
        
        VideoOS.Platform.SDK.Interface.IRecorderInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.Recorders
        {
            get
            {
                return this.Recorders;
            }
            set
            {
                this.Recorders = (RecorderInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IApplicationSecurityInfo VideoOS.Platform.SDK.Interface.IConfigurationInfo.ApplicationAccess
        {
            get
            {
                return this.ApplicationAccess;
            }
            set
            {
                this.ApplicationAccess = (ApplicationSecurityInfo)value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ILicenseInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.Licenses
        {
            get
            {
                return this.Licenses;
            }
            set
            {
                this.Licenses = (LicenseInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IDeviceMappingInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.DeviceMappings
        {
            get
            {
                return this.DeviceMappings;
            }
            set
            {
                this.DeviceMappings = (DeviceMappingInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ICameraGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.CameraGroups
        {
            get
            {
                return this.CameraGroups;
            }
            set
            {
                this.CameraGroups = (CameraGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IInputGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.InputGroups
        {
            get
            {
                return this.InputGroups;
            }
            set
            {
                this.InputGroups = (InputGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IOutputGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.OutputGroups
        {
            get
            {
                return this.OutputGroups;
            }
            set
            {
                this.OutputGroups = (OutputGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.MicrophoneGroups
        {
            get
            {
                return this.MicrophoneGroups;
            }
            set
            {
                this.MicrophoneGroups = (MicrophoneGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.SpeakerGroups
        {
            get
            {
                return this.SpeakerGroups;
            }
            set
            {
                this.SpeakerGroups = (SpeakerGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IEventTypeGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.EventTypeGroups
        {
            get
            {
                return this.EventTypeGroups;
            }
            set
            {
                this.EventTypeGroups = (EventTypeGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IEventTypeInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.EventTypes
        {
            get
            {
                return this.EventTypes;
            }
            set
            {
                this.EventTypes = (EventTypeInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ISystemEventTypeInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.SystemEventTypes
        {
            get
            {
                return this.SystemEventTypes;
            }
            set
            {
                this.SystemEventTypes = (SystemEventTypeInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IAlertTypeGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.AlertTypeGroups
        {
            get
            {
                return this.AlertTypeGroups;
            }
            set
            {
                this.AlertTypeGroups = (AlertTypeGroupInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IAlertTypeInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.AlertTypes
        {
            get
            {
                return this.AlertTypes;
            }
            set
            {
                this.AlertTypes = (AlertTypeInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IMatrixMonitorInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.MatrixMonitors
        {
            get
            {
                return this.MatrixMonitors;
            }
            set
            {
                this.MatrixMonitors = (MatrixMonitorInfo[])value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo[] VideoOS.Platform.SDK.Interface.IConfigurationInfo.MetadataDeviceGroups
        {
            get
            {
                return this.MetadataDeviceGroups;
            }
            set
            {
                this.MetadataDeviceGroups = (MetadataDeviceGroupInfo[])value;
            }
        }

        VideoOS.Platform.SDK.Interface.IBookmarkSettingInfo VideoOS.Platform.SDK.Interface.IConfigurationInfo.BookmarkSettings
        {
            get
            {
                return this.BookmarkSettings;
            }
            set
            {
                this.BookmarkSettings = (BookmarkSettingInfo)value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class ApplicationSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IApplicationSecurityInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private SmartClientSecurityInfo SmartClientSecurityField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartClientSecurityInfo SmartClientSecurity {
            get {
                return this.SmartClientSecurityField;
            }
            set {
                this.SmartClientSecurityField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ISmartClientSecurityInfo VideoOS.Platform.SDK.Interface.IApplicationSecurityInfo.SmartClientSecurity
        {
            get
            {
                return this.SmartClientSecurity;
            }
            set
            {
                this.SmartClientSecurity = (SmartClientSecurityInfo)value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BookmarkSettingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class BookmarkSettingInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IBookmarkSettingInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DefaultPostTimeSecField;
        
        private int DefaultPreTimeSecField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultPostTimeSec {
            get {
                return this.DefaultPostTimeSecField;
            }
            set {
                this.DefaultPostTimeSecField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultPreTimeSec {
            get {
                return this.DefaultPreTimeSecField;
            }
            set {
                this.DefaultPreTimeSecField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetentionSettingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class RetentionSettingInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IRetentionSettingInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private RetentionOption[] RetentionOptionsField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetentionOption[] RetentionOptions {
            get {
                return this.RetentionOptionsField;
            }
            set {
                this.RetentionOptionsField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IRetentionOption[] VideoOS.Platform.SDK.Interface.IRetentionSettingInfo.RetentionOptions
        {
            get
            {
                return this.RetentionOptions;
            }
            set
            {
                this.RetentionOptions = (RetentionOption[])value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlertTypeGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CameraGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventTypeGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetadataDeviceGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MicrophoneGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputGroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SpeakerGroupInfo))]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class GroupInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IGroupInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private System.Guid GroupIdField;
        
        private string NameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public System.Guid GroupId {
            get {
                return this.GroupIdField;
            }
            set {
                this.GroupIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertTypeGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class AlertTypeGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IAlertTypeGroupInfo, VideoOS.Platform.SDK.Interface.IGroupInfo {
        
        private AlertTypeGroupInfo[] AlertTypeGroupsField;
        
        private System.Guid[] AlertTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlertTypeGroupInfo[] AlertTypeGroups {
            get {
                return this.AlertTypeGroupsField;
            }
            set {
                this.AlertTypeGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] AlertTypes {
            get {
                return this.AlertTypesField;
            }
            set {
                this.AlertTypesField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IAlertTypeGroupInfo[] VideoOS.Platform.SDK.Interface.IAlertTypeGroupInfo.AlertTypeGroups
        {
            get
            {
                return this.AlertTypeGroups;
            }
            set
            {
                this.AlertTypeGroups = (AlertTypeGroupInfo[])value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class AlertTypeInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IAlertTypeInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid AlertTypeIdField;
        
        private string DescriptionField;
        
        private string NameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlertTypeId {
            get {
                return this.AlertTypeIdField;
            }
            set {
                this.AlertTypeIdField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class CameraGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.ICameraGroupInfo, VideoOS.Platform.SDK.Interface.IGroupInfo {
        
        private CameraGroupInfo[] CameraGroupsField;
        
        private System.Guid[] CamerasField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraGroupInfo[] CameraGroups {
            get {
                return this.CameraGroupsField;
            }
            set {
                this.CameraGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] Cameras {
            get {
                return this.CamerasField;
            }
            set {
                this.CamerasField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ICameraGroupInfo[] VideoOS.Platform.SDK.Interface.ICameraGroupInfo.CameraGroups
        {
            get
            {
                return this.CameraGroups;
            }
            set
            {
                this.CameraGroups = (CameraGroupInfo[])value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceMappingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class DeviceMappingInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IDeviceMappingInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid DeviceAField;
        
        private System.Guid DeviceBField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceA {
            get {
                return this.DeviceAField;
            }
            set {
                this.DeviceAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceB {
            get {
                return this.DeviceBField;
            }
            set {
                this.DeviceBField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventTypeGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class EventTypeGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IEventTypeGroupInfo, VideoOS.Platform.SDK.Interface.IGroupInfo {
        
        private EventTypeGroupInfo[] EventTypeGroupsField;
        
        private System.Guid[] EventTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventTypeGroupInfo[] EventTypeGroups {
            get {
                return this.EventTypeGroupsField;
            }
            set {
                this.EventTypeGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] EventTypes {
            get {
                return this.EventTypesField;
            }
            set {
                this.EventTypesField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IEventTypeGroupInfo[] VideoOS.Platform.SDK.Interface.IEventTypeGroupInfo.EventTypeGroups
        {
            get
            {
                return this.EventTypeGroups;
            }
            set
            {
                this.EventTypeGroups = (EventTypeGroupInfo[])value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class EventTypeInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IEventTypeInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private System.Guid EventTypeIdField;
        
        private string NameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public System.Guid EventTypeId {
            get {
                return this.EventTypeIdField;
            }
            set {
                this.EventTypeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class InputGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IInputGroupInfo, VideoOS.Platform.SDK.Interface.IGroupInfo {
        
        private InputGroupInfo[] InputGroupsField;
        
        private System.Guid[] InputsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroupInfo[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IInputGroupInfo[] VideoOS.Platform.SDK.Interface.IInputGroupInfo.InputGroups
        {
            get
            {
                return this.InputGroups;
            }
            set
            {
                this.InputGroups = (InputGroupInfo[])value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class LicenseInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ILicenseInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DataField;
        
        private System.Guid LicenseIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LicenseId {
            get {
                return this.LicenseIdField;
            }
            set {
                this.LicenseIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatrixMonitorInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class MatrixMonitorInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMatrixMonitorInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DisplayNameField;
        
        private System.Guid MatrixMonitorIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MatrixMonitorId {
            get {
                return this.MatrixMonitorIdField;
            }
            set {
                this.MatrixMonitorIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataDeviceGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class MetadataDeviceGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo, VideoOS.Platform.SDK.Interface.IGroupInfo {
        
        private MetadataDeviceGroupInfo[] MetadataDeviceGroupsField;
        
        private System.Guid[] MetadataDevicesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MetadataDeviceGroupInfo[] MetadataDeviceGroups {
            get {
                return this.MetadataDeviceGroupsField;
            }
            set {
                this.MetadataDeviceGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] MetadataDevices {
            get {
                return this.MetadataDevicesField;
            }
            set {
                this.MetadataDevicesField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo[] VideoOS.Platform.SDK.Interface.IMetadataDeviceGroupInfo.MetadataDeviceGroups
        {
            get
            {
                return this.MetadataDeviceGroups;
            }
            set
            {
                this.MetadataDeviceGroups = (MetadataDeviceGroupInfo[])value;
            }
        }
    }
}
