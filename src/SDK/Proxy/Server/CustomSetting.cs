using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.ComponentModel;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Proxy.Server {

    /// <remarks/>
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage()]
    [Serializable()]
    [XmlType(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class CustomSetting : ICustomSetting {
        
        private CustomSettingInfo customSettingInfoField;

        private CustomSettingData customSettingDataField;

        ICustomSettingInfo ICustomSetting.CustomSettingInfo
        {
            get { return CustomSettingInfo; }
            set { CustomSettingInfo = (CustomSettingInfo)value; }
        }

        ICustomSettingData ICustomSetting.CustomSettingData
        {
            get { return CustomSettingData; }
            set { CustomSettingData = (CustomSettingData)value; }
        }
        
        /// <remarks/>
        public CustomSettingInfo CustomSettingInfo {
            get { return this.customSettingInfoField; }
            set { this.customSettingInfoField = value; }
        }
        
        /// <remarks/>
        public CustomSettingData CustomSettingData {
            get { return this.customSettingDataField; }
            set { this.customSettingDataField = value; }
        }
    }
}
