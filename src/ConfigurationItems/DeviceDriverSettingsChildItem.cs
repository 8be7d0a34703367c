/*
 * Wraps the driver-settings child of a device driver settings item and exposes its settings
 * through a ConfigurationApiProperties view over the same Wrapper.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class DeviceDriverSettingsChildItem : IConfigurationChildItem
    {
        #region Private fields
        /// <summary>
        /// Each constructor creates this once, after the base constructor has run. Properties
        /// therefore returns the same instance for the life of this object.
        /// </summary>
        private ConfigurationApiProperties _properties;
        #endregion

        internal DeviceDriverSettingsChildItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem deviceDriverSettings, VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper parentWrapper)
            : base(serverId, deviceDriverSettings, parentWrapper)
            => _properties = new ConfigurationApiProperties(Wrapper);

        public DeviceDriverSettingsChildItem(ServerId serverId, string path)
            : base(serverId, path)
            => _properties = new ConfigurationApiProperties(Wrapper);

        public DeviceDriverSettingsChildItem(FQID fqid)
            : base(fqid)
            => _properties = new ConfigurationApiProperties(Wrapper);

        public ConfigurationApiProperties Properties => _properties;
    }
}
