/*
 * Represents the recording server folder item and lists the recording servers beneath it. It can
 * be built from a configuration item, a path or an FQID, or with no arguments, in which case it
 * points at "/RecordingServerFolder" on the master site's server.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    public class RecordingServerFolder : IConfigurationItem
    {
        public RecordingServerFolder(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem recordingServerFolder) : base(serverId, recordingServerFolder)
        {
        }

        public RecordingServerFolder(ServerId serverId, string path) : base(serverId, path)
        {
        }

        public RecordingServerFolder(FQID fqid) : base(fqid)
        {
        }

        public RecordingServerFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, "/RecordingServerFolder")
        {
        }

        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<RecordingServer> RecordingServers
        {
            get
            {
                // Children are fetched anew on each read and filtered by an exact, case-sensitive
                // ItemType match; other child types are skipped, and a folder with no children
                // gives an empty list rather than null.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] itemList = Wrapper.Children();
                List<RecordingServer> retList = new List<RecordingServer>();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in itemList)
                    if (item.ItemType == "RecordingServer")
                        retList.Add(new RecordingServer(ServerId, item));
                return retList;
            }
        }
    }
}
