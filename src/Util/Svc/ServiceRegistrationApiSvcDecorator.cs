/*
 * Wraps a lazily created WCF service registration client so that each registration, lookup and
 * service-data call connects on first use and retries once after losing the connection. Every
 * operation goes through CallWithRetry or CallWithRetryVoid, which call Connect when the shared
 * client field is null. Connect builds the client through GetClient from Url, Credentials and
 * IsBasicUser, so those must be set before the first call, and changes to them take effect only at
 * the next Connect. CloseConnection, also used by Dispose, clears the field so the next call
 * reconnects.
 */
using System;
using System.Net;
using System.Threading;

namespace VideoOS.Platform.Util.Svc
{
    internal class ServiceRegistrationApiSvcDecorator : IServiceRegistration, IDisposable
    {
        /// <summary>
        /// The single shared client; null means not connected, and every call path checks it before
        /// use.
        /// </summary>
        private ServiceRegistrationServiceClient _serviceRegistrationService;

        public bool IsBasicUser { get; set; }

        public ICredentials Credentials { get; set; }

        public string Url { get; set; }

        public string GetServiceData(Guid instance)
        {
            return CallWithRetry(client => client.GetServiceData(instance));
        }

        public VideoOS.Platform.Util.ServiceInfo[] GetServices()
        {
            // Maps each service from the client's type into the platform ServiceInfo, wrapping the
            // endpoint and uri arrays in the collection types the interface returns.
            var services = CallWithRetry(client => client.GetServices());
            var serviceInfos = new System.Collections.Generic.List<VideoOS.Platform.Util.ServiceInfo>();
            foreach (var info in services)
            {
                serviceInfos.Add(new VideoOS.Platform.Util.ServiceInfo()
                {
                    type = info.type,
                    description = info.description,
                    endpointDefinitions = info.endpointdefinition,
                    endpoints = new ArrayOfEndpointDefinition(info.ServiceEndpoints),
                    instance = info.instance,
                    name = info.name,
                    trusted = info.trusted,
                    uri = new ArrayOfString(info.uri)
                });                
            }
            return serviceInfos.ToArray();
        }

        bool IServiceRegistration.SetServiceData(Guid instance, string serviceData)
        {
            return CallWithRetry(client => client.SetServiceData(instance, serviceData));
        }

        void IServiceRegistration.UnregisterService(Guid instance)
        {
            // The lambda reads the field when it runs rather than capturing the client, so a retry
            // after reconnecting uses the new client.
            CallWithRetryVoid(() => _serviceRegistrationService.UnregisterService(instance));
        }

        bool IServiceRegistration.RegisterService(Guid type, Guid instance, ArrayOfString uri, string name, string description, string customData)
        {
            return CallWithRetry(client => client.RegisterService(type, instance, uri.ToArray(), name, description, customData));
        }

        bool IServiceRegistration.RegisterServiceWithEndpoints(Guid type, Guid instance, ArrayOfString uri, string name, string description, string customData, string endpointDefinitions)
        {
            return CallWithRetry(client => client.RegisterServiceWithEndpoints(type, instance, uri.ToArray(), name, description, customData, endpointDefinitions));
        }

        /// <summary>
        /// Only closes the client; the instance stays usable because the next call reconnects.
        /// </summary>
        public void Dispose() => CloseConnection();

        private void Connect()
        {
            // UriBuilder accepts a Url without a scheme and assumes http in that case.
            var uri = new UriBuilder(Url).Uri;
            _serviceRegistrationService = GetClient(uri, Credentials, IsBasicUser);
            _serviceRegistrationService.Open();

            //Wait for connection to be open - otherwise the connection will fail on the first attempt
            var startTime = DateTime.Now;
            // A tick is 100 ns, so 1,000,000 ticks gives a 100 ms limit; the loop polls every 5 ms
            // and stops early once the state leaves Opening.
            var endTime = startTime.Ticks + 1000000; //100 ms
            while (DateTime.Now.Ticks < endTime && _serviceRegistrationService.State == System.ServiceModel.CommunicationState.Opening)
                Thread.Sleep(5);
        }

        internal static ServiceRegistrationServiceClient GetClient(Uri url, ICredentials credentials, bool isBasicUser)
        {
            var binding = ServiceApiSvcHelper.GetBinding(credentials, url, isBasicUser);

            string spn = SpnFactory.GetSpn(url);
            // Binds the endpoint to the SPN that SpnFactory derives from this url.
            var endpointAddress = new System.ServiceModel.EndpointAddress(url, System.ServiceModel.EndpointIdentity.CreateSpnIdentity(spn));
            var client = new ServiceRegistrationServiceClient(binding, endpointAddress);

            // Credentials are applied to the finished client, after the binding has been chosen
            // from the same inputs.
            ServiceApiSvcHelper.SetCredentials(client.ClientCredentials, credentials, url, isBasicUser);

            return client;            
        }

        protected internal virtual void CloseConnection()
        {            
            try
            {
                if (_serviceRegistrationService != null)
                    _serviceRegistrationService.Close();
            }
            catch
            {
                // If Close throws, Abort tears the channel down without a graceful shutdown; the
                // field is set to null either way.
                _serviceRegistrationService.Abort();
            }
            _serviceRegistrationService = null;
        }

        private TResult CallWithRetry<TResult>(Func<ServiceRegistrationServiceClient, TResult> call)
        {
            try
            {
                if (_serviceRegistrationService == null)
                    Connect();
                return call(_serviceRegistrationService);
            }
            catch (System.ServiceModel.FaultException)
            {
                // FaultException derives from CommunicationException, so this earlier catch keeps
                // faults reported by the server from being retried and passes them to the caller.
                throw;
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // There is only one retry: if the reconnect or the second call fails, that
                // exception reaches the caller.
                CloseConnection();
                Connect();
                return call(_serviceRegistrationService);
            }
            catch (ObjectDisposedException)
            {
                // The idle http connections are silently closed. So opening a new connection when
                // the old one was closed from the server is not considered an error so silently
                // open a new one in that case.
                CloseConnection();
                Connect();
                return call(_serviceRegistrationService);
            }
        }

        /// <summary>
        /// Uses the same connect-and-retry-once steps as CallWithRetry, for calls that return no
        /// result.
        /// </summary>
        private void CallWithRetryVoid(Action call)
        {            
            try
            {
                if (_serviceRegistrationService == null)
                    Connect();
                call();
            }
            catch (System.ServiceModel.FaultException)
            {
                throw;
            }
            catch (System.ServiceModel.CommunicationException)
            {
                CloseConnection();
                Connect();
                call();
            }
            catch (ObjectDisposedException)
            {
                // The idle http connections are silently closed. So opening a new connection when
                // the old one was closed from the server is not considered an error so silently
                // open a new one in that case.
                CloseConnection();
                Connect();
                call();
            }
        }
    }
}
