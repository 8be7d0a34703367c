using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationChildItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PTZChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// The <see cref="ConfigurationApiProperties"/> of <see cref="PTZChildItem"/>.
        /// </summary>
        private ConfigurationApiProperties _properties;

        /// <summary>
        /// Internal because it needs the parent's wrapper. Every constructor builds _properties
        /// from Wrapper once, so Properties is never null after construction.
        /// </summary>
        internal PTZChildItem(ServerId serverId, ConfigurationItem ptz, ConfigurationApiItemWrapper parentWrapper) : base(serverId, ptz, parentWrapper) 
        { _properties = new ConfigurationApiProperties(Wrapper); }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PTZChildItem"/> class, given path to PTZChildItem.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to PTZChildItem</param>
        public PTZChildItem(ServerId serverId, string path) : base(serverId, path) 
        { _properties = new ConfigurationApiProperties(Wrapper); }

        /// <summary>
        /// Initializes a new instance of the <see cref="PTZChildItem"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public PTZChildItem(FQID fqid) : base(fqid) 
        { _properties = new ConfigurationApiProperties(Wrapper); }
        
        /// <summary>
        /// Gets the All <see cref="ConfigurationApiProperty"/> of this instance.
        /// </summary>
        public ConfigurationApiProperties Properties
        {
            // Returns the same instance each time it is read, unlike the child lookups that build
            // new objects.
            get { return _properties; }
        }      
    }
}
