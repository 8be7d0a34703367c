/*
 * Lists the device driver settings items held under a folder configuration item, turning each
 * child whose ItemType is "DeviceDriverSettings" into a DeviceDriverSettings object.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class DeviceDriverSettingsFolder : IConfigurationItem
    {
        public DeviceDriverSettingsFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem deviceDriverSettingsFolder)
            : base(serverId, deviceDriverSettingsFolder)
        { }

        public DeviceDriverSettingsFolder(ServerId serverId, string path)
            : base(serverId, path)
        { }

        public DeviceDriverSettingsFolder(FQID fqid)
            : base(fqid)
        { }

        /// <summary>
        /// Builds a new list from a fresh Children() call on each read. Other item types are
        /// skipped, and an empty folder gives an empty list. Unlike the child getters of
        /// DeviceDriverSettings, these items are built without a parent wrapper.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<DeviceDriverSettings> DeviceDriverSettings
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                System.Collections.Generic.List<DeviceDriverSettings> childItems = new System.Collections.Generic.List<DeviceDriverSettings>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "DeviceDriverSettings")
                        childItems.Add(new DeviceDriverSettings(ServerId, child));
                }
                return childItems;
            }
        }
    }
}
