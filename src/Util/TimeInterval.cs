using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// An interval of time with a start time and an end time
    /// </summary>
    [DebuggerDisplay("{StartTime} - {EndTime}")]
    public struct TimeInterval : IEquatable<TimeInterval>
    {
        private readonly DateTime _startTime;
        private readonly TimeSpan _duration;

        /// <summary>
        /// Creates a new instance of <see cref="TimeInterval"/>
        /// </summary>
        /// <param name="startTime">The start time of the interval</param>
        /// <param name="duration">The duration of the interval</param>
        public TimeInterval(DateTime startTime, TimeSpan duration)
        {
            _startTime = startTime;
            _duration = duration;
        }

        /// <summary>
        /// Creates a new instance of <see cref="TimeInterval"/>
        /// </summary>
        /// <param name="startTime">The start time of the interval</param>
        /// <param name="endTime">The end time of the interval. Both values must have the same <see cref="DateTime.Kind"/></param>
        public TimeInterval(DateTime startTime, DateTime endTime)
        {
            if (startTime.Kind != endTime.Kind)
                throw new ArgumentException("Both start and end time must have the same DateTime.Kind");
            
            _startTime = startTime;
            // A start later than the end gives a negative duration. It is not rejected.
            _duration = endTime - startTime;
        }

        /// <summary>
        /// The start time of the interval
        /// </summary>
        public DateTime StartTime => _startTime;

        /// <summary>
        /// The duration of the interval
        /// </summary>
        public TimeSpan Duration => _duration;

        /// <summary>
        /// The end time of the interval
        /// </summary>
        public DateTime EndTime => _startTime + _duration;

        /// <summary>
        /// The kind of dates -- Utc or Local.
        /// </summary>
        public DateTimeKind Kind => _startTime.Kind;

        /// <summary>
        /// Creates a new <see cref="TimeInterval"/> by converting the start time of the current instance to utc using the <see cref="DateTime.ToUniversalTime"/> method.
        /// The new interval will be of the same duration as the current instance.
        /// </summary>
        /// <returns>The converted  <see cref="TimeInterval"/></returns>
        public TimeInterval ToUniversalTime() => new TimeInterval(StartTime.ToUniversalTime(), Duration);

        /// <summary>
        /// Creates a new <see cref="TimeInterval"/> by converting the start time of the current instance to local time using the <see cref="DateTime.ToLocalTime"/> method.
        /// The new interval will be of the same duration as the current instance.
        /// </summary>
        /// <returns>The converted  <see cref="TimeInterval"/></returns>
        public TimeInterval ToLocalTime() => new TimeInterval(StartTime.ToLocalTime(), Duration);

        /// <summary>
        /// Determines if this interval overlaps with another interval.
        /// </summary>
        /// <param name="interval">Another interval</param>
        /// <returns><see langword="true"/> if overlapping, <see langword="false"/> otherwise</returns>
        public bool OverlapsWith(TimeInterval interval) => OverlapsWith(interval.StartTime, interval.EndTime);
        
        /// <summary>
        /// Determines if this interval overlaps with another interval.
        /// </summary>
        /// <param name="startTime">The start time of the other interval. Must have the same <see cref="DateTime.Kind"/> as the other values in this interval</param>
        /// <param name="endTime">The end time of the other interval. Must have the same <see cref="DateTime.Kind"/> as the other values in this interval</param>
        /// <returns><see langword="true"/> if overlapping, <see langword="false"/> otherwise</returns>
        public bool OverlapsWith(DateTime startTime, DateTime endTime)
        {
            if (startTime.Kind != endTime.Kind)
                throw new ArgumentException("Both start and end time must have the same DateTime.Kind");

            // The ends are exclusive: intervals that only touch, such as 9-10 and 10-11, do not
            // overlap.
            if (startTime < EndTime) 
                return endTime > StartTime;
            return false;
        }

        /// <summary>
        /// Determines if this interval overlaps with another interval.
        /// </summary>
        /// <param name="startTime">The start time of the other interval</param>
        /// <param name="timeSpan">The duration of the other interval</param>
        /// <returns><see langword="true"/> if overlapping, <see langword="false"/> otherwise</returns>
        public bool OverlapsWith(DateTime startTime, TimeSpan timeSpan) => OverlapsWith(startTime, startTime.Add(timeSpan));

        /// <summary>
        /// Determines if an instance <see cref="TimeInterval"/> is not equal to another instance
        /// </summary>
        /// <param name="first">The first struct to consider</param>
        /// <param name="second">The second struct to consider</param>
        /// <returns><see langword="true"/> if the instances do not equal, otherwise <see langword="false"/></returns>
        public static bool operator !=(TimeInterval first, TimeInterval second) => !first.Equals(second);
        
        /// <summary>
        /// Determines if an instance <see cref="TimeInterval"/> is equal to another instance
        /// </summary>
        /// <param name="first">The first struct to consider</param>
        /// <param name="second">The second struct to consider</param>
        /// <returns><see langword="true"/> if the instances are equal, otherwise <see langword="false"/></returns>
        public static bool operator ==(TimeInterval first, TimeInterval second) => first.Equals(second);

        /// <inheritdoc />
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0} - {1}", StartTime, EndTime);

        /// <inheritdoc />
        public bool Equals(TimeInterval other) 
        {
            // Two intervals are equal when both start and duration match. The Kind of the start is
            // not compared.
            if (StartTime == other.StartTime) 
                return Duration == other.Duration;
            return false;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) 
        {
            if (obj is TimeInterval) {
                var other = (TimeInterval) obj;
                return Equals(other);
            }
            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode() => StartTime.GetHashCode() ^ Duration.GetHashCode(); 

        /// <summary>
        /// Gets a minimized collection of <see cref="TimeInterval"/>.
        /// For example, the interval <c>{09-09-2015 09:00} to {09-09-2015 10:00}</c> and the minimized interval <c>{09-09-2015 09:30}</c> to <c>{09-09-2015 09:45}</c> will be combined into a single minimized interval of <c>{09-09-2015 09:00}</c> to <c>{09-09-2015 10:00}</c>.
        /// Notes: Equal time intervals (Exact same Start and End times) will be treated as one. The resulting set is not sorted in any way.
        /// </summary>
        /// <param name="intervals">An enumeration of <see cref="TimeInterval"/></param>
        /// <returns>A minimized enumeration of <see cref="TimeInterval"/></returns>
        public static IEnumerable<TimeInterval> Minimize(IEnumerable<TimeInterval> intervals) 
        {
            DateTime? currentStart = null;
            DateTime? currentEnd = null;

            foreach (var nextInterval in intervals.OrderBy(interval => interval.StartTime)) 
            {
                if (!currentStart.HasValue) 
                {
                    currentStart = nextInterval.StartTime;
                }
                if (!currentEnd.HasValue) 
                {
                    currentEnd = nextInterval.EndTime;
                }

                // Comparing nullable values is safe here because both have been set above.
                if (currentEnd >= nextInterval.StartTime) 
                {
                    if (currentEnd < nextInterval.EndTime)
                        currentEnd = nextInterval.EndTime;
                } 
                else 
                {
                    yield return new TimeInterval(currentStart.Value, currentEnd.Value);
                    currentStart = nextInterval.StartTime;
                    currentEnd = nextInterval.EndTime;
                }
            }
            // Emits the last open run, which is never yielded inside the loop.
            if (currentStart.HasValue && currentEnd.HasValue) 
            {
                yield return new TimeInterval(currentStart.Value, currentEnd.Value);
            }
        }

        /// <summary>
        /// An empty TimeInterval struct
        /// </summary>
        public static readonly TimeInterval Zero = new TimeInterval(DateTime.MinValue, TimeSpan.Zero);
    }
}
