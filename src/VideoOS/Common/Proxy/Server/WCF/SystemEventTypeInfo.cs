namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="SystemEventTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SystemEventTypeInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ISystemEventTypeInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private VideoOS.Common.Proxy.Server.WCF.EventSource EventSourceField;
        
        private System.Guid EventTypeIdField;
        
        private string NameField;
        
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
        public VideoOS.Common.Proxy.Server.WCF.EventSource EventSource
        {
            get
            {
                return this.EventSourceField;
            }
            set
            {
                this.EventSourceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid EventTypeId
        {
            get
            {
                return this.EventTypeIdField;
            }
            set
            {
                this.EventTypeIdField = value;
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
        VideoOS.Platform.SDK.Interface.EventSource VideoOS.Platform.SDK.Interface.ISystemEventTypeInfo.EventSource 
        { 
            get
            {
	            switch (this.EventSource)
	            {
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.Device :
			            return VideoOS.Platform.SDK.Interface.EventSource.Device;
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.External :
			            return VideoOS.Platform.SDK.Interface.EventSource.External;
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.Hardware :
			            return VideoOS.Platform.SDK.Interface.EventSource.Hardware;
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.Recorder :
			            return VideoOS.Platform.SDK.Interface.EventSource.Recorder;
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.Server :
			            return VideoOS.Platform.SDK.Interface.EventSource.Server;
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.System :
			            return VideoOS.Platform.SDK.Interface.EventSource.System;
                    case VideoOS.Common.Proxy.Server.WCF.EventSource.Timer :
			            return VideoOS.Platform.SDK.Interface.EventSource.Timer;
		            case VideoOS.Common.Proxy.Server.WCF.EventSource.Undefined :
			            return VideoOS.Platform.SDK.Interface.EventSource.Undefined;
		            default:
			            return VideoOS.Platform.SDK.Interface.EventSource.Undefined;
	            }
            }
            set
            {
                switch (value)
                {
                    case VideoOS.Platform.SDK.Interface.EventSource.Device :
                        this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Device;
                        return;
		            case VideoOS.Platform.SDK.Interface.EventSource.External :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.External;
			            return;
		            case VideoOS.Platform.SDK.Interface.EventSource.Hardware :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Hardware;
			            return;
		            case VideoOS.Platform.SDK.Interface.EventSource.Recorder :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Recorder;
			            return;
		            case VideoOS.Platform.SDK.Interface.EventSource.Server :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Server;
			            return;
		            case VideoOS.Platform.SDK.Interface.EventSource.System :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.System;
			            return;
		            case VideoOS.Platform.SDK.Interface.EventSource.Timer :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Timer;
			            return;
		            case VideoOS.Platform.SDK.Interface.EventSource.Undefined :
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Undefined;
			            return;
	                default:
			            this.EventSource = VideoOS.Common.Proxy.Server.WCF.EventSource.Undefined;
			            return;
	            }
            }
        }
    }
}
