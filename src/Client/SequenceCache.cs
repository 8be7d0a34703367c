/*
 * Collects sequence data in arrival order and widens a local-time range covering all of it, with
 * the range end capped at the current time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Client
{
    internal class SequenceCache
    {
        /// <summary>
        /// These start inverted, so the first Add sets both bounds; Clear restores them.
        /// </summary>
        DateTime _startCache = DateTime.MaxValue;
        DateTime _endCache = DateTime.MinValue;
        Collection<SequenceData> _cache = new Collection<SequenceData>();

        public DateTime StartCache
        {
            get { return _startCache; }
        }

        public DateTime EndCache
        {
            get { return _endCache; }
        }

        public void Clear()
        {
            _startCache = DateTime.MaxValue;
            _endCache = DateTime.MinValue;
            _cache.Clear();
        }
        public void Add(SequenceData data)
        {
            // A re-sent sequence with the same start and an equal or later end replaces the last
            // entry instead of being added as a duplicate.
            if (_cache.Any() && _cache.Last().EventSequence.StartDateTime == data.EventSequence.StartDateTime &&
                _cache.Last().EventSequence.EndDateTime <= data.EventSequence.EndDateTime)
                _cache.Remove(_cache.Last());

            _cache.Add(data);

            DateTime spanStart = data.EventSequence.StartDateTime.ToLocalTime();
            DateTime spanEnd = data.EventSequence.EndDateTime.ToLocalTime();
            // Ends in the future are capped at the current time.
            if (spanEnd > DateTime.Now)
                spanEnd = DateTime.Now;

            if (spanStart < _startCache)
                _startCache = spanStart;
            if (spanEnd > _endCache)
                _endCache = spanEnd;
        }

        public ReadOnlyCollection<SequenceData> Items
        {
            // The read-only wrapper is over the live list, so later Adds show through it.
            get { return new ReadOnlyCollection<SequenceData>(_cache); }
        }
    }
}
