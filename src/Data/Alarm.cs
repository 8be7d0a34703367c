namespace VideoOS.Platform.Data {
    /// <summary>
    /// Alarm data
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Alarm", Namespace="urn:velvevo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Alarm : object, System.Runtime.Serialization.IExtensibleDataObject {
        /// <summary>
        /// Values of State.
        /// </summary>
        public static class AlarmState {
            /// <summary>A new alarm.</summary>
            public const ushort New = 1;
        }

        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private EventHeader EventHeaderField;
        
        private string DescriptionField;
        
        private System.DateTime StartTimeField;
        
        private System.DateTime EndTimeField;
        
        private string LocationField;
        
        private ushort StateField;
        
        private string StateNameField;
        
        private ushort CategoryField;
        
        private string CategoryNameField;
        
        private string AssignedToField;
        
        private uint CountField;
        
        private RuleList RuleListField;
        
        private AnalyticsObjectList ObjectListField;
        
        private ReferenceList ReferenceListField;
        
        private SnapshotList SnapshotListField;
        
        private Vendor VendorField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public EventHeader EventHeader {
            get {
                return this.EventHeaderField;
            }
            set {
                this.EventHeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((value.Kind == System.DateTimeKind.Unspecified)) {
                    value = System.DateTime.SpecifyKind(value, System.DateTimeKind.Utc);
                }
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                if ((value.Kind == System.DateTimeKind.Unspecified)) {
                    value = System.DateTime.SpecifyKind(value, System.DateTimeKind.Utc);
                }
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                this.LocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ushort State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string StateName {
            get {
                return this.StateNameField;
            }
            set {
                this.StateNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ushort Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string CategoryName {
            get {
                return this.CategoryNameField;
            }
            set {
                this.CategoryNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string AssignedTo {
            get {
                return this.AssignedToField;
            }
            set {
                this.AssignedToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public uint Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public RuleList RuleList {
            get {
                return this.RuleListField;
            }
            set {
                this.RuleListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public AnalyticsObjectList ObjectList {
            get {
                return this.ObjectListField;
            }
            set {
                this.ObjectListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public ReferenceList ReferenceList {
            get {
                return this.ReferenceListField;
            }
            set {
                this.ReferenceListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public SnapshotList SnapshotList {
            get {
                return this.SnapshotListField;
            }
            set {
                this.SnapshotListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public Vendor Vendor {
            get {
                return this.VendorField;
            }
            set {
                this.VendorField = value;
            }
        }
    }
    
    /// <summary>
    /// Alarm update fields.
    /// </summary>
    public class AlarmUpdateKey {
        
        /// <summary>
        /// State
        /// </summary>
        public const string State = "State";
        
        /// <summary>
        /// StateName
        /// </summary>
        public const string StateName = "StateName";
        
        /// <summary>
        /// StateInt
        /// </summary>
        public const string StateInt = "StateInt";
        
        /// <summary>
        /// Category
        /// </summary>
        public const string Category = "Category";
        
        /// <summary>
        /// CategoryName
        /// </summary>
        public const string CategoryName = "CategoryName";
        
        /// <summary>
        /// CategoryInt
        /// </summary>
        public const string CategoryInt = "CategoryInt";
        
        /// <summary>
        /// Priority
        /// </summary>
        public const string Priority = "Priority";
        
        /// <summary>
        /// PriorityName
        /// </summary>
        public const string PriorityName = "PriorityName";
        
        /// <summary>
        /// PriorityInt
        /// </summary>
        public const string PriorityInt = "PriorityInt";
        
        /// <summary>
        /// Comment
        /// </summary>
        public const string Comment = "Comment";
        
        /// <summary>
        /// AssignedTo
        /// </summary>
        public const string AssignedTo = "AssignedTo";
        
        /// <summary>
        /// ReasonCode
        /// </summary>
        public const string ReasonCode = "ReasonCode";
    }
}
