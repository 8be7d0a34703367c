using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// <para><b>Summary</b>: A monitor preset configuration.</para>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MonitorPreset : IConfigurationItem
    {
        #region public properties - generated

        /// <summary>
        /// Identifier of the monitor preset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read-only; there is no setter, so the identifier cannot be changed through this
            // wrapper.
            get { return Wrapper.GetPropertyValue("Id"); }
        }

        /// <summary>
        /// The date and time this monitor preset was last modified.
        /// <para>Returns DateTime.MinValue if no valid value is stored.</para>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            // Read-only; the value is parsed from the stored text each time it is read.
            get
            {
                var x = Wrapper.GetPropertyValue("LastModified");
                DateTime res;
                // Parsing uses the current culture, so the same stored text may parse differently,
                // or fail, on clients with other regional settings.
                if (DateTime.TryParse(x, out res))
                    return res;
                // Missing or unparsable text gives DateTime.MinValue, which callers can test to
                // mean "unknown".
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The XML definition of the monitor preset.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DefinitionXml
        {
            get { return Wrapper.GetPropertyValue("DefinitionXml"); }
            set
            {
                // The XML is stored as given, with no check here that it is well-formed.
                Wrapper.SetPropertyValue("DefinitionXml", value);
                Wrapper.IsDirty = true;
            }
        }

        #endregion


        #region Construction/destruction

        /// <summary>
        /// Initializes a new instance of the MonitorPreset class
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="monitorPreset">Configuration data for the item</param>
        public MonitorPreset(ServerId serverId, ConfigurationItem monitorPreset)
            : base(serverId, monitorPreset)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MonitorPreset class.
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="path">The relative path for the item</param>
        public MonitorPreset(ServerId serverId, string path)
            : base(serverId, path)
        {
        }


        /// <summary>
        /// Initializes a new instance of the MonitorPreset class.
        /// </summary>
        /// <param name="fqid">The FQID of the item</param>
        public MonitorPreset(FQID fqid)
            : base(fqid)
        {
        }


        #endregion
    }
}
