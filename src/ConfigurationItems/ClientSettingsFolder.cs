/*
 * Lists the ClientSettings children of a client settings folder item, using the base class's
 * Wrapper to fetch them and its ServerId to wrap each one.
 */
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    
    public class ClientSettingsFolder : IConfigurationItem
    {
        public ClientSettingsFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem clientSettingsFolder)
            : base(serverId, clientSettingsFolder)
        {
        }
        
        public ClientSettingsFolder(ServerId serverId, string path)
            : base(serverId, path) 
        {
        }
        
        public ClientSettingsFolder(FQID fqid)
            : base(fqid) 
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<ClientSettings> ClientSettings
        {
            get
            {
                // Children is fetched on every read and a new list is returned each time. Only
                // items whose ItemType is exactly ClientSettings are wrapped, and an empty child
                // array gives an empty list.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] valueObjects = Wrapper.Children();
                List<ClientSettings> updatedList = new List<ClientSettings>();
                foreach(VideoOS.ConfigurationApi.ClientService.ConfigurationItem curItem in valueObjects)
                {
                    if(curItem.ItemType == @"ClientSettings")
                        updatedList.Add(new ClientSettings(ServerId, curItem));
                }
                return updatedList;
            }
        }
    }
}
