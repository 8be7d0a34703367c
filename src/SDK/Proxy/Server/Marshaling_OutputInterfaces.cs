namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OutputInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IOutputInfo {
        
        private OutputSecurityInfo outputSecurityField;

        VideoOS.Platform.SDK.Interface.IOutputSecurityInfo VideoOS.Platform.SDK.Interface.IOutputInfo.OutputSecurity
        {
            get
            {
                return this.OutputSecurity;
            }
            set
            {
                this.OutputSecurity = (OutputSecurityInfo) value;
            }
        }

        public OutputSecurityInfo OutputSecurity {
            get {
                return this.outputSecurityField;
            }
            set {
                this.outputSecurityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OutputSecurityInfo : VideoOS.Platform.SDK.Interface.IOutputSecurityInfo {
        
        private bool activateField;
        
        public bool Activate {
            get {
                return this.activateField;
            }
            set {
                this.activateField = value;
            }
        }
    }
}
