namespace VideoOS.Common.Proxy.Server.WCF {
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInternal", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroupInternal : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IViewGroup {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ViewGroupInfo ViewGroupInfoField;
        
        private ViewGroupInternalData ViewGroupDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewGroupInfo ViewGroupInfo {
            get {
                return this.ViewGroupInfoField;
            }
            set {
                this.ViewGroupInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewGroupInternalData ViewGroupData {
            get {
                return this.ViewGroupDataField;
            }
            set {
                this.ViewGroupDataField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.IViewGroupInfo VideoOS.Platform.SDK.Interface.IViewGroup.ViewGroupInfo {
            get {
                return this.ViewGroupInfo;
            }
            set {
                this.ViewGroupInfo = ((ViewGroupInfo)(value));
            }
        }
        
        VideoOS.Platform.SDK.Interface.IViewGroupData VideoOS.Platform.SDK.Interface.IViewGroup.ViewGroupData {
            get {
                return this.ViewGroupData;
            }
            set {
                this.ViewGroupData = ((ViewGroupInternalData)(value));
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInternalData", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroupInternalData : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IViewGroupData {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DataVersionField;
        
        private int XmlVersionField;
        
        private string ViewGroupDataXmlField;
        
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
        public int XmlVersion {
            get {
                return this.XmlVersionField;
            }
            set {
                this.XmlVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewGroupDataXml {
            get {
                return this.ViewGroupDataXmlField;
            }
            set {
                this.ViewGroupDataXmlField = value;
            }
        }
        
        System.Xml.XmlNode VideoOS.Platform.SDK.Interface.IViewGroupData.ViewGroupDataXml {
            get {
                if (string.IsNullOrEmpty(this.ViewGroupDataXml)) {
                    return null;
                }
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(this.ViewGroupDataXml);
                return doc.DocumentElement;
            }
            set {
                this.ViewGroupDataXml = ((value != null) ? value.OuterXml : null);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetViewGroupDataResultType", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum SetViewGroupDataResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModifiedError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnspecifiedError = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupType", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum ViewGroupType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetentionOptionType", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public enum RetentionOptionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unused = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Days = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weeks = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Years = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDefined = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Indefinite = 6,
    }
}
