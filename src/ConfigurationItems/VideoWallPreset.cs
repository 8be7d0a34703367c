using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Client;
using VideoOS.Platform.ConfigurationItems;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Wrapper for the VideoWallPreset configuration element.<br/>
    /// For more documentation of available properties and methods, see the underlying configuration api.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class VideoWallPreset : IConfigurationItem
    {
         /// <summary>
        /// VideoWallPreset
        /// </summary>
        /// <param name="serverId">prepared serverId object containing information about the server context</param>
        /// <param name="videoWallPreset">prepared configurationItem object containing information about the "VideoWallPreset" element type to be deserialized</param>
        public VideoWallPreset(ServerId serverId, ConfigurationItem videoWallPreset)
            : base(serverId, videoWallPreset) { }

        /// <summary>
        /// Construct the environment for the VideoWallPreset element, by using the indicated path to deserialize the ConfigurationItem object<br/>
        /// Used especially when navigating the configuration tree directly.
        /// </summary>
        /// <remarks>If the element cannot be loaded from the path (this will happen if the element is new) - the corresponding configurationItem
        /// can be created by using the CreateTemplate() method</remarks>
        /// <param name="serverId">prepared serverId object containing information about the server context</param>
        /// <param name="path">unique path for this element</param>
        public VideoWallPreset(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// VideoWallPreset
        /// </summary>
        /// <param name="fqid">prepared FQID object containing information about the item</param>
        public VideoWallPreset(FQID fqid) : base(fqid) { }


        /// <summary>
        /// System-generated ID. Identifies this configuration item on the Recording Server.<br/>
        /// </summary>
        /// <value>Depends on your configuration and the specific element instance</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id { get { return Wrapper.GetPropertyValue("Id"); } }
        /// <summary>
        /// Timestamp when this configuration item was last modified.<br/>
        /// </summary>
        /// <value>Depends on your configuration and the specific element instance</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                string dateTimeString = Wrapper.GetPropertyValue("LastModified");
                DateTime ret;
                // An unreadable or missing timestamp does not throw; it yields DateTime.MinValue,
                // so callers must treat MinValue as "unknown" rather than as a real time.
                if (DateTime.TryParse(dateTimeString, out ret))
                    return ret;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Timestamp when this configuration item was created.<br/>
        /// </summary>
        /// <value>Depends on your configuration and the specific element instance</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get
            {
                string dateTimeString = Wrapper.GetPropertyValue("CreatedDate");
                DateTime ret;
                // Same fallback as LastModified: a value that fails DateTime.TryParse under the
                // current culture comes back as DateTime.MinValue.
                if (DateTime.TryParse(dateTimeString, out ret))
                    return ret;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Activate the configured video wall preset
        /// </summary>
        /// <returns>ServerTask that can be used to check and wai for completion of the method</returns>
        public ServerTask Activate()
        {
            // Only ArgumentException is caught and logged, and the method then returns null; any
            // other exception from the wrapper reaches the caller.
            try
            {
                // The returned ServerTask wraps the server's response and is the only handle for
                // waiting on completion of the activation.
                return new ServerTask(Wrapper.ExecuteMethod("Activate"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Activate", "Unable to call method 'Activate':" + ex.Message);
            }
            // Reached only after a logged ArgumentException, so callers must check for null before
            // waiting on the task.
            return null;
        }
    }
}
