using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Method to remove a Analytics Event
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveAnalyticsEventServerTask : ServerTask
    {
        /// <summary>
        /// Built on a wrapper prepared by RemoveAnalyticsEvent(). Nothing is removed until Execute
        /// runs.
        /// </summary>
        internal RemoveAnalyticsEventServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// The task to Execute. If created with <see cref="ConfigurationItem.NewTask"/> the properties must be set first.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        public ServerTask Execute()
        {
            // ItemSelection must be set before this call so the server knows which analytics event
            // to remove.
            return new ServerTask(Wrapper.ExecuteMethod("RemoveAnalyticsEvent"));
        }

        /// <summary>
        /// Valid dictionary values for <see cref="ItemSelection"/>
        /// </summary>
        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                // The selectable paths are provided by the server, so pick a key from this
                // dictionary as the selection.
                return Wrapper.GetEnumValues("ItemSelection");
            }
        }

        /// <summary>
        /// Select (by path) the analytics event that must be removed.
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
