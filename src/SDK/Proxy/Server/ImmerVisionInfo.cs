namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ImmerVisionInfo : VideoOS.Platform.SDK.Interface.IImmerVisionInfo {

        private string lensProfileRplField;
        
        private string lensProfileNameField;
        
        private string lensProfileDataField;
        
        public string LensProfileRpl {
            get {
                return this.lensProfileRplField;
            }
            set {
                this.lensProfileRplField = value;
            }
        }
        
        public string LensProfileName {
            get {
                return this.lensProfileNameField;
            }
            set {
                this.lensProfileNameField = value;
            }
        }
        
        public string LensProfileData {
            get {
                return this.lensProfileDataField;
            }
            set {
                this.lensProfileDataField = value;
            }
        }
    }
}
