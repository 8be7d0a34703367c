namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="MicrophoneGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MicrophoneGroupInfo : VideoOS.Common.Proxy.Server.WCF.GroupInfo, VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo
    {
        
        private VideoOS.Common.Proxy.Server.WCF.MicrophoneGroupInfo[] MicrophoneGroupsField;
        
        private System.Guid[] MicrophonesField;
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.MicrophoneGroupInfo[] MicrophoneGroups
        {
            get
            {
                return this.MicrophoneGroupsField;
            }
            set
            {
                this.MicrophoneGroupsField = value;
            }
        }

        [DataMemberAttribute()]
        public System.Guid[] Microphones
        {
            get
            {
                return this.MicrophonesField;
            }
            set
            {
                this.MicrophonesField = value;
            }
        }
        VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo[] VideoOS.Platform.SDK.Interface.IMicrophoneGroupInfo.MicrophoneGroups 
        { 
            get => MicrophoneGroups; 
            set => MicrophoneGroups = (VideoOS.Common.Proxy.Server.WCF.MicrophoneGroupInfo[])value; 
        }
    }
}
