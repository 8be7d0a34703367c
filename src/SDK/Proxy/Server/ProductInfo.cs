namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ProductInfo : VideoOS.Platform.SDK.Interface.IProductInfo {
        
        private System.Guid productLineField;
        
        private System.Guid vendorIdField;
        
        private System.Guid subProductField;
        
        private string majorVersionField;
        
        private string minorVersionField;
        
        private string serviceVersionField;
        
        private string buildConfigurationField;
        
        private string buildNumberField;
        
        private System.DateTime buildDateField;
        
        private string productNameField;
        
        private int ProductCodeField;
        
        private string SLCField;
        
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        public System.Guid ProductLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        public System.Guid VendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
        
        public System.Guid SubProduct {
            get {
                return this.subProductField;
            }
            set {
                this.subProductField = value;
            }
        }
        
        public string MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        public string MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        public string ServiceVersion {
            get {
                return this.serviceVersionField;
            }
            set {
                this.serviceVersionField = value;
            }
        }
        
        public string BuildConfiguration {
            get {
                return this.buildConfigurationField;
            }
            set {
                this.buildConfigurationField = value;
            }
        }
        
        public string BuildNumber {
            get {
                return this.buildNumberField;
            }
            set {
                this.buildNumberField = value;
            }
        }
        
        public System.DateTime BuildDate {
            get {
                return this.buildDateField;
            }
            set {
                this.buildDateField = value;
            }
        }
        
        public int ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                this.ProductCodeField = value;
            }
        }
        
        public string SLC {
            get {
                return this.SLCField;
            }
            set {
                this.SLCField = value;
            }
        }
    }
}
