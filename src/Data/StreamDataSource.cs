using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// DataSource for Camera items to control which streams is available.
    /// </summary>
    public class StreamDataSource : DataSource
    {
        /// <summary>
        /// Create a DataSource for a camera. This will play back all streams.
        /// </summary>
        /// <param name="item"></param>
        public StreamDataSource(Item item) : base(item)
        {
            // This runs after the base constructor has already received the item, so base(item)
            // sees a null before this check.
            if (item == null)
                throw new ArgumentNullMIPException("item");

            // Only camera items carry stream types, so any other kind is rejected here and not
            // when GetTypes is called.
            if (item.FQID.Kind != Kind.Camera)
                throw new ImplementationMIPException("Only Camera Items are supported by StreamDataSource");
        }

        /// <summary>
        /// Returns a list of DataTypes (Stream name) for this camera.
        /// </summary>
        /// <returns>List of DataTypes</returns>
        public override List<DataType> GetTypes()
        {
            // Each call asks the configuration service again. Nothing is cached, and the list
            // follows the current camera configuration.
            StreamType[] streamtypes = InternalConfigService.Instance.GetStreamTypes(Item.FQID);
            List<DataType> streams = new List<DataType>();
            foreach (StreamType streamtype in streamtypes)
                streams.Add(new DataType { Id = streamtype.Id, Name = streamtype.Name, Properties = streamtype.Properties });
            return streams;
        }

    }
}
