/*
 * Common base for management-server service proxies. It holds the login settings and binding, and
 * builds the service URL, endpoint address and WCF credentials from them. Derived classes supply
 * the communication object, service name, address and their own Initialize.
 * Initialize(ServerVersion) stores the version before calling that override, so the override can
 * read ServerVersion. Dispose shuts the channel down and marks the proxy uninitialized.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.SDK.Proxy
{
    /// <summary>
    /// Base class for the service proxy clients
    /// </summary>
    internal abstract class ProxyClientBase
    {
        /// <summary>
        /// Stored as given and returned unchanged by GetBinding.
        /// </summary>
        private Binding _binding;
        private LoginSettings _loginSettings;

        private bool _isInitialized;
        private ServerVersion _serverVersion;

        public abstract ICommunicationObject CommunicationObject { get; }
        public abstract string ServiceName { get; }
        public abstract Uri ServiceAddress { get; }
        /// <summary>
        /// Overridden by derived classes to create their client. It is reached through
        /// Initialize(ServerVersion), and ServerVersion is already set when it runs.
        /// </summary>
        public abstract void Initialize();

        protected LoginSettings LoginSettings { [System.Diagnostics.DebuggerStepThrough] get { return _loginSettings; } }

        public bool IsInitialized { [System.Diagnostics.DebuggerStepThrough] get { return _isInitialized; } [System.Diagnostics.DebuggerStepThrough] set { _isInitialized = value; } }

        protected ServerVersion ServerVersion { get { return _serverVersion; } }

        internal ProxyClientBase(LoginSettings loginSettings, Binding binding)
        {
            _loginSettings = loginSettings;
            _binding = binding;
        }

        /// <summary>
        /// Initializes the system for a specific server version
        /// </summary>
        /// <param name="serverVersion">the version of the server</param>
        public void Initialize(ServerVersion serverVersion)
        {
            _serverVersion = serverVersion;

            Initialize();
        }

        protected Binding GetBinding()
        {
            return _binding;
        }

        protected EndpointAddress GetEndpointAddress()
        {
            // The SPN identity is derived from the computed server address, not from
            // ServiceAddress.
            return new EndpointAddress(ServiceAddress, EndpointIdentity.CreateSpnIdentity(VideoOS.Platform.Util.SpnFactory.GetSpn(GetServerAddress())), new AddressHeader[]{});
        }

        /// <summary>
        /// Gets the address on the server
        /// </summary>
        /// <returns></returns>
        protected Uri GetServerAddress()
        {
            if (_loginSettings.Uri.Port != 80 && _loginSettings.Uri.Port != 443)
                return CalculateServiceUrl(LoginSettings.Uri.DnsSafeHost, LoginSettings.Uri.Port);
            return CalculateServiceUrl(LoginSettings.Uri.DnsSafeHost);
        }

        private bool IsBasicUser => _loginSettings.IsBasicUser;

        private string CommandServicePath => "/ManagementServer/" + ServiceName;

        /// <summary>
        /// Basic users get https and everyone else gets http. Without a port, that means 443 or 80
        /// respectively.
        /// </summary>
        private Uri CalculateServiceUrl(string host)
        {
            if (!IsBasicUser)
                return new UriBuilder("http", host) { Path = CommandServicePath }.Uri;

            return new UriBuilder("https", host) { Path = CommandServicePath }.Uri;
        }

        private Uri CalculateServiceUrl(string host, int port)
        {
            if (!IsBasicUser)
                return new UriBuilder("http", host) { Path = CommandServicePath, Port = port }.Uri;

            return new UriBuilder("https", host) { Path = CommandServicePath, Port = port }.Uri;
        }

        protected NetworkCredential GetClientCredentials()
        {
            return _loginSettings.NetworkCredential;
        }

        internal void ConfigureEndpoint(ServiceEndpoint serviceEndpoint)
        {
            serviceEndpoint.Behaviors.Add(new ClientViaBehavior(GetServerAddress()));
        }

        /// <summary>
        /// Configures the credentials.
        /// </summary>
        /// <param name="clientCredentials">The client credentials.</param>
        internal void ConfigureCredentials(ClientCredentials clientCredentials)
        {
            // Windows credentials are used unless the domain is the literal "[BASIC]" marker or
            // the login is a basic user; either of those switches to user name and password.
            if (_loginSettings.NetworkCredential.Domain != "[BASIC]" && !_loginSettings.IsBasicUser)
            {
                clientCredentials.Windows.ClientCredential = GetClientCredentials();
            }
            else
            {
                clientCredentials.UserName.UserName = _loginSettings.NetworkCredential.UserName;
                clientCredentials.UserName.Password = _loginSettings.NetworkCredential.Password;
            }
            // Stops WCF from prompting the user interactively for credentials.
            clientCredentials.SupportInteractive = false;
        }

        /// <summary>
        /// perform default exception handling
        /// </summary>
        /// <param name="ex">the exception to handle</param>
        /// <returns>the exception to throw after handling</returns>
        protected Exception HandleException(Exception ex)
        {
            // Returns the exception unchanged, so callers rethrow the original.
            return ex;
        }

        /// <summary>
        /// Dispose of the client connection
        /// </summary>
        public void Dispose()
        {
            // Close shuts the channel down in an orderly way. If it throws, for example on a
            // faulted channel, Abort tears it down instead.
            try
            {
                CommunicationObject.Close();
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory errors are rethrown rather than answered with Abort.
                throw;
            }
            catch
            {
                CommunicationObject.Abort();
            }
            // Reached after either Close or Abort, so the proxy always reports uninitialized after
            // Dispose.
            IsInitialized = false;
        }
    }
}
