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
    public partial class DeviceMappingInfo : IDeviceMappingInfo
    {

        private System.Guid deviceAField;

        private System.Guid deviceBField;

        /// <remarks/>
        public System.Guid DeviceA
        {
            get { return this.deviceAField; }
            set { this.deviceAField = value; }
        }

        /// <remarks/>
        public System.Guid DeviceB
        {
            get { return this.deviceBField; }
            set { this.deviceBField = value; }
        }
    }
}
