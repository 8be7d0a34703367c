using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Method to remove a alarm definition
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveAlarmDefinitionServerTask : ServerTask
    {
        /// <summary>
        /// Built on a wrapper that has already been prepared for the remove method, so
        /// ItemSelection is the only value left to set before Execute.
        /// </summary>
        internal RemoveAlarmDefinitionServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// The task to Execute. If created with <see cref="ConfigurationItem.NewTask"/> the properties must be set first.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        public ServerTask Execute()
        {
            // ItemSelection has to be set before this call, or the server receives the task
            // without knowing which definition to remove.
            return new ServerTask(Wrapper.ExecuteMethod("RemoveAlarmDefinition"));
        }

        /// <summary>
        /// Valid dictionary values for <see cref="ItemSelection"/>
        /// </summary>
        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                // The allowed selections are listed by the server, so check the value against this
                // dictionary before assigning it.
                return Wrapper.GetEnumValues("ItemSelection");
            }
        }

        /// <summary>
        /// The ItemSelection
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        { 
            get
            {
                return Wrapper.GetPropertyValue("ItemSelection");
            }
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
