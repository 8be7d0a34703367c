namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class PresetInfo : VideoOS.Platform.SDK.Interface.IPresetInfo {

        private string nameField;

        private PositionInfo positionField;

        private string shortcutField;

        private System.Guid idField;

        private bool lockedField;

        VideoOS.Platform.SDK.Interface.IPositionInfo VideoOS.Platform.SDK.Interface.IPresetInfo.Position
        {
            get
            {
                return this.Position;
            }
            set
            {
                this.Position = (PositionInfo) value;
            }
        }

        bool VideoOS.Platform.SDK.Interface.IPresetInfo.Locked
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public PositionInfo Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public string Shortcut {
            get {
                return this.shortcutField;
            }
            set {
                this.shortcutField = value;
            }
        }
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public bool Locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
            }
        }
    }
}
