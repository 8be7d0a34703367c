/*
 * A WCF client for IServiceRegistration that forwards every member unchanged to the ClientBase
 * channel. IDisposable is already supplied by ClientBase, whose Dispose closes the client.
 */
using System;
using System.ServiceModel;

namespace VideoOS.Platform.Util
{
    internal class ServiceRegistrationProxy : ClientBase<IServiceRegistration>, IServiceRegistration, IDisposable
    {
        /// <summary>
        /// Public, unlike the other constructors, and uses the default endpoint configured for
        /// IServiceRegistration.
        /// </summary>
        public ServiceRegistrationProxy()
        {
        }

        internal ServiceRegistrationProxy(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        internal ServiceRegistrationProxy(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        #region IServiceRegistration Members

        public bool RegisterService(Guid type, Guid instance, ArrayOfString uri, string name, string description, string customData)
        {
            return Channel.RegisterService(type, instance, uri, name, description, customData);
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// IServiceRegistration reference and not on a ServiceRegistrationProxy variable.
        /// </summary>
        bool IServiceRegistration.RegisterServiceWithEndpoints(Guid type, Guid instance, ArrayOfString uri, string name, string description, string customData, string endpointDefinition)
        {
            return Channel.RegisterServiceWithEndpoints(type, instance, uri, name, description, customData, endpointDefinition);
        }
        
        public void UnregisterService(Guid instance)
        {
            Channel.UnregisterService(instance);
        }

        public ServiceInfo[] GetServices()
        {
            return Channel.GetServices();
        }

        /// <summary>
        /// Returns the service's bool unchanged, without any interpretation by the client.
        /// </summary>
        public bool SetServiceData(Guid instance, string customData)
        {
            return Channel.SetServiceData(instance, customData);
        }

        public string GetServiceData(Guid instance)
        {
            return Channel.GetServiceData(instance);
        }
        #endregion
    }
}
