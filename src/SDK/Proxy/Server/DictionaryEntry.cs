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
    public partial class DictionaryEntry : IDictionaryEntry
    {

        private object keyField;

        private object valueField;

        /// <remarks/>
        public object Key
        {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        /// <remarks/>
        public object Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
}
