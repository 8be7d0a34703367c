using System;
using System.Globalization;

namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Time convertion - all in UTC and milliseconds resolution.
    /// </summary>
    public static class TimeConverter
    {
        /// <summary>
        /// Starting time for count - certainly in UTC.
        /// </summary>
        public static readonly DateTime Dt1970 = new DateTime(1970, 1, 1);

        /// <summary>
        /// Conversion from double time value [ms] to DateTime UTC
        /// </summary>
        /// <param name="millisec">Time in milliseconds as double.</param>
        /// <returns>UTC time</returns>
        public static DateTime FromDouble(double millisec)
        {
            // The cast truncates toward zero, dropping fractions of a millisecond: 1500.9 becomes
            // 1500.
            return FromLong((long)millisec);
        }

        /// <summary>
        /// Conversion from long (ms) to UTC DateTime
        /// </summary>
        /// <param name="millisec">Time in milliseconds as long.</param>
        /// <returns>UTC time</returns>
        public static DateTime FromLong(long millisec)
        {
            // One millisecond is 10000 ticks: 1000 ms gives 1970-01-01 00:00:01. Very large values
            // overflow the multiplication or the DateTime range.
            return Dt1970 + new TimeSpan(millisec * 10000);
        }

        /// <summary>
        /// Conversion from string (ms) to DateTime
        /// </summary>
        /// <param name="millisec">Time in string milliseconds.</param>
        /// <returns>UTC time</returns>
        public static DateTime FromString(string millisec)
        {
            // Accepts only integer text with optional sign and surrounding spaces; "1.5" throws
            // FormatException.
            return FromLong(Int64.Parse(millisec, NumberStyles.Integer));
        }

        /// <summary>
        /// Convesion to double value [in ms] from UTC DateTime
        /// </summary>
        /// <param name="time">UTC time</param>
        /// <returns>Time in milliseconds in double.</returns>
        public static double ToDouble(DateTime time)
        {
            // Widened from long, so precision above 2^53 ms is lost.
            return ToLong(time);
        }

        /// <summary>
        /// Conversion to double value from UTC DateTime
        /// </summary>
        /// <param name="time">UTC time</param>
        /// <returns>Time in milliseconds in long.</returns>
        public static long ToLong(DateTime time)
        {
            // Integer division truncates sub-millisecond ticks toward zero, so times before 1970
            // round toward the epoch.
            return (long)((time - Dt1970).Ticks / 10000);
        }

        /// <summary>
        /// Conversion of UTC DateTime to string (ms).
        /// </summary>
        /// <param name="time">UTC time.</param>
        /// <returns>Time as string in milliseconds.</returns>
        public static string ToMilisecString(DateTime time)
        {
            // Current culture formatting; an integer has no decimal separator, so the output is
            // digits with an optional minus sign.
            return ToLong(time).ToString();
        }
    }
}
