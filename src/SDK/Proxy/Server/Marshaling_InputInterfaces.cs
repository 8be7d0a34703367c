namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class InputInfo : DeviceInfo, VideoOS.Platform.SDK.Interface.IInputInfo {
        
        private InputSecurityInfo inputSecurityField;

        VideoOS.Platform.SDK.Interface.IInputSecurityInfo VideoOS.Platform.SDK.Interface.IInputInfo.InputSecurity
        {
            get
            {
                return this.InputSecurity;
            }
            set
            {
                this.InputSecurity = (InputSecurityInfo) value;
            }
        }

        public InputSecurityInfo InputSecurity {
            get {
                return this.inputSecurityField;
            }
            set {
                this.inputSecurityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class InputSecurityInfo : VideoOS.Platform.SDK.Interface.IInputSecurityInfo {
        
        private bool readInputField;
        
        public bool ReadInput {
            get {
                return this.readInputField;
            }
            set {
                this.readInputField = value;
            }
        }
    }
}
