namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class IpixInfo : VideoOS.Platform.SDK.Interface.IIpixInfo {

        private bool ipixEnabledField;
        
        private HemisphereInfo hemisphereField;
        
        private PositionInfo homepositionField;
        
        private bool ceilingMountedField;

        VideoOS.Platform.SDK.Interface.IHemisphereInfo VideoOS.Platform.SDK.Interface.IIpixInfo.Hemisphere
        {
            get
            {
                return this.Hemisphere;
            }
            set
            {
                this.Hemisphere = (HemisphereInfo) value;
            }
        }

        VideoOS.Platform.SDK.Interface.IPositionInfo VideoOS.Platform.SDK.Interface.IIpixInfo.Homeposition
        {
            get
            {
                return this.Homeposition;
            }
            set
            {
                this.Homeposition = (PositionInfo) value;
            }
        }

        public bool IpixEnabled {
            get {
                return this.ipixEnabledField;
            }
            set {
                this.ipixEnabledField = value;
            }
        }
        
        public HemisphereInfo Hemisphere {
            get {
                return this.hemisphereField;
            }
            set {
                this.hemisphereField = value;
            }
        }
        
        public PositionInfo Homeposition {
            get {
                return this.homepositionField;
            }
            set {
                this.homepositionField = value;
            }
        }
        
        public bool CeilingMounted {
            get {
                return this.ceilingMountedField;
            }
            set {
                this.ceilingMountedField = value;
            }
        }
    }
}
