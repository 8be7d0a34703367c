namespace VideoOS.Platform.Proxy.ConfigApi
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using System.Xml;

    using Platform.Login;
    using Platform.Util;
    using ConfigurationApi.ClientService;

    /// <summary>
    /// The purpose of this class is make it possible to dynamically open and close connections. 
    /// This supports using the CallWithRetry function, that will close, open and finally retry the call if sucessful.
    /// This makes it possible to dynamcally handle changes to e.g. servers, accounts and other stuff, since the connection
    /// is setup everytime the CallWithRetry function is called.
    /// </summary>
	internal class ConfigurationServiceClientDecorator : IDisposable
	{
		private object _lockOpenCall = new object();

        private ConfigurationServiceClient _configurationServiceClient;
        private LoginSettings _loginSettings;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="loginSettings">The login settings</param>
		internal ConfigurationServiceClientDecorator(LoginSettings loginSettings)
		{
			if (loginSettings == null)
				throw new ArgumentNullException("loginSettings");
			_loginSettings = loginSettings;
		}

        /// <summary>
        /// GetItem
        /// </summary>
        /// <param name="path">Path to item</param>
        /// <returns>The configuration item given the path.</returns>
        internal ConfigurationItem GetItem(string path)
        {
            return CallWithRetry(client => client.GetItem(path));
        }

        /// <summary>
        /// GetItems
        /// </summary>
        /// <param name="itemType">The item type.</param>
        /// <returns>The configuration items given the type.</returns>
        internal ConfigurationItem[] GetItems(string itemType)
        {
            return CallWithRetry(client => client.GetItems(itemType));
        }

        /// <summary>
        /// SetItem
        /// </summary>
        /// <param name="item">Item to set</param>
        /// <returns>The validate result from setning an configuration item</returns>
        internal ValidateResult SetItem(ConfigurationItem item)
        {
            return CallWithRetry(client => client.SetItem(item));
        }

        /// <summary>
        /// Boolean value indicating if the specified ConfigurationItem has child Items.
        /// </summary>
        /// <param name="path">The path to the configuration item</param>
        /// <returns>Boolean value indicating if the specified ConfigurationItem has child Items.</returns>
        internal bool HasChildItems(string path)
        {
            return CallWithRetry(client => client.HasChildItems(path));
        }
 
        /// <summary>
        /// GetChildItems
        /// </summary>
        /// <param name="path">The path to the configuration item</param>
        /// <returns>The childs in the configuration item given the path.</returns>
        internal ConfigurationItem[] GetChildItems(string path)
        {
            return CallWithRetry(client => client.GetChildItems(path));
        }

        /// <summary>
        /// Constructs a default ConfigurationItem for adding when ItemType is known (but you know the path to the new item's parent).
        /// </summary>
        /// <param name="itemType">The Item Type</param>
        /// <param name="properties">The properties</param>
        /// <returns>A new configuration item</returns>
        internal ConfigurationItem ConstructItem(string itemType, Property[] properties)
        {
            return CallWithRetry(client => client.ConstructItem(itemType, properties));
        }

        /// <summary>
        /// Constructs a default ConfigurationItem for adding when itemType is known.
        /// The item will not be added to the configuration this must be done via SetItem, AddItem or AddItemWithChildren.
        /// </summary>
        /// <param name="itemType">The typpe of item to construct</param>
        /// <param name="parentPath">Path of the owner of this item</param>
        /// <returns>A constructed ConfigraitonItem</returns>
        internal ConfigurationItem ConstructChildItem(string itemType, string parentPath)
        {
            return CallWithRetry(client => client.ConstructChildItem(itemType, parentPath));
        }

        /// <summary>
        /// Validates whether a single ConfigurationItem can be added, based on a complete set of data.
        /// </summary>
        /// <param name="item">The configuration item to validate</param>
        /// <returns>A validate result</returns>
        internal ValidateResult ValidateItem(ConfigurationItem item)
        {
            return CallWithRetry(client => client.ValidateItem(item));
        }

        /// <summary>
        /// Deletes the ConfigurationItem given a path.
        /// If any of the items beneath cannot be removed due to certain conditions, an exception is thrown in the client.
        /// </summary>
        /// <param name="path">The path to the configuration item</param>
        internal void DeleteItem(string path)
        {
            CallWithRetry(client => client.DeleteItem(path));
        }

        /// <summary>
        /// Returns all ConfigurationItem's that are dependent on the item given a path.
        /// </summary>
        /// <param name="path">The path to the configuration item</param>
        /// <returns>A Configuration with items that are dependent on the item</returns>
        internal ConfigurationItem[] GetDependantItems(string path)
        {
            return CallWithRetry(client => client.GetDependantItems(path));
        }

        /// <summary>
        /// Gets the method infos available for the current user.
        /// </summary>
        /// <returns>Meta data about method certain methods</returns>
        internal MethodInfo[] GetMethodInfos()
        {
            return CallWithRetry(client => client.GetMethodInfos());
        }

        /// <summary>
        /// Gets the method info of the ConfigurationItem with the latest version of ItemType, Properties and Childs given the specified methodId.
        /// </summary>
        /// <param name="methodId">The Method ID</param>
        /// <returns>Method info.</returns>
        internal MethodInfo GetMethodInfo(string methodId)
        {
            return CallWithRetry(client => client.GetMethodInfo(methodId));
        }

        /// <summary>
        /// Invokes a method on the current configuration item.
        /// </summary>
        /// <param name="item">The configuration item</param>
        /// <param name="method">Method to be called</param>
        /// <returns>The new ConfigurationItem from the result of the method invocation.</returns>
        internal ConfigurationItem InvokeMethod(ConfigurationItem item, string method)
        {
            return CallWithRetry(client => client.InvokeMethod(item, method));
        }

        /// <summary>
        /// Gets a dictionary containing all translations for the specific language Id.
        /// </summary>
        /// <param name="languageId">The language ID.</param>
        /// <returns>A Dictionary containing translations</returns>
        internal Dictionary<string, string> GetTranslations(string languageId)
        {
            return CallWithRetry(client => client.GetTranslations(languageId));
        }

		/// <summary>
        /// Dispose all resources
        /// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose call
        /// </summary>
        /// <param name="disposing">If true, it is called from Dispose()</param>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_configurationServiceClient != null)
                    _configurationServiceClient.Close();
                _configurationServiceClient = null;
            }
        }

        /// <summary>
        /// Call function with standard signature
        /// </summary>
        /// <param name="call">The call to invoke</param>
        private void CallWithRetry(Action<ConfigurationServiceClient> call)
        {
            // A FaultException is a CommunicationException, so its catch must stay first or server
            // faults would be retried; the retry runs at most once and its own failure propagates
            // to the caller.
            try
            {
                // Open if needed
                if (_configurationServiceClient == null)
                    Connect();

                // try it
                call(_configurationServiceClient);
            }
            catch (FaultException)
            {
                // Just propagate faults
                throw;
            }
            catch (CommunicationException)
            {
                // Reset and try again
                // In case of timeout, this could be fatal, all modifications started on a session are by default forfeited - the session is ended...
                CloseConnection();
                // The retried call runs on a fresh connection, so any session state built up on
                // the failed connection is gone.
                Connect();
                call(_configurationServiceClient);
            }
            catch (ObjectDisposedException)
            {
                // Reset and try again
                // In case of timeout, this could be fatal, all modifications started on a session are by default forfeited - the session is ended...
                CloseConnection();
                Connect();
                call(_configurationServiceClient);
            }
        }

        /// <summary>
        /// Call function with return value
        /// </summary>
        /// <typeparam name="TResult">Type of result</typeparam>
        /// <param name="call">The call to invoke</param>
        /// <returns>The TResult object returned from the invocation</returns>
        private TResult CallWithRetry<TResult>(Func<ConfigurationServiceClient, TResult> call)
        {
            // Same retry rules as the void overload: faults propagate unchanged, and a
            // communication or disposed-object failure leads to one reconnect and one more
            // attempt.
            try
            {
                // Open if needed
                if (_configurationServiceClient == null)
                    Connect();

                // try it
                return call(_configurationServiceClient);

            }
            catch (FaultException)
            {
                // Just propagate faults
                throw;
            }
            catch (CommunicationException)
            {
                // Reset and try again
                // In case of timeout, this could be fatal, all modifications started on a session are by default forfeited - the session is ended...
                CloseConnection();
                // A second failure here is not caught, so the caller sees at most two attempts per
                // call.
                Connect();
                return call(_configurationServiceClient);
            }
            catch (ObjectDisposedException)
            {
                // Reset and try again
                // In case of timeout, this could be fatal, all modifications started on a session are by default forfeited - the session is ended...
                CloseConnection();
                Connect();
                return call(_configurationServiceClient);
            }
        }

        /// <summary>
        /// Connect to the server
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider",
            MessageId = "System.String.Format(System.String,System.Object)")]
        private void Connect()
        {
            // The null check is repeated under the lock so two threads that both saw no client
            // build only one.
            lock (_lockOpenCall)
            {
                if (_configurationServiceClient == null)
                {
                    bool isBasic = _loginSettings.IsBasicUser;
                    string hostname = _loginSettings.Uri.Authority;

                    string uri;
                    if (isBasic)
                    {
                        // Authority includes the port only when it differs from the scheme
                        // default, so an http-default port 80 would otherwise be carried into an
                        // https address as an explicit ":80"; the host alone lets https use its
                        // own default.
                        if (_loginSettings.Uri.Port == 80)
                            hostname = _loginSettings.Uri.Host;
                        uri = $"https://{hostname}/ManagementServer/ConfigurationApiService.svc";
                        // This sets a process-wide callback, so it affects every HTTPS request in
                        // the process, not just this client; it accepts a certificate only when
                        // there are no policy errors.
                        ServicePointManager.ServerCertificateValidationCallback =
                            delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                    }
                    else
                        uri = $"http://{hostname}/ManagementServer/ConfigurationApiService.svc";

                    Uri serverAddress = new UriBuilder(uri).Uri;

                    // Get binding options
                    Binding binding = GetBinding(isBasic, true);

                    // Create the spn
                    string spn = $"{SpnFactory.GetSpn(serverAddress)}";
                    // The SPN identity lets Windows authentication on the non-basic path check
                    // that the server is the expected account.
                    EndpointIdentity spnIdentity = EndpointIdentity.CreateSpnIdentity(spn);

                    // create the endpoint address
                    EndpointAddress ea = new EndpointAddress(serverAddress, spnIdentity);

                    _configurationServiceClient = new ConfigurationServiceClient(binding, ea);
                    // Assume userdomain is empty
                    if (isBasic)
                    {
                        // The "[BASIC]\" prefix takes the place of the domain part and marks the
                        // account as a basic user; no user domain is sent.
                        _configurationServiceClient.ClientCredentials.UserName.UserName = $"[BASIC]\\{_loginSettings.NetworkCredential.UserName}";
                        _configurationServiceClient.ClientCredentials.UserName.Password = _loginSettings.NetworkCredential.Password;
                    }
                    else
                    {
                        _configurationServiceClient.ClientCredentials.Windows.ClientCredential.UserName = _loginSettings.NetworkCredential.UserName;
                        _configurationServiceClient.ClientCredentials.Windows.ClientCredential.Password = _loginSettings.NetworkCredential.Password;
                    }
                    // Open may return before the channel has left the Opening state, so the loop
                    // below waits briefly.
                    _configurationServiceClient.Open();

                    // Wait max 1 seconds
                    DateTime dt = DateTime.Now;
                    // 1000 ms times 10,000 ticks per ms gives a 10,000,000-tick (one second)
                    // limit; the loop polls every 5 ms and stops early once the state changes,
                    // without failing if it is still opening.
                    long waitTime = dt.Ticks + (1000 * TimeSpan.TicksPerMillisecond);
                    while (DateTime.Now.Ticks < waitTime && _configurationServiceClient.State == CommunicationState.Opening)
                        Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// Closes connections to Configuration Service
        /// </summary>
        protected internal virtual void CloseConnection()
        {
            // Takes the same lock as Connect so a close cannot interleave with a connection being
            // built.
            lock (_lockOpenCall)
            {
                try
                {
                    if (_configurationServiceClient != null)
                    {
                        _configurationServiceClient.Close();
                    }
                }
                catch
                {
                    // Close throws on a faulted channel, and Abort releases it without the
                    // graceful handshake.
                    if (_configurationServiceClient != null)
                        _configurationServiceClient.Abort();
                }
                // Clearing the field makes the next call or retry reconnect through Connect.
                _configurationServiceClient = null;
            }
        }

        /// <summary>
        /// Get the binding
        /// </summary>
        /// <param name="IsBasic">Browsing in external mode for corporate</param>
        /// <param name="isCorporate">Is It a corporate environment</param>
        /// <returns>A binding object</returns>
        private static Binding GetBinding(bool IsBasic, bool isCorporate)
        {
            // Non-basic users get WS-HTTP with Windows message credentials; basic users get
            // BasicHttpBinding below.
            if (!IsBasic)
            {
                WSHttpBinding b = new WSHttpBinding();
                WSHttpSecurity s = b.Security;
                s.Message.ClientCredentialType = MessageCredentialType.Windows;
                b.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                b.MaxReceivedMessageSize = 2147483647;   // 2 GB
                b.MaxBufferPoolSize = 2147483647; // 2 GB
                // This replaces the reader quota object set two lines up, so every reader limit
                // ends up at its maximum.
                b.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
                return b;
            }
            BasicHttpBinding bh = new BasicHttpBinding();
            bh.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            bh.MaxReceivedMessageSize = 2147483647;   // 2 GB
            // MaxBufferSize must not be smaller than MaxReceivedMessageSize when buffered transfer
            // is used, so both are int.MaxValue.
            bh.MaxBufferSize = int.MaxValue; // 2 GB
            bh.MaxBufferPoolSize = 2147483647; // 2 GB
            bh.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            bh.MessageEncoding = WSMessageEncoding.Text;
            bh.TextEncoding = Encoding.UTF8;
            bh.UseDefaultWebProxy = true;
            bh.AllowCookies = false;
            bh.Namespace = "VideoOS.ConfigurationAPI";

            // Connect always passes true, so basic users always get transport security with HTTP
            // Basic credentials, which matches the https address built there.
            if (isCorporate)
            {
                bh.Security.Mode = BasicHttpSecurityMode.Transport;
                bh.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }
            else
            {
                // With no security the binding would send Basic credentials unprotected; this
                // branch is not reached from Connect.
                bh.Security.Mode = BasicHttpSecurityMode.None;
            }
            return bh;
        }
	}
}
