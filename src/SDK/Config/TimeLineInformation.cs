/*
 * Holds read-only timeline entries, each giving a device id, a type Guid, a begin time, an
 * interval, a count and a data string, and a list of them filled from an array of proxy
 * TimeLineInformationData records. The collection's builder copies each proxy record into a new
 * TimeLineInformation, keeping only the interval's MicroSeconds value. Outside code reads the list
 * through IList, whose mutating members all throw NotSupportedException, so entries can only
 * arrive through the internal builder.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    public class TimeLineInformation
    {
        private Guid _deviceId;
        private Guid _type;
        private DateTime _timeBegin;
        /// <summary>
        /// Filled by the collection builder with the proxy interval's MicroSeconds value.
        /// </summary>
        private long _interval;
        private int _count;
        private string _data;

        /// <summary>
        /// Leaves every field at its default: Guid.Empty, DateTime.MinValue, zero counts and a null
        /// data string.
        /// </summary>
        internal TimeLineInformation()
        {
        }

        internal TimeLineInformation(Guid deviceId, Guid type, DateTime begin, long interval, int count, string data)
        {
            _deviceId = deviceId;
            _type = type;
            _timeBegin = begin;
            _interval = interval;
            _count = count;
            _data = data;
        }

        public Guid DeviceId { get => _deviceId; }
        public Guid Type { get => _type; }

        public DateTime BeginTime { get => _timeBegin; }
        public long Interval { get => _interval; }
        public int Count { get => _count; }

        public string Data { get => _data; }
    }

    public class TimeLineInformationCollection : IList<TimeLineInformation>
    {
        private List<TimeLineInformation> _list = new List<TimeLineInformation>();

        public TimeLineInformationCollection()
        {
        }

        /// <summary>
        /// Appends one entry per array element in array order without clearing first, so a second
        /// call adds the same entries again; an empty array changes nothing and a null array throws
        /// at the foreach.
        /// </summary>
        internal void CreateTimeLineInformationCollection(TimeLineInformationData[] TimeLineInformations)
        {
            foreach (TimeLineInformationData data in TimeLineInformations)
            {
                // The proxy interval is reduced to its MicroSeconds field here, so the Interval
                // property reads in microseconds.
                TimeLineInformation timeLineInformation = new TimeLineInformation(data.DeviceId, data.Type, data.BeginTime, data.Interval.MicroSeconds, data.Count, data.Data);
                _list.Add(timeLineInformation);
            }
        }

        #region IList<TimeLineInformation> Members

        public int IndexOf(TimeLineInformation item)
        {
            return _list.IndexOf(item);
        }

        void IList<TimeLineInformation>.Insert(int index, TimeLineInformation item)
        {
            throw new NotSupportedException();
        }

        void IList<TimeLineInformation>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The getter throws ArgumentOutOfRangeException for an index outside 0 to Count - 1, and
        /// the setter always throws, keeping the list read-only.
        /// </summary>
        public TimeLineInformation this[int index] { get => _list[index]; set => throw new NotSupportedException(); }

        #endregion

        #region ICollection<TimeLineInformation> Members

        void ICollection<TimeLineInformation>.Add(TimeLineInformation item)
        {
            throw new NotSupportedException();
        }

        void ICollection<TimeLineInformation>.Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(TimeLineInformation item)
        {
            return _list.Contains(item);
        }

        void ICollection<TimeLineInformation>.CopyTo(TimeLineInformation[] array, int arrayIndex)
        {
            // Copying out is the one ICollection member here that works, because it does not
            // change the list.
            _list.CopyTo(array, arrayIndex);
        }

        public int Count => _list.Count;

        /// <summary>
        /// Reports read-only, matching the Add, Clear, Remove, Insert and RemoveAt members that
        /// throw.
        /// </summary>
        bool ICollection<TimeLineInformation>.IsReadOnly => true;

        bool ICollection<TimeLineInformation>.Remove(TimeLineInformation item)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IEnumerable<TimeLineInformation> Members

        public IEnumerator<TimeLineInformation> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}
