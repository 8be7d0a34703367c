using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace VideoOS.Platform.Util.Svc
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ServiceEndpoint", Namespace = "http://videoos.net/2/XProtectCSServiceRegistration")]
    public partial class ServiceEndpoint : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private string authenticationField;

        private string descriptionField;

        private string nameField;

        private string uriField;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember()]
        public string authentication
        {
            get => this.authenticationField;
            set => this.authenticationField = value;
        }

        [DataMember()]
        public string description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        [DataMember()]
        public string name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        [DataMember()]
        public string uri
        {
            get => this.uriField;
            set => this.uriField = value;
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "ServiceInfo", Namespace = "http://videoos.net/2/XProtectCSServiceRegistration")]
    public partial class ServiceInfo : IExtensibleDataObject, IServiceInfo
    {

        private ExtensionDataObject extensionDataField;

        private string descriptionField;

        private bool enabledField;

        private Guid instanceField;

        private string nameField;

        private bool trustedField;

        private Guid typeField;

        private string[] uriField;

        private string endpointdefinitionField;

        private ServiceEndpoint[] endpointsField;

        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember()]
        public string description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        [DataMember()]
        public bool enabled
        {
            get => this.enabledField;
            set => this.enabledField = value;
        }

        [DataMember()]
        public Guid instance
        {
            get => this.instanceField;
            set => this.instanceField = value;
        }

        [DataMember()]
        public string name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        [DataMember()]
        public bool trusted
        {
            get => this.trustedField;
            set => this.trustedField = value;
        }

        [DataMember()]
        public Guid type
        {
            get => this.typeField;
            set => this.typeField = value;
        }

        [DataMember()]
        public string[] uri
        {
            get => this.uriField;
            set => this.uriField = value;
        }

        [DataMember()]
        public string endpointdefinition
        {
            get => this.endpointdefinitionField;
            set => this.endpointdefinitionField = value;
        }

        [DataMember()]
        public ServiceEndpoint[] endpoints
        {
            get => this.endpointsField;
            set => this.endpointsField = value;
        }

        public List<Configuration.RegistrationServiceEndpoint> ServiceEndpoints
        {
            get
            {
                var res = new List<Configuration.RegistrationServiceEndpoint>();
                if (endpoints != null)
                    foreach (var ep in endpoints)
                    {
                        res.Add(new Configuration.RegistrationServiceEndpoint
                        {
                            Authentication = ep.authentication,
                            Description = ep.description,
                            Name = ep.name,
                            Uri = ep.uri
                        });
                    }
                return res;
            }
        }
    }

    /// <summary>
    /// Technical class allowing transparent access to service registration soap calls.
    /// </summary>
    /// <remarks>
    /// The goal of this class is to make the use of the soap interface
    /// as easy as using a local call.
    /// </remarks>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public partial class ServiceRegistrationServiceClient : System.ServiceModel.ClientBase<IServiceRegistrationService>, IServiceRegistrationService
    {

        public ServiceRegistrationServiceClient()
        {
        }

        public ServiceRegistrationServiceClient(string endpointConfigurationName)
                : base(endpointConfigurationName)
        {
        }

        public ServiceRegistrationServiceClient(string endpointConfigurationName, string remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceRegistrationServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceRegistrationServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
                : base(binding, remoteAddress)
        {
        }

        public bool RegisterService(Guid type, Guid instance, string[] uri, string name, string description, string customData)
        {
            return Channel.RegisterService(type, instance, uri, name, description, customData);
        }

        public bool RegisterServiceWithEndpoints(Guid type, Guid instance, string[] uri, string name, string description, string customData, string endpointDefinition)
        {
            return Channel.RegisterServiceWithEndpoints(type, instance, uri, name, description, customData, endpointDefinition);
        }

        public void UnregisterService(Guid instance)
        {
            Channel.UnregisterService(instance);
        }

        public void EnableService(Guid instance, bool enabled)
        {
            Channel.EnableService(instance, enabled);
        }

        public ServiceInfo[] GetServices()
        {
            return Channel.GetServices();
        }

        public ServiceInfo[] GetServicesIncludingDisabled()
        {
            return Channel.GetServicesIncludingDisabled();
        }

        public bool SetServiceData(Guid instance, string customData)
        {
            return Channel.SetServiceData(instance, customData);
        }

        public string GetServiceData(Guid instance)
        {
            return Channel.GetServiceData(instance);
        }
    }
}
