namespace VideoOS.ConfigurationApi.ClientService
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// WCF client of the Configuration API service (ConfigurationApiService.svc).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConfigurationServiceClient : ClientBase<IConfigurationService>, IConfigurationService
    {
        /// <summary>
        /// Creates a client that talks to the given endpoint through the given binding.
        /// </summary>
        public ConfigurationServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ConfigurationItem GetItem(string path)
        {
            return base.Channel.GetItem(path);
        }

        public ConfigurationItem[] GetItems(string itemType)
        {
            return base.Channel.GetItems(itemType);
        }

        public ValidateResult SetItem(ConfigurationItem item)
        {
            return base.Channel.SetItem(item);
        }

        public bool HasChildItems(string path)
        {
            return base.Channel.HasChildItems(path);
        }

        public ConfigurationItem[] GetChildItems(string path)
        {
            return base.Channel.GetChildItems(path);
        }

        public ConfigurationItem ConstructItem(string itemType, Property[] properties)
        {
            return base.Channel.ConstructItem(itemType, properties);
        }

        public ConfigurationItem ConstructChildItem(string itemType, string parentPath)
        {
            return base.Channel.ConstructChildItem(itemType, parentPath);
        }

        public ValidateResult ValidateItem(ConfigurationItem item)
        {
            return base.Channel.ValidateItem(item);
        }

        public void DeleteItem(string path)
        {
            base.Channel.DeleteItem(path);
        }

        public ConfigurationItem[] GetDependantItems(string path)
        {
            return base.Channel.GetDependantItems(path);
        }

        public MethodInfo[] GetMethodInfos()
        {
            return base.Channel.GetMethodInfos();
        }

        public MethodInfo GetMethodInfo(string methodId)
        {
            return base.Channel.GetMethodInfo(methodId);
        }

        public ConfigurationItem InvokeMethod(ConfigurationItem item, string method)
        {
            return base.Channel.InvokeMethod(item, method);
        }

        public Dictionary<string, string> GetTranslations(string languageId)
        {
            return base.Channel.GetTranslations(languageId);
        }
    }
}
