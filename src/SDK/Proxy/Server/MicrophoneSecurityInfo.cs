namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MicrophoneSecurityInfo : VideoOS.Platform.SDK.Interface.IMicrophoneSecurityInfo {
        
        private bool liveField;
        
        private bool browseField;
        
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
}
