namespace VideoOS.Common.Proxy.Server.WCF {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeDuration", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    public class TimeDuration : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ITimeDuration {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long MicroSecondsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MicroSeconds {
            get {
                return this.MicroSecondsField;
            }
            set {
                this.MicroSecondsField = value;
            }
        }
    }
}
