namespace VideoOS.Platform.SDK.Proxy.Transact {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransactLine", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
    public class WSTransactLine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int LineIdField;
        
        private int LineNumberField;
        
        private string TextField;
        
        private System.DateTime TimeStampField;
        
        private int TransactionIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineId {
            get {
                return this.LineIdField;
            }
            set {
                this.LineIdField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineNumber {
            get {
                return this.LineNumberField;
            }
            set {
                this.LineNumberField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                this.TimeStampField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransactionId {
            get {
                return this.TransactionIdField;
            }
            set {
                this.TransactionIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
    public class WSTransactFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DataField;
        
        private VideoOS.Platform.SDK.Proxy.Transact.WSTransactFaultState StateField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoOS.Platform.SDK.Proxy.Transact.WSTransactFaultState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class TransactWebServiceClient : System.ServiceModel.ClientBase<ITransactWebService>, ITransactWebService {
    
    public TransactWebServiceClient() {
    }
    
    public TransactWebServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public TransactWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public TransactWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public TransactWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public string GetTestMsg() {
        return base.Channel.GetTestMsg();
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactSource[] GetSources(string token) {
        return base.Channel.GetSources(token);
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactSourceState GetSourceState(string token, System.Guid sourceId) {
        return base.Channel.GetSourceState(token, sourceId);
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLiveLines(string token, System.Guid sourceId, int maxLines) {
        return base.Channel.GetLiveLines(token, sourceId, maxLines);
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesBeforeTime(string token, System.Guid sourceId, System.DateTime baseTime, int maxLines) {
        return base.Channel.GetLinesBeforeTime(token, sourceId, baseTime, maxLines);
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesAfterTime(string token, System.Guid sourceId, System.DateTime baseTime, int maxLines) {
        return base.Channel.GetLinesAfterTime(token, sourceId, baseTime, maxLines);
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesBeforeID(string token, System.Guid sourceId, int lineId, int maxLines) {
        return base.Channel.GetLinesBeforeID(token, sourceId, lineId, maxLines);
    }
    
    public VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesAfterID(string token, System.Guid sourceId, int lineId, int maxLines) {
        return base.Channel.GetLinesAfterID(token, sourceId, lineId, maxLines);
    }
    
    public string GetData(string token, string query, int maxLines) {
        return base.Channel.GetData(token, query, maxLines);
    }
}
