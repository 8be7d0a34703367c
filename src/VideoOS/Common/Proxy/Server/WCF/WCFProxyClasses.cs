namespace VideoOS.Common.Proxy.Server.WCF {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataDeviceInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class MetadataDeviceInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo, VideoOS.Platform.SDK.Interface.IMediaDeviceInfo, VideoOS.Platform.SDK.Interface.IDeviceInfo {

        private bool EdgeStoragePlaybackField;

        private bool EdgeStorageSupportedField;

        private MetadataDeviceSecurityInfo MetadataDeviceSecurityField;

        private MetadataTypeInfo[] MetadataTypesField;

        private bool MulticastEnabledField;

        private int StopManualRecordingSecondsField;

        private TrackInfo[] TracksField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStoragePlayback {
            get {
                return this.EdgeStoragePlaybackField;
            }
            set {
                this.EdgeStoragePlaybackField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStorageSupported {
            get {
                return this.EdgeStorageSupportedField;
            }
            set {
                this.EdgeStorageSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MetadataDeviceSecurityInfo MetadataDeviceSecurity {
            get {
                return this.MetadataDeviceSecurityField;
            }
            set {
                this.MetadataDeviceSecurityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MetadataTypeInfo[] MetadataTypes {
            get {
                return this.MetadataTypesField;
            }
            set {
                this.MetadataTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MulticastEnabled {
            get {
                return this.MulticastEnabledField;
            }
            set {
                this.MulticastEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StopManualRecordingSeconds {
            get {
                return this.StopManualRecordingSecondsField;
            }
            set {
                this.StopManualRecordingSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackInfo[] Tracks {
            get {
                return this.TracksField;
            }
            set {
                this.TracksField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks {
            get { return Tracks; }
            set { Tracks = (TrackInfo[]) value; }
        }

        VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo.MetadataDeviceSecurity {
            get { return MetadataDeviceSecurity; }
            set { MetadataDeviceSecurity = (MetadataDeviceSecurityInfo) value; }
        }

        VideoOS.Platform.SDK.Interface.IMetadataTypeInfo[] VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo.MetadataTypes {
            get { return MetadataTypes; }
            set { MetadataTypes = (MetadataTypeInfo[]) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MicrophoneInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class MicrophoneInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IMicrophoneInfo, VideoOS.Platform.SDK.Interface.IMediaDeviceInfo, VideoOS.Platform.SDK.Interface.IDeviceInfo {

        private bool EdgeStoragePlaybackField;

        private bool EdgeStorageSupportedField;

        private MicrophoneSecurityInfo MicrophoneSecurityField;

        private bool MulticastEnabledField;

        private int StopManualRecordingSecondsField;

        private TrackInfo[] TracksField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStoragePlayback {
            get {
                return this.EdgeStoragePlaybackField;
            }
            set {
                this.EdgeStoragePlaybackField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStorageSupported {
            get {
                return this.EdgeStorageSupportedField;
            }
            set {
                this.EdgeStorageSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MicrophoneSecurityInfo MicrophoneSecurity {
            get {
                return this.MicrophoneSecurityField;
            }
            set {
                this.MicrophoneSecurityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MulticastEnabled {
            get {
                return this.MulticastEnabledField;
            }
            set {
                this.MulticastEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StopManualRecordingSeconds {
            get {
                return this.StopManualRecordingSecondsField;
            }
            set {
                this.StopManualRecordingSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackInfo[] Tracks {
            get {
                return this.TracksField;
            }
            set {
                this.TracksField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks {
            get { return Tracks; }
            set { Tracks = (TrackInfo[]) value; }
        }

        VideoOS.Platform.SDK.Interface.IMicrophoneSecurityInfo VideoOS.Platform.SDK.Interface.IMicrophoneInfo.MicrophoneSecurity {
            get { return MicrophoneSecurity; }
            set { MicrophoneSecurity = (MicrophoneSecurityInfo) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class OutputInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IOutputInfo, VideoOS.Platform.SDK.Interface.IDeviceInfo {

        private OutputSecurityInfo OutputSecurityField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputSecurityInfo OutputSecurity {
            get {
                return this.OutputSecurityField;
            }
            set {
                this.OutputSecurityField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IOutputSecurityInfo VideoOS.Platform.SDK.Interface.IOutputInfo.OutputSecurity {
            get { return OutputSecurity; }
            set { OutputSecurity = (OutputSecurityInfo) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakerInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class SpeakerInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.ISpeakerInfo, VideoOS.Platform.SDK.Interface.IMediaDeviceInfo, VideoOS.Platform.SDK.Interface.IDeviceInfo {

        private bool EdgeStoragePlaybackField;

        private bool EdgeStorageSupportedField;

        private bool MulticastEnabledField;

        private SpeakerSecurityInfo SpeakerSecurityField;

        private int StopManualRecordingSecondsField;

        private TrackInfo[] TracksField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStoragePlayback {
            get {
                return this.EdgeStoragePlaybackField;
            }
            set {
                this.EdgeStoragePlaybackField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStorageSupported {
            get {
                return this.EdgeStorageSupportedField;
            }
            set {
                this.EdgeStorageSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MulticastEnabled {
            get {
                return this.MulticastEnabledField;
            }
            set {
                this.MulticastEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SpeakerSecurityInfo SpeakerSecurity {
            get {
                return this.SpeakerSecurityField;
            }
            set {
                this.SpeakerSecurityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StopManualRecordingSeconds {
            get {
                return this.StopManualRecordingSecondsField;
            }
            set {
                this.StopManualRecordingSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackInfo[] Tracks {
            get {
                return this.TracksField;
            }
            set {
                this.TracksField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks {
            get { return Tracks; }
            set { Tracks = (TrackInfo[]) value; }
        }

        VideoOS.Platform.SDK.Interface.ISpeakerSecurityInfo VideoOS.Platform.SDK.Interface.ISpeakerInfo.SpeakerSecurity {
            get { return SpeakerSecurity; }
            set { SpeakerSecurity = (SpeakerSecurityInfo) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class CameraSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ICameraSecurityInfo, VideoOS.Platform.SDK.Interface.IDeviceSecurityInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool BookmarkAddField;

        private bool BookmarkDeleteField;

        private bool BookmarkEditField;

        private bool BookmarkViewField;

        private bool BrowseField;

        private bool ExportAviField;

        private bool ExportDatabaseField;

        private bool ExportJpegField;

        private bool GetSequencesField;

        private bool LiveField;

        private bool ManagePatrollingProfilesField;

        private bool ManagePresetLocksField;

        private bool ManagePresetsField;

        private PtzSecurityInfo PtzSecurityField;

        private bool RetentionCreateField;

        private bool RetentionRemoveField;

        private bool RetentionViewField;

        private bool RetrieveEdgeRecordingsField;

        private bool SmartSearchField;

        private bool StartRecordingField;

        private bool StopRecordingField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkAdd {
            get {
                return this.BookmarkAddField;
            }
            set {
                this.BookmarkAddField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkDelete {
            get {
                return this.BookmarkDeleteField;
            }
            set {
                this.BookmarkDeleteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkEdit {
            get {
                return this.BookmarkEditField;
            }
            set {
                this.BookmarkEditField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkView {
            get {
                return this.BookmarkViewField;
            }
            set {
                this.BookmarkViewField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Browse {
            get {
                return this.BrowseField;
            }
            set {
                this.BrowseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportAvi {
            get {
                return this.ExportAviField;
            }
            set {
                this.ExportAviField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportDatabase {
            get {
                return this.ExportDatabaseField;
            }
            set {
                this.ExportDatabaseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportJpeg {
            get {
                return this.ExportJpegField;
            }
            set {
                this.ExportJpegField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetSequences {
            get {
                return this.GetSequencesField;
            }
            set {
                this.GetSequencesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Live {
            get {
                return this.LiveField;
            }
            set {
                this.LiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagePatrollingProfiles {
            get {
                return this.ManagePatrollingProfilesField;
            }
            set {
                this.ManagePatrollingProfilesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagePresetLocks {
            get {
                return this.ManagePresetLocksField;
            }
            set {
                this.ManagePresetLocksField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagePresets {
            get {
                return this.ManagePresetsField;
            }
            set {
                this.ManagePresetsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PtzSecurityInfo PtzSecurity {
            get {
                return this.PtzSecurityField;
            }
            set {
                this.PtzSecurityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionCreate {
            get {
                return this.RetentionCreateField;
            }
            set {
                this.RetentionCreateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionRemove {
            get {
                return this.RetentionRemoveField;
            }
            set {
                this.RetentionRemoveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionView {
            get {
                return this.RetentionViewField;
            }
            set {
                this.RetentionViewField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveEdgeRecordings {
            get {
                return this.RetrieveEdgeRecordingsField;
            }
            set {
                this.RetrieveEdgeRecordingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartSearch {
            get {
                return this.SmartSearchField;
            }
            set {
                this.SmartSearchField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRecording {
            get {
                return this.StartRecordingField;
            }
            set {
                this.StartRecordingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopRecording {
            get {
                return this.StopRecordingField;
            }
            set {
                this.StopRecordingField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IPtzSecurityInfo VideoOS.Platform.SDK.Interface.ICameraSecurityInfo.PtzSecurity {
            get { return PtzSecurity; }
            set { PtzSecurity = (PtzSecurityInfo) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IpixInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class IpixInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IIpixInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool CeilingMountedField;

        private HemisphereInfo HemisphereField;

        private PositionInfo HomepositionField;

        private bool IpixEnabledField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CeilingMounted {
            get {
                return this.CeilingMountedField;
            }
            set {
                this.CeilingMountedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HemisphereInfo Hemisphere {
            get {
                return this.HemisphereField;
            }
            set {
                this.HemisphereField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PositionInfo Homeposition {
            get {
                return this.HomepositionField;
            }
            set {
                this.HomepositionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IpixEnabled {
            get {
                return this.IpixEnabledField;
            }
            set {
                this.IpixEnabledField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IHemisphereInfo VideoOS.Platform.SDK.Interface.IIpixInfo.Hemisphere {
            get { return Hemisphere; }
            set { Hemisphere = (HemisphereInfo) value; }
        }

        VideoOS.Platform.SDK.Interface.IPositionInfo VideoOS.Platform.SDK.Interface.IIpixInfo.Homeposition {
            get { return Homeposition; }
            set { Homeposition = (PositionInfo) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PanoramicLensInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class PanoramicLensInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IPanoramicLensInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string CameraMountField;

        private ImmerVisionInfo ImmerVisionField;

        private bool PanoramicLensEnabledField;

        private string PanoramicLensTypeField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraMount {
            get {
                return this.CameraMountField;
            }
            set {
                this.CameraMountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImmerVisionInfo ImmerVision {
            get {
                return this.ImmerVisionField;
            }
            set {
                this.ImmerVisionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PanoramicLensEnabled {
            get {
                return this.PanoramicLensEnabledField;
            }
            set {
                this.PanoramicLensEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PanoramicLensType {
            get {
                return this.PanoramicLensTypeField;
            }
            set {
                this.PanoramicLensTypeField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IImmerVisionInfo VideoOS.Platform.SDK.Interface.IPanoramicLensInfo.ImmerVision {
            get { return ImmerVision; }
            set { ImmerVision = (ImmerVisionInfo) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PtzInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class PtzInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IPtzInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private CapabilityInfo[] CapabilitiesField;

        private bool EditPresetField;

        private bool IsCenterOnPositionInViewSupportedField;

        private bool IsPtzCenterAndZoomToRectangleSupportedField;

        private bool IsPtzDiagonalSupportedField;

        private bool IsPtzHomeSupportedField;

        private PresetInfo[] PresetsField;

        private bool PtzEnabledField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CapabilityInfo[] Capabilities {
            get {
                return this.CapabilitiesField;
            }
            set {
                this.CapabilitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditPreset {
            get {
                return this.EditPresetField;
            }
            set {
                this.EditPresetField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCenterOnPositionInViewSupported {
            get {
                return this.IsCenterOnPositionInViewSupportedField;
            }
            set {
                this.IsCenterOnPositionInViewSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPtzCenterAndZoomToRectangleSupported {
            get {
                return this.IsPtzCenterAndZoomToRectangleSupportedField;
            }
            set {
                this.IsPtzCenterAndZoomToRectangleSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPtzDiagonalSupported {
            get {
                return this.IsPtzDiagonalSupportedField;
            }
            set {
                this.IsPtzDiagonalSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPtzHomeSupported {
            get {
                return this.IsPtzHomeSupportedField;
            }
            set {
                this.IsPtzHomeSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PresetInfo[] Presets {
            get {
                return this.PresetsField;
            }
            set {
                this.PresetsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PtzEnabled {
            get {
                return this.PtzEnabledField;
            }
            set {
                this.PtzEnabledField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IPresetInfo[] VideoOS.Platform.SDK.Interface.IPtzInfo.Presets {
            get { return Presets; }
            set { Presets = (PresetInfo[]) value; }
        }

        VideoOS.Platform.SDK.Interface.ICapabilityInfo[] VideoOS.Platform.SDK.Interface.IPtzInfo.Capabilities {
            get { return Capabilities; }
            set { Capabilities = (CapabilityInfo[]) value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StreamInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class StreamInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IStreamInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool DefaultField;

        private string NameField;

        private System.Guid StreamIdField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Default {
            get {
                return this.DefaultField;
            }
            set {
                this.DefaultField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid StreamId {
            get {
                return this.StreamIdField;
            }
            set {
                this.StreamIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrackInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class TrackInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ITrackInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool EdgeField;

        private System.Guid TrackIdField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Edge {
            get {
                return this.EdgeField;
            }
            set {
                this.EdgeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TrackId {
            get {
                return this.TrackIdField;
            }
            set {
                this.TrackIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class InputSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IInputSecurityInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool ReadInputField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadInput {
            get {
                return this.ReadInputField;
            }
            set {
                this.ReadInputField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataDeviceSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class MetadataDeviceSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool BrowseField;

        private bool ExportDatabaseField;

        private bool GetSequencesField;

        private bool LiveField;

        private bool RetentionCreateField;

        private bool RetentionRemoveField;

        private bool RetentionViewField;

        private bool RetrieveEdgeRecordingsField;

        private bool StartRecordingField;

        private bool StopRecordingField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Browse {
            get {
                return this.BrowseField;
            }
            set {
                this.BrowseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportDatabase {
            get {
                return this.ExportDatabaseField;
            }
            set {
                this.ExportDatabaseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetSequences {
            get {
                return this.GetSequencesField;
            }
            set {
                this.GetSequencesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Live {
            get {
                return this.LiveField;
            }
            set {
                this.LiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionCreate {
            get {
                return this.RetentionCreateField;
            }
            set {
                this.RetentionCreateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionRemove {
            get {
                return this.RetentionRemoveField;
            }
            set {
                this.RetentionRemoveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionView {
            get {
                return this.RetentionViewField;
            }
            set {
                this.RetentionViewField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveEdgeRecordings {
            get {
                return this.RetrieveEdgeRecordingsField;
            }
            set {
                this.RetrieveEdgeRecordingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRecording {
            get {
                return this.StartRecordingField;
            }
            set {
                this.StartRecordingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopRecording {
            get {
                return this.StopRecordingField;
            }
            set {
                this.StopRecordingField = value;
            }
        }

        bool VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo.Browse {
            get { return Browse; }
            set { Browse = value; }
        }

        bool VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo.ExportDatabase {
            get { return ExportDatabase; }
            set { ExportDatabase = value; }
        }

        bool VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo.GetSequences {
            get { return GetSequences; }
            set { GetSequences = value; }
        }

        bool VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo.Live {
            get { return Live; }
            set { Live = value; }
        }

        bool VideoOS.Platform.SDK.Interface.IMetadataDeviceSecurityInfo.RetrieveEdgeRecordings {
            get { return RetrieveEdgeRecordings; }
            set { RetrieveEdgeRecordings = value; }
        }
    }
}
