using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The pcm data containing a list of PcmAudioDatas. 
    /// Although consecutive PcmAudioDatas from the same source generally 
    /// carries useful PCM format info, all calculations are based on the summarized data
    /// e.g. when we say we can afford to drop 1000 ms data at head, it means we can cut off 
    /// PcmAudioDatas if the accumulated duration does not exceed the given value.
    /// </summary>
    public class PcmAudioDataList : IPcmAudioData
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataList">The list of PCM audio data containing playback audio information.</param>
        public PcmAudioDataList(IEnumerable<PcmAudioData> dataList)
        {
            // The sequence is kept as given, not copied; every property re-enumerates it, so a
            // lazy or changing source gives new results each time.
            DataList = dataList;
        }

        /// <summary>
        /// Playback audio data list.
        /// </summary>
        public IEnumerable<PcmAudioData> DataList { get; private set; }

        /// <summary>
        /// Gets all data in the list joined together. 
        /// </summary>
        public byte[] AccumulatedData
        {
            // A new combined array is built on every read.
            get { return GetAccumulatedData(); }
        }

        /// <summary>
        /// The current video audio duration.
        /// </summary>
        public TimeSpan Duration
        {
            // Sum of every item's own duration. Example: items of 200 ms and 300 ms give 500 ms.
            get { return TimeSpan.FromMilliseconds(DataList.Select(data => data.Duration.TotalMilliseconds).Sum()); }
        }

        /// <summary>
        /// The DateTime for end of the audio data list.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                // Assumes the items run back to back from the first item's start; gaps between
                // items are not included.
                return DateTime + Duration;
            }
        }

        /// <summary>
        /// PCM format information.
        /// </summary>
        public IPcmSourceSettings PcmSourceSettings { get; set; }

        /// <summary>
        /// DateTime getter.
        /// </summary>
        /// <exception cref="VideoOS.Platform.NotSupportedMIPException">DateTime setter not supported.</exception>
        public DateTime DateTime
        {
            // First and Last throw on an empty list, so every timing property here needs at least
            // one item.
            get { return DataList.First().DateTime; }
            // Timing comes from the items, so all setters here throw.
            set { throw new NotSupportedMIPException(); }
        }

        /// <summary>
        /// Indicates if the next data is available in queue.
        /// </summary>
        /// <exception cref="VideoOS.Platform.NotSupportedMIPException">IsNextAvailable setter not supported.</exception>
        public bool IsNextAvailable
        {
            // Next-related values come from the last item and previous-related values from the
            // first, so the list behaves like one span.
            get { return DataList.Last().IsNextAvailable; }
            set { throw new NotSupportedMIPException(); }
        }

        /// <summary>
        /// The next data time.
        /// </summary>
        /// <exception cref="VideoOS.Platform.NotSupportedMIPException">NextDateTime setter not supported.</exception>
        public DateTime NextDateTime
        {
            get { return DataList.Last().NextDateTime; }
            set { throw new NotSupportedMIPException(); }
        }

        /// <summary>
        /// Indicates if this is already earliest in queue.
        /// </summary>
        /// <exception cref="VideoOS.Platform.NotSupportedMIPException">IsPreviousAvailable setter not supported.</exception>
        public bool IsPreviousAvailable
        {
            get { return DataList.First().IsPreviousAvailable; }
            set { throw new NotSupportedMIPException(); }
        }

        /// <summary>
        /// The previous data time.
        /// </summary>
        /// <exception cref="VideoOS.Platform.NotSupportedMIPException">PreviousDateTime setter not supported.</exception>
        public DateTime PreviousDateTime
        {
            get { return DataList.First().PreviousDateTime; }
            set { throw new NotSupportedMIPException(); }
        }


        /// <summary>
        /// Gets all data in the list joined together. Assuming the PCM format information is unchanged.
        /// </summary>
        private byte[] GetAccumulatedData()
        {
            // Bytes are joined in list order, and the result only makes sense when all items share
            // one PCM format.
            return ByteArrayHelper.Combine(DataList.Select(pcmAudioData => pcmAudioData.Data).ToArray());
        }
    }
}
