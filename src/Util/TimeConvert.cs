using System;
using System.Globalization;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Utilities for time handling
    /// </summary>
    public class TimeConvert
    {
        /// <summary>
        /// Convert DateTime to a string representation using the XML Schema DateTime datatype
        /// </summary>
        /// <param name="dateTime">DateTime to convert. If year is not above 2000 the current time will be used.</param>
        /// <param name="includeMilliSeconds">If <see langword="true"/>, milliseconds will be included, otherwise no millisecond information will be included.</param>
        /// <returns>string containing the xsd:DateTime localtime with the time zone information</returns>
        public static string ToGmtString(DateTime dateTime, bool includeMilliSeconds)
        {
            // Any year of 2000 or earlier, including DateTime.MinValue, is replaced by the current
            // time.
            var dt = dateTime.Year > 2000 ? dateTime : DateTime.UtcNow;

            //Get Local Time
            if (dt.Kind != DateTimeKind.Utc)
                dt = dt.ToUniversalTime();
            var LT = dt.ToLocalTime();
            var tz = TimeZone.CurrentTimeZone;
            //Get offset to UTC time
            var ts = tz.GetUtcOffset(LT);
            // A negative offset already carries its own minus sign from ts.Hours, so only plus is
            // added. Minutes are made absolute so -05:30 does not print as -05:-30.
            var sTzSign = ts.Ticks >= 0 ? "+" : "";
            var sTzDelta = String.Format("{0:00}:{1:00}", ts.Hours, Math.Abs(ts.Minutes));

            var format = includeMilliSeconds ? "yyyy-MM-ddTHH:mm:ss.fff" : "yyyy-MM-ddTHH:mm:ss";
            return LT.ToString(format, CultureInfo.InvariantCulture) + sTzSign + sTzDelta;
        }

        /// <summary>
        /// Convert DateTime to a string representation using the XML Schema DateTime datatype, but without milliseconds.
        /// </summary>
        /// <param name="dateTime">DateTime to convert. If year is not above 2000 the current time will be used.</param>
        /// <returns>string containing the xsd:DateTime localtime with the time zone information</returns>
        public static string ToGmtString(DateTime dateTime)
        {
            return ToGmtString(dateTime, false);
        }
    }
}
