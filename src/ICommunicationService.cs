    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ICommunicationService")]
    public interface ICommunicationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommunicationService/RegisterCommunicationFilter", ReplyAction="http://tempuri.org/ICommunicationService/RegisterCommunicationFilterResponse")]
        void RegisterCommunicationFilter(string token, VideoOS.Platform.Messaging.Internal.CommunicationFilter communicationFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommunicationService/UnRegisterCommunicationFilter", ReplyAction="http://tempuri.org/ICommunicationService/UnRegisterCommunicationFilterResponse")]
        void UnRegisterCommunicationFilter(string token, VideoOS.Platform.FQID clientEndPoint, System.Guid id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommunicationService/TransmitMessage", ReplyAction="http://tempuri.org/ICommunicationService/TransmitMessageResponse")]
        void TransmitMessage(string token, VideoOS.Platform.FQID clientEndPoint, VideoOS.Platform.Messaging.ExternalMessage message);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommunicationService/Receive", ReplyAction="http://tempuri.org/ICommunicationService/ReceiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.MessageFilterNotRegisteredMIPException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VideoOS.Platform.Messaging.Internal.CommunicationFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VideoOS.Platform.Messaging.ExternalMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid))]
        object[] Receive(string token, VideoOS.Platform.FQID clientEndPoint, int timeoutMilliSeconds);
    }
