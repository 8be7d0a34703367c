using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A SystemAddressFolder configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SystemAddressFolder : IConfigurationItem
    {
        /// <summary>
        /// Construct SystemAddressFolder based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="systemAddressFolder"><see cref="ConfigurationItem"/></param>
        public SystemAddressFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem systemAddressFolder) : base(serverId, systemAddressFolder) { }
        /// <summary>
        /// Construct SystemAddressFolder based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public SystemAddressFolder(ServerId serverId, string path) : base(serverId, path) { }
        /// <summary>
        /// Construct SystemAddressFolder based on FQID
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public SystemAddressFolder(FQID fqid) : base(fqid) { }
        /// <summary>
        /// Construct SystemAddressFolder based on empty constructor
        /// </summary>
        public SystemAddressFolder()
            : base(EnvironmentManager.Instance.MasterSite.ServerId, "/SystemAddressFolder") { }

        /// <summary>
        /// Child items of this SystemAddressFolder
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<SystemAddressChildItem> SystemAddressChildItems
        {
            get
            {
                // The children are fetched again on every read, so two reads can differ if the
                // server configuration changed in between.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                // The capacity is only an upper bound: children whose ItemType is not
                // "SystemAddress" are dropped, so the list can be shorter, and no children gives
                // an empty list rather than null.
                List<SystemAddressChildItem> retList = new List<SystemAddressChildItem>(children.Length);
                // Each kept child receives this folder's wrapper as its parent.
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in children)
                    if (item.ItemType == "SystemAddress")
                        retList.Add(new SystemAddressChildItem(ServerId, item,Wrapper));
                return retList;
            }
        }
    }
}
