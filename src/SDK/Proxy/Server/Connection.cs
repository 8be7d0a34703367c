using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VideoOS.Platform.SDK.Proxy.Server {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedDataResult : VideoOS.Platform.SDK.Interface.IMarkedDataResult {

        private MarkedData markedDataField;

        private FaultDevice[] faultDevicesField;

        private ResultStatus statusField;

        VideoOS.Platform.SDK.Interface.IFaultDevice[] VideoOS.Platform.SDK.Interface.IMarkedDataResult.FaultDevices {
            get => this.FaultDevices;
            set => this.FaultDevices = (FaultDevice[]) value;
        }

        VideoOS.Platform.SDK.Interface.IMarkedData VideoOS.Platform.SDK.Interface.IMarkedDataResult.MarkedData
        {
            get => this.MarkedData;
            set => this.MarkedData = (MarkedData) value;
        }

        VideoOS.Platform.SDK.Interface.IResultStatus VideoOS.Platform.SDK.Interface.IMarkedDataResult.Status {
            get {
                switch(this.Status) {
                    case ResultStatus.Undefined:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.Undefined;
                    case ResultStatus.Success:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.Success;
                    case ResultStatus.PartlySuccess:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.PartlySuccess;
                    case ResultStatus.Failed:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.Failed;
                    case ResultStatus.MarkedDataNotFound:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.MarkedDataNotFound;
                    case ResultStatus.FeatureNotLicensed:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.FeatureNotLicensed;
                    case ResultStatus.RecorderNotFound:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.RecorderNotFound;
                    case ResultStatus.ManagementServerUnavailable:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.ManagementServerUnavailable;
                    case ResultStatus.Unauthorized:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.Unauthorized;
                    default:
                        return VideoOS.Platform.SDK.Interface.IResultStatus.Undefined;  
                }
            }
            set {
                switch(value) {
                    case VideoOS.Platform.SDK.Interface.IResultStatus.Undefined:
                        this.Status = ResultStatus.Undefined;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.Success:
                        this.Status = ResultStatus.Success;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.PartlySuccess:
                        this.Status = ResultStatus.PartlySuccess;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.Failed:
                        this.Status = ResultStatus.Failed;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.MarkedDataNotFound:
                        this.Status = ResultStatus.MarkedDataNotFound;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.FeatureNotLicensed:
                        this.Status = ResultStatus.FeatureNotLicensed;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.RecorderNotFound:
                        this.Status = ResultStatus.RecorderNotFound;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.ManagementServerUnavailable:
                        this.Status = ResultStatus.ManagementServerUnavailable;
                        break;
                    case VideoOS.Platform.SDK.Interface.IResultStatus.Unauthorized:
                        this.Status = ResultStatus.Unauthorized;
                        break;
                    default:
                        this.Status = ResultStatus.Undefined;
                        break;
                }
            }
        }

        public MarkedData MarkedData {
            get => this.markedDataField;
            set => this.markedDataField = value;
        }
        
        public FaultDevice[] FaultDevices {
            get => this.faultDevicesField;
            set => this.faultDevicesField = value;
        }
        
        public ResultStatus Status {
            get => this.statusField;
            set => this.statusField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedData : VideoOS.Platform.SDK.Interface.IMarkedData {
        
        private System.Guid idField;
        
        private System.Guid[] deviceIdsField;
        
        private System.DateTime createdField;
        
        private System.DateTime lastModifiedField;
        
        private string referenceField;
        
        private string headerField;
        
        private string descriptionField;
        
        private string userField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime tagTimeField;
        
        private System.DateTime endTimeField;
        
        private bool useRetentionField;
        
        private System.DateTime retentionExpireField;
        
        private long retentionSizeField;
        
        private RetentionOption retentionOptionField;

        VideoOS.Platform.SDK.Interface.IRetentionOption VideoOS.Platform.SDK.Interface.IMarkedData.RetentionOption
        {
            get => this.RetentionOption;
            set => this.RetentionOption = (RetentionOption) value;
        }

        public System.Guid Id {
            get => this.idField;
            set => this.idField = value;
        }
        
        public System.Guid[] DeviceIds {
            get => this.deviceIdsField;
            set => this.deviceIdsField = value;
        }
        
        public System.DateTime Created {
            get => this.createdField;
            set => this.createdField = value;
        }
        
        public System.DateTime LastModified {
            get => this.lastModifiedField;
            set => this.lastModifiedField = value;
        }
        
        public string Reference {
            get => this.referenceField;
            set => this.referenceField = value;
        }
        
        public string Header {
            get => this.headerField;
            set => this.headerField = value;
        }
        
        public string Description {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }
        
        public string User {
            get => this.userField;
            set => this.userField = value;
        }
        
        public System.DateTime StartTime {
            get => this.startTimeField;
            set => this.startTimeField = value;
        }
        
        public System.DateTime TagTime {
            get => this.tagTimeField;
            set => this.tagTimeField = value;
        }
        
        public System.DateTime EndTime {
            get => this.endTimeField;
            set => this.endTimeField = value;
        }
        
        public bool UseRetention {
            get => this.useRetentionField;
            set => this.useRetentionField = value;
        }
        
        public System.DateTime RetentionExpire {
            get => this.retentionExpireField;
            set => this.retentionExpireField = value;
        }
        
        public long RetentionSize {
            get => this.retentionSizeField;
            set => this.retentionSizeField = value;
        }
        
        public RetentionOption RetentionOption {
            get => this.retentionOptionField;
            set => this.retentionOptionField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class FaultDevice : VideoOS.Platform.SDK.Interface.IFaultDevice {
        
        private System.Guid deviceIdField;
        
        private int errorCodeField;
        
        private string messageField;
        
        private object sourceField;
        
        public System.Guid DeviceId {
            get => this.deviceIdField;
            set => this.deviceIdField = value;
        }
        
        public int ErrorCode {
            get => this.errorCodeField;
            set => this.errorCodeField = value;
        }
        
        public string Message {
            get => this.messageField;
            set => this.messageField = value;
        }
        
        public object Source {
            get => this.sourceField;
            set => this.sourceField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class RetentionOption : VideoOS.Platform.SDK.Interface.IRetentionOption {
        
        private int retentionUnitsField;
        
        private RetentionOptionType retentionOptionTypeField;

        VideoOS.Platform.SDK.Interface.RetentionOptionType VideoOS.Platform.SDK.Interface.IRetentionOption.RetentionOptionType {
            get {
                switch (this.RetentionOptionType) {
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Unused:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Unused;
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Days:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Days;
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Weeks:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Weeks;
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Months:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Months;
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Years:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Years;
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.UserDefined:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.UserDefined;
                    case VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Indefinite:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Indefinite;
                    default:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Unused;
                }
            }
            set {
                switch (value) {
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Unused:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Unused;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Days:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Days;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Weeks:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Weeks;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Months:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Months;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Years:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Years;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.UserDefined:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.UserDefined;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Indefinite:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Indefinite;
                        break;
                    default:
                        this.RetentionOptionType = VideoOS.Platform.SDK.Proxy.Server.RetentionOptionType.Unused;
                        break;
                }
            }
        }

        public int RetentionUnits {
            get => this.retentionUnitsField;
            set => this.retentionUnitsField = value;
        }
        
        public RetentionOptionType RetentionOptionType {
            get => this.retentionOptionTypeField;
            set => this.retentionOptionTypeField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CameraGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.ICameraGroupInfo {
        
        private CameraGroupInfo[] cameraGroupsField;
        
        private System.Guid[] camerasField;

        VideoOS.Platform.SDK.Interface.ICameraGroupInfo[] VideoOS.Platform.SDK.Interface.ICameraGroupInfo.CameraGroups {
            get => this.CameraGroups;
            set => this.CameraGroups = (CameraGroupInfo[]) value;
        }

        public CameraGroupInfo[] CameraGroups {
            get => this.cameraGroupsField;
            set => this.cameraGroupsField = value;
        }
        
        public System.Guid[] Cameras {
            get => this.camerasField;
            set => this.camerasField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CameraInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MicrophoneInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpeakerInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutputInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InputInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public abstract class DeviceInfo : VideoOS.Platform.SDK.Interface.IDeviceInfo {
        
        private System.Guid recorderIdField;
        
        private System.Guid hardwareIdField;
        
        private System.Guid deviceIdField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string shortcutField;
        
        private int deviceIndexField;
        
        private string gisPointField;
        
        private string shortNameField;

        private int iconField;
        
        private double coverageDirectionField;
        
        private double coverageDepthField;
        
        private double coverageFieldOfViewField;
        
        public System.Guid RecorderId {
            get => this.recorderIdField;
            set => this.recorderIdField = value;
        }
        
        public System.Guid HardwareId {
            get => this.hardwareIdField;
            set => this.hardwareIdField = value;
        }
        
        public System.Guid DeviceId {
            get => this.deviceIdField;
            set => this.deviceIdField = value;
        }
        
        public string Name {
            get => this.nameField;
            set => this.nameField = value;
        }
        
        public string Description {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }
        
        public string Shortcut {
            get => this.shortcutField;
            set => this.shortcutField = value;
        }
        
        public int DeviceIndex {
            get => this.deviceIndexField;
            set => this.deviceIndexField = value;
        }
        
        public string GisPoint {
            get => this.gisPointField;
            set => this.gisPointField = value;
        }
        
        public string ShortName {
            get => this.shortNameField;
            set => this.shortNameField = value;
        }
        
        public int Icon {
            get => this.iconField;
            set => this.iconField = value;
        }
        
        public double CoverageDirection {
            get => this.coverageDirectionField;
            set => this.coverageDirectionField = value;
        }
        
        public double CoverageDepth {
            get => this.coverageDepthField;
            set => this.coverageDepthField = value;
        }
        
        public double CoverageFieldOfView {
            get => this.coverageFieldOfViewField;
            set => this.coverageFieldOfViewField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CameraInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.ICameraInfo {
        
        private double maxFPSField;
        
        private bool browsableStreamField;
        
        private StreamInfo[] streamsField;
        
        private TrackInfo[] tracksField;
        
        private CameraSecurityInfo cameraSecurityField;
        
        private PtzInfo ptzSettingsField;
        
        private IpixInfo ipixSettingsField;
        
        private PanoramicLensInfo panoramicLensSettingsField;
        
        private bool multicastEnabledField;
        
        private bool edgeStorageSupportedField;
        
        private bool edgeStoragePlaybackField;
        
        private int stopManualRecordingSecondsField;

        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks {
            get => this.Tracks;
            set => this.Tracks = (TrackInfo[]) value;
        }

        VideoOS.Platform.SDK.Interface.IStreamInfo[] VideoOS.Platform.SDK.Interface.ICameraInfo.Streams {
            get => this.Streams;
            set => this.Streams = (StreamInfo[]) value;
        }

        VideoOS.Platform.SDK.Interface.ICameraSecurityInfo VideoOS.Platform.SDK.Interface.ICameraInfo.CameraSecurity {
            get => this.CameraSecurity;
            set => this.CameraSecurity = (CameraSecurityInfo) value;
        }

        VideoOS.Platform.SDK.Interface.IPtzInfo VideoOS.Platform.SDK.Interface.ICameraInfo.PtzSettings {
            get => this.PtzSettings;
            set => this.PtzSettings = (PtzInfo) value;
        }

        VideoOS.Platform.SDK.Interface.IIpixInfo VideoOS.Platform.SDK.Interface.ICameraInfo.IpixSettings {
            get => this.IpixSettings;
            set => this.IpixSettings = (IpixInfo) value;
        }

        VideoOS.Platform.SDK.Interface.IPanoramicLensInfo VideoOS.Platform.SDK.Interface.ICameraInfo.PanoramicLensSettings {
            get => this.PanoramicLensSettings;
            set => this.PanoramicLensSettings = (PanoramicLensInfo) value;
        }

        public double MaxFPS {
            get => this.maxFPSField;
            set => this.maxFPSField = value;
        }
        
        public bool BrowsableStream {
            get => this.browsableStreamField;
            set => this.browsableStreamField = value;
        }
        
        public StreamInfo[] Streams {
            get => this.streamsField;
            set => this.streamsField = value;
        }
        
        public TrackInfo[] Tracks {
            get => this.tracksField;
            set => this.tracksField = value;
        }
        
        public CameraSecurityInfo CameraSecurity {
            get => this.cameraSecurityField;
            set => this.cameraSecurityField = value;
        }
        
        public PtzInfo PtzSettings {
            get => this.ptzSettingsField;
            set => this.ptzSettingsField = value;
        }
        
        public IpixInfo IpixSettings {
            get => this.ipixSettingsField;
            set => this.ipixSettingsField = value;
        }
        
        public PanoramicLensInfo PanoramicLensSettings {
            get => this.panoramicLensSettingsField;
            set => this.panoramicLensSettingsField = value;
        }
        
        public bool MulticastEnabled {
            get => this.multicastEnabledField;
            set => this.multicastEnabledField = value;
        }
        
        public bool EdgeStorageSupported {
            get => this.edgeStorageSupportedField;
            set => this.edgeStorageSupportedField = value;
        }
        
        public bool EdgeStoragePlayback {
            get => this.edgeStoragePlaybackField;
            set => this.edgeStoragePlaybackField = value;
        }
        
        public int StopManualRecordingSeconds {
            get => this.stopManualRecordingSecondsField;
            set => this.stopManualRecordingSecondsField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CameraSecurityInfo : VideoOS.Platform.SDK.Interface.ICameraSecurityInfo {
        
        private bool liveField;
        
        private bool browseField;
        
        private bool exportAviField;
        
        private bool exportJpegField;
        
        private bool smartSearchField;
        
        private bool getSequencesField;
        
        private bool exportDatabaseField;
        
        private bool startRecordingField;
        
        private bool stopRecordingField;
        
        private PtzSecurityInfo ptzSecurityField;
        
        private bool bookmarkViewField;
        
        private bool bookmarkAddField;
        
        private bool bookmarkEditField;
        
        private bool bookmarkDeleteField;
        
        private bool retentionViewField;
        
        private bool retentionCreateField;
        
        private bool retentionRemoveField;
        
        private bool managePresetsField;
        
        private bool managePatrollingProfilesField;
        
        private bool retrieveEdgeRecordingsField;

        VideoOS.Platform.SDK.Interface.IPtzSecurityInfo VideoOS.Platform.SDK.Interface.ICameraSecurityInfo.PtzSecurity {
            get => this.PtzSecurity;
            set => this.PtzSecurity = (PtzSecurityInfo) value;
        }

        public bool Live {
            get => this.liveField;
            set => this.liveField = value;
        }
        
        public bool Browse {
            get => this.browseField;
            set => this.browseField = value;
        }
        
        public bool ExportAvi {
            get => this.exportAviField;
            set => this.exportAviField = value;
        }
        
        public bool ExportJpeg {
            get => this.exportJpegField;
            set => this.exportJpegField = value;
        }
        
        public bool SmartSearch {
            get => this.smartSearchField;
            set => this.smartSearchField = value;
        }
        
        public bool GetSequences {
            get => this.getSequencesField;
            set => this.getSequencesField = value;
        }
        
        public bool ExportDatabase {
            get => this.exportDatabaseField;
            set => this.exportDatabaseField = value;
        }
        
        public bool StartRecording {
            get => this.startRecordingField;
            set => this.startRecordingField = value;
        }
        
        public bool StopRecording {
            get => this.stopRecordingField;
            set => this.stopRecordingField = value;
        }
        
        public PtzSecurityInfo PtzSecurity {
            get => this.ptzSecurityField;
            set => this.ptzSecurityField = value;
        }
        
        public bool BookmarkView {
            get => this.bookmarkViewField;
            set => this.bookmarkViewField = value;
        }
        
        public bool BookmarkAdd {
            get => this.bookmarkAddField;
            set => this.bookmarkAddField = value;
        }
        
        public bool BookmarkEdit {
            get => this.bookmarkEditField;
            set => this.bookmarkEditField = value;
        }
        
        public bool BookmarkDelete {
            get => this.bookmarkDeleteField;
            set => this.bookmarkDeleteField = value;
        }
        
        public bool RetentionView {
            get => this.retentionViewField;
            set => this.retentionViewField = value;
        }
        
        public bool RetentionCreate {
            get => this.retentionCreateField;
            set => this.retentionCreateField = value;
        }
        
        public bool RetentionRemove {
            get => this.retentionRemoveField;
            set => this.retentionRemoveField = value;
        }
        
        public bool ManagePresets {
            get => this.managePresetsField;
            set => this.managePresetsField = value;
        }
        
        public bool ManagePatrollingProfiles {
            get => this.managePatrollingProfilesField;
            set => this.managePatrollingProfilesField = value;
        }
        
        public bool RetrieveEdgeRecordings {
            get => this.retrieveEdgeRecordingsField;
            set => this.retrieveEdgeRecordingsField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CapabilityInfo : VideoOS.Platform.SDK.Interface.ICapabilityInfo {
        
        private System.Guid capabilityIdField;
        
        private string nameField;
        
        private bool absoluteField;
        
        private bool relativeField;
        
        private bool startField;
        
        private bool stopField;
        
        private bool speedField;
        
        private bool automaticField;
        
        public System.Guid CapabilityId {
            get => this.capabilityIdField;
            set => this.capabilityIdField = value;
        }
        
        public string Name {
            get => this.nameField;
            set => this.nameField = value;
        }
        
        public bool Absolute {
            get => this.absoluteField;
            set => this.absoluteField = value;
        }
        
        public bool Relative {
            get => this.relativeField;
            set => this.relativeField = value;
        }
        
        public bool Start {
            get => this.startField;
            set => this.startField = value;
        }
        
        public bool Stop {
            get => this.stopField;
            set => this.stopField = value;
        }
        
        public bool Speed {
            get => this.speedField;
            set => this.speedField = value;
        }
        
        public bool Automatic {
            get => this.automaticField;
            set => this.automaticField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class Change : VideoOS.Platform.SDK.Interface.IChange {
        
        private ChangeType changeTypeField;
        
        private string idField;

        VideoOS.Platform.SDK.Interface.IChangeType VideoOS.Platform.SDK.Interface.IChange.ChangeType {
            get => this.ChangeType;
            set => this.ChangeType = (ChangeType) value;
        }

        public System.DateTime Time {
            get;
            set;
        }
        
        public ChangeType ChangeType {
            get => this.changeTypeField;
            set => this.changeTypeField = value;
        }
        
        public string Id {
            get => this.idField;
            set => this.idField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ChangeType : VideoOS.Platform.SDK.Interface.IChangeType {
        
        private bool recorderField;
        
        private bool hardwareField;
        
        public bool Recorder {
            get => this.recorderField;
            set => this.recorderField = value;
        }
        
        public bool Hardware {
            get => this.hardwareField;
            set => this.hardwareField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    public class CheckSmartClientVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.ICheckSmartClientVersionCompletedEventArgs {

        private object[] results;

        VideoOS.Platform.SDK.Interface.ISmartClientVersion VideoOS.Platform.SDK.Interface.ICheckSmartClientVersionCompletedEventArgs.Result {
            get => this.Result;
        }

        internal CheckSmartClientVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SmartClientVersion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SmartClientVersion)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ClientProfile : VideoOS.Platform.SDK.Interface.IClientProfile {
        
        private System.Guid idField;
        
        private string nameField;
        
        private string descriptionField;
        
        private System.DateTime lastModifiedField;
        
        private System.DateTime settingsLastModifiedField;
        
        private ClientProfileSetting[] clientProfileSettingsField;

        VideoOS.Platform.SDK.Interface.IClientProfileSetting[] VideoOS.Platform.SDK.Interface.IClientProfile.ClientProfileSettings {
            get => this.ClientProfileSettings;
            set => this.ClientProfileSettings = (ClientProfileSetting[]) value;
        }

        public System.Guid Id {
            get => this.idField;
            set => this.idField = value;
        }
        
        public string Name {
            get => this.nameField;
            set => this.nameField = value;
        }
        
        public string Description {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }
        
        public System.DateTime LastModified {
            get => this.lastModifiedField;
            set => this.lastModifiedField = value;
        }
        
        public System.DateTime SettingsLastModified {
            get => this.settingsLastModifiedField;
            set => this.settingsLastModifiedField = value;
        }
        
        public ClientProfileSetting[] ClientProfileSettings {
            get => this.clientProfileSettingsField;
            set => this.clientProfileSettingsField = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ClientProfileSetting : VideoOS.Platform.SDK.Interface.IClientProfileSetting {
        
        private string keyField;
        
        private string valueField;
        
        private bool lockedField;
        
        public string Key {
            get => this.keyField;
            set => this.keyField = value;
        }
        
        public string Value {
            get => this.valueField;
            set => this.valueField = value;
        }
        
        public bool Locked {
            get => this.lockedField;
            set => this.lockedField = value;
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class RetentionSettingInfo : VideoOS.Platform.SDK.Interface.IRetentionSettingInfo {
        
        private RetentionOption[] retentionOptionsField;

        VideoOS.Platform.SDK.Interface.IRetentionOption[] VideoOS.Platform.SDK.Interface.IRetentionSettingInfo.RetentionOptions {
            get => this.RetentionOptions;
            set => this.RetentionOptions = (RetentionOption[]) value;
        }

        public RetentionOption[] RetentionOptions {
            get => this.retentionOptionsField;
            set => this.retentionOptionsField = value;
        }
    }
}
