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
    public partial class EventTypeGroupInfo : GroupInfo, IEventTypeGroupInfo, IGroupInfo {
        
        private EventTypeGroupInfo[] eventTypeGroupsField;

        private System.Guid[] eventTypesField;

        IEventTypeGroupInfo[] IEventTypeGroupInfo.EventTypeGroups
        {
            get { return EventTypeGroups; }
            set { EventTypeGroups = (EventTypeGroupInfo[])value; }
        }
        
        /// <remarks/>
        public EventTypeGroupInfo[] EventTypeGroups {
            get { return this.eventTypeGroupsField; }
            set { this.eventTypeGroupsField = value; }
        }
        
        /// <remarks/>
        public System.Guid[] EventTypes {
            get { return this.eventTypesField; }
            set { this.eventTypesField = value; }
        }
    }
}
