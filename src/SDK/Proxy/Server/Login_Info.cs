namespace VideoOS.Platform.SDK.Proxy.Server {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, VideoOS.Platform.SDK.Interface.ILoginCompletedEventArgs {
        
        private object[] results;
        
        internal LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        VideoOS.Platform.SDK.Interface.ILoginInfo VideoOS.Platform.SDK.Interface.ILoginCompletedEventArgs.Result {
            get {
                return this.Result;
            }
        }
        
        public LoginInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LoginInfo)(this.results[0]));
            }
        }

        bool VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.Cancelled
        {
            get
            {
                return this.Cancelled;
            }
        }

        System.Exception VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.Error
        {
            get
            {
                return this.Error;
            }
        }

        object VideoOS.Platform.SDK.Interface.IAsyncCompletedEventArgs.UserState
        {
            get
            {
                return this.UserState;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class LoginInfo : VideoOS.Platform.SDK.Interface.ILoginInfo {

        private string tokenField;

        private System.DateTime registrationTimeField;

        private TimeDuration timeToLiveField;

        private bool timeToLiveLimitedField;

        VideoOS.Platform.SDK.Interface.ITimeDuration VideoOS.Platform.SDK.Interface.ILoginInfo.TimeToLive
        {
            get
            {
                return this.TimeToLive;
            }
            set
            {
                this.TimeToLive = (TimeDuration) value;
            }
        }

        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        public System.DateTime RegistrationTime {
            get {
                return this.registrationTimeField;
            }
            set {
                this.registrationTimeField = value;
            }
        }
        
        public TimeDuration TimeToLive {
            get {
                return this.timeToLiveField;
            }
            set {
                this.timeToLiveField = value;
            }
        }

        public bool TimeToLiveLimited {
            get {
                return this.timeToLiveLimitedField;
            }
            set {
                this.timeToLiveLimitedField = value;
            }
        }
    }
}
