using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A StreamDefinition configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StreamDefinition : IConfigurationItem
    {
        /// <summary>
        /// Construct StreamDefinition based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="stream"><see cref="ConfigurationItem"/></param>
        public StreamDefinition(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem stream) : base(serverId, stream) { }
        /// <summary>
        /// Construct StreamDefinition based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public StreamDefinition(ServerId serverId, string path) : base(serverId, path) { }
        /// <summary>
        /// Construct StreamDefinition based on FQID
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public StreamDefinition(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Child items of this StreamDefinition
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<StreamUsageChildItem> StreamUsageChildItems
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                List<StreamUsageChildItem> retList = new List<StreamUsageChildItem>(children.Length);
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in children)
                    if (item.ItemType == "Stream")
                        retList.Add(new StreamUsageChildItem(ServerId, item,Wrapper));
                return retList;
            }
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
#endif
        /// <summary>
        /// Invoke method 'AddStream'
        /// </summary>	
        /// <returns><see cref="ServerTask"/> or null if method 'AddStream' can not be invoked</returns>
        public ServerTask AddStream()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("AddStream");
                return new ServerTask(wrapperCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "StreamDefinition", "Unable to call method 'AddStream':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
#endif
        /// <summary>
        /// Invoke method 'RemoveStream'
        /// </summary>	
        /// <returns><see cref="ServerTask"/> or null if method 'RemoveStream' can not be invoked</returns>
        public ServerTask RemoveStream(string itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("RemoveStream");

                wrapperCall.SetProperty("ItemSelection", itemSelection);

                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperResult = wrapperCall.ExecuteMethod("RemoveStream");
                return new ServerTask(wrapperResult);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "StreamDefinition", "Unable to call method 'RemoveStream':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
#endif
        /// <summary>
        /// Invoke method 'RemoveStream'
        /// </summary>	
        /// <returns><see cref="RemoveStreamServerTask"/>  or null if method 'RemoveStream' can not be invoked</returns>
        public RemoveStreamServerTask RemoveStream()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("RemoveStream");

                return new RemoveStreamServerTask(wrapperCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "StreamDefinition", "Unable to call method 'RemoveStream':" + e.Message);
            }
            return null;
        }
    }
    /// <summary>
    /// Provides method 'RemoveStream' to invoke with preset properties needed to successfull invoke
    /// <see cref="RemoveStream()"/> to execute
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveStreamServerTask : ServerTask
    {
        internal RemoveStreamServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper) { }

        /// <summary>
        /// Invoke method 'RemoveStream'
        /// </summary>	
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("RemoveStream"));

        /// <summary>
        /// Values that can be used for property <see cref="ItemSelection"/><br/>
        /// <dl>
        ///		<dt>AllChildren</dt>
        /// 	<dd>Removes all stream usage children</dd>
        /// 	<dt>AllPropertyValues</dt>
        /// 	<dd>Removes stream properties values which are not marked as default values</dd>
        /// </dl>
        /// </summary>
        public Dictionary<string, string> ItemSelectionValues => Wrapper.GetEnumValues("ItemSelection");
        /// <summary>
        /// Recommended value for the 'ItemSelection' property <br/>
        /// Values that can be used for property <see cref="ItemSelection"/><br/>
        /// <dl>
        ///		<dt>AllChildren</dt>
        /// 	<dd>Removes all stream usage children</dd>
        /// 	<dt>AllPropertyValues</dt>
        /// 	<dd>Removes stream properties values which are not marked as default values</dd>
        /// </dl>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        {
            get => Wrapper.GetPropertyValue("ItemSelection");
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
