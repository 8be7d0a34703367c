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
    public partial class CustomSettingData : ICustomSettingData
    {

        private int dataVersionField;

        private System.Xml.XmlNode customSettingDataXmlField;

        /// <remarks/>
        public int DataVersion
        {
            get { return this.dataVersionField; }
            set { this.dataVersionField = value; }
        }

        /// <remarks/>
        public System.Xml.XmlNode CustomSettingDataXml
        {
            get { return this.customSettingDataXmlField; }
            set { this.customSettingDataXmlField = value; }
        }
    }
}
