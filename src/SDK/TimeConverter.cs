using System;
using System.Collections.Generic;
using System.Globalization;

namespace VideoOS.Platform.SDK
{
    /// <summary>
    /// This class is used for converting time representations. 
    /// 
    /// Calbevia preferes midnight January 1, 1970 as base. Calling other Calbevia components
    /// it will be required to convert to the time representation used here.
    /// </summary>
    public static class TimeConverter
    {
        static readonly DateTime dt1970Utc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        #region + Convert from calbevia time representations +

        /// <summary>
        /// Convert from a double (significant value for seconds relative midnight 1/1-1970 UTC) to DateTime (localized time zone)
        /// Ignoring DateTimeKind.Local
        /// </summary>
        /// <param name="millisec">Number of milliseconds since midnight 1/1-1970 UTC</param>
        /// <returns></returns>
        public static DateTime FromDouble(double millisec)
        {
            // The cast to long drops any fraction of a millisecond before it becomes ticks (1 ms =
            // 10000 ticks). Example: 1500.7 gives 1500 ms after 1970 UTC, then local time.
            return (dt1970Utc + new TimeSpan((long)millisec * 10000)).ToLocalTime();
        }

        /// <summary>
        /// Convert from an int (significant value for seconds relative midnight 1/1-1970 UTC) to DateTime (localized time zone)
        /// Ignoring DateTimeKind.Local
        /// </summary>
        /// <param name="millisec">Number of milliseconds since midnight 1/1-1970 UTC</param>
        /// <returns></returns>
        public static DateTime FromInt(int millisec)
        {
            // An int only reaches Int32.MaxValue milliseconds, about 24.8 days after 1970, so real
            // dates need FromDouble or FromString.
            return (dt1970Utc + new TimeSpan((long)millisec * 10000)).ToLocalTime();
        }

        /// <summary>
        /// Convert from a string (significant value for seconds relative midnight 1/1-1970 UTC) to DateTime (localized time zone)
        /// or to a DateTime according to the string, using TryParse, in case that milliseconds can not represent the time.
        /// Ignoring DateTimeKind.Local
        /// </summary>
        /// <param name="millisec">Number of milliseconds since midnight 1/1-1970 UTC</param>
        /// <returns></returns>
        public static DateTime FromString(string millisec)
        {
    		long n;

            // A whole number is read as milliseconds since 1970 UTC; any other text falls back to
            // DateTime.TryParse. Text that is neither gives DateTime.MaxValue instead of throwing.
            if (long.TryParse(millisec, out n))
            {
                DateTime dt = dt1970Utc + new TimeSpan(long.Parse(millisec, NumberStyles.Integer) * 10000);
                return dt.ToLocalTime();
            }

            DateTime when;
            if (DateTime.TryParse(millisec, out when))
                return when;

            return DateTime.MaxValue;
        }

        #endregion

        #region + Convert to calbevia time representations +

        /// <summary>
        /// Convert to a double (significant value for seconds relative midnight 1/1-1970 UTC)
        /// </summary>
        /// <param name="time">The time to convert</param>
        /// <returns>The double representation</returns>
        public static double ToDouble(DateTime time)
        {
            DateTime universalTime = time;
            // Unspecified kinds are treated as local by ToUniversalTime; only Utc values are used
            // as they are.
            if (time.Kind != DateTimeKind.Utc)
                universalTime = time.ToUniversalTime();

            // Integer division truncates before the value is widened to double, so whole
            // milliseconds are returned.
            return (universalTime - dt1970Utc).Ticks/10000;
        }

        /// <summary>
        /// Convert to an int (significant value for seconds relative midnight 1/1-1970 UTC)
        /// </summary>
        /// <param name="time">The time to convert</param>
        /// <returns>The int representation</returns>
        public static int ToInt(DateTime time)
        {
            DateTime universalTime = time;
            if (time.Kind != DateTimeKind.Utc)
                universalTime = time.ToUniversalTime();

            TimeSpan dt = universalTime - dt1970Utc;
            long l = dt.Ticks / 10000;
            // Any date after the first 24.8 days of 1970 exceeds Int32.MaxValue; the value is then
            // logged and wrapped by the unchecked cast.
            if (l > Int32.MaxValue)
                EnvironmentManager.Instance.Log(true, "TimeConverter", "ToInt() loosing significant value: Consider to use ToLong()");
            return (int)l;
        }

        /// <summary>
        /// Convert to a long (significant value for seconds relative midnight 1/1-1970 UTC)
        /// </summary>
        /// <param name="time">The time to convert</param>
        /// <returns>The long representation</returns>
        public static long ToLong(DateTime time)
        {
            DateTime universalTime = time;
            if (time.Kind != DateTimeKind.Utc)
                universalTime = time.ToUniversalTime();

            return (universalTime - dt1970Utc).Ticks / 10000;
        }

        /// <summary>
        /// Convert to a string representation of a double (significant value for seconds relative midnight 1/1-1970 UTC)
        /// </summary>
        /// <param name="time">The time to convert</param>
        /// <returns>The string representation of a double representation</returns>
        public static string ToMillisecString(DateTime time)
        {
            DateTime universalTime = time;
            if (time.Kind != DateTimeKind.Utc)
                universalTime = time.ToUniversalTime();

            return ToLong(universalTime).ToString();
        }

        /// <summary>
        /// Convert to a string representation of a double (significant value for seconds relative midnight 1/1-1970 UTC)
        /// </summary>
        /// <param name="time">The time to convert</param>
        /// <returns>The string representation of a double representation</returns>
        public static string ToMilisecString(DateTime time)
        {
            return ToMillisecString(time);
        }
        #endregion

