namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class PtzSecurityInfo : VideoOS.Platform.SDK.Interface.IPtzSecurityInfo {

        private bool manualControlField;

        private bool presetControlField;

        private bool presetManageField;

        private bool presetManageLockField;

        public bool ReserveControl {
            get;
            set;
        }

        public bool ManualControl {
            get {
                return this.manualControlField;
            }
            set {
                this.manualControlField = value;
            }
        }
        
        public bool PresetControl {
            get {
                return this.presetControlField;
            }
            set {
                this.presetControlField = value;
            }
        }
        
        public bool PresetManage {
            get {
                return this.presetManageField;
            }
            set {
                this.presetManageField = value;
            }
        }

        public bool PresetManageLock {
            get {
                return this.presetManageLockField;
            }
            set {
                this.presetManageLockField = value;
            }
        }
    }
}
