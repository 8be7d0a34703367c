using System;
using System.Collections.Generic;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Metadata used in the live environment
    /// </summary>
    public class MetadataLiveContent
    {
        private readonly DateTime _beginTime;
        private readonly DateTime _endTime;
        private readonly MetadataContent _content;
        private readonly Dictionary<string, string> _properties;

        /// <summary>
        /// Create MetadataLiveContent
        /// </summary>
        /// <param name="beginTime">Begintime for the properies</param>
        /// <param name="endTime">Endtime wfor the properies</param>
        /// <param name="content">Metadata</param>
        /// <param name="properties">Propertis</param>
        public MetadataLiveContent(DateTime beginTime, DateTime endTime, MetadataContent content, Dictionary<string, string> properties)
        {
            // Content is required, while the properties may be null and are stored as given.
            if (content == null)
                throw(new ArgumentNullException("content"));
            _beginTime = beginTime;
            _endTime = endTime;
            _content = content;
            // The dictionary is stored by reference, so later changes by the caller show through
            // Properties.
            _properties = properties;
        }

        /// <summary>
        ///  Timestamp of these metadata.
        /// </summary>
        public DateTime BeginTime
        {
            get { return _beginTime; }
        }

        /// <summary>
        /// End time of these metadata.
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
        }

        /// <summary>
        /// The metadata content
        /// </summary>
        public MetadataContent Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Properties of these metadata
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

    }
}
