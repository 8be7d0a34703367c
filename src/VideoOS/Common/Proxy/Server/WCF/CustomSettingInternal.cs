namespace VideoOS.Common.Proxy.Server.WCF {
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomSettingInternal", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CustomSettingInternal : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ICustomSetting {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CustomSettingInfo CustomSettingInfoField;
        
        private CustomSettingInternalData CustomSettingDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomSettingInfo CustomSettingInfo {
            get {
                return this.CustomSettingInfoField;
            }
            set {
                this.CustomSettingInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomSettingInternalData CustomSettingData {
            get {
                return this.CustomSettingDataField;
            }
            set {
                this.CustomSettingDataField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ICustomSettingInfo VideoOS.Platform.SDK.Interface.ICustomSetting.CustomSettingInfo {
            get {
                return this.CustomSettingInfo;
            }
            set {
                this.CustomSettingInfo = ((CustomSettingInfo)(value));
            }
        }
        
        VideoOS.Platform.SDK.Interface.ICustomSettingData VideoOS.Platform.SDK.Interface.ICustomSetting.CustomSettingData {
            get {
                return this.CustomSettingData;
            }
            set {
                this.CustomSettingData = ((CustomSettingInternalData)(value));
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomSettingInternalData", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CustomSettingInternalData : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ICustomSettingData {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DataVersionField;
        
        private string CustomSettingDataXmlField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataVersion {
            get {
                return this.DataVersionField;
            }
            set {
                this.DataVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomSettingDataXml {
            get {
                return this.CustomSettingDataXmlField;
            }
            set {
                this.CustomSettingDataXmlField = value;
            }
        }
        
        System.Xml.XmlNode VideoOS.Platform.SDK.Interface.ICustomSettingData.CustomSettingDataXml {
            get {
                if (string.IsNullOrEmpty(this.CustomSettingDataXml)) {
                    return null;
                }
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(this.CustomSettingDataXml);
                return doc.DocumentElement;
            }
            set {
                this.CustomSettingDataXml = ((value != null) ? value.OuterXml : null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetCustomSettingResultType", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum SetCustomSettingResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModifiedError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnspecifiedError = 2,
    }
}