        /// <summary>
        /// Adds a literal "Z" but does not convert to UTC; the caller must pass a UTC time for the
        /// suffix to hold.
        /// </summary>
        public static string ToStringWithTandZ(DateTime datetime)
        {
            string formatted = "yyyy-MM-ddTHH:mm:ss.fff" + "Z";
            return datetime.ToString(formatted);
        }

        public static string TimestampPrefixForTesting{get; set;} = "";

        /// <summary>
        /// Converts to the time zone and applies the pattern without adding milliseconds or offset.
        /// </summary>
        public static string ConvertAndFormat(string formatPattern, TimeZoneInfo timeZone, DateTime input)
        {
            return ConvertAndFormat(formatPattern, timeZone, input, false, false);
        }

        public static string ConvertAndFormat(string formatPattern, TimeZoneInfo timeZone, DateTime input, bool injectMilliseconds, bool injectOffset)
        {
            var parsePattern = GetFormatPattern(formatPattern, injectMilliseconds, injectOffset);

            var culture = CultureInfo.CurrentCulture;
            var converted = ConvertToTimeZone(timeZone, input);
            var output = converted.ToString(parsePattern, culture);

            // TimestampPrefixForTesting is empty by default, so normally only the formatted time
            // is returned.
            return string.Format(culture, "{0}{1}", TimestampPrefixForTesting, output);
        }

        public static DateTimeOffset ConvertToTimeZone(TimeZoneInfo timeZone, DateTime input)
        {
            var converted = TimeZoneInfo.ConvertTime(input, timeZone);
            // The offset is taken from the UTC instant so that it matches the converted wall-clock
            // time, including during daylight saving changes.
            var offset = timeZone.GetUtcOffset(input.ToUniversalTime());
            try
            {
                var withOffset = new DateTimeOffset(converted, offset);
                return withOffset;
            }
            catch (ArgumentException)
            {
                // scuffed TimeZoneInfo.local when GMT+X and the time is outside offset range
                // just return the input
                return new DateTimeOffset(input, new TimeSpan(0));
            }
        }

        // Cache injected patterns for performance
        static Dictionary<string, string> _formatPatternsMap = new Dictionary<string, string>();

        /// <summary>
        /// Keys combine the pattern and both flags. The dictionary is not locked, so concurrent
        /// first use of a key can race.
        /// </summary>
        private static string GetFormatPattern(string inputPattern, bool withMilliseconds, bool withOffset)
        {
            string key = string.Format(CultureInfo.InvariantCulture, "[{0}][{1}][{2}]",
                inputPattern, withMilliseconds, withOffset);
            if (!_formatPatternsMap.ContainsKey(key))
                _formatPatternsMap[key] = Inject(inputPattern, withMilliseconds, withOffset);

            return _formatPatternsMap[key];
        }

        private static string Inject(string inputFormatPattern, bool injectMilliseconds, bool injectTimeZoneOffset)
        {
            if (!injectMilliseconds && !injectTimeZoneOffset)
                return inputFormatPattern;

            // Single-letter standard formats must be expanded first; otherwise text would be
            // inserted into a one-letter pattern.
            string outputPattern = ExpandPattern(inputFormatPattern);

            if (injectMilliseconds)
                outputPattern = InjectFractionOfSeconds(outputPattern);

            if (injectTimeZoneOffset)
                outputPattern = InjectTimeZoneOffset(outputPattern);

            return outputPattern;
        }

        private static string ExpandPattern(string inputPattern)
        {
            // If inputPattern is a C# pattern, expand it to the pattern in the current culture.
            // If inputPattern is not a character C# pattern, e.g. "dd/mm/ss hh:mm:ss", no action is performed.
            if (inputPattern.Length != 1)
                return inputPattern;

            // Takes the first pattern for that letter in the current culture; a letter that the
            // culture does not know is kept as it is.
            string[] patterns = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(inputPattern[0]);

            if (patterns.Length == 0)
                return inputPattern;

            return patterns[0].ToString();
        }
        static readonly string[] _fractionOfSecondSearchPatterns = new []{ "s" };
        static readonly string _fractionOfSecondInjectPattern = ".fff";

        private static string InjectFractionOfSeconds(string inputFormat)
        {
            return Inject(inputFormat, _fractionOfSecondSearchPatterns, _fractionOfSecondInjectPattern);
        }

        /// <summary>
        /// Tried in this order: after an AM/PM designator, else after fractions, seconds, then
        /// minutes. Example: "HH:mm:ss" becomes "HH:mm:ss ('UTC'zzz)".
        /// </summary>
        static readonly string[] _utcOffsetSearchPatterns = new[] { "tt", "f", "s", "m" };
        static readonly string _utcOffsetInjectPattern = " ('UTC'zzz)";

        private static string InjectTimeZoneOffset(string inputFormat)
        {
            return Inject(inputFormat, _utcOffsetSearchPatterns, _utcOffsetInjectPattern);
        }

        private static string Inject(string input, string[] searchPatterns, string inject)
        {
            foreach (var patter in searchPatterns)
            {
                // Inserts after the last match of the first search pattern found; a pattern with
                // none of them is returned unchanged.
                int index = input.LastIndexOf(patter, StringComparison.Ordinal);
                if (index >= 0)
                    return input.Insert(index + patter.Length, inject);
            }

            return input;
        }

    }

}
