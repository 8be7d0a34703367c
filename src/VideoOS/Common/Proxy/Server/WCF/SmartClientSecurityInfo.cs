namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="SmartClientSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SmartClientSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ISmartClientSecurityInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool SmartClientBrowseField;
        
        private bool SmartClientLiveField;
        
        private bool SmartClientReportField;
        
        private bool SmartClientSetupField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SmartClientBrowse
        {
            get
            {
                return this.SmartClientBrowseField;
            }
            set
            {
                this.SmartClientBrowseField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SmartClientLive
        {
            get
            {
                return this.SmartClientLiveField;
            }
            set
            {
                this.SmartClientLiveField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SmartClientReport
        {
            get
            {
                return this.SmartClientReportField;
            }
            set
            {
                this.SmartClientReportField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SmartClientSetup
        {
            get
            {
                return this.SmartClientSetupField;
            }
            set
            {
                this.SmartClientSetupField = value;
            }
        }
    }
}
