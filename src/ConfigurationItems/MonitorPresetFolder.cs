using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// <para><b>Summary</b>: A folder that can contain MonitorPreset configurations.</para>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MonitorPresetFolder : IConfigurationItem
    {
        #region public properties - generated

        /// <summary>
        /// Returns collection of supported 'MonitorPreset' children.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<MonitorPreset> MonitorPresets
        {
            get
            {
                // Children are fetched on every access, so each read builds a new list.
                ConfigurationItem[] items = Wrapper.Children();
                var list = new List<MonitorPreset>();
                foreach (var item in items)
                {
                    // Only children of type "MonitorPreset" are kept; an empty folder gives an
                    // empty list, not null.
                    if (item.ItemType == "MonitorPreset")
                        list.Add(new MonitorPreset(ServerId, item));
                }
                // The returned list is a snapshot; adding to or removing from it does not change
                // the server.
                return list;
            }
        }

        #endregion


        #region Construction/destruction

        /// <summary>
        /// Initializes a new instance of the MonitorPresetFolder class
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="monitorPresetFolder">Configuration data for the item</param>
        public MonitorPresetFolder(ServerId serverId, ConfigurationItem monitorPresetFolder)
            : base(serverId, monitorPresetFolder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MonitorPresetFolder class.
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="path">The relative path for the item</param>
        public MonitorPresetFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }


        /// <summary>
        /// Initializes a new instance of the MonitorPresetFolder class.
        /// </summary>
        /// <param name="fqid">The FQID of the item</param>
        public MonitorPresetFolder(FQID fqid)
            : base(fqid)
        {
        }


        #endregion
    }
}
