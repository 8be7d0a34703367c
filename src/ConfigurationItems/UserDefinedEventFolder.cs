#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Folder item for the user-defined events of a management server.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class UserDefinedEventFolder : IConfigurationItem
    {
        public UserDefinedEventFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem item) : base(serverId, item)
        {
        }
    }
}
