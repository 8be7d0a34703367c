namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class PanoramicLensInfo : VideoOS.Platform.SDK.Interface.IPanoramicLensInfo {

        private bool panoramicLensEnabledField;

        private string panoramicLensTypeField;

        private string cameraMountField;
        
        private ImmerVisionInfo immerVisionField;

        VideoOS.Platform.SDK.Interface.IImmerVisionInfo VideoOS.Platform.SDK.Interface.IPanoramicLensInfo.ImmerVision
        {
            get
            {
                return this.ImmerVision;
            }
            set
            {
                this.ImmerVision = (ImmerVisionInfo) value;
            }
        }

        public bool PanoramicLensEnabled {
            get {
                return this.panoramicLensEnabledField;
            }
            set {
                this.panoramicLensEnabledField = value;
            }
        }
        
        public string PanoramicLensType {
            get {
                return this.panoramicLensTypeField;
            }
            set {
                this.panoramicLensTypeField = value;
            }
        }
        
        public string CameraMount {
            get {
                return this.cameraMountField;
            }
            set {
                this.cameraMountField = value;
            }
        }
        
        public ImmerVisionInfo ImmerVision {
            get {
                return this.immerVisionField;
            }
            set {
                this.immerVisionField = value;
            }
        }
    }
}
