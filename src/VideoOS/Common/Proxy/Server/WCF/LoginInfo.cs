namespace VideoOS.Common.Proxy.Server.WCF {
    using System.Runtime.Serialization;

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class LoginInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ILoginInfo {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime RegistrationTimeField;
        
        private TimeDuration TimeToLiveField;
        
        private bool TimeToLiveLimitedField;
        
        private string TokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegistrationTime {
            get {
                return this.RegistrationTimeField;
            }
            set {
                this.RegistrationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeDuration TimeToLive {
            get {
                return this.TimeToLiveField;
            }
            set {
                this.TimeToLiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeToLiveLimited {
            get {
                return this.TimeToLiveLimitedField;
            }
            set {
                this.TimeToLiveLimitedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                this.TokenField = value;
            }
        }
        
        VideoOS.Platform.SDK.Interface.ITimeDuration VideoOS.Platform.SDK.Interface.ILoginInfo.TimeToLive {
            get {
                return this.TimeToLive;
            }
            set {
                this.TimeToLive = ((TimeDuration)(value));
            }
        }
    }
}
