/*
 * Wraps one static WCF client for a license service and exposes calls to register, re-register,
 * unregister and list concurrent license uses. Each call first runs InitCheck, which builds and
 * opens a new client over BasicHttpBinding when none exists or the current one is not Opened. The
 * address comes from the first URI registered for Configuration.MAPServiceId on the current
 * server. If a call fails, the client is dropped, rebuilt and the call retried once, and a second
 * failure is raised as LicenseServiceMIPException.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.ServiceModel.Channels;
using VideoOS.Platform.License;
using VideoOS.Platform.Proxy;

namespace VideoOS.Platform.Proxy
{
    class LicenseServiceProxy
    {
        private static Guid _licenseServiceGuid = new Guid("{6B584B34-BFCD-4619-A9DB-F5A38474125D}"/* this is the LicenseService ID */);
        private static LicenseServiceClient _licenseServiceClient = null;

        private static void InitCheck()
        {
            try
            {
                // A null client, left by a failed call, or any state other than Opened, such as
                // Faulted or Closed, causes a fresh client to replace the stored one.
                if (_licenseServiceClient == null || _licenseServiceClient.State != CommunicationState.Opened)
                {
                    string url = GetServiceUrl();
                    EndpointAddress endpoint = new EndpointAddress(url);
                    var binding = new BasicHttpBinding();

                    _licenseServiceClient = new LicenseServiceClient(binding, endpoint);
                    _licenseServiceClient.Open();
                    // Wait max 1 second for opening...
                    long n = DateTime.Now.Ticks + 1000000L;
                    // DateTime ticks are 100 ns, so 1,000,000 ticks is one second. The loop polls
                    // every 5 ms, stops early once the state leaves Opening, and returns without
                    // error even if the client is still opening.
                    while (DateTime.Now.Ticks < n && _licenseServiceClient.State == CommunicationState.Opening)
                        Thread.Sleep(5);
                }
            }
            catch (Exception e)
            {
                // Failures in the URL lookup, client construction or Open, including the
                // MIPException from GetServiceUrl, all reach callers as
                // LicenseServiceMIPException.
                throw new LicenseServiceMIPException("Unable to connect to LicenseService", e);
            }
        }

        private static string GetServiceUrl()
        {
            System.Collections.Generic.List<Configuration.ServiceURIInfo> serviceURIInfos = Configuration.Instance.GetRegisteredServiceUriInfo(Configuration.MAPServiceId, Configuration.Instance.ServerFQID.ServerId);
            // Throws when nothing is registered or the first entry has no URIs. Only the first
            // entry and its first URI are ever used.
            if (serviceURIInfos.Count == 0 || serviceURIInfos[0].UriArray.Count == 0)
                throw new MIPException("Event server not found in registered services");
            Configuration.ServiceURIInfo serviceUriInfo = serviceURIInfos[0];
            Uri uri = new UriBuilder(serviceUriInfo.UriArray[0]).Uri;
            return uri.Scheme + "://" + uri.Host + String.Format(":{0}/LicenseService", uri.Port);
        }

        internal static Guid RegisterConcurrentUse(ConcurrentLicenseUsed concurrentLicenseUsed)
        {
            try
            {
                InitCheck();
                return _licenseServiceClient.RegisterConcurrentUse(concurrentLicenseUsed);
            }
            catch (Exception)
            {
                _licenseServiceClient = null;
                // Unlike the other three methods, this retry's InitCheck sits outside the inner
                // try. Its LicenseServiceMIPException therefore propagates as is rather than being
                // rewrapped with only its message.
                InitCheck();
                try
                {
                    return _licenseServiceClient.RegisterConcurrentUse(concurrentLicenseUsed);
                }
                catch (Exception e)
                {
                    throw new LicenseServiceMIPException(e.Message, e);
                }
            }
        }

        internal static void ReRegisterConcurrentUse(Guid registerId)
        {
            try
            {
                InitCheck();
                _licenseServiceClient.ReRegisterConcurrentUse(registerId);
            }
            catch (Exception)
            {
                // Clearing the client forces InitCheck to build a new one even if the old client
                // still reports Opened after the failed call.
                _licenseServiceClient = null;
                try
                {
                    InitCheck();
                    _licenseServiceClient.ReRegisterConcurrentUse(registerId);
                }
                catch (Exception e)
                {
                    throw new LicenseServiceMIPException(e.Message, e);
                }
            }
        }

        internal static void UnRegisterConcurrentUse(Guid registerId)
        {
            try
            {
                InitCheck();
                _licenseServiceClient.UnRegisterConcurrentUse(registerId);
            }
            catch (Exception)
            {
                _licenseServiceClient = null;
                try
                {
                    InitCheck();
                    _licenseServiceClient.UnRegisterConcurrentUse(registerId);
                }
                catch (Exception e)
                {
                    throw new LicenseServiceMIPException(e.Message, e);
                }
            }
        }

        internal static ConcurrentLicenseUsed[] GetConcurrentLicenses(Guid pluginId, string licenseType)
        {
            try
            {
                InitCheck();
                return _licenseServiceClient.GetConcurrentLicenses(pluginId, licenseType);
            }
            catch (Exception)
            {
                _licenseServiceClient = null;
                try
                {
                    InitCheck();
                    return _licenseServiceClient.GetConcurrentLicenses(pluginId, licenseType);
                }
                catch (Exception e)
                {
                    throw new LicenseServiceMIPException(e.Message, e);
                }
            }
        }


    }
}
