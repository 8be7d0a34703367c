namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="HardwareInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HardwareInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IHardwareInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private System.Guid[] DeviceIdsField;
        
        private System.Guid HardwareIdField;
        
        private bool InterconnectedField;
        
        private System.DateTime LastModifiedField;
        
        private string NameField;
        
        private System.Guid RecorderIdField;
        
        private string UriField;
        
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
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid[] DeviceIds
        {
            get
            {
                return this.DeviceIdsField;
            }
            set
            {
                this.DeviceIdsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid HardwareId
        {
            get
            {
                return this.HardwareIdField;
            }
            set
            {
                this.HardwareIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Interconnected
        {
            get
            {
                return this.InterconnectedField;
            }
            set
            {
                this.InterconnectedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime LastModified
        {
            get
            {
                return this.LastModifiedField;
            }
            set
            {
                this.LastModifiedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid RecorderId
        {
            get
            {
                return this.RecorderIdField;
            }
            set
            {
                this.RecorderIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Uri
        {
            get
            {
                return this.UriField;
            }
            set
            {
                this.UriField = value;
            }
        }

        public bool Disabled { get; set; }
    }
}
