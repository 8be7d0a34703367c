namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class PositionInfo : VideoOS.Platform.SDK.Interface.IPositionInfo {
        
        private double panField;
        
        private double tiltField;
        
        private double zoomField;
        
        public double Pan {
            get {
                return this.panField;
            }
            set {
                this.panField = value;
            }
        }
        
        public double Tilt {
            get {
                return this.tiltField;
            }
            set {
                this.tiltField = value;
            }
        }
        
        public double Zoom {
            get {
                return this.zoomField;
            }
            set {
                this.zoomField = value;
            }
        }
    }
}
