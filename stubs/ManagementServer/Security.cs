// Stand-in of the management server (stubs/ManagementServer): the check of Basic users.
// Over https every request must carry a Basic user of data.xml; a wrong one gets HTTP 401, as the real server answers.
using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace StandIn.ManagementServer
{
    /// <summary>Checks the Basic user of the transport against the data file; a refusal becomes HTTP 401.</summary>
    internal class BasicUserValidator : UserNamePasswordValidator
    {
        private readonly Store _store;

        public BasicUserValidator(Store store)
        {
            _store = store;
        }

        public override void Validate(string userName, string password)
        {
            if (!_store.CheckUser(userName, password))
            {
                Console.WriteLine("Refused Basic user " + userName);
                throw new SecurityTokenException("Unknown user name or wrong password");
            }
        }
    }

    /// <summary>
    /// Hands the host's credentials to the HTTP transport. Mono's self-hosted HTTP channel checks
    /// Basic users only when the binding parameters carry them, which its ServiceHost leaves out.
    /// </summary>
    internal class TransportCredentials : IEndpointBehavior
    {
        private readonly ServiceCredentials _credentials;

        public TransportCredentials(ServiceCredentials credentials)
        {
            _credentials = credentials;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection parameters)
        {
            if (!parameters.Contains(typeof(ServiceCredentials)))
                parameters.Add(_credentials);
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    internal static class Security
    {
        /// <summary>
        /// Refuses a request over https without a valid Basic user. Mono answers 401 to such a request
        /// but still dispatches it, so each operation checks again before it reads or changes anything.
        /// </summary>
        public static void Demand(Store store)
        {
            OperationContext context = OperationContext.Current;
            if (context == null || context.EndpointDispatcher.EndpointAddress.Uri.Scheme != Uri.UriSchemeHttps)
                return;
            object value;
            var request = context.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out value) ? value as HttpRequestMessageProperty : null;
            string header = request?.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                int colon = pair.IndexOf(':');
                if (colon > 0 && store.CheckUser(pair.Substring(0, colon), pair.Substring(colon + 1)))
                    return;
            }
            throw new FaultException(new FaultReason("Unauthorized"), new FaultCode("50000"));
        }
    }
}
