namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="InputInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class InputInfo : VideoOS.Common.Proxy.Server.WCF.DeviceInfo, VideoOS.Platform.SDK.Interface.IInputInfo
    {
        
        private VideoOS.Common.Proxy.Server.WCF.InputSecurityInfo InputSecurityField;
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.InputSecurityInfo InputSecurity
        {
            get
            {
                return this.InputSecurityField;
            }
            set
            {
                this.InputSecurityField = value;
            }
        }
        VideoOS.Platform.SDK.Interface.IInputSecurityInfo VideoOS.Platform.SDK.Interface.IInputInfo.InputSecurity 
        { 
            get => InputSecurity; 
            set => InputSecurity = (VideoOS.Common.Proxy.Server.WCF.InputSecurityInfo)value; 
        }
    }
}
