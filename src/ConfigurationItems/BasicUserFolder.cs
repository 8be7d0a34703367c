#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Folder item for the basic users of a management server.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class BasicUserFolder : IConfigurationItem
    {
        public BasicUserFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem item) : base(serverId, item)
        {
        }
    }
}
