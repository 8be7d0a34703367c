namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="SpeakerGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SpeakerGroupInfo : VideoOS.Common.Proxy.Server.WCF.GroupInfo, VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo
    {
        
        private VideoOS.Common.Proxy.Server.WCF.SpeakerGroupInfo[] SpeakerGroupsField;
        
        private System.Guid[] SpeakersField;
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.SpeakerGroupInfo[] SpeakerGroups
        {
            get
            {
                return this.SpeakerGroupsField;
            }
            set
            {
                this.SpeakerGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid[] Speakers
        {
            get
            {
                return this.SpeakersField;
            }
            set
            {
                this.SpeakersField = value;
            }
        }
        VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo[] VideoOS.Platform.SDK.Interface.ISpeakerGroupInfo.SpeakerGroups 
        { 
            get => SpeakerGroups; 
            set => SpeakerGroups = (VideoOS.Common.Proxy.Server.WCF.SpeakerGroupInfo[])value; 
        }
    }
}
