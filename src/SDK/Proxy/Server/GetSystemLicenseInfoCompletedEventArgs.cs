#pragma warning disable 1591

namespace VideoOS.Platform.SDK.Proxy.Server {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using VideoOS.Platform.SDK.Interface;

    /// <remarks/>
    ///<exclude />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public partial class GetSystemLicenseInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs, IGetSystemLicenseInfoCompletedEventArgs
    {
        
        private object[] results;

        ISystemLicenseInfo IGetSystemLicenseInfoCompletedEventArgs.Result
        {
            get { return Result; }
        }

        internal GetSystemLicenseInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public SystemLicenseInfo Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SystemLicenseInfo)(this.results[0]));
            }
        }
    }
}
