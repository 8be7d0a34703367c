namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MicrophoneGroupInfo : GroupInfo, VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo {
        
        private MicrophoneGroupInfo[] microphoneGroupsField;
        
        private System.Guid[] microphonesField;

        VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo[] VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo.MicrophoneGroups
        {
            get
            {
                return this.MicrophoneGroups;
            }
            set
            {
                this.MicrophoneGroups = (MicrophoneGroupInfo[]) value;
            }
        }

        public MicrophoneGroupInfo[] MicrophoneGroups {
            get {
                return this.microphoneGroupsField;
            }
            set {
                this.microphoneGroupsField = value;
            }
        }
        
        public System.Guid[] Microphones {
            get {
                return this.microphonesField;
            }
            set {
                this.microphonesField = value;
            }
        }
    }
}
