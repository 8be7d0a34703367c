namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OutputGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IOutputGroupInfo {
        
        private OutputGroupInfo[] outputGroupsField;
        
        private System.Guid[] outputsField;

        VideoOS.Platform.SDK.Interface.IOutputGroupInfo[] VideoOS.Platform.SDK.Interface.IOutputGroupInfo.OutputGroups
        {
            get
            {
                return this.OutputGroups;
            }
            set
            {
                this.OutputGroups = (OutputGroupInfo[]) value;
            }
        }

        public OutputGroupInfo[] OutputGroups {
            get {
                return this.outputGroupsField;
            }
            set {
                this.outputGroupsField = value;
            }
        }
        
        public System.Guid[] Outputs {
            get {
                return this.outputsField;
            }
            set {
                this.outputsField = value;
            }
        }
    }
}
