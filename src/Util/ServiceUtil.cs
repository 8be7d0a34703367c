/*
 * Talks to a server's service registration endpoint to list, register and unregister services and
 * to read or write a service's custom data, and also holds a number-aware string comparer. Each
 * public operation builds a new proxy through CreateServiceRegistrationProxy, makes its calls, and
 * disposes the proxy in a finally block. Any failure is logged and rethrown as
 * CommunicationMIPException. A server's full service list is cached in ServiceUtilCache: a
 * successful full fetch stores it, and register and unregister calls flush it for that server.
 * Proxies on the .asmx path send the login token in a SOAP header through AddTokenBehavior and
 * AddTokenMessageInspector.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util.Svc;
using UriBuilder = System.UriBuilder;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Utility class for performing service related actions
    /// </summary>
    public class ServiceUtil
    {
        /// <summary>
        /// Picks an endpoint and transport from the server type and returns a proxy, or null when
        /// credential is null or no path applies. XPCO and XP servers are first probed at the
        /// ManagementServer .svc endpoint, over HTTPS for basic users and HTTP otherwise, and that
        /// proxy is kept only if GetServices returns at least one entry. On an empty result or an
        /// exception, XPCO gets null, while XP falls through to an .asmx endpoint over HTTP with
        /// Windows credentials. That .asmx endpoint is also where every other server type goes
        /// directly.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "New warning and changing the code now is too much work")]
        private static IServiceRegistration CreateServiceRegistrationProxy(ServerId serverId, NetworkCredential credential)
        {
            if (credential == null)
                return null;

            // Treated as a Windows user when no login settings can be found, which sends XP
            // servers to the HTTP address.
            var isBasicUser = false;
            LoginSettings lcSettings = null;
            // Settings from the server's own user context come first; the shared
            // LoginSettingsCache is only the fallback.
            if (serverId.UserContext != null)
                lcSettings = serverId.UserContext.GetLoginSettings(serverId.Id);
            if (lcSettings == null)
                lcSettings = LoginSettingsCache.GetLoginSettings(serverId);
            if (lcSettings == null)
                EnvironmentManager.Instance.Log(false, "ServiceUtil.CreateServiceRegistrationProxy", "Warning: Unable to look up whether provided user is a basic user (therefore assuming it is not) for server: " + serverId.ServerHostname);
            else
                isBasicUser = lcSettings.IsBasicUser;

            if (EnvironmentManager.Instance.TraceFunctionCalls)
                EnvironmentManager.Instance.Log(false, "CreateServiceRegistrationProxy", "isBasic =" + isBasicUser + ", ServerType=" + serverId.ServerType);

            if (serverId.ServerType == "XPCO" || serverId.ServerType == "XP")
            {
                string adr;
                if (isBasicUser)
                {
                    if (serverId.Serverport != 0 && serverId.Serverport != 80)
                        adr = new UriBuilder(Uri.UriSchemeHttps, serverId.ServerHostname, serverId.Serverport).Uri.ToString();
                    else
                        adr = new UriBuilder(Uri.UriSchemeHttps, serverId.ServerHostname).Uri.ToString();
                }
                else
                    adr = new UriBuilder(Uri.UriSchemeHttp, serverId.ServerHostname, serverId.Serverport).Uri.ToString();
                var addr = adr.Remove(adr.LastIndexOf('/'));
                addr += "/ManagementServer/ServiceRegistrationService.svc";
                var proxy = new ServiceRegistrationApiSvcDecorator
                {
                    Credentials = credential,
                    Url = addr,
                    IsBasicUser = isBasicUser
                };
                // Sets the process-wide certificate callback, so HTTPS calls made anywhere in the
                // process after this point pass validation only when the certificate has no SSL
                // policy errors.
                ServicePointManager.ServerCertificateValidationCallback = ValidateRemoteCertificate;

                try
                {
                    // The probe confirms the endpoint answers; an empty array is handled like a
                    // failure and control falls through.
                    var si = proxy.GetServices();
                    if (si.Length != 0)
                    {
                        if (EnvironmentManager.Instance.TraceFunctionCalls)
                            EnvironmentManager.Instance.Log(false, "ServiceReg:", addr + ", Count=" + si.Length);
                        return proxy;
                    }
                }
                catch (Exception)
                {
                    // Only the address is logged; the exception is swallowed so the .asmx path can
                    // still be tried.
                    EnvironmentManager.Instance.Log(false, "ServiceReg:", addr);
                }
            }

            // Reached by XP after a failed probe and directly by every type other than XPCO.
            if (serverId.ServerType != "XPCO")
            {
                var addr = new UriBuilder(Uri.UriSchemeHttp, serverId.ServerHostname, serverId.Serverport).Uri.ToString();
                addr = addr.Remove(addr.LastIndexOf('/'));

                // XPE servers expose the .asmx under servercommandservice; all other types use
                // ServerAPI.
                if (serverId.ServerType != "XPE")
                    addr += "/ServerAPI/ServiceRegistrationService.asmx";
                else
                    addr += "/servercommandservice/ServiceRegistrationService.asmx";

                // Create the address for the endpoint.
                var address = new EndpointAddress(addr);

                // Create a client binding for HTTP.
                var binding = new BasicHttpBinding();
                var proxy = new ServiceRegistrationProxy(binding, address);
                proxy.ClientCredentials.Windows.ClientCredential = credential;
                // The token header is attached only when login settings were found; without them,
                // calls carry the Windows credential alone.
                if (lcSettings != null)
                    proxy.Endpoint.Behaviors.Add(new AddTokenBehavior(lcSettings));
                EnvironmentManager.Instance.Log(false, "ServiceReg:", addr);
                return proxy;
            }

            return null;
        }

        /// <summary>
        /// Certificate callback installed during proxy creation: accepts a server certificate only
        /// when validation reported no SSL policy errors at all.
        /// </summary>
        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Fetches every registered service on the server, converts each one to a ServiceURIInfo,
        /// and caches the list for the server. Returns an empty list, and caches nothing, when no
        /// proxy can be built. Every failure except a single service's data read is logged and
        /// rethrown as CommunicationMIPException.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public static List<Configuration.ServiceURIInfo> GetRegisteredServiceUriInfo(ServerId serverId, NetworkCredential credential)
        {
            var services = new List<Configuration.ServiceURIInfo>();
            IServiceRegistration proxy = null;
            try
            {
                proxy = CreateServiceRegistrationProxy(serverId, credential);

                if (proxy != null)
                {
                    var si = proxy.GetServices();
                    foreach (var s in si)
                    {
                        // Stays empty when GetServiceData throws, so one service's failed data
                        // read does not stop the listing.
                        var serviceData = "";
                        try
                        {
                            serviceData = proxy.GetServiceData(s.instance);
                        }
                        catch (Exception)
                        {
                            // Ignore errors - serviceData not supported in all versions
                        }
                        // Builds a new list from the service's URI array, so the endpoint URI
                        // added below does not change the ServiceInfo.
                        var uris = new List<string>(s.uri);
                        var endpoints = new List<Configuration.RegistrationServiceEndpoint>();
                        if (s.ServiceEndpoints != null)
                        {
                            // When a service reports no plain URIs but has endpoints, the first
                            // endpoint's URI becomes its only entry, e.g. uri [] with endpoints
                            // [A, B] gives UriArray [A.Uri].
                            endpoints = s.ServiceEndpoints;
                            // Workaround - for old clients/services not supporting all of endpoints
                            if (uris.Count == 0 && s.ServiceEndpoints.Count > 0)
                                uris.Add(s.ServiceEndpoints[0].Uri);
                        }
                        services.Add(new Configuration.ServiceURIInfo
                        {
                            Description = s.description,
                            Instance = s.instance,
                            Name = s.name,
                            Trusted = s.trusted,
                            Type = s.type,
                            UriArray = uris,
                            ServiceData = serviceData,
                            Endpoints = endpoints
                        });
                    }
                    // Lets the filtering overload answer later calls from the cache until a
                    // register, unregister or FlushCache clears it.
                    ServiceUtilCache.StoreServiceUriInfoList(serverId, services);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "GetRegisteredServiceUriInfo", ex.Message, ex);
                throw new CommunicationMIPException("GetRegisteredServiceUriInfo: Could not get hold of the services", ex);
            }
            finally
            {
                // Disposal errors are only logged, so they cannot replace the result or an
                // exception already being thrown.
                if (proxy != null)
                {
                    try
                    {
                        proxy.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        EnvironmentManager.Instance.Log(false, "GetRegisteredServiceUriInfo", ex2.Message, ex2);
                    }
                }
            }

            return services;
        }

        /// <summary>
        /// Returns the registered services whose Type equals serviceType, served from the cache
        /// when present. A failed fetch surfaces as the CommunicationMIPException thrown by the
        /// full-list overload, because that call sits outside this try block.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public static List<Configuration.ServiceURIInfo> GetRegisteredServiceUriInfo(Guid serviceType, ServerId serverId, NetworkCredential credential)
        {
            var services = new List<Configuration.ServiceURIInfo>();
            var res = ServiceUtilCache.GetServiceUriInfoList(serverId);
            // When the fetch returns an empty list because no proxy could be built, nothing was
            // cached, so the next call fetches again.
            if (res == null)
                // Only call getServices if not cached - the cache is invalidated when registerService and UnRegisterService are called
                res = GetRegisteredServiceUriInfo(serverId, credential);

            try
            {
                // The matches are copied into a new list, so the caller can add or remove items
                // without changing the cached list.
                if (res != null)
                    services.AddRange(res.FindAll(s => s.Type == serviceType));
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "GetRegisteredServiceUriInfo", ex.Message, ex);
                throw new CommunicationMIPException("GetRegisteredServiceUriInfo: Could not get hold of the services", ex);
            }

            return services;
        }

        /// <summary>
        /// Registers one URI for the service instance and then flushes this server's cached list,
        /// so the next lookup sees the change. Does nothing when no proxy can be built. A null uri
        /// or any call failure is logged and rethrown as CommunicationMIPException naming the
        /// service.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public static void RegisterServiceUri(Guid serviceType, ServerId serverId, Guid instance, NetworkCredential credential, Uri uri, string name, string description, string customData)
        {
            IServiceRegistration proxy = null;
            try
            {
                proxy = CreateServiceRegistrationProxy(serverId, credential);
                if (proxy != null)
                {
                    // Create a string array containing the service URIs that our 
                    // web service will handle.
                    var uris = new ArrayOfString();
                    uris.Add(uri.ToString());

                    // Call the RegisterService method on the proxy.
                    proxy.RegisterService(serviceType, instance, uris, name, description, customData);
                    // The flush runs only after a successful call; on failure the cache is left as
                    // it was.
                    ServiceUtilCache.Flush(serverId);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "RegisteredServiceUri", ex.Message, ex);
                throw new CommunicationMIPException("RegisterServiceUri: Could not register the service:" + name, ex);
            }
            finally
            {
                if (proxy != null)
                {
                    try
                    {
                        proxy.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        EnvironmentManager.Instance.Log(false, "RegisteredServiceUri", ex2.Message, ex2);
                    }
                }
            }

        }

        /// <summary>
        /// Works like the single-URI overload, but also sends endpoint definitions as XML when at
        /// least one is given. A null or empty endpoint list uses the plain RegisterService call.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public static void RegisterServiceUri(Guid serviceType, ServerId serverId, Guid instance, NetworkCredential credential, Uri uri, string name, string description, string customData, List<Configuration.RegistrationServiceEndpoint> endpoints)
        {
            IServiceRegistration proxy = null;
            try
            {
                proxy = CreateServiceRegistrationProxy(serverId, credential);
                if (proxy != null)
                {
                    var convertedEndpoints = new List<EndpointDefinition>();
                    if (endpoints != null)
                    {
                        foreach (Configuration.RegistrationServiceEndpoint ep in endpoints)
                        {
                            convertedEndpoints.Add(new EndpointDefinition(ep.Uri, ep.Authentication, ep.Name, ep.Description));
                        }
                    }
                    var strConvertedEndpoints = EndpointDefinitions.GetAsXml(convertedEndpoints.ToArray());
                    // Create a string array containing the service URIs that our 
                    // web service will handle.
                    var uris = new ArrayOfString() { uri.ToString() };

                    // Call the RegisterService method on the proxy.
                    if (convertedEndpoints.Count == 0)
                        proxy.RegisterService(serviceType, instance, uris, name, description, customData);
                    else
                    {
                        // If the endpoint-aware call throws anything, registration is repeated
                        // without endpoints, so the URI is still registered but the endpoint
                        // definitions are not.
                        try
                        {
                            proxy.RegisterServiceWithEndpoints(serviceType, instance, uris, name, description, customData, strConvertedEndpoints);
                        }
                        catch  (Exception)
                        {
                            // Backwards compability
                            proxy.RegisterService(serviceType, instance, uris, name, description, customData);
                        }
                    }
                    ServiceUtilCache.Flush(serverId);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "RegisteredServiceUri", ex.Message, ex);
                throw new CommunicationMIPException("RegisterServiceUri: Could not register the service:" + name, ex);
            }
            finally
            {
                if (proxy != null)
                {
                    try
                    {
                        proxy.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        EnvironmentManager.Instance.Log(false, "RegisteredServiceUri", ex2.Message, ex2);
                    }
                }
            }

        }

        /// <summary>
        /// Removes the registration for instance and flushes this server's cached list; does
        /// nothing when no proxy can be built.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public static void UnRegisterServiceUri(ServerId serverId, Guid instance, NetworkCredential credential)
        {
            IServiceRegistration proxy = null;
            try
            {
                proxy = CreateServiceRegistrationProxy(serverId, credential);
                if (proxy != null)
                {
                    proxy.UnregisterService(instance);
                    ServiceUtilCache.Flush(serverId);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "UnRegisterServiceUri", ex.Message, ex);
                throw new CommunicationMIPException("UnRegisterServiceUri: Could not UnRegister a service", ex);
            }
            finally
            {
                if (proxy != null)
                {
                    try
                    {
                        proxy.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        EnvironmentManager.Instance.Log(false, "UnRegisterServiceUri", ex2.Message, ex2);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the custom data string stored for instance; returns null when no proxy can be
        /// built.
        /// </summary>
        public static string GetServiceData(ServerId serverId, Guid instance, NetworkCredential credential)
        {
            IServiceRegistration proxy = null;
            try
            {
                proxy = CreateServiceRegistrationProxy(serverId, credential);
                if (proxy != null)
                    return proxy.GetServiceData(instance);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "GetServiceData", ex.Message, ex);
                throw new CommunicationMIPException("GetServiceData: Could not get service data", ex);
            }
            finally
            {
                if (proxy != null)
                {
                    try
                    {
                        proxy.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        EnvironmentManager.Instance.Log(false, "GetServiceData", ex2.Message, ex2);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the custom data for instance. The cached service list is not flushed here, so the
        /// ServiceData values in the cache can be older until the next flush.
        /// </summary>
        public static void SetServiceData(ServerId serverId, Guid instance, NetworkCredential credential, string serviceData)
        {
            IServiceRegistration proxy = null;
            try
            {
                proxy = CreateServiceRegistrationProxy(serverId, credential);
                if (proxy != null)
                    proxy.SetServiceData(instance, serviceData);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "SetServiceData", ex.Message, ex);
                throw new CommunicationMIPException("GetServiceData: Could not set service data", ex);
            }
            finally
            {
                if (proxy != null)
                {
                    try
                    {
                        proxy.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        EnvironmentManager.Instance.Log(false, "SetServiceData", ex2.Message, ex2);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the parameterless Flush, unlike the per-server flushes done after register and
        /// unregister.
        /// </summary>
        public static void FlushCache()
        {
            ServiceUtilCache.Flush();
        }

        internal static void Close()
        {
        }

        #region Implementation of converting myhttpbehaviors to http behavior
        /// <summary>
        /// Client message inspector that adds the token given at construction to every outgoing
        /// request, as a string SOAP header named token with an empty namespace.
        /// </summary>
        public class AddTokenMessageInspector : IClientMessageInspector
        {
            private string _token;

            public AddTokenMessageInspector(string token)
            {
                _token = token;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }

            /// <summary>
            /// Returns null because no state needs to reach AfterReceiveReply, which does nothing.
            /// </summary>
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                var miph = new MessageHeader<string>(_token);
                var mihu = miph.GetUntypedHeader("token", "");
                request.Headers.Add(mihu);
                return null;
            }
        }

        /// <summary>
        /// Endpoint behavior whose only effect is installing AddTokenMessageInspector on the client
        /// runtime; its binding, dispatch and validation hooks are empty.
        /// </summary>
        public class AddTokenBehavior : BehaviorExtensionElement, IEndpointBehavior
        {
            LoginSettings _loginSettings;

            internal AddTokenBehavior(LoginSettings loginSettings)
            {
                _loginSettings = loginSettings;
            }

            public void AddBindingParameters(
                System.ServiceModel.Description.ServiceEndpoint endpoint,
                BindingParameterCollection bindingParameters
                )
            {
            }

            public void ApplyClientBehavior(
                System.ServiceModel.Description.ServiceEndpoint endpoint,
                ClientRuntime clientRuntime
                )
            {
                // The token is read from the login settings when the client runtime is built, and
                // that value is then sent with every message from that client.
                clientRuntime.MessageInspectors.Add(new AddTokenMessageInspector(_loginSettings.Token));
            }

            public void ApplyDispatchBehavior(
                System.ServiceModel.Description.ServiceEndpoint endpoint,
                EndpointDispatcher endpointDispatcher
                )
            {
            }

            public void Validate(
                System.ServiceModel.Description.ServiceEndpoint endpoint
                )
            {
            }

            public override Type BehaviorType
            {
                get { return typeof(AddTokenBehavior); }
            }

            /// <summary>
            /// Returns a new behavior that shares the same LoginSettings reference.
            /// </summary>
            protected override object CreateBehavior()
            {
                var behavior = new AddTokenBehavior(_loginSettings);
                return behavior;
            }
        }

        #endregion
    }

    /// <summary>
    /// Various sort methods
    /// </summary>
    public class Sort
    {
        /// <summary>
        /// Method for comparing string containing numerical substrings. E.g. this method will properly 
        /// sort string lists like {"1:1", "1:2", "1:11", "1:20, "1:100", "2:1"}.
        /// </summary>
        /// <param name="str1">String to compare to str2.</param>
        /// <param name="str2">String to compare to str1.</param>
        /// <returns></returns>
        public static int NumericStringCompare(string str1, string str2)
        {
            // The capturing group keeps the digit runs in the result, so the pieces alternate
            // between text and number, with numbers at odd indexes; e.g. "1:11" splits into "",
            // "1", ":", "11", "".
            var splitStr1 = System.Text.RegularExpressions.Regex.Split(str1, "([0-9]+)");
            var splitStr2 = System.Text.RegularExpressions.Regex.Split(str2, "([0-9]+)");

            for (var i = 0; i < System.Math.Min(splitStr1.Length, splitStr2.Length); i++)
            {
                int val1, val2;
                int compVal;

                // Digit pieces are compared by value, so "1:2" sorts before "1:11" (2 < 11 at
                // index 3); a run too long for int fails TryParse and is compared as a string.
                if ((i % 2 == 1) && int.TryParse(splitStr1[i], out val1) && int.TryParse(splitStr2[i], out val2))
                {
                    compVal = val1.CompareTo(val2);
                }
                else
                {
                    // Text pieces use the culture-sensitive string.CompareTo, not an ordinal
                    // comparison.
                    compVal = splitStr1[i].CompareTo(splitStr2[i]);
                }

                if (compVal != 0)
                    return compVal;
            }

            // When all shared pieces match, the string with fewer pieces sorts first, e.g. "a"
            // (one piece) before "a1" (three pieces).
            return splitStr1.Length.CompareTo(splitStr2.Length);
        }
    }
}
