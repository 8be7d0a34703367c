using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Proxy.Server {

    /// <remarks/>
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage()]
    [Serializable()]
    [XmlType(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class ConfigurationInfo : IConfigurationInfo {
        
        private System.Guid serverIdField;

        private string serverNameField;

        private string serverDescriptionField;

        private ServerOption[] serverOptionsField;

        private RecorderInfo[] recordersField;

        private ApplicationSecurityInfo applicationAccessField;

        private int failoverCheckIntervalField;

        private LicenseInfo[] licensesField;

        private DeviceMappingInfo[] deviceMappingsField;

        private CameraGroupInfo[] cameraGroupsField;

        private InputGroupInfo[] inputGroupsField;

        private OutputGroupInfo[] outputGroupsField;

        private MicrophoneGroupInfo[] microphoneGroupsField;

        private SpeakerGroupInfo[] speakerGroupsField;

        private EventTypeGroupInfo[] eventTypeGroupsField;

        private EventTypeInfo[] eventTypesField;

        private SystemEventTypeInfo[] systemEventTypesField;

        private AlertTypeGroupInfo[] alertTypeGroupsField;

        private AlertTypeInfo[] alertTypesField;

        private MatrixMonitorInfo[] matrixMonitorsField;

        private BookmarkSettingInfo bookmarkSettingsField;

        private RetentionSettingInfo retentionSettingsField;
        IRetentionSettingInfo IConfigurationInfo.RetentionSettings
        {
            get { return RetentionSettings; }
            set { RetentionSettings = (RetentionSettingInfo)value; }
        }

        IServerOption[] IConfigurationInfo.ServerOptions
        {
            get { return ServerOptions; }
            set { if (value == null)
                      throw new ArgumentNullException("IConfigurationInfo.ServerOptions");
                  ServerOptions = value.OfType<ServerOption>().Where(i => ServerOptionUtility.IsValid(i)).ToArray(); }
        }

        IRecorderInfo[] IConfigurationInfo.Recorders
        {
            get { return Recorders; }
            set { Recorders = (RecorderInfo[])value; }
        }
        IApplicationSecurityInfo IConfigurationInfo.ApplicationAccess
        {
            get { return ApplicationAccess; }
            set { ApplicationAccess = (ApplicationSecurityInfo)value; }
        }

        ILicenseInfo[] IConfigurationInfo.Licenses
        {
            get { return Licenses; }
            set { Licenses = (LicenseInfo[])value; }
        }
        IDeviceMappingInfo[] IConfigurationInfo.DeviceMappings
        {
            get { return DeviceMappings; }
            set { DeviceMappings = (DeviceMappingInfo[])value; }
        }

        ICameraGroupInfo[] IConfigurationInfo.CameraGroups
        {
            get { return CameraGroups; }
            set { CameraGroups = (CameraGroupInfo[])value; }
        }

        IInputGroupInfo[] IConfigurationInfo.InputGroups
        {
            get { return InputGroups; }
            set { InputGroups = (InputGroupInfo[])value; }
        }

        IOutputGroupInfo[] IConfigurationInfo.OutputGroups
        {
            get { return OutputGroups; }
            set { OutputGroups = (OutputGroupInfo[])value; }
        }

        IMicrophoneGroupInfo[] IConfigurationInfo.MicrophoneGroups
        {
            get { return MicrophoneGroups; }
            set { MicrophoneGroups = (MicrophoneGroupInfo[])value; }
        }

        ISpeakerGroupInfo[] IConfigurationInfo.SpeakerGroups
        {
            get { return SpeakerGroups; }
            set { SpeakerGroups = (SpeakerGroupInfo[])value; }
        }

        IMetadataDeviceGroupInfo[] IConfigurationInfo.MetadataDeviceGroups
        {
            get { return MetadataDeviceGroups; }
            set { MetadataDeviceGroups = (MetadataDeviceGroupInfo[])value; }
        }

        /// <remarks/>
        public MetadataDeviceGroupInfo[] MetadataDeviceGroups { get; set; }

        IEventTypeGroupInfo[] IConfigurationInfo.EventTypeGroups
        {
            get { return EventTypeGroups; }
            set { EventTypeGroups = (EventTypeGroupInfo[])value; }
        }

        IEventTypeInfo[] IConfigurationInfo.EventTypes
        {
            get { return EventTypes; }
            set { EventTypes = (EventTypeInfo[])value; }
        }

        ISystemEventTypeInfo[] IConfigurationInfo.SystemEventTypes
        {
            get { return SystemEventTypes; }
            set { SystemEventTypes = (SystemEventTypeInfo[])value; }
        }

        IAlertTypeGroupInfo[] IConfigurationInfo.AlertTypeGroups
        {
            get { return AlertTypeGroups; }
            set { AlertTypeGroups = (AlertTypeGroupInfo[])value; }
        }

        IAlertTypeInfo[] IConfigurationInfo.AlertTypes
        {
            get { return AlertTypes; }
            set { AlertTypes = (AlertTypeInfo[])value; }
        }

        IMatrixMonitorInfo[] IConfigurationInfo.MatrixMonitors
        {
            get { return MatrixMonitors; }
            set { MatrixMonitors = (MatrixMonitorInfo[])value; }
        }

        IBookmarkSettingInfo IConfigurationInfo.BookmarkSettings
        {
            get { return BookmarkSettings; }
            set { BookmarkSettings = (BookmarkSettingInfo)value; }
        }
        
        /// <remarks/>
        public System.Guid ServerId {
            get { return this.serverIdField; }
            set { this.serverIdField = value; }
        }
        
        /// <remarks/>
        public string ServerName {
            get { return this.serverNameField; }
            set { this.serverNameField = value; }
        }
        
        /// <remarks/>
        public string ServerDescription {
            get { return this.serverDescriptionField; }
            set { this.serverDescriptionField = value; }
        }
        
        /// <remarks/>
        public ServerOption[] ServerOptions {
            get { return this.serverOptionsField; }
            set { this.serverOptionsField = value; }
        }
        
        /// <remarks/>
        public RecorderInfo[] Recorders {
            get { return this.recordersField; }
            set { this.recordersField = value; }
        }
        
        /// <remarks/>
        public ApplicationSecurityInfo ApplicationAccess {
            get { return this.applicationAccessField; }
            set { this.applicationAccessField = value; }
        }
        
        /// <remarks/>
        public int FailoverCheckInterval {
            get { return this.failoverCheckIntervalField; }
            set { this.failoverCheckIntervalField = value; }
        }
        
        /// <remarks/>
        public LicenseInfo[] Licenses {
            get { return this.licensesField; }
            set { this.licensesField = value; }
        }
        
        /// <remarks/>
        public DeviceMappingInfo[] DeviceMappings {
            get { return this.deviceMappingsField; }
            set { this.deviceMappingsField = value; }
        }
        
        /// <remarks/>
        public CameraGroupInfo[] CameraGroups {
            get { return this.cameraGroupsField; }
            set { this.cameraGroupsField = value; }
        }
        
        /// <remarks/>
        public InputGroupInfo[] InputGroups {
            get { return this.inputGroupsField; }
            set { this.inputGroupsField = value; }
        }
        
        /// <remarks/>
        public OutputGroupInfo[] OutputGroups {
            get { return this.outputGroupsField; }
            set { this.outputGroupsField = value; }
        }
        
        /// <remarks/>
        public MicrophoneGroupInfo[] MicrophoneGroups {
            get { return this.microphoneGroupsField; }
            set { this.microphoneGroupsField = value; }
        }
        
        /// <remarks/>
        public SpeakerGroupInfo[] SpeakerGroups {
            get { return this.speakerGroupsField; }
            set { this.speakerGroupsField = value; }
        }
        
        /// <remarks/>
        public EventTypeGroupInfo[] EventTypeGroups {
            get { return this.eventTypeGroupsField; }
            set { this.eventTypeGroupsField = value; }
        }
        
        /// <remarks/>
        public EventTypeInfo[] EventTypes {
            get { return this.eventTypesField; }
            set { this.eventTypesField = value; }
        }
        
        /// <remarks/>
        public SystemEventTypeInfo[] SystemEventTypes {
            get { return this.systemEventTypesField; }
            set { this.systemEventTypesField = value; }
        }
        
        /// <remarks/>
        public AlertTypeGroupInfo[] AlertTypeGroups {
            get { return this.alertTypeGroupsField; }
            set { this.alertTypeGroupsField = value; }
        }
        
        /// <remarks/>
        public AlertTypeInfo[] AlertTypes {
            get { return this.alertTypesField; }
            set { this.alertTypesField = value; }
        }
        
        /// <remarks/>
        public MatrixMonitorInfo[] MatrixMonitors {
            get { return this.matrixMonitorsField; }
            set { this.matrixMonitorsField = value; }
        }
        
        /// <remarks/>
        public BookmarkSettingInfo BookmarkSettings {
            get { return this.bookmarkSettingsField; }
            set { this.bookmarkSettingsField = value; }
        }
        
        /// <remarks/>
        public RetentionSettingInfo RetentionSettings {
            get { return this.retentionSettingsField; }
            set { this.retentionSettingsField = value; }
        }
    }
}
