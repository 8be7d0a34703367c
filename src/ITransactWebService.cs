    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ITransactWebService")]
    public interface ITransactWebService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetTestMsg", ReplyAction="http://tempuri.org/ITransactWebService/GetTestMsgResponse")]
        string GetTestMsg();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetSources", ReplyAction="http://tempuri.org/ITransactWebService/GetSourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetSourcesWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactSource[] GetSources(string token);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetSourceState", ReplyAction="http://tempuri.org/ITransactWebService/GetSourceStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetSourceStateWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactSourceState GetSourceState(string token, System.Guid sourceId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetLiveLines", ReplyAction="http://tempuri.org/ITransactWebService/GetLiveLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetLiveLinesWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLiveLines(string token, System.Guid sourceId, int maxLines);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetLinesBeforeTime", ReplyAction="http://tempuri.org/ITransactWebService/GetLinesBeforeTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetLinesBeforeTimeWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesBeforeTime(string token, System.Guid sourceId, System.DateTime baseTime, int maxLines);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetLinesAfterTime", ReplyAction="http://tempuri.org/ITransactWebService/GetLinesAfterTimeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetLinesAfterTimeWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesAfterTime(string token, System.Guid sourceId, System.DateTime baseTime, int maxLines);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetLinesBeforeID", ReplyAction="http://tempuri.org/ITransactWebService/GetLinesBeforeIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetLinesBeforeIDWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesBeforeID(string token, System.Guid sourceId, int lineId, int maxLines);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetLinesAfterID", ReplyAction="http://tempuri.org/ITransactWebService/GetLinesAfterIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetLinesAfterIDWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        VideoOS.Platform.SDK.Proxy.Transact.WSTransactLine[] GetLinesAfterID(string token, System.Guid sourceId, int lineId, int maxLines);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransactWebService/GetData", ReplyAction="http://tempuri.org/ITransactWebService/GetDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.SDK.Proxy.Transact.WSTransactFault), Action="http://tempuri.org/ITransactWebService/GetDataWSTransactFaultFault", Name="WSTransactFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
        string GetData(string token, string query, int maxLines);
    }
