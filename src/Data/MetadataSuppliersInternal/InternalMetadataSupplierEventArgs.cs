/*
 * Immutable arguments for one delivered piece of metadata with its timestamp; playback also fills
 * the previous and next data times.
 */
using System;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data.MetadataSuppliersInternal
{
    internal class InternalMetadataSupplierEventArgs : EventArgs
    {
        readonly MetadataContent _data;
        readonly DateTime _time;

        public MetadataContent Data
        {
            get { return _data; }
        }

        public DateTime Time
        {
            get { return _time; }
        }

        /// <summary>
        /// Null when the live supplier raises the event, since it passes no neighbouring times.
        /// </summary>
        public DateTime? PreviousTime { get; private set; }

        public DateTime? NextTime { get; private set; }

        public InternalMetadataSupplierEventArgs(MetadataContent data, DateTime time, DateTime? previousTime, DateTime? nextTime)
        {
            _data = data;
            _time = time;
            PreviousTime = previousTime;
            NextTime = nextTime;
        }
    }
}
