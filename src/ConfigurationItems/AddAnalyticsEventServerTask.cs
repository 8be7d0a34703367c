using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Method to add a Analytics Event
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddAnalyticsEventServerTask : ServerTask
    {
        /// <summary>
        /// The name must be set on this task before Execute, because the server reads it from this
        /// wrapper.
        /// </summary>
        internal AddAnalyticsEventServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// The task to Execute. If created with <see cref="ConfigurationItem.NewTask"/> the properties must be set first.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        public ServerTask Execute()
        {
            // Sends the wrapper's current state, including the Name, to the server.
            return new ServerTask(Wrapper.ExecuteMethod("AddAnalyticsEvent"));
        }

        /// <summary>
        /// Name for the new Analytics Event.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Name
        { 
            get
            {
                return Wrapper.GetPropertyValue("Name");
            }
            set
            {
                Wrapper.SetPropertyValue("Name", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
