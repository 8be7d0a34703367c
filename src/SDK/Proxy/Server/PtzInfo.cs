namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class PtzInfo : VideoOS.Platform.SDK.Interface.IPtzInfo {

        private bool ptzEnabledField;

        private PresetInfo[] presetsField;

        private CapabilityInfo[] capabilitiesField;

        private bool isCenterOnPositionInViewSupportedField;

        private bool isPtzCenterAndZoomToRectangleSupportedField;

        private bool isPtzHomeSupportedField;

        private bool isPtzDiagonalSupportedField;

        private bool editPresetField;

        VideoOS.Platform.SDK.Interface.IPresetInfo[] VideoOS.Platform.SDK.Interface.IPtzInfo.Presets
        {
            get
            {
                return this.Presets;
            }
            set
            {
                this.Presets = (PresetInfo[]) value;
            }
        }

        VideoOS.Platform.SDK.Interface.ICapabilityInfo[] VideoOS.Platform.SDK.Interface.IPtzInfo.Capabilities
        {
            get
            {
                return this.Capabilities;
            }
            set
            {
                this.Capabilities = (CapabilityInfo[]) value;
            }
        }

        public bool PtzEnabled {
            get {
                return this.ptzEnabledField;
            }
            set {
                this.ptzEnabledField = value;
            }
        }
        
        public PresetInfo[] Presets {
            get {
                return this.presetsField;
            }
            set {
                this.presetsField = value;
            }
        }
        
        public CapabilityInfo[] Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        public bool IsCenterOnPositionInViewSupported {
            get {
                return this.isCenterOnPositionInViewSupportedField;
            }
            set {
                this.isCenterOnPositionInViewSupportedField = value;
            }
        }
        
        public bool IsPtzCenterAndZoomToRectangleSupported {
            get {
                return this.isPtzCenterAndZoomToRectangleSupportedField;
            }
            set {
                this.isPtzCenterAndZoomToRectangleSupportedField = value;
            }
        }

        public bool IsPtzHomeSupported {
            get {
                return this.isPtzHomeSupportedField;
            }
            set {
                this.isPtzHomeSupportedField = value;
            }
        }

        public bool IsPtzDiagonalSupported {
            get {
                return this.isPtzDiagonalSupportedField;
            }
            set {
                this.isPtzDiagonalSupportedField = value;
            }
        }

        public bool EditPreset {
            get {
                return this.editPresetField;
            }
            set {
                this.editPresetField = value;
            }
        }
    }
}
