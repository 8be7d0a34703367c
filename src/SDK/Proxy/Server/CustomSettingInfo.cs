using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.ComponentModel;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Proxy.Server
{

    /// <remarks/>
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage()]
    [Serializable()]
    [XmlType(Namespace = "http://videoos.net/2/XProtectCSServerCommand")]
    public partial class CustomSettingInfo : ICustomSettingInfo
    {

        private System.Guid idField;

        private System.DateTime lastModifiedTimeField;

        private string lastModifiedUserField;

        /// <remarks/>
        public System.Guid Id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        /// <remarks/>
        public System.DateTime LastModifiedTime
        {
            get { return this.lastModifiedTimeField; }
            set { this.lastModifiedTimeField = value; }
        }

        /// <remarks/>
        public string LastModifiedUser
        {
            get { return this.lastModifiedUserField; }
            set { this.lastModifiedUserField = value; }
        }
    }
}
