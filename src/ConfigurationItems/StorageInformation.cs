using System;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Per Storage
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StorageInformation : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the StorageInformation class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="storage">The internal ConfigurationItem class.</param>
        public StorageInformation(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem storage)
            : base(serverId, storage)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StorageInformation class.
        /// </summary>
        /// <param name="serverId">The server Id used to identify the plugin.</param>
        /// <param name="path">The item path to restore the item itself.</param>
        public StorageInformation(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StorageInformation class.
        /// </summary>
        /// <param name="fqid">The internal id that are made by server id and the path.</param>
        public StorageInformation(FQID fqid)
            : base(fqid)
        {
        }

        #region Properties
        /// <summary>
        /// Get the 'AnyTablesWithData' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string AnyTablesWithData {
            // Returned as the raw server string with no parsing, so the caller decides how to read
            // it.
            get
            {return Wrapper.GetPropertyValue("AnyTablesWithData");
                 }
        }

        /// <summary>
        /// Get the 'LastUpdated' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastUpdated {
            get{
                // An empty, missing or unparsable value falls back to DateTime.MinValue instead of
                // throwing.
                string strValue = Wrapper.GetPropertyValue("LastUpdated");
                 DateTime dt;
                 
                 // TryParse uses the current culture, so the same server string can parse
                 // differently on machines with different regional settings.
                 if (DateTime.TryParse(strValue, out dt))
                 return dt;

                 return DateTime.MinValue;
             }
        }

        /// <summary>
        /// Get the 'LockedUsedSpaceProperty' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int LockedUsedSpaceProperty {
            get{
                // A value that is not a whole number in Int32 range, for example "3000000000",
                // makes TryParse fail and the getter returns 0.
                string strValue = Wrapper.GetPropertyValue("LockedUsedSpaceProperty");
                 int nValue = 0;
                 
                 if (int.TryParse(strValue, out nValue))
                 return nValue;

                 // A result of 0 can mean a real zero or a value that could not be read; the two
                 // cannot be told apart.
                 return 0;
             }
        }

        /// <summary>
        /// Get the 'UsedSpace' property.
        /// 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int UsedSpace {
            get{
                // Same fallback as above: a missing, non-numeric or out-of-range value reads as 0.
                string strValue = Wrapper.GetPropertyValue("UsedSpace");
                 int nValue = 0;
                 
                 if (int.TryParse(strValue, out nValue))
                 return nValue;

                 return 0;
             }
        }
        #endregion
    }
}
