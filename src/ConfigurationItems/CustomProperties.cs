/*
 * Wraps a custom properties configuration item that has no properties of its own. Its three
 * constructors only forward a fetched item, a server and path, or an FQID to the base class.
 */
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class CustomProperties : IConfigurationItem
    {
        public CustomProperties(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem customProperties)
            : base(serverId, customProperties)
        {
        }
        
        public CustomProperties(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public CustomProperties(FQID fqid)
            : base(fqid) 
        {
        }
    }
}
