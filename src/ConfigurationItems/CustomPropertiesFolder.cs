/*
 * Represents a custom properties folder whose only member returns its first CustomProperties
 * child, read through the base class's Wrapper.
 */
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class CustomPropertiesFolder : IConfigurationItem
    {
        public CustomPropertiesFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem customPropertiesFolder)
            : base(serverId, customPropertiesFolder)
        {
        }
        
        public CustomPropertiesFolder(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public CustomPropertiesFolder(FQID fqid)
            : base(fqid) 
        {
        }

        public CustomProperties CustomProperties
        {
            get
            {
                // Children is queried on each read. The first child whose ItemType is exactly
                // CustomProperties is returned, or null if there is none.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] valueObjects = Wrapper.Children();
                foreach(VideoOS.ConfigurationApi.ClientService.ConfigurationItem curItem in valueObjects)
                {
                    if(curItem.ItemType == @"CustomProperties")
                        return new CustomProperties(ServerId, curItem);
                }
                return null;
            }
        }
    }
}
