using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A StreamFolder configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StreamFolder : IConfigurationItem
    {
        /// <summary>
        /// Construct StreamFolder based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="streamFolder"><see cref="ConfigurationItem"/></param>
        public StreamFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem streamFolder) : base(serverId, streamFolder) { }
        /// <summary>
        /// Construct StreamFolder based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public StreamFolder(ServerId serverId, string path) : base(serverId, path) { }
        /// <summary>
        /// Construct StreamFolder based on FQID
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public StreamFolder(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Child items of this StreamFolder
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<StreamDefinition> Streams
        {
            // Every read asks the wrapper for the children again and builds a new list, so adding
            // to or removing from the returned collection changes nothing on the server.
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                // The child count is only an upper bound for the capacity: children whose ItemType
                // is not "Stream" are skipped, and no children gives an empty list, never null.
                List<StreamDefinition> retList = new List<StreamDefinition>(children.Length);
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in children)
                    if (item.ItemType == "Stream")
                        retList.Add(new StreamDefinition(ServerId, item));
                return retList;
            }
        }
    }
}
