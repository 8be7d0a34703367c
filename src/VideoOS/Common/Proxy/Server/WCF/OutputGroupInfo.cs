namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="OutputGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OutputGroupInfo : VideoOS.Common.Proxy.Server.WCF.GroupInfo, VideoOS.Platform.SDK.Interface.IOutputGroupInfo
    {
        
        private VideoOS.Common.Proxy.Server.WCF.OutputGroupInfo[] OutputGroupsField;
        
        private System.Guid[] OutputsField;
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.OutputGroupInfo[] OutputGroups
        {
            get
            {
                return this.OutputGroupsField;
            }
            set
            {
                this.OutputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid[] Outputs
        {
            get
            {
                return this.OutputsField;
            }
            set
            {
                this.OutputsField = value;
            }
        }
        VideoOS.Platform.SDK.Interface.IOutputGroupInfo[] VideoOS.Platform.SDK.Interface.IOutputGroupInfo.OutputGroups 
        { 
            get => OutputGroups; 
            set => OutputGroups = (VideoOS.Common.Proxy.Server.WCF.OutputGroupInfo[])value; 
        }
    }
}
