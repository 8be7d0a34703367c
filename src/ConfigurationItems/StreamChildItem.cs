using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A collection for Stream properties.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StreamChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// Set once in every constructor from the wrapper the base class built, and never replaced.
        /// </summary>
        private ConfigurationApiProperties _properties;

        /// <summary>
        /// Initializes a new instance of the StreamChildItem class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="stream">The internal ConfigurationItem class.</param>
        /// <param name="parentWrapper">The parent wrapper used for sub child items.</param>
        internal StreamChildItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem stream, VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper parentWrapper)
            : base(serverId, stream, parentWrapper)
        {
            // Must run after the base constructor, because ConfigurationApiProperties needs
            // this.Wrapper to exist.
            _properties = new ConfigurationApiProperties(this.Wrapper);
        }

        /// <summary>
        /// Initializes a new instance of the StreamChildItem class.
        /// </summary> 
        /// <param name="serverId">The server Id from where to fetch the information.</param>
        /// <param name="path">The item path to restore the item itself.</param>
        public StreamChildItem(ServerId serverId, string path)
            : base(serverId, path)
        {
            _properties = new ConfigurationApiProperties(this.Wrapper);
        }

        /// <summary>
        /// Initializes a new instance of the StreamChildItem class.
        /// </summary>
        /// <param name="fqid">The internal id that are made by server id and the path.</param>
        public StreamChildItem(FQID fqid)
            : base(fqid)
        {
            _properties = new ConfigurationApiProperties(this.Wrapper);
        }

        /// <summary>
        /// Configuration properties for Stream.
        /// </summary>
        public ConfigurationApiProperties Properties
        {
            // Always returns the same instance, so changes made through it all go to this item's
            // wrapper.
            get { return _properties; }
        }
    }
}
