using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using EventSource = VideoOS.Platform.SDK.Interface.EventSource;
 

namespace VideoOS.Platform.SDK.Proxy.Server {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ServerOption : VideoOS.Platform.SDK.Interface.IServerOption {
        
        private string keyField;
        
        private string valueField;
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RecorderInfo : VideoOS.Platform.SDK.Interface.IRecorderInfo {
        
        private System.Guid recorderIdField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string hostNameField;
        
        private string webServerUriField;
        
        private string timeZoneNameField;
        
        private int defaultRecordingTimeSecondsField;
        
        private string xmlEncodingField;
        
        private System.DateTime lastModifiedField;
        
        private CameraInfo[] camerasField;
        
        private InputInfo[] inputsField;
        
        private OutputInfo[] outputsField;
        
        private MicrophoneInfo[] microphonesField;
        
        private SpeakerInfo[] speakersField;
        
        private MetadataDeviceInfo[] metadataDevicesField;
        
        private HardwareInfo[] hardwareField;
        
        private System.Guid serviceIdField;
        
        public System.Guid RecorderId {
            get {
                return this.recorderIdField;
            }
            set {
                this.recorderIdField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        public string WebServerUri {
            get {
                return this.webServerUriField;
            }
            set {
                this.webServerUriField = value;
            }
        }
        
        public string TimeZoneName {
            get {
                return this.timeZoneNameField;
            }
            set {
                this.timeZoneNameField = value;
            }
        }
        
        public int DefaultRecordingTimeSeconds {
            get {
                return this.defaultRecordingTimeSecondsField;
            }
            set {
                this.defaultRecordingTimeSecondsField = value;
            }
        }
        
        public string XmlEncoding {
            get {
                return this.xmlEncodingField;
            }
            set {
                this.xmlEncodingField = value;
            }
        }
        
        public System.DateTime LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        public CameraInfo[] Cameras {
            get {
                return this.camerasField;
            }
            set {
                this.camerasField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ICameraInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Cameras {
            get {
                return this.Cameras;
            }
            set {
                Cameras = (CameraInfo[])value;
            }
        }

        public InputInfo[] Inputs {
            get {
                return this.inputsField;
            }
            set {
                this.inputsField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IInputInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Inputs {
            get {
                return this.Inputs;
            }
            set {
                Inputs = (InputInfo[])value;
            }
        }

        public OutputInfo[] Outputs {
            get {
                return this.outputsField;
            }
            set {
                this.outputsField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IOutputInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Outputs {
            get {
                return this.Outputs;
            }
            set {
                Outputs = (OutputInfo[])value;
            }
        }

        public MicrophoneInfo[] Microphones {
            get {
                return this.microphonesField;
            }
            set {
                this.microphonesField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IMicrophoneInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Microphones {
            get {
                return this.Microphones;
            }
            set {
                Microphones = (MicrophoneInfo[])value;
            }
        }

        public SpeakerInfo[] Speakers {
            get {
                return this.speakersField;
            }
            set {
                this.speakersField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ISpeakerInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Speakers {
            get {
                return this.Speakers;
            }
            set {
                Speakers = (SpeakerInfo[])value;
            }
        }
        
        public MetadataDeviceInfo[] MetadataDevices {
            get {
                return this.metadataDevicesField;
            }
            set {
                this.metadataDevicesField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.MetadataDevices {
            get {
                return this.MetadataDevices;
            }
            set {
                MetadataDevices = (MetadataDeviceInfo[])value;
            }
        }
        
        public HardwareInfo[] Hardware {
            get {
                return this.hardwareField;
            }
            set {
                this.hardwareField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IHardwareInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Hardware {
            get {
                return this.Hardware;
            }
            set {
                Hardware = (HardwareInfo[])value;
            }
        }
        
        public System.Guid ServiceId {
            get {
                return this.serviceIdField;
            }
            set {
                this.serviceIdField = value;
            }
        }

        public void RemoveCamera(System.Guid deviceId)
        {
            CameraInfo[] list1 = this.Cameras;
            Cameras = new CameraInfo[list1.Length - 1];
            for (int i0 = 0, j0 = 0; i0 < list1.Length && j0 < list1.Length - 1; i0++)
                if (!list1[i0].DeviceId.Equals(deviceId))
                {
                    // Only add it if the device is different
                    Cameras[j0] = list1[i0];
                    j0++;
                }
        }

        public void RemoveMicrophone(System.Guid deviceId)
        {
            MicrophoneInfo[] list1 = this.Microphones;
            Microphones = new MicrophoneInfo[list1.Length - 1];
            for (int i0 = 0, j0 = 0; i0 < list1.Length && j0 < list1.Length - 1; i0++)
                if (!list1[i0].DeviceId.Equals(deviceId))
                {
                    // Only add it if the device is different
                    Microphones[j0] = list1[i0];
                    j0++;
                }
        }

        public void RemoveSpeaker(System.Guid deviceId)
        {
            SpeakerInfo[] list1 = this.Speakers;
            Speakers = new SpeakerInfo[list1.Length - 1];
            for (int i0 = 0, j0 = 0; i0 < list1.Length && j0 < list1.Length - 1; i0++)
                if (!list1[i0].DeviceId.Equals(deviceId))
                {
                    // Only add it if the device is different
                    Speakers[j0] = list1[i0];
                    j0++;
                }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class StreamInfo : VideoOS.Platform.SDK.Interface.IStreamInfo {
        
        private System.Guid streamIdField;
        
        private string nameField;
        
        private bool defaultField;
        
        public System.Guid StreamId {
            get {
                return this.streamIdField;
            }
            set {
                this.streamIdField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class TrackInfo : VideoOS.Platform.SDK.Interface.ITrackInfo {
        
        private System.Guid trackIdField;
        
        private bool edgeField;
        
        public System.Guid TrackId {
            get {
                return this.trackIdField;
            }
            set {
                this.trackIdField = value;
            }
        }
        
        public bool Edge {
            get {
                return this.edgeField;
            }
            set {
                this.edgeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SystemEventTypeInfo : VideoOS.Platform.SDK.Interface.ISystemEventTypeInfo {
        
        private System.Guid eventTypeIdField;
        
        private string nameField;
        
        private string descriptionField;
        
        private EventSource eventSourceField;
        
        VideoOS.Platform.SDK.Interface.EventSource VideoOS.Platform.SDK.Interface.ISystemEventTypeInfo.EventSource {
            get {
                switch (this.EventSource)
                {
                    case EventSource.Device:
                        return VideoOS.Platform.SDK.Interface.EventSource.Device;
                    case EventSource.External:
                        return VideoOS.Platform.SDK.Interface.EventSource.External;
                    case EventSource.Hardware:
                        return VideoOS.Platform.SDK.Interface.EventSource.Hardware;
                    case EventSource.Recorder:
                        return VideoOS.Platform.SDK.Interface.EventSource.Recorder;
                    case EventSource.Server:
                        return VideoOS.Platform.SDK.Interface.EventSource.Server;
                    case EventSource.System:
                        return VideoOS.Platform.SDK.Interface.EventSource.System;
                    case EventSource.Timer:
                        return VideoOS.Platform.SDK.Interface.EventSource.Timer;
                    case EventSource.Undefined:
                        return VideoOS.Platform.SDK.Interface.EventSource.Undefined;
                    default:
                        return VideoOS.Platform.SDK.Interface.EventSource.Undefined;
                }
            }
            set {
                switch (value)
                {
                    case VideoOS.Platform.SDK.Interface.EventSource.Device:
                        this.EventSource = EventSource.Device;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.External:
                        this.EventSource = EventSource.External;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.Hardware:
                        this.EventSource = EventSource.Hardware;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.Recorder:
                        this.EventSource = EventSource.Recorder;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.Server:
                        this.EventSource = EventSource.Server;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.System:
                        this.EventSource = EventSource.System;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.Timer:
                        this.EventSource = EventSource.Timer;
                        break;
                    case VideoOS.Platform.SDK.Interface.EventSource.Undefined:
                        this.EventSource = EventSource.Undefined;
                        break;
                    default:
                        this.EventSource = EventSource.Undefined;
                        break;
                }
            }
        }
        
        public System.Guid EventTypeId {
            get {
                return this.eventTypeIdField;
            }
            set {
                this.eventTypeIdField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public EventSource EventSource {
            get {
                return this.eventSourceField;
            }
            set {
                this.eventSourceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class TimeDuration : VideoOS.Platform.SDK.Interface.ITimeDuration {
        
        private long microSecondsField;
        
        public long MicroSeconds {
            get {
                return this.microSecondsField;
            }
            set {
                this.microSecondsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class QueryRecorderInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.IQueryRecorderInfoCompletedEventArgs {

        private object[] results;

        VideoOS.Platform.SDK.Interface.IRecorderInfo VideoOS.Platform.SDK.Interface.IQueryRecorderInfoCompletedEventArgs.Result {
            get {
                return this.Result;
            }
        }


        internal QueryRecorderInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RecorderInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RecorderInfo)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class QueryChangesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.IQueryChangesCompletedEventArgs {
        
        private object[] results;

        VideoOS.Platform.SDK.Interface.IChange[] VideoOS.Platform.SDK.Interface.IQueryChangesCompletedEventArgs.Result {
            get {
                return this.Result;
            }
        }


        internal QueryChangesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Change[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Change[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SetCustomSettingDataGlobalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.ISetCustomSettingDataGlobalCompletedEventArgs {
        
        private object[] results;

        VideoOS.Platform.SDK.Interface.SetCustomSettingResultType VideoOS.Platform.SDK.Interface.ISetCustomSettingDataGlobalCompletedEventArgs.Result {
            get {
                switch (Result)
                {
                    case SetCustomSettingResultType.ModifiedError:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.ModifiedError;
                    case SetCustomSettingResultType.Success:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.Success;
                    case SetCustomSettingResultType.UnspecifiedError:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.UnspecifiedError;
                    default:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.UnspecifiedError;
                }

            }
        }

        internal SetCustomSettingDataGlobalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SetCustomSettingResultType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SetCustomSettingResultType)(this.results[0]));
            }
        }

        bool VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.Cancelled
        {
            get
            {
                return Cancelled;
            }
        }

        Exception VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.Error
        {
            get
            {
                return Error;
            }
        }

        object VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.UserState
        {
            get
            {
                return UserState;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SetCustomSettingDataUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.ISetCustomSettingDataUserCompletedEventArgs {
        
        private object[] results;

        VideoOS.Platform.SDK.Interface.SetCustomSettingResultType VideoOS.Platform.SDK.Interface.ISetCustomSettingDataUserCompletedEventArgs.Result {
            get {
                switch (Result)
                {
                    case SetCustomSettingResultType.ModifiedError:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.ModifiedError;
                    case SetCustomSettingResultType.Success:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.Success;
                    case SetCustomSettingResultType.UnspecifiedError:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.UnspecifiedError;
                    default:
                        return VideoOS.Platform.SDK.Interface.SetCustomSettingResultType.UnspecifiedError;
                }

            }
        }

        internal SetCustomSettingDataUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SetCustomSettingResultType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SetCustomSettingResultType)(this.results[0]));
            }
        }

        bool VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.Cancelled
        {
            get
            {
                return Cancelled;
            }
        }

        Exception VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.Error
        {
            get
            {
                return Error;
            }
        }

        object VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.UserState
        {
            get
            {
                return UserState;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SmartClientVersion : VideoOS.Platform.SDK.Interface.ISmartClientVersion {
        
        private int majorField;
        
        private int minorField;
        
        private string revisionField;
        
        private int betaField;
        
        private bool forceUpgradeField;
        
        private string displayNameField;
        
        private UpgradeInfo upgradeInfoField;
        
        public int Major {
            get {
                return this.majorField;
            }
            set {
                this.majorField = value;
            }
        }
        
        public int Minor {
            get {
                return this.minorField;
            }
            set {
                this.minorField = value;
            }
        }
        
        public string Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        public int Beta {
            get {
                return this.betaField;
            }
            set {
                this.betaField = value;
            }
        }
        
        public bool ForceUpgrade {
            get {
                return this.forceUpgradeField;
            }
            set {
                this.forceUpgradeField = value;
            }
        }
        
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public UpgradeInfo UpgradeInfo {
            get {
                return this.upgradeInfoField;
            }
            set {
                this.upgradeInfoField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.IUpgradeInfo VideoOS.Platform.SDK.Interface.ISmartClientVersion.UpgradeInfo {
            get {
                return this.UpgradeInfo;
            }
            set {
                UpgradeInfo = (UpgradeInfo)value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SystemLicenseInfo : VideoOS.Platform.SDK.Interface.ISystemLicenseInfo {

        private bool _isTrial;
        private bool _isEssential;

        private bool hasLicenseField;
        
        private string sLCField;
        
        private string productSkuField;
        
        private bool expiresField;
        
        private System.DateTime expiryDateField;
        
        private string[] featuresField;

        private bool hasCarePlus;

        public bool IsTrialLicense
        {
            get { return _isTrial; }
            set { _isTrial = value; }
        }

        public bool IsEssential
        {
            get { return _isEssential; }
            set { _isEssential = value; }
        }

        public bool HasLicense {
            get {
                return this.hasLicenseField;
            }
            set {
                this.hasLicenseField = value;
            }
        }
        
        public string SLC {
            get {
                return this.sLCField;
            }
            set {
                this.sLCField = value;
            }
        }
        
        public string ProductSku {
            get {
                return this.productSkuField;
            }
            set {
                this.productSkuField = value;
            }
        }
        
        public bool Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
        
        public System.DateTime ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }
        
        public string[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }

        public bool HasCarePlus
        {
            get { return hasCarePlus; }
            set { hasCarePlus = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SpeakerGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo {
        
        private SpeakerGroupInfo[] speakerGroupsField;
        
        private System.Guid[] speakersField;
        
        public SpeakerGroupInfo[] SpeakerGroups {
            get {
                return this.speakerGroupsField;
            }
            set {
                this.speakerGroupsField = value;
            }
        }
        
        public System.Guid[] Speakers {
            get {
                return this.speakersField;
            }
            set {
                this.speakersField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo[] VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo.SpeakerGroups {
            get {
                return this.SpeakerGroups;
            }
            set {
                SpeakerGroups = (SpeakerGroupInfo[])value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SmartClientSecurityInfo : VideoOS.Platform.SDK.Interface.ISmartClientSecurityInfo {
        
        private bool smartClientLiveField;
        
        private bool smartClientBrowseField;
        
        private bool smartClientSetupField;
        
        private bool smartClientReportField;
        
        public bool SmartClientLive {
            get {
                return this.smartClientLiveField;
            }
            set {
                this.smartClientLiveField = value;
            }
        }
        
        public bool SmartClientBrowse {
            get {
                return this.smartClientBrowseField;
            }
            set {
                this.smartClientBrowseField = value;
            }
        }
        
        public bool SmartClientSetup {
            get {
                return this.smartClientSetupField;
            }
            set {
                this.smartClientSetupField = value;
            }
        }
        
        public bool SmartClientReport {
            get {
                return this.smartClientReportField;
            }
            set {
                this.smartClientReportField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SpeakerInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.ISpeakerInfo {
        
        private TrackInfo[] tracksField;
        
        private SpeakerSecurityInfo speakerSecurityField;
        
        private bool multicastEnabledField;
        
        private bool edgeStorageSupportedField;
        
        private bool edgeStoragePlaybackField;
        
        private int stopManualRecordingSecondsField;
        
        public TrackInfo[] Tracks {
            get {
                return this.tracksField;
            }
            set {
                this.tracksField = value;
            }
        }
        
        public SpeakerSecurityInfo SpeakerSecurity {
            get {
                return this.speakerSecurityField;
            }
            set {
                this.speakerSecurityField = value;
            }
        }
        
        public bool MulticastEnabled {
            get {
                return this.multicastEnabledField;
            }
            set {
                this.multicastEnabledField = value;
            }
        }
        
        public bool EdgeStorageSupported {
            get {
                return this.edgeStorageSupportedField;
            }
            set {
                this.edgeStorageSupportedField = value;
            }
        }
        
        public bool EdgeStoragePlayback {
            get {
                return this.edgeStoragePlaybackField;
            }
            set {
                this.edgeStoragePlaybackField = value;
            }
        }
        
        public int StopManualRecordingSeconds {
            get {
                return this.stopManualRecordingSecondsField;
            }
            set {
                this.stopManualRecordingSecondsField = value;
            }
        }

        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks {
            get {
                return this.Tracks;
            }
            set {
                Tracks = (TrackInfo[])value;
            }
        }

        VideoOS.Platform.SDK.Interface.ISpeakerSecurityInfo VideoOS.Platform.SDK.Interface.ISpeakerInfo.SpeakerSecurity {
            get {
                return this.SpeakerSecurity;
            }
            set {
                SpeakerSecurity = (SpeakerSecurityInfo)value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class SpeakerSecurityInfo : VideoOS.Platform.SDK.Interface.ISpeakerSecurityInfo {
        
        private bool liveField;
        
        private bool browseField;
        
        private bool speakField;
        
        private bool getSequencesField;
        
        private bool exportDatabaseField;
        
        private bool bookmarkViewField;
        
        private bool bookmarkAddField;
        
        private bool bookmarkEditField;
        
        private bool bookmarkDeleteField;
        
        private bool retentionViewField;
        
        private bool retentionCreateField;
        
        private bool retentionRemoveField;
        
        private bool retrieveEdgeRecordingsField;
        
        private bool startRecordingField;
        
        private bool stopRecordingField;
        
        public bool Live {
            get {
                return this.liveField;
            }
            set {
                this.liveField = value;
            }
        }
        
        public bool Browse {
            get {
                return this.browseField;
            }
            set {
                this.browseField = value;
            }
        }
        
        public bool Speak {
            get {
                return this.speakField;
            }
            set {
                this.speakField = value;
            }
        }
        
        public bool GetSequences {
            get {
                return this.getSequencesField;
            }
            set {
                this.getSequencesField = value;
            }
        }
        
        public bool ExportDatabase {
            get {
                return this.exportDatabaseField;
            }
            set {
                this.exportDatabaseField = value;
            }
        }
        
        public bool BookmarkView {
            get {
                return this.bookmarkViewField;
            }
            set {
                this.bookmarkViewField = value;
            }
        }
        
        public bool BookmarkAdd {
            get {
                return this.bookmarkAddField;
            }
            set {
                this.bookmarkAddField = value;
            }
        }
        
        public bool BookmarkEdit {
            get {
                return this.bookmarkEditField;
            }
            set {
                this.bookmarkEditField = value;
            }
        }
        
        public bool BookmarkDelete {
            get {
                return this.bookmarkDeleteField;
            }
            set {
                this.bookmarkDeleteField = value;
            }
        }
        
        public bool RetentionView {
            get {
                return this.retentionViewField;
            }
            set {
                this.retentionViewField = value;
            }
        }
        
        public bool RetentionCreate {
            get {
                return this.retentionCreateField;
            }
            set {
                this.retentionCreateField = value;
            }
        }
        
        public bool RetentionRemove {
            get {
                return this.retentionRemoveField;
            }
            set {
                this.retentionRemoveField = value;
            }
        }
        
        public bool RetrieveEdgeRecordings {
            get {
                return this.retrieveEdgeRecordingsField;
            }
            set {
                this.retrieveEdgeRecordingsField = value;
            }
        }
        
        public bool StartRecording {
            get {
                return this.startRecordingField;
            }
            set {
                this.startRecordingField = value;
            }
        }
        
        public bool StopRecording {
            get {
                return this.stopRecordingField;
            }
            set {
                this.stopRecordingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class UpgradeInfo : VideoOS.Platform.SDK.Interface.IUpgradeInfo {
        
        private string hostnameField;
        
        private int portField;
        
        private string pathField;
        
        private string messageField;
        
        public string Hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class UserInfo : VideoOS.Platform.SDK.Interface.IUserInfo {
        
        private string nameField;
        
        private string sidField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
    }
}
