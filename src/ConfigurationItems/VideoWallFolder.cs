#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Folder item for the video walls of a management server.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class VideoWallFolder : IConfigurationItem
    {
        public VideoWallFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem item) : base(serverId, item)
        {
        }
    }
}
