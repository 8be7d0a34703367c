/*
 * Builds the list of recorded sequences for a camera from recorder SequenceEntry arrays,
 * converting each begin, trigger and end time to UTC kind on the way in. Sequence holds the three
 * times, and SequenceCollection wraps a private List behind IList<Sequence>. Insert, RemoveAt,
 * Remove and the indexer setter throw NotSupportedException, but the explicit Add and Clear and
 * the internal methods still change the list.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A recorded sequence for a given camera
    /// </summary>
    public class Sequence
    {
        #region Private fields

        private DateTime _timeBegin;
        private DateTime _timeTrigged;
        private DateTime _timeEnd;

        #endregion

        #region Constructor and init code

        /// <summary>
        /// Leaves all three times at default(DateTime), which is DateTime.MinValue with Kind
        /// Unspecified.
        /// </summary>
        internal Sequence()
        {
        }
        /// <summary>
        /// Stores the times exactly as given, with no kind conversion and no check that begin,
        /// trigger and end are in order.
        /// </summary>
        internal Sequence(DateTime begin, DateTime trigger, DateTime end)
        {
            _timeBegin     = begin;
            _timeTrigged     = trigger;
            _timeEnd       = end;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets/Sets Time begin
        /// </summary>
        public DateTime BeginTime { get => _timeBegin; set => _timeBegin = value; }
        /// <summary>
        /// Gets Time trigger
        /// </summary>
        public DateTime TriggerTime => _timeTrigged;

        /// <summary>
        /// Gets/Sets Time end
        /// </summary>
        public DateTime EndTime { get => _timeEnd; set => _timeEnd = value; }

        #endregion
    }

    /// <summary>
    /// Collection for list of available sequences for a given camera
    /// </summary>
    public class SequenceCollection : IList<Sequence>
    {

        private List<Sequence>   _list = new List<Sequence>();

        #region Private methods

        /// <summary>
        /// Appends to any items already present rather than replacing them. A null array or a null
        /// element throws NullReferenceException partway, leaving the earlier items added.
        /// </summary>
        internal void CreateSequenceCollection(SequenceEntry[] sequences)
        {
            foreach (var t in sequences)
            {
                Sequence item = new Sequence(EnsureUtc(t.TimeBegin), EnsureUtc(t.TimeTrigged),
                    EnsureUtc(t.TimeEnd));
                _list.Add(item);
            }
        }

        /// <summary>
        /// Ticks stay unchanged for Utc input. Local and Unspecified input both go through
        /// ToUniversalTime, which treats Unspecified as local time: 12:00 at UTC+2 becomes 10:00
        /// with Kind Utc.
        /// </summary>
        private DateTime EnsureUtc(DateTime time)
        {
            if (time.Kind == DateTimeKind.Utc)
                return new DateTime(time.Ticks, DateTimeKind.Utc);
            else
                return new DateTime(time.ToUniversalTime().Ticks, DateTimeKind.Utc);
        }
        internal void AddInternal(Sequence sequence)
        {
            _list.Add(sequence);
        }
        #endregion
        #region IList<Sequence> Members

        /// <summary>
        /// Returns the index of the specific Sequence object
        /// </summary>
        public int IndexOf(Sequence item)
        {
            // Matching uses reference equality, since Sequence does not override Equals, so a
            // different instance with identical times is not found.
            return _list.IndexOf(item);
        }


        void IList<Sequence>.Insert(int index, Sequence item)
        {
            throw new NotSupportedException();
        }
        void IList<Sequence>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns sequence at index
        /// </summary>
        public Sequence this[int index]
        {
            get => _list[index];
            // Reading works by position, but replacing an item through the indexer is not
            // supported.
            set => throw new NotSupportedException();
        }

        #endregion

        #region ICollection<Sequence> Members

        /// <summary>
        /// Unlike Insert and Remove, adding through the ICollection interface still appends, even
        /// though IsReadOnly reports true.
        /// </summary>
        void ICollection<Sequence>.Add(Sequence item)
        {
            _list.Add(item);
        }

        void ICollection<Sequence>.Clear()
        {
            _list.Clear();
        }

        internal void AddRange(List<Sequence> range)
        {
            _list.AddRange(range);
        }

        /// <summary>
        /// Determines whether the collection contains a specific value.
        /// </summary>
        public bool Contains(Sequence item)
        {
            return _list.Contains(item);
        }

        void ICollection<Sequence>.CopyTo(Sequence[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Gets the number of items contained in the collection.
        /// </summary>
        public int Count => _list.Count;

        /// <summary>
        /// Reports read-only although the interface Add and Clear still modify the list.
        /// </summary>
        bool ICollection<Sequence>.IsReadOnly => true;

        bool ICollection<Sequence>.Remove(Sequence item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the underlying
        /// List.
        /// </summary>
        internal void Remove(int index)
        {
            _list.RemoveAt(index);
        }

        #endregion

        #region IEnumerable<Sequence> Members

        /// <summary>
        /// Returns Enumerator for class.
        /// </summary>
        public IEnumerator<Sequence> GetEnumerator()
        {
            // Changing the list through the internal methods while enumerating makes the List
            // enumerator throw InvalidOperationException.
            return _list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns Enumerator for class.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }



}
