/*
 * Keeps metadata playback entries sorted by timestamp, answers time lookups over them and also
 * serves as a cursor. FirstEntry, LastEntry, FindCacheEntryAfter and FindCacheEntryBefore record
 * the index of the entry they return, and GetNext and GetPrevious step from that index.
 * SetCacheContents replaces the contents and clears the cursor. Every lookup returns null for a
 * time before the first or after the last entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VideoOS.Platform.Data
{
    internal class MetadataCache
    {
        /// <summary>
        /// Starts as the shared static empty list; Clear and SetCacheContents replace the reference
        /// rather than changing the list.
        /// </summary>
        private List<MetadataPlaybackData> _data = TheEmptyCache;
        /// <summary>
        /// Null means there is no cursor position, so GetNext and GetPrevious return null until a
        /// lookup sets one.
        /// </summary>
        private int? _indexOflastReturnedEntry;

        private static readonly List<MetadataPlaybackData> TheEmptyCache = new List<MetadataPlaybackData>();

        public MetadataPlaybackData FirstEntry
        {
            get
            {
                _indexOflastReturnedEntry = 0;
                return _data.FirstOrDefault();
            }
        }
        public MetadataPlaybackData LastEntry
        {
            get
            {
                // On an empty cache this becomes -1, and GetNext then moves to 0, which is not
                // below Count 0, so it returns null.
                _indexOflastReturnedEntry = _data.Count - 1;
                return _data.LastOrDefault();
            }
        }

        public void SetCacheContents(IEnumerable<MetadataPlaybackData> data)
        {
            _indexOflastReturnedEntry = null;
            _data = new List<MetadataPlaybackData>(data);
            // The scans and the bounds check in TimestampIsOutsideOfCache rely on this ascending
            // order.
            _data.Sort((elem1, elem2) => elem1.DateTime.CompareTo(elem2.DateTime));
        }

        public MetadataPlaybackData FindCacheEntryAfter(DateTime timeStamp)
        {
            // With entries at 10, 20 and 30, a timestamp of 20 returns 30, while 30 or 35 returns
            // null because nothing comes later.
            if (TimestampIsOutsideOfCache(timeStamp) || _data[_data.Count - 1].DateTime == timeStamp)
            {
                _indexOflastReturnedEntry = null;
                return null;
            }

            for (int index = 0; index < _data.Count; index++)
            {
                if (_data[index].DateTime > timeStamp)
                {
                    _indexOflastReturnedEntry = index;
                    return _data[index];
                }
            }
            return null;
        }

        public MetadataPlaybackData FindCacheEntryBefore(DateTime timeStamp)
        {
            // Mirrors FindCacheEntryAfter: a timestamp equal to the first entry has nothing before
            // it.
            if (TimestampIsOutsideOfCache(timeStamp) || _data[0].DateTime == timeStamp)
            {
                _indexOflastReturnedEntry = null;
                return null;
            }

            for (int index = _data.Count - 1; index >= 0; index--)
            {
                MetadataPlaybackData elem = _data[index];
                if (elem.DateTime < timeStamp)
                {
                    _indexOflastReturnedEntry = index;
                    return elem;
                }
            }
            return null;
        }

        public MetadataPlaybackData GetNext()
        {
            if (!_indexOflastReturnedEntry.HasValue)
                return null;

            // Once the cursor steps past the end, it is cleared and further calls return null
            // until another lookup sets it.
            _indexOflastReturnedEntry++;
            if (_indexOflastReturnedEntry >= _data.Count)
            {
                _indexOflastReturnedEntry = null;
                return null;
            }
            return _data[_indexOflastReturnedEntry.Value];
        }

        public MetadataPlaybackData GetPrevious()
        {
            if (!_indexOflastReturnedEntry.HasValue)
                return null;

            _indexOflastReturnedEntry--;
            if (_indexOflastReturnedEntry < 0)
            {
                _indexOflastReturnedEntry = null;
                return null;
            }
            return _data[_indexOflastReturnedEntry.Value];
        }

        public MetadataPlaybackData GetNearest(DateTime timestamp)
        {
            if (TimestampIsOutsideOfCache(timestamp))
            {
                _indexOflastReturnedEntry = null;
                return null;
            }

            // The loop looks at adjacent pairs. For entries at 10 and 20, a timestamp of 15 gives
            // 5 and 5, and because a tie is not "less than", the later entry wins. A successful
            // match does not move the cursor.
            for (int index = 0; index < _data.Count - 1; index++)
            {
                DateTime theTime = _data[index].DateTime;
                DateTime thenextTime = _data[index + 1].DateTime;
                if (timestamp >= theTime && timestamp <= thenextTime)
                {
                    TimeSpan ts = timestamp - theTime;
                    TimeSpan ts2 = thenextTime - timestamp;
                    if (ts < ts2)
                        return _data[index];
                    return _data[index + 1];
                }
            }
            return null;
        }

        public MetadataPlaybackData GetAtOrBefore(DateTime timestamp)
        {
            if (TimestampIsOutsideOfCache(timestamp))
            {
                _indexOflastReturnedEntry = null;
                return null;
            }

            // Scanning from the newest entry returns the latest entry whose time is at or before
            // the timestamp.
            for (int index = _data.Count - 1; index >= 0; index--)
            {
                if (timestamp >= _data[index].DateTime)
                    return _data[index];
            }
            return null;
        }

        public void Clear()
        {
            _data = TheEmptyCache;
        }

        private bool TimestampIsOutsideOfCache(DateTime timeStamp)
        {
            if (_data.Count == 0)
                return true;

            if (timeStamp < _data.First().DateTime)
                return true;

            if (timeStamp > _data.Last().DateTime)
                return true;

            return false;
        }
    }
}
