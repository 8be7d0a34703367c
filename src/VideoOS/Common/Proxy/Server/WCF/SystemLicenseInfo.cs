namespace VideoOS.Common.Proxy.Server.WCF {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemLicenseInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    public class SystemLicenseInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ISystemLicenseInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ExpiresField;
        
        private System.DateTime ExpiryDateField;
        
        private string[] FeaturesField;
        
        private bool HasLicenseField;
        
        private bool IsTrialLicenseField;
        
        private string ProductSkuField;
        
        private string SLCField;

        private bool hasCarePlus;

        private bool isEssential;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expires {
            get {
                return this.ExpiresField;
            }
            set {
                this.ExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                this.ExpiryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Features {
            get {
                return this.FeaturesField;
            }
            set {
                this.FeaturesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasLicense {
            get {
                return this.HasLicenseField;
            }
            set {
                this.HasLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrialLicense {
            get {
                return this.IsTrialLicenseField;
            }
            set {
                this.IsTrialLicenseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductSku {
            get {
                return this.ProductSkuField;
            }
            set {
                this.ProductSkuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SLC {
            get {
                return this.SLCField;
            }
            set {
                this.SLCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCarePlus {
            get {
                return this.hasCarePlus;
            }
            set {
                this.hasCarePlus = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEssential {
            get {
                return this.isEssential;
            }
            set {
                this.isEssential = value;
            }
        }
    }
}
