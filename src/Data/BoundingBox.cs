namespace VideoOS.Platform.Data {
    /// <summary>
    /// Bounding box for an object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BoundingBox", Namespace="urn:velvevo")]
    public class BoundingBox : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double TopField;
        
        private double LeftField;
        
        private double BottomField;
        
        private double RightField;
        
        private TColor ColorField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Value 0.0-1.0, where 0.0 is the top row of the screen and 1.0 is the bottom row of the screen.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double Top {
            get {
                return this.TopField;
            }
            set {
                this.TopField = value;
            }
        }
        
        /// <summary>
        /// Value 0.0-1.0, where 0.0 is the left column of the screen and 1.0 is the right column of the screen.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public double Left {
            get {
                return this.LeftField;
            }
            set {
                this.LeftField = value;
            }
        }
        
        /// <summary>
        /// Value 0.0-1.0, where 0.0 is the top row of the screen and 1.0 is the bottom row of the screen.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public double Bottom {
            get {
                return this.BottomField;
            }
            set {
                this.BottomField = value;
            }
        }
        
        /// <summary>
        /// Value 0.0-1.0, where 0.0 is the left column of the screen and 1.0 is the right column of the screen.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double Right {
            get {
                return this.RightField;
            }
            set {
                this.RightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public TColor Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
    }
}
