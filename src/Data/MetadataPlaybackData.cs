using System;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// This is retrieved from GetMetadata().
    /// </summary>
    public class MetadataPlaybackData
    {
        /// <summary>
        /// the standard DateTime
        /// </summary>
        public DateTime DateTime;
        /// <summary>
        /// Time of start of next metadata item, null if no next item.
        /// </summary>
        public DateTime? NextDateTime;
        /// <summary>
        /// Time of end of previous metadata item, null if no previous item.
        /// </summary>
        public DateTime? PreviousDateTime;

        /// <summary>
        /// The content. This will be null if you are using DataContainers
        /// </summary>
        public MetadataContent Content { get; set; }

        /// <summary>
        /// Sequence number.
        /// </summary>
        public virtual long SequenceNumber { get; set; }
    }
}
