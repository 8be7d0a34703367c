namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MicrophoneInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IMicrophoneInfo {
        
        private TrackInfo[] tracksField;
        
        private MicrophoneSecurityInfo microphoneSecurityField;
        
        private bool multicastEnabledField;
        
        private bool edgeStorageSupportedField;
        
        private bool edgeStoragePlaybackField;
        
        private int stopManualRecordingSecondsField;

        VideoOS.Platform.SDK.Interface.ITrackInfo[] VideoOS.Platform.SDK.Interface.IMediaDeviceInfo.Tracks
        {
            get
            {
                return this.Tracks;
            }
            set
            {
                this.Tracks = (TrackInfo[]) value;
            }
        }

        VideoOS.Platform.SDK.Interface.IMicrophoneSecurityInfo VideoOS.Platform.SDK.Interface.IMicrophoneInfo.MicrophoneSecurity
        {
            get
            {
                return this.MicrophoneSecurity;
            }
            set
            {
                this.MicrophoneSecurity = (MicrophoneSecurityInfo) value;
            }
        }

        public TrackInfo[] Tracks {
            get {
                return this.tracksField;
            }
            set {
                this.tracksField = value;
            }
        }
        
        public MicrophoneSecurityInfo MicrophoneSecurity {
            get {
                return this.microphoneSecurityField;
            }
            set {
                this.microphoneSecurityField = value;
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
    }
}
