using System;
using System.Collections.Generic;
using VideoOS.Platform.Proxy.ConfigApi;
using System.Collections.ObjectModel;
using VideoOS.ConfigurationApi.ClientService;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems 
{
    /// <summary>
    /// Represents a task executed on the server and gives access to its progress and result.
    /// </summary>
    public class ServerTask
    {
        private ConfigurationApiItemWrapper _wrapper;

        /// <summary>
        /// Gets wrapper
        /// </summary>
        internal ConfigurationApiItemWrapper Wrapper
        {
            get { return _wrapper; }
        }    
 
        /// <summary>
        /// Creates a task from an InvokeInfo or InvokeResult item.
        /// </summary>
        internal ServerTask(ConfigurationApiItemWrapper wrapper)
        {
            // An unexpected item type is only logged, not rejected, so the task is still created.
            if (wrapper.ConfigurationItem.ItemType != "InvokeResult" && wrapper.ConfigurationItem.ItemType != "InvokeInfo")
                EnvironmentManager.Instance.Log(true, "ServerTask", "Unexpected ItemType passed to ServerTask:" + wrapper.ConfigurationItem.ItemType);
            
            _wrapper = wrapper;
        }

        /// <summary>
        /// The progress of the task in percent. 100 if no progress is available.
        /// </summary>
        /// <value>The progress percentage as an int.</value>
        public int Progress
        {
            get
            {
                string str = _wrapper.GetProperty("Progress");
                // An empty or unparseable value reads as 100, so a missing progress looks like a
                // finished task.
                int progress = 100;
                if (Int32.TryParse(str, out progress))
                    return progress;
                else
                    return 100;
            }
        }

        /// <summary>
        /// The state of the task. Success if no state is available.
        /// </summary>
        /// <value>The state of the current progress.</value>
        public StateEnum State
        {
            get
            {
                StateEnum state = StateEnum.Success;
                // A missing or unknown state reads as Success; check ErrorCode and ErrorText as
                // well before trusting it.
                if (Enum.TryParse<StateEnum>(_wrapper.GetProperty("State"), out state))
                    return state;
                else
                    return StateEnum.Success;
            }
        }

        /// <summary>Gets the error code.</summary>
        /// <value>The error code.</value>
        public string ErrorCode
        {
            get { return _wrapper.GetProperty("ErrorCode"); }
        }

        /// <summary>Gets the error text.</summary>
        /// <value>The error text.</value>
        public string ErrorText
        {
            get { return _wrapper.GetProperty("ErrorText"); }
        }

        /// <summary>Get the path for result.</summary>
        /// <value>The path.</value>
        public string Path
        {
            get { return _wrapper.GetProperty("Path"); }
        }

        /// <summary>
        /// Gets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        public string ItemType
        {
            get { return _wrapper.ConfigurationItem.ItemType; }
        }

        /// <summary>
        /// Fetches the current state of the task from the server.
        /// </summary>
        public void UpdateState()
        {
            if (_wrapper == null)
                return;

            // Nothing is fetched for InvokeInfo, so its properties stay as they were when the task
            // was created.
            if (ItemType == "InvokeInfo")
                return;

            if (ItemType == "InvokeResult")
            {
                // A result with no Path gives nothing to fetch, so the state is left unchanged.
                if (String.IsNullOrEmpty(Path))
                    return;

                // Replaces the configuration item with the one at the result path, so properties
                // read later come from that item.
                _wrapper.ConfigurationItem = _wrapper.GetItem(Path);
                return;
            }
            // Reloads only while work seems unfinished: progress below 100, or state Idle or
            // InProgress. A finished task is not fetched again.
            if (Progress != 100 || State == StateEnum.Idle || State == StateEnum.InProgress)
                _wrapper.ConfigurationItem = _wrapper.GetItem(_wrapper.Path);
        }

        /// <summary>
        /// Gets the content of the property with the given key.
        /// </summary>
        /// <param name="key">The unique item key/name.</param>
        /// <returns>A property content (string).</returns>
        public string GetProperty(string key)
        {
            return this.Wrapper.GetProperty(key);
        }

        /// <summary>
        /// Sets the property with content (string value).
        /// </summary>
        /// <param name="key">The unique item key/name.</param>
        /// <param name="content">The property content (string).</param>
        public void SetProperty(string key, string content)
        {
            this.Wrapper.SetPropertyValue(key, content);
        }

        /// <summary>
        /// Gets the keys of the properties defined in the item.
        /// </summary>
        /// <returns>A collection of property keys (string).</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public ICollection<string> GetPropertyKeys()
        {
            return this.Wrapper.GetPropertyKeys();
        }

         /// <summary>
        /// GetValueTypeInfoList returns the value type information of the property with the given key.
        /// </summary>
        /// <param name="propertyKey">The unique property key/name.</param>
        /// <returns>A list of value type information for the key specified.</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<ValueTypeInfo> GetValueTypeInfoList(string propertyKey)
        {
            return this.Wrapper.GetValueTypeInfoList(propertyKey);
        }

        /// <summary>
        /// If the item exposes any methods the methods can be called through this item.
        /// </summary>
        /// <value>The available methods.</value>
        public Collection<string> Methods
        {
            get
            {
                if (_wrapper.MethodIds == null)
                    return new Collection<string>();
                else
                    return new Collection<string>(_wrapper.MethodIds);
            }
        }

        /// <summary>
        /// Executes the default method, the first of the Methods.
        /// </summary>
        /// <returns>A ServerTask for the executed method.</returns>
        public ServerTask ExecuteDefault()
        {
            // The default method is the first entry of MethodIds; an item with no methods throws
            // MIPException.
            if (_wrapper.MethodIds != null && _wrapper.MethodIds.Length > 0)
            {
                ConfigurationApiItemWrapper wrapper = _wrapper.ExecuteMethod(_wrapper.MethodIds[0]);
                return new ServerTask(wrapper);
            }
            throw new MIPException("No default method available");
        }

        /// <summary>
        /// Execute one of the Methods. See the array of methods fetch by Methods
        /// </summary>
        /// <returns>A ServerTask for the executed method.</returns>
        public ServerTask ExecuteMethod(string methodId)
        {
            ConfigurationApiItemWrapper wrapper = _wrapper.ExecuteMethod(methodId);
            return new ServerTask(wrapper);
        }
        /// <summary>
        /// Validate item properties.
        /// </summary>
        /// <returns>The result of the validation.</returns>
        /// <see cref="VideoOS.ConfigurationApi.ClientService.ValidateResult"/>
        public ValidateResult ValidateItem()
        {
            return _wrapper.ValidateItem();
        }
    }
}
