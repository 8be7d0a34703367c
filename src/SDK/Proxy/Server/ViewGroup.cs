using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VideoOS.Platform.SDK.Proxy.Server
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroup : object, VideoOS.Platform.SDK.Interface.IViewGroup
    {
        VideoOS.Platform.SDK.Interface.IViewGroupInfo VideoOS.Platform.SDK.Interface.IViewGroup.ViewGroupInfo
        {
            get
            {
                return this.ViewGroupInfo;
            }
            set
            {
                this.ViewGroupInfo = (VideoOS.Platform.SDK.Proxy.Server.ViewGroupInfo)value;
            }
        }
        VideoOS.Platform.SDK.Interface.IViewGroupData VideoOS.Platform.SDK.Interface.IViewGroup.ViewGroupData
        {
            get
            {
                return this.ViewGroupData;
            }
            set
            {
                this.ViewGroupData = (VideoOS.Platform.SDK.Proxy.Server.ViewGroupData)value;
            }
        }
        private ViewGroupInfo viewGroupInfoField;
        
        private ViewGroupData viewGroupDataField;
        
        /// <remarks/>
        public ViewGroupInfo ViewGroupInfo {
            get {
                return this.viewGroupInfoField;
            }
            set {
                this.viewGroupInfoField = value;
            }
        }
        
        /// <remarks/>
        public ViewGroupData ViewGroupData {
            get {
                return this.viewGroupDataField;
            }
            set {
                this.viewGroupDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroupData : object, VideoOS.Platform.SDK.Interface.IViewGroupData
    {
        private int dataVersionField;
        
        private int xmlVersionField;
        
        private System.Xml.XmlNode viewGroupDataXmlField;
        
        /// <remarks/>
        public int DataVersion {
            get {
                return this.dataVersionField;
            }
            set {
                this.dataVersionField = value;
            }
        }
        
        /// <remarks/>
        public int XmlVersion {
            get {
                return this.xmlVersionField;
            }
            set {
                this.xmlVersionField = value;
            }
        }
        
        /// <remarks/>
        public System.Xml.XmlNode ViewGroupDataXml {
            get {
                return this.viewGroupDataXmlField;
            }
            set {
                this.viewGroupDataXmlField = value;
            }
        }

        System.Xml.XmlNode VideoOS.Platform.SDK.Interface.IViewGroupData.ViewGroupDataXml
        {
            get
            {
                return this.ViewGroupDataXml;
            }
            set
            {
                this.ViewGroupDataXml = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroupInfo : object, VideoOS.Platform.SDK.Interface.IViewGroupInfo
    {
        VideoOS.Platform.SDK.Interface.ViewGroupType VideoOS.Platform.SDK.Interface.IViewGroupInfo.ViewGroupType
        {
            get
            {
                switch (this.ViewGroupType) {
                    case VideoOS.Platform.SDK.Proxy.Server.ViewGroupType.Normal:
                        return VideoOS.Platform.SDK.Interface.ViewGroupType.Normal;
                    default:
                        return VideoOS.Platform.SDK.Interface.ViewGroupType.Normal;
                }
            }
            set
            {
                switch (value) {
                    case VideoOS.Platform.SDK.Interface.ViewGroupType.Normal:
                        this.ViewGroupType = VideoOS.Platform.SDK.Proxy.Server.ViewGroupType.Normal;
                        break;
                    default:
                        this.ViewGroupType = VideoOS.Platform.SDK.Proxy.Server.ViewGroupType.Normal;
                        break;
                }
            }
        }
        private System.Guid idField;
        
        private string nameField;
        
        private ViewGroupType viewGroupTypeField;
        
        private bool readOnlyField;
        
        private System.DateTime lastModifiedTimeField;
        
        private string lastModifiedUserField;
        
        /// <remarks/>
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public ViewGroupType ViewGroupType {
            get {
                return this.viewGroupTypeField;
            }
            set {
                this.viewGroupTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastModifiedTime {
            get {
                return this.lastModifiedTimeField;
            }
            set {
                this.lastModifiedTimeField = value;
            }
        }
        
        /// <remarks/>
        public string LastModifiedUser {
            get {
                return this.lastModifiedUserField;
            }
            set {
                this.lastModifiedUserField = value;
            }
        }
    }
}
