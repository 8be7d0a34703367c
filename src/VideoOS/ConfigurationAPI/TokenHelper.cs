using System;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Collections.ObjectModel;


namespace VideoOS.ConfigurationAPI
{
    /// <summary>
    /// Token server behavior class
    /// </summary>
    public class TokenServiceBehavior : Attribute, IEndpointBehavior, IServiceBehavior
    {
        private TokenHelper _tokenHelper;

        /// <summary>
        /// Construct the token server behaviour
        /// </summary>
        /// <param name="tokenHelper"></param>
        public TokenServiceBehavior(TokenHelper tokenHelper)
        {
            _tokenHelper = tokenHelper;
        }
        #region IEndpointBehavior Members

        void IEndpointBehavior.ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new TokenMessageInspector(_tokenHelper));
        }

        void IEndpointBehavior.ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new TokenMessageInspector(_tokenHelper));
        }

        void IEndpointBehavior.AddBindingParameters(ServiceEndpoint s, System.ServiceModel.Channels.BindingParameterCollection c)
        {
        }

        void IEndpointBehavior.Validate(ServiceEndpoint s)
        {
        }
        #endregion
        #region IServiceBehavior Members

        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription desc, ServiceHostBase host)
        {
            foreach (ChannelDispatcher cd in host.ChannelDispatchers)
            {
                foreach (EndpointDispatcher ed in cd.Endpoints)
                {
                    ed.DispatchRuntime.MessageInspectors.Add(new TokenMessageInspector(_tokenHelper));
                }
            }
        }

        void IServiceBehavior.AddBindingParameters(ServiceDescription s, ServiceHostBase b, System.Collections.ObjectModel.Collection<ServiceEndpoint> c, System.ServiceModel.Channels.BindingParameterCollection bc)
        {
        }

        void IServiceBehavior.Validate(ServiceDescription s, ServiceHostBase b)
        {
        }
        #endregion
    }

    /// <summary>
    /// Token message inspector class
    /// </summary>
    public class TokenMessageInspector : IDispatchMessageInspector, IClientMessageInspector
    {
        private TokenHelper _tokenHelper;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenHelper"></param>
        public TokenMessageInspector(TokenHelper tokenHelper)
        {
            _tokenHelper = tokenHelper;
        }

        #region IDispatchMessageInspector Members

        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext)
        {
            int headerPos = request.Headers.FindHeader("Token", "");
            String token = "";
            if (headerPos != -1)
            {
                XmlDictionaryReader dictReader = request.Headers.GetReaderAtHeader(headerPos);
                MessageHeaderToken tokenHeader = MessageHeaderToken.ReadHeader(dictReader);
                token = tokenHeader.Token;
            }
            if (!_tokenHelper.ValidateToken(token))
                throw new FaultException<string>("Token not valid:" + token, "Invalid Token");
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        #endregion
        #region IClientMessageInspector Members

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            request.Headers.Add(new MessageHeaderToken(_tokenHelper.GetToken()));
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Message header class implementing the Token.
    /// The token is a specific part of the SOAP message headers
    /// </summary>
    public class MessageHeaderToken : MessageHeader
    {
        private string _token;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="token"></param>
        public MessageHeaderToken(string token)
        {
            _token = token;
        }

        /// <summary>
        /// Token name
        /// </summary>
        public override string Name
        {
            get { return "Token"; }
        }

        /// <summary>
        /// Token namespace
        /// </summary>
        public override string Namespace
        {
            get { return ""; }
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteRaw(_token);
        }

        public string Token
        {
            get { return _token; }
        }

        static public MessageHeaderToken ReadHeader(XmlDictionaryReader reader)
        {
            string token = reader.ReadInnerXml();
            return new MessageHeaderToken(token);
        }
    }

    /// <summary>
    /// Base token helper class
    /// </summary>
    public class TokenHelper
    {
        public virtual string GetToken()
        {
            // create token
            return "";
        }

        public virtual bool ValidateToken(string token)
        {
            // the implementation has to validate the token and not let it pass unvalidated to the rest of the code executed
            return false;
        }
    }
}
