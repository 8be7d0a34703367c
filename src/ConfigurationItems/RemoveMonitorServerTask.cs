using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// This task deletes a Monitor
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RemoveMonitorServerTask : ServerTask
    {
        /// <summary>
        /// Built only from within this assembly around the wrapper returned for "RemoveMonitor".
        /// </summary>
        internal RemoveMonitorServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute this task, parameterized with the values stored in the properties.
        /// </summary>
        public ServerTask Execute()
        {
            // Set ItemSelection before this call; the server acts on the stored value.
            ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("RemoveMonitor");
            return new ServerTask(wrapper);
        }
        /// <summary>
        /// Mapping between key and value
        /// <para>Available values can be determined by accessing this property</para>
        /// </summary>
        public Dictionary<string, string> ItemSelectionValues
        {
            // Valid selections come from this server-supplied mapping, fetched on each access.
            get { return Wrapper.GetEnumValues("ItemSelection"); }
        }

        /// <summary>
        /// Selection of the monitors to remove.
        /// Mapping between key and value is available from <see cref="ItemSelectionValues"/>.
        /// <seealso cref="ItemSelectionValues"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        {
            get { return Wrapper.GetPropertyValue("ItemSelection"); }
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
