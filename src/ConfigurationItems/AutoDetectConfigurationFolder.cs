#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Folder item for the automatic hardware detection settings of a management server.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AutoDetectConfigurationFolder : IConfigurationItem
    {
        public AutoDetectConfigurationFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem item) : base(serverId, item)
        {
        }
    }
}
