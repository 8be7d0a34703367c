namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class HemisphereInfo : VideoOS.Platform.SDK.Interface.IHemisphereInfo {
        
        private double radiusXField;
        
        private double radiusYField;
        
        private double centerXField;
        
        private double centerYField;
        
        public double RadiusX {
            get {
                return this.radiusXField;
            }
            set {
                this.radiusXField = value;
            }
        }
        
        public double RadiusY {
            get {
                return this.radiusYField;
            }
            set {
                this.radiusYField = value;
            }
        }
        
        public double CenterX {
            get {
                return this.centerXField;
            }
            set {
                this.centerXField = value;
            }
        }
        
        public double CenterY {
            get {
                return this.centerYField;
            }
            set {
                this.centerYField = value;
            }
        }
    }
}
