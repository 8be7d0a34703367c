/*
 * Wraps a device driver settings configuration item and exposes its children as typed objects: one
 * driver-settings child, one PTZ child and a list of stream children. Every getter calls
 * Wrapper.Children() again on each read and filters by ItemType, so repeated reads repeat the
 * fetch and return new objects.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class DeviceDriverSettings : IConfigurationItem
    {
        public DeviceDriverSettings(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem deviceDriverSettings)
            : base(serverId, deviceDriverSettings)
        { }

        public DeviceDriverSettings(ServerId serverId, string path)
            : base(serverId, path)
        { }

        public DeviceDriverSettings(FQID fqid)
            : base(fqid)
        { }

        /// <summary>
        /// Returns the first child whose ItemType equals "DeviceDriverSettings", using ordinal,
        /// case-sensitive string equality. Later matches are ignored, and null comes back when
        /// there is none, so callers must check for null. The child gets this item's Wrapper as its
        /// parent wrapper.
        /// </summary>
        public DeviceDriverSettingsChildItem DeviceDriverSettingsChildItem
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "DeviceDriverSettings")
                        return new DeviceDriverSettingsChildItem(ServerId, child, Wrapper);
                }
                return null;
            }
        }

        /// <summary>
        /// Follows the same first-match rule for the "PTZ" item type and returns null when the item
        /// has no PTZ child.
        /// </summary>
        public PTZChildItem PTZChildItem
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "PTZ")
                        return new PTZChildItem(ServerId, child, Wrapper);
                }
                return null;
            }
        }

        /// <summary>
        /// Collects every "Stream" child into a new list, in the order Children() returns them. An
        /// item with no streams yields an empty list, never null. Adding to or removing from the
        /// returned list changes nothing on the item.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public System.Collections.Generic.ICollection<StreamChildItem> StreamChildItems
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                System.Collections.Generic.List<StreamChildItem> childItems = new System.Collections.Generic.List<StreamChildItem>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "Stream")
                        childItems.Add(new StreamChildItem(ServerId, child, Wrapper));
                }
                return childItems;
            }
        }
    }
}
