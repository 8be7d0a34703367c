namespace VideoOS.Common.Proxy.Server.WCF {
    using System.Runtime.Serialization;

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SmartClientVersion", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SmartClientVersion : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ISmartClientVersion {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int BetaField;
        
        private string DisplayNameField;
        
        private bool ForceUpgradeField;
        
        private int MajorField;
        
        private int MinorField;
        
        private string RevisionField;
        
        private UpgradeInfo UpgradeInfoField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Beta {
            get {
                return this.BetaField;
            }
            set {
                this.BetaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceUpgrade {
            get {
                return this.ForceUpgradeField;
            }
            set {
                this.ForceUpgradeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major {
            get {
                return this.MajorField;
            }
            set {
                this.MajorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor {
            get {
                return this.MinorField;
            }
            set {
                this.MinorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Revision {
            get {
                return this.RevisionField;
            }
            set {
                this.RevisionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpgradeInfo UpgradeInfo {
            get {
                return this.UpgradeInfoField;
            }
            set {
                this.UpgradeInfoField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IUpgradeInfo VideoOS.Platform.SDK.Interface.ISmartClientVersion.UpgradeInfo {
            get {
                return this.UpgradeInfo;
            }
            set {
                this.UpgradeInfo = ((UpgradeInfo)(value));
            }
        }
    }
}
