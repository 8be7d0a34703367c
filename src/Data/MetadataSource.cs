using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Defines a data source containing structured and typed key/value pairs for generic storage and retrieval
    /// of any type of data.
    /// 
    /// Usually available from cameras and audio. Generated on the client from configuration delivered from the
    /// camera/audio.
    /// 
    /// Subclasses available for access to typed data.
    /// </summary>
    public class MetadataSource : DataSource
    {
        /// <summary>
        /// Key used to store display name in <see cref="DataType.BaseDictionary"/>.
        /// </summary>
        public const string DisplayNameKey = "DisplayName";

        /// <summary>
        /// Key used to store display id in <see cref="DataType.BaseDictionary"/>.
        /// </summary>
        public const string DisplayIdKey = "DisplayId";

        /// <summary>
        /// Key used to store valid time in <see cref="DataType.BaseDictionary"/>.
        /// </summary>
        public const string ValidTimeKey = "ValidTime";

        /// <summary>
        /// Create an instance of the DataSource class.
        /// </summary>
        /// <param name="item">Item to relate the datasource to. Must have kind <see cref="Kind.Metadata"/>.</param>
        public MetadataSource(Item item)
            : base(item)
        {
            // Item must not be null and must be a Metadata kind; the base constructor has already
            // stored it before this check.
            if (item.FQID.Kind != Kind.Metadata)
                throw new ImplementationMIPException("Only Metadata items are supported by MetadataSource");
        }

        /// <summary>
        /// Get all data types supported by this data source.
        /// </summary>
        /// <returns>List of all supported data types.</returns>
        public override List<DataType> GetTypes()
        {
            return InternalConfigService.Instance.GetMetadataTypes(Item.FQID);
        }
    }
}
