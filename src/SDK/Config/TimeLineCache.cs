/*
 * Builds, for one device and one timeline type, a list of recorded sequences around a requested
 * time. It fetches per-minute timeline data from the recorder and merges it into a cache keyed by
 * sequence begin time. GetSequenceAtTimeMinutes resets the cache, then alternately extends it
 * backwards and forwards until the before and after windows hold enough sequences or the recorder
 * returns nothing more. MergeInfo turns the minute flags into sequences and moves the cache edges,
 * AddSequence joins touching sequences, and GetList cuts the final result out of the cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Description;

using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.Data;
using VideoOS.Platform.Util;
using VideoOS.Platform.SDK.Media;
using VideoOS.Platform;
using System.Diagnostics;

namespace VideoOS.Platform.SDK.Config
{
    internal class TimeLineCache
    {
        IRecorder _recorder;
        Guid _deviceGuid;
        Guid[] _timeLineTypes;
        /// <summary>
        /// _mask selects the bit of each timeline digit that marks a minute as covered; it stays 0
        /// for types other than the two checked in the constructor, so then no minute counts.
        /// </summary>
        int _mask;

        /// <summary>
        /// Cached sequences keyed by BeginTime; AddSequence keeps one entry per begin time.
        /// </summary>
        private Dictionary<DateTime, Sequence> _cacheSequences = new Dictionary<DateTime, Sequence>();
        /// <summary>
        /// _cacheBegin and _cacheEnd bound the span already fetched; the before side fetches while
        /// its window reaches back to or past _cacheBegin, the after side while its window reaches
        /// to or past _cacheEnd.
        /// </summary>
        private DateTime _cacheBegin = DateTime.MaxValue;
        private DateTime _cacheEnd = DateTime.MinValue;
        internal TimeLineCache(IRecorder recorder, Guid deviceId, Guid type)
        {
            _recorder = recorder;
            _deviceGuid = deviceId;
            _timeLineTypes = new Guid[] { type };
            if (type == DataType.TimeLineInformationTypeGuids.ActivitiesDetected)
                _mask = 1;
            if (type == VideoOS.Platform.Data.DataType.TimeLineInformationTypeGuids.RecordedDataAvailable)
                _mask = 1;
        }

        internal SequenceCollection GetSequenceAtTimeMinutes(DateTime timeReq, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter)
        {
            SequenceCollection sequences = new SequenceCollection();

            bool done = false;
            // UTC
            DateTime time = new DateTime(timeReq.Ticks, DateTimeKind.Utc) - TimeSpan.FromSeconds(timeReq.Second);
            // The cache starts empty on every call, so nothing fetched by an earlier call is
            // reused; time has only its Kind relabelled as UTC and its seconds field removed, with
            // milliseconds left in place.
            _cacheSequences.Clear();
            _cacheBegin = time;
            _cacheEnd = time;
            if (_cacheBegin == DateTime.MaxValue)
            {
                _cacheBegin = time;
                _cacheEnd = time;
            }
            do
            {
                // The loop repeats only when a fetch returned data, so once the recorder has
                // nothing more the loop ends.
                done = true;
                if (GetCacheBefore(time, minutesBefore, maxCountBefore) || time < _cacheBegin)
                {
                    // Fetches starting four hours before _cacheBegin; MergeInfo then sets
                    // _cacheBegin to that start.
                    DateTime cacheInterval = _cacheBegin - TimeSpan.FromHours(4);
                    var timelines = _recorder.GetTimeLineInformation(_deviceGuid, _timeLineTypes, cacheInterval, 60, 240);
                    if (timelines != null)
                    {
                        MergeInfo(timelines, cacheInterval, true);
                        done = false;
                    }
                }
                // The after window starts one minute before time, so a sequence ending in the
                // preceding minute still counts.
                if (GetCacheAfter(time - TimeSpan.FromMinutes(1), minutesAfter, maxCountAfter) || time > _cacheEnd)
                {
                    DateTime cacheInterval = _cacheEnd + TimeSpan.FromHours(4);
                    // Fetches from the current _cacheEnd; MergeInfo ignores cacheInterval on the
                    // after side and sets _cacheEnd from the returned data instead.
                    var timelines = _recorder.GetTimeLineInformation(_deviceGuid, _timeLineTypes, _cacheEnd, 60, 240);
                    if (timelines != null)
                    {
                        MergeInfo(timelines, cacheInterval, false);
                        // Only a non-empty first entry keeps the loop going from this side.
                        if (timelines.Count > 0 && timelines[0].Data != "")
                            done = false;
                    }
                }
            } while (!done);
            sequences.AddRange(GetList(time, minutesBefore, maxCountBefore, false));
            sequences.AddRange(GetList(time, minutesAfter, maxCountAfter, true));

            return sequences;
        }

        private void MergeInfo(TimeLineInformationCollection timelines, DateTime targetTime, bool before)
        {
            foreach (TimeLineInformation info in timelines)
            {
                if (info.DeviceId != _deviceGuid || info.Type != _timeLineTypes[0])
                {
                    EnvironmentManager.Instance.Log(true, "GetTimeLine", "Server returned data from another source!");
                    continue;
                }
                DateTime time = info.BeginTime;
                Sequence seq = null;
                for (int i = 0; i < info.Count; i++)
                {
                    // Each character is a digit whose masked bit marks one minute, and each run of
                    // marked minutes becomes one sequence. Example: BeginTime 10:00 with Data
                    // "0110" gives a sequence from 10:01:00 to 10:02:59.
                    if (((info.Data[i] - '0') & _mask) != 0)
                    {
                        if (seq == null)
                            seq = new Sequence(time, time, time);
                        else
                            seq.EndTime = time;
                    }
                    else
                    {
                        if (seq != null)
                        {
                            // The sequence ends one second before the first unmarked minute.
                            seq.EndTime = time - TimeSpan.FromSeconds(1);
                            AddSequence(seq);
                            seq = null;
                        }
                    }
                    time += TimeSpan.FromMinutes(1);
                }
                // A run still open at the end of the data closes one second before the minute
                // after the last character.
                if (seq != null)
                {
                    seq.EndTime = time - TimeSpan.FromSeconds(1);
                    AddSequence(seq);
                }
                // With several entries, the last one processed decides the new cache edge.
                if (before)
                    _cacheBegin = targetTime;
                if (!before)
                {
                    // Interval / 1000000 is used as seconds per slot, so the end is BeginTime plus
                    // Count slots; the minute stepping above does not read Interval.
                    DateTime lastTime = info.BeginTime + TimeSpan.FromSeconds(info.Count * (info.Interval / 1000000));
                    _cacheEnd = lastTime;
                }
            }
        }

        /// <summary>
        /// Merges the new sequence into the first cached one it overlaps or touches within one
        /// second, otherwise adds it; only one existing entry changes, so two cached sequences
        /// bridged by the new one stay separate.
        /// </summary>
        private void AddSequence(Sequence sequence)
        {
            DateTime beginMinus = sequence.BeginTime - TimeSpan.FromSeconds(1);
            DateTime endPlus = sequence.EndTime + TimeSpan.FromSeconds(1);
            foreach (Sequence s in _cacheSequences.Values)
            {
                if (s.BeginTime <= sequence.BeginTime && beginMinus <= s.EndTime)
                {
                    if (s.EndTime < sequence.EndTime)
                        s.EndTime = sequence.EndTime;
                    return;
                }
                // An existing sequence that ends at or after the new one and starts at most one
                // second after it takes the earlier begin, so it must be re-keyed.
                if (s.BeginTime <= endPlus && sequence.EndTime <= s.EndTime)
                {
                    if (sequence.BeginTime < s.BeginTime)
                    {
                        // Removing and re-adding inside the foreach works only because the method
                        // returns right after.
                        _cacheSequences.Remove(s.BeginTime);
                        s.BeginTime = sequence.BeginTime;
                        _cacheSequences.Add(s.BeginTime, s);
                    }
                    return;
                }
            }

            // each timelines should start at a unique time. 
            if (_cacheSequences.ContainsKey(sequence.BeginTime))
            {
                Trace.WriteLine("Dup begin time:" + sequence.BeginTime);
                return;
            }
            _cacheSequences.Add(sequence.BeginTime, sequence);
        }

        /// <summary>
        /// Returns true when more earlier data is needed: the window [time - minutes, time] reaches
        /// to or before _cacheBegin and fewer than count sequences begin or end inside it. A count
        /// of 0 always returns false.
        /// </summary>
        private bool GetCacheBefore(DateTime time, TimeSpan minutes, int count)
        {
            DateTime then = time - minutes;
            if (then > _cacheBegin)
                return false;

            int countFound = 0;
            foreach (Sequence s in _cacheSequences.Values)
            {
                if (s.BeginTime >= then && s.BeginTime <= time || s.EndTime >= then && s.EndTime <= time)
                    countFound++;

                if (countFound >= count)
                    break;
            }
            return countFound < count;
        }
        /// <summary>
        /// Mirror of GetCacheBefore for the window [time, time + minutes] checked against
        /// _cacheEnd.
        /// </summary>
        private bool GetCacheAfter(DateTime time, TimeSpan minutes, int count)
        {
            DateTime then = time + minutes;
            if (then < _cacheEnd)
                return false;
            int countFound = 0;
            foreach (Sequence s in _cacheSequences.Values)
            {
                if (s.BeginTime >= time && s.BeginTime <= then || s.EndTime >= time && s.EndTime <= then)
                    countFound++;

                if (countFound >= count)
                    break;
            }
            return countFound < count;
        }

        /// <summary>
        /// Returns cached sequences that begin or end inside the window, sorted by begin time: with
        /// takeFirst it keeps the earliest count after time, otherwise the latest count before
        /// time. Example: five matches with count 2 and takeFirst false keep the fourth and fifth.
        /// A sequence spanning the whole window is not included.
        /// </summary>
        private List<Sequence> GetList(DateTime time, TimeSpan minutes, int count, bool takeFirst)
        {
            DateTime start = takeFirst ? time : time - minutes;
            DateTime end = start + minutes;
            SortedList<DateTime, Sequence> list = new SortedList<DateTime, Sequence>();
            foreach (Sequence s in _cacheSequences.Values)
                if (s.BeginTime >= start && s.BeginTime <= end || s.EndTime >= start && s.EndTime <= end)
                    list.Add(s.BeginTime, s);
            if (list.Count > count)
            {
                Sequence[] s1 = new Sequence[count];
                int from = takeFirst ? 0 : list.Count - count;
                int idx = 0;
                for (int m = from; m < from + count; m++)
                    s1[idx++] = list.Values[m];
                return new List<Sequence>(s1);
            }
            return new List<Sequence>(list.Values);
        }
    }
}
