using System;
using System.Linq;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Provides access to AnalyticsEvent and the support methods
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AnalyticsEvent : IConfigurationItem
    {
        /// <summary>
        /// Create the AnalyticsEvent configuration object.
        /// </summary>
        /// <param name="serverId">Identifies the server where the configuration resides</param>
        /// <param name="analyticsEvent">The object retrieved from configuration server</param>
        public AnalyticsEvent(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem analyticsEvent) : base( serverId, analyticsEvent)
        {
        }

        /// <summary>
        /// Create the AnalyticsEvent configuration object.
        /// </summary>
        /// <param name="serverId">Identify the server where the configuration resides</param>
        /// <param name="path">Relative path to this item type</param>
        public AnalyticsEvent(ServerId serverId, string path) : base( serverId, path)
        {
        }

        /// <summary>
        /// Create the AnalyticsEvent configuration object.
        /// </summary>
        /// <param name="fqid">Complete identifier for the object including serverId, itemType and relative path.</param>
        public AnalyticsEvent(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// The Id
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                // Read-only: this class gives no setter, so the Id can only change on the server
                // side.
                return Wrapper.GetPropertyValue("Id");
            }
        }
        /// <summary>
        /// The LastModified
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                // If the value is missing or cannot be parsed, DateTime.MinValue is returned
                // instead of throwing. Parsing follows the current culture because no culture is
                // passed.
                string p = Wrapper.GetPropertyValue("LastModified");
                DateTime t;
                if (DateTime.TryParse(p, out t))
                    return t;
                // Callers can check for MinValue to tell that no timestamp could be read.
                return DateTime.MinValue;
            }
        }


    }
}
