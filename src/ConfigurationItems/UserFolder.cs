#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Folder item for the users of a role.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class UserFolder : IConfigurationItem
    {
        public UserFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem item) : base(serverId, item)
        {
        }
    }
}
