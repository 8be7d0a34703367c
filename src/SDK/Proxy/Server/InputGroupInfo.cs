namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class InputGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IInputGroupInfo {
        
        private InputGroupInfo[] inputGroupsField;
        
        private System.Guid[] inputsField;

        VideoOS.Platform.SDK.Interface.IInputGroupInfo[] VideoOS.Platform.SDK.Interface.IInputGroupInfo.InputGroups
        {
            get
            {
                return this.InputGroups;
            }
            set
            {
                this.InputGroups = (InputGroupInfo[]) value;
            }
        }

        public InputGroupInfo[] InputGroups {
            get {
                return this.inputGroupsField;
            }
            set {
                this.inputGroupsField = value;
            }
        }
        
        public System.Guid[] Inputs {
            get {
                return this.inputsField;
            }
            set {
                this.inputsField = value;
            }
        }
    }
}
