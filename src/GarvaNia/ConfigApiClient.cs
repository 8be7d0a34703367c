using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;

using VideoOS.ConfigurationApi.ClientService;
using ConfigurationItem = VideoOS.ConfigurationAPI.ConfigurationItem;
using ItemCategories = VideoOS.ConfigurationAPI.ItemCategories;
using ValidateResult = VideoOS.ConfigurationAPI.ValidateResult;

namespace GarvaNia
{
    /// <summary>
    /// Client of the Configuration API service (ConfigurationApiService.svc) at ServerAddress:Serverport, through the
    /// library's ConfigurationServiceClient. Address and binding follow the rules of the library's
    /// ConfigurationServiceClientDecorator for a plain http address with no credentials.
    /// Items are handed to and from the caller as VideoOS.ConfigurationAPI.ConfigurationItem, which has the same
    /// data contract as the service client's ConfigurationItem.
    /// </summary>
    public class ConfigApiClient
    {
        private ConfigurationServiceClient _client;

        /// <summary>
        /// Host name or ip address of the management server.
        /// </summary>
        public string ServerAddress { get; set; }

        /// <summary>
        /// Port of the management server.
        /// </summary>
        public int Serverport { get; set; }

        /// <summary>
        /// True once Initialize has opened the connection.
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// Opens the connection to the Configuration API service of ServerAddress:Serverport.
        /// </summary>
        public void Initialize()
        {
            Connected = false;
            if (_client != null)
                _client.Abort();

            Uri serverAddress = new UriBuilder("http", ServerAddress, Serverport, "/ManagementServer/ConfigurationApiService.svc").Uri;

            // Menu 3 asks for no credentials, so the decorator's binding for a plain http address is used:
            // BasicHttpBinding without security (its non-corporate branch).
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.MaxReceivedMessageSize = 2147483647;   // 2 GB
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = 2147483647; // 2 GB
            binding.Namespace = "VideoOS.ConfigurationAPI";
            binding.Security.Mode = BasicHttpSecurityMode.None;

            _client = new ConfigurationServiceClient(binding, new EndpointAddress(serverAddress));
            _client.Open();
            Connected = _client.State == CommunicationState.Opened;
        }

        /// <summary>
        /// The service client used by this client.
        /// </summary>
        public IConfigurationService getService()
        {
            return _client;
        }

        /// <summary>
        /// The top items below a path: the items in each of its folders (e.g. the recording servers of "/").
        /// </summary>
        public List<ConfigurationItem> GetTopForItemType(string path)
        {
            List<ConfigurationItem> result = new List<ConfigurationItem>();
            foreach (ConfigurationItem folder in GetChildItems(path))
            {
                if (folder.ItemCategory == ItemCategories.Group)
                    result.AddRange(GetChildItems(folder.Path));
            }
            return result;
        }

        /// <summary>
        /// The child items of the item at path.
        /// </summary>
        public ConfigurationItem[] GetChildItems(string path)
        {
            return Convert<ConfigurationItem[]>(_client.GetChildItems(path)) ?? new ConfigurationItem[0];
        }

        /// <summary>
        /// The item at path.
        /// </summary>
        public ConfigurationItem GetItem(string path)
        {
            return Convert<ConfigurationItem>(_client.GetItem(path));
        }

        /// <summary>
        /// Asks the server whether item can be saved as it is.
        /// </summary>
        public ValidateResult ValidateItem(ConfigurationItem item)
        {
            return Convert<ValidateResult>(_client.ValidateItem(Convert<VideoOS.ConfigurationApi.ClientService.ConfigurationItem>(item)));
        }

        /// <summary>
        /// Saves item on the server.
        /// </summary>
        public ValidateResult SetItem(ConfigurationItem item)
        {
            return Convert<ValidateResult>(_client.SetItem(Convert<VideoOS.ConfigurationApi.ClientService.ConfigurationItem>(item)));
        }

        /// <summary>
        /// Copies value into the type T that has the same data contract.
        /// </summary>
        private static T Convert<T>(object value) where T : class
        {
            if (value == null)
                return null;
            using (MemoryStream stream = new MemoryStream())
            {
                new DataContractSerializer(value.GetType()).WriteObject(stream, value);
                stream.Position = 0;
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
