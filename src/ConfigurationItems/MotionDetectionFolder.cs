using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// <para><b>Summary</b>: A folder that can contain MotionDetection configurations.</para>
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class MotionDetectionFolder : IConfigurationItem
    {
        #region public properties - generated

        /// <summary>
        /// Returns collection of supported 'MotionDetection' children.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<MotionDetection> MotionDetections
        {
            get
            {
                // Children are fetched on every access, so each read builds a new list.
                ConfigurationItem[] items = Wrapper.Children();
                var list = new List<MotionDetection>();
                foreach (var item in items)
                {
                    // Only children of type "MotionDetection" are kept; other types are skipped
                    // and an empty folder gives an empty list.
                    if (item.ItemType == "MotionDetection")
                        list.Add(new MotionDetection(ServerId, item));
                }
                // The returned list is a snapshot; changing it does not add or remove items on the
                // server.
                return list;
            }
        }

        #endregion


        #region Construction/destruction

        /// <summary>
        /// Initializes a new instance of the MotionDetectionFolder class
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="motionDetectionFolder">Configuration data for the item</param>
        public MotionDetectionFolder(ServerId serverId, ConfigurationItem motionDetectionFolder)
            : base(serverId, motionDetectionFolder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MotionDetectionFolder class.
        /// </summary>
        /// <param name="serverId">The ServerId owning the item</param>
        /// <param name="path">The relative path for the item</param>
        public MotionDetectionFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }


        /// <summary>
        /// Initializes a new instance of the MotionDetectionFolder class.
        /// </summary>
        /// <param name="fqid">The FQID of the item</param>
        public MotionDetectionFolder(FQID fqid)
            : base(fqid)
        {
        }


        #endregion
    }
}
