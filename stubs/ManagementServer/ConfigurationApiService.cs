// Stand-in of the management server (stubs/ManagementServer): ConfigurationApiService.svc.
// It implements the library's own IConfigurationService over the in-memory store; only the calls
// that GarvaNia's jobs make do work, the others answer with a fault.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using VideoOS.ConfigurationApi.ClientService;

namespace StandIn.ManagementServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, Namespace = "http://VideoOS.Net/ConfigurationService")]
    public class ConfigurationApiService : IConfigurationService
    {
        private readonly Store _store;

        internal ConfigurationApiService(Store store)
        {
            _store = store;
        }

        public ConfigurationItem GetItem(string path)
        {
            lock (_store.Lock)
                return Find(path).ToItem();
        }

        public ConfigurationItem[] GetChildItems(string path)
        {
            lock (_store.Lock)
                return Find(path).Children.Select(c => c.ToItem()).ToArray();
        }

        public bool HasChildItems(string path)
        {
            lock (_store.Lock)
                return Find(path).Children.Count > 0;
        }

        public ValidateResult ValidateItem(ConfigurationItem item)
        {
            lock (_store.Lock)
                return Validate(item);
        }

        public ValidateResult SetItem(ConfigurationItem item)
        {
            lock (_store.Lock)
            {
                ValidateResult result = Validate(item);
                if (!result.ValidatedOk)
                    return result;
                Node node = Find(item.Path);
                if (!string.IsNullOrEmpty(item.DisplayName))
                    node.DisplayName = item.DisplayName;
                foreach (Property p in item.Properties ?? new Property[0])
                    if (p.Key != "Id" && node.Properties.ContainsKey(p.Key))
                        node.Properties[p.Key] = p.Value;
                if (node.Properties.ContainsKey("Name"))
                    node.Properties["Name"] = node.DisplayName;
                Console.WriteLine("SetItem " + node.Path + ": " + string.Join(", ", node.Properties.Select(p => p.Key + "=" + p.Value)));
                return new ValidateResult { ValidatedOk = true, ResultItem = node.ToItem(), ErrorResults = new ErrorResult[0] };
            }
        }

        /// <summary>
        /// A task runs in two calls: on the hardware item the call hands back the task's parameters
        /// (InvokeInfo), and on those parameters it runs the task and hands back its result (InvokeResult).
        /// </summary>
        public ConfigurationItem InvokeMethod(ConfigurationItem item, string methodId)
        {
            Security.Demand(_store);
            lock (_store.Lock)
            {
                if (item == null || item.MethodIds == null || !item.MethodIds.Contains(methodId))
                    throw new FaultException("Method " + methodId + " is not available on " + item?.Path);
                Node hardware = Find(item.Path);
                if (hardware.ItemType != "Hardware" || !hardware.MethodIds.Contains(methodId))
                    throw new FaultException("Method " + methodId + " is not available on " + item.Path);

                if (item.ItemType != "InvokeInfo")
                {
                    var info = new ConfigurationItem
                    {
                        Path = hardware.Path, ParentPath = hardware.ParentPath, ItemType = "InvokeInfo", ItemCategory = "Item",
                        DisplayName = methodId, MethodIds = new[] { methodId }, Children = new ConfigurationItem[0],
                        Properties = new Property[0],
                    };
                    if (methodId == "ChangePasswordHardware")
                        info.Properties = new[] { new Property { Key = "Password", DisplayName = "Password", Value = "", ValueType = "Password", IsSettable = true } };
                    return info;
                }

                var result = new List<Property>();
                if (methodId == "ReadPasswordHardware")
                {
                    result.Add(Prop("State", "Success"));
                    result.Add(Prop("Password", hardware.Password));
                }
                else
                {
                    string password = item.Properties?.FirstOrDefault(p => p.Key == "Password")?.Value;
                    if (string.IsNullOrEmpty(password))
                    {
                        result.Add(Prop("State", "Error"));
                        result.Add(Prop("ErrorCode", "1"));
                        result.Add(Prop("ErrorText", "The new password is empty."));
                    }
                    else
                    {
                        hardware.Password = password;
                        result.Add(Prop("State", "Success"));
                        Console.WriteLine("ChangePasswordHardware " + hardware.Path + ": password changed");
                    }
                }
                result.Add(Prop("Progress", "100"));
                result.Add(Prop("Path", ""));
                return new ConfigurationItem
                {
                    Path = hardware.Path, ParentPath = hardware.ParentPath, ItemType = "InvokeResult", ItemCategory = "Item",
                    DisplayName = methodId, MethodIds = new string[0], Children = new ConfigurationItem[0], Properties = result.ToArray(),
                };
            }
        }

        public ConfigurationItem[] GetItems(string itemType) { throw NotServed(); }
        public ConfigurationItem ConstructItem(string itemType, Property[] properties) { throw NotServed(); }
        public ConfigurationItem ConstructChildItem(string itemType, string parentPath) { throw NotServed(); }
        public void DeleteItem(string path) { throw NotServed(); }
        public ConfigurationItem[] GetDependantItems(string path) { throw NotServed(); }
        public MethodInfo[] GetMethodInfos() { throw NotServed(); }
        public MethodInfo GetMethodInfo(string methodId) { throw NotServed(); }
        public Dictionary<string, string> GetTranslations(string languageId) { throw NotServed(); }

        private static FaultException NotServed()
        {
            return new FaultException("This call is not served by the stand-in management server.");
        }

        private static Property Prop(string key, string value)
        {
            return new Property { Key = key, DisplayName = key, Value = value, ValueType = "String" };
        }

        private Node Find(string path)
        {
            Security.Demand(_store);
            Node node = _store.Get(path);
            if (node == null)
                throw new FaultException("Path not found: " + path);
            return node;
        }

        /// <summary>A task's items always validate; a stored item validates when its name is set and its flags are True or False.</summary>
        private ValidateResult Validate(ConfigurationItem item)
        {
            if (item == null)
                throw new FaultException("No item given.");
            var errors = new List<ErrorResult>();
            if (item.ItemType != "InvokeInfo" && item.ItemType != "InvokeResult")
            {
                Find(item.Path);
                bool b;
                foreach (Property p in item.Properties ?? new Property[0])
                    if ((p.Key == "RecordingEnabled" || p.Key == "Enabled") && !bool.TryParse(p.Value, out b))
                        errors.Add(new ErrorResult { ErrorProperty = p.Key, ErrorText = p.Key + " must be True or False.", ErrorTextId = "InvalidBoolean" });
                if (item.DisplayName != null && item.DisplayName.Trim().Length == 0)
                    errors.Add(new ErrorResult { ErrorProperty = "Name", ErrorText = "The name must not be empty.", ErrorTextId = "NameEmpty" });
            }
            return new ValidateResult { ValidatedOk = errors.Count == 0, ResultItem = item, ErrorResults = errors.ToArray() };
        }
    }
}
