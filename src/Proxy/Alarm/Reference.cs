namespace VideoOS.Platform.Proxy.Alarm {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmFilter", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AlarmFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Condition[] ConditionsField;
        
        private OrderBy[] OrdersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Condition[] Conditions {
            get {
                return this.ConditionsField;
            }
            set {
                this.ConditionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderBy[] Orders {
            get {
                return this.OrdersField;
            }
            set {
                this.OrdersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventFilter", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EventFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Condition[] ConditionsField;
        
        private OrderBy[] OrdersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Condition[] Conditions {
            get {
                return this.ConditionsField;
            }
            set {
                this.ConditionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderBy[] Orders {
            get {
                return this.OrdersField;
            }
            set {
                this.OrdersField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventLine[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Condition[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Operator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Target))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderBy[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderBy))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Order))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmLine[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmLine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.ObjectMotion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Statistic[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Statistic))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatisticType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmHistory[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmHistory))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.Alarm))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.EventHeader))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.EventSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FQID))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServerId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.RuleList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.Rule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.PolygonList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.TPolygon))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.TColor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmFaultType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.TPoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.AnalyticsObjectList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.AnalyticsObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.BoundingBox))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventLine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.ReferenceList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.Reference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.SnapshotList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmServiceFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.Vendor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.PointList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoOS.Platform.Data.Snapshot))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Condition", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class Condition : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Operator OperatorField;
        
        private Target TargetField;
        
        private object ValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Operator Operator {
            get {
                return this.OperatorField;
            }
            set {
                this.OperatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Target Target {
            get {
                return this.TargetField;
            }
            set {
                this.TargetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderBy", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class OrderBy : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Order OrderField;
        
        private Target TargetField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Order Order {
            get {
                return this.OrderField;
            }
            set {
                this.OrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Target Target {
            get {
                return this.TargetField;
            }
            set {
                this.TargetField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AlarmServiceFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ErrorDescriptionField;
        
        private AlarmFaultType ErrorReasonField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorDescription {
            get {
                return this.ErrorDescriptionField;
            }
            set {
                this.ErrorDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmFaultType ErrorReason {
            get {
                return this.ErrorReasonField;
            }
            set {
                this.ErrorReasonField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmUpdateData", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AlarmUpdateData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid[] DeletedField;
        
        private AlarmLine[] InsertedField;
        
        private AlarmLine[] UpdatedField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] Deleted {
            get {
                return this.DeletedField;
            }
            set {
                this.DeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmLine[] Inserted {
            get {
                return this.InsertedField;
            }
            set {
                this.InsertedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmLine[] Updated {
            get {
                return this.UpdatedField;
            }
            set {
                this.UpdatedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventUpdateData", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class EventUpdateData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid[] DeletedField;
        
        private EventLine[] InsertedField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] Deleted {
            get {
                return this.DeletedField;
            }
            set {
                this.DeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventLine[] Inserted {
            get {
                return this.InsertedField;
            }
            set {
                this.InsertedField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmLine", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AlarmLine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AssignedToField;
        
        private System.Guid CameraIdField;
        
        private string CustomTagField;
        
        private string DescriptionField;
        
        private System.Guid IdField;
        
        private int LocalIdField;
        
        private string LocationField;
        
        private string MessageField;
        
        private string NameField;
        
        private string ObjectValueField;
        
        private ushort PriorityField;
        
        private string PriorityNameField;
        
        private string RuleTypeField;
        
        private System.Guid SourceIdField;
        
        private string SourceNameField;
        
        private ushort StateField;
        
        private string StateNameField;
        
        private ushort CategoryField;
        
        private string CategoryNameField;
        
        private System.DateTime TimestampField;
        
        private string TypeField;
        
        private string VendorNameField;
        
        private System.DateTime ModifiedField;

        private bool FilterMatchField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedTo {
            get {
                return this.AssignedToField;
            }
            set {
                this.AssignedToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CameraId {
            get {
                return this.CameraIdField;
            }
            set {
                this.CameraIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomTag {
            get {
                return this.CustomTagField;
            }
            set {
                this.CustomTagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocalId {
            get {
                return this.LocalIdField;
            }
            set {
                this.LocalIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                this.LocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectValue {
            get {
                return this.ObjectValueField;
            }
            set {
                this.ObjectValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort Priority {
            get {
                return this.PriorityField;
            }
            set {
                this.PriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorityName {
            get {
                return this.PriorityNameField;
            }
            set {
                this.PriorityNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleType {
            get {
                return this.RuleTypeField;
            }
            set {
                this.RuleTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SourceId {
            get {
                return this.SourceIdField;
            }
            set {
                this.SourceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceName {
            get {
                return this.SourceNameField;
            }
            set {
                this.SourceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateName {
            get {
                return this.StateNameField;
            }
            set {
                this.StateNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryName {
            get {
                return this.CategoryNameField;
            }
            set {
                this.CategoryNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorName {
            get {
                return this.VendorNameField;
            }
            set {
                this.VendorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Modified {
            get {
                return this.ModifiedField;
            }
            set {
                this.ModifiedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FilterMatch {
            get {
                return this.FilterMatchField;
            }
            set {
                this.FilterMatchField = value;
            }
        }
    }
}
