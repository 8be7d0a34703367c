using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace VideoOS.Platform.Messaging.Internal
{
    /// <summary>
    /// WCF client of the message communication service (ICommunicationService).
    /// </summary>
    internal class CommunicationServiceClient : ClientBase<ICommunicationService>, ICommunicationService
    {
        /// <summary>
        /// Creates a client that talks to the service at remoteAddress through binding.
        /// </summary>
        public CommunicationServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public void RegisterCommunicationFilter(string token, CommunicationFilter communicationFilter)
        {
            Channel.RegisterCommunicationFilter(token, communicationFilter);
        }

        public void UnRegisterCommunicationFilter(string token, FQID clientEndPoint, Guid id)
        {
            Channel.UnRegisterCommunicationFilter(token, clientEndPoint, id);
        }

        public void TransmitMessage(string token, FQID clientEndPoint, ExternalMessage message)
        {
            Channel.TransmitMessage(token, clientEndPoint, message);
        }

        public object[] Receive(string token, FQID clientEndPoint, int timeoutMilliSeconds)
        {
            return Channel.Receive(token, clientEndPoint, timeoutMilliSeconds);
        }
    }
}
