namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class HardwareInfo : VideoOS.Platform.SDK.Interface.IHardwareInfo {
        private System.Guid hardwareIdField;
        
        private System.Guid[] deviceIdsField;
        
        private System.Guid recorderIdField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string uriField;
        
        private bool interconnectedField;

        public bool Disabled {
            get;
            set;
        }

        public System.DateTime LastModified {
            get;
            set;
        }

        public System.Guid HardwareId {
            get {
                return this.hardwareIdField;
            }
            set {
                this.hardwareIdField = value;
            }
        }
        
        public System.Guid[] DeviceIds {
            get {
                return this.deviceIdsField;
            }
            set {
                this.deviceIdsField = value;
            }
        }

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
        
        public string Uri {
            get {
                return this.uriField;
            }
            set {
                this.uriField = value;
            }
        }
        
        public bool Interconnected {
            get {
                return this.interconnectedField;
            }
            set {
                this.interconnectedField = value;
            }
        }
    }
}
