/*
 * Exposes the settings of one archive schedule child item as typed properties over the inherited
 * Wrapper. ArchiveStorage.ArchiveScheduleChildItems builds one of these for each child whose
 * ItemType is "ArchiveSchedule", passing its own Wrapper as parentWrapper. String properties pass
 * straight through. Int properties parse on read and fall back to 0, and double properties parse
 * with the invariant culture and fall back to 0.0. Numeric setters write invariant-culture text,
 * and every setter then sets Wrapper.IsDirty.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Provides access to ArchiveScheduleChildItem and the support methods
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ArchiveScheduleChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// This constructor is internal. It is the only constructor that takes the parent's wrapper
        /// along with the item; the public path and FQID constructors pass no parent.
        /// </summary>
        internal ArchiveScheduleChildItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem archiveSchedule, VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper parentWrapper)
         : base( serverId, archiveSchedule, parentWrapper)
        {
        }

        /// <summary>
        /// Create the ArchiveScheduleChildItem configuration object.
        /// </summary>
        /// <param name="serverId">Identify the server where the configuration resides</param>
        /// <param name="path">Relative path to this item type</param>
        public ArchiveScheduleChildItem(ServerId serverId, string path) : base( serverId, path)
        {
        }

        /// <summary>
        /// Create the ArchiveScheduleChildItem configuration object.
        /// </summary>
        /// <param name="fqid">Complete identifier for the object including serverId, itemType and relative path.</param>
        public ArchiveScheduleChildItem(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Valid dictionary values for <see cref="FrequencyType"/>
        /// </summary>
        public Dictionary<string, string> FrequencyTypeValues
        {
            get
            {
                // Each read of this property makes a new GetEnumValues call with the
                // "FrequencyType" key, and nothing is cached.
                return Wrapper.GetEnumValues("FrequencyType");
            }
        }

        /// <summary>
        /// The FrequencyType
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string FrequencyType
        { 
            get
            {
                return Wrapper.GetPropertyValue("FrequencyType");
            }
            set
            {
                // The value is not checked against FrequencyTypeValues; any string, including
                // null, is forwarded.
                Wrapper.SetPropertyValue("FrequencyType", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The FrequencyRecurrenceFactor
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int FrequencyRecurrenceFactor
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("FrequencyRecurrenceFactor");
                int i = 0;
                // This uses int.TryParse with its default integer style. An empty or missing
                // value, non-numeric text such as "abc", or a value outside the int range such as
                // "3000000000" all fail and yield 0. A stored 0 and an unreadable value therefore
                // look the same to callers.
                if (int.TryParse(p, out i))
                    return i;
                return 0;
            }
            set
            {
                // The number is written with the invariant culture, so 7 becomes "7" whatever the
                // machine's regional settings are.
                Wrapper.SetPropertyValue("FrequencyRecurrenceFactor", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The FrequencyInterval
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int FrequencyInterval
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("FrequencyInterval");
                int i = 0;
                // This follows the same parse-or-0 rule as FrequencyRecurrenceFactor, so an
                // unreadable value reads back as 0.
                if (int.TryParse(p, out i))
                    return i;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("FrequencyInterval", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="FrequencyRelativeInterval"/>
        /// </summary>
        public Dictionary<string, string> FrequencyRelativeIntervalValues
        {
            get
            {
                return Wrapper.GetEnumValues("FrequencyRelativeInterval");
            }
        }

        /// <summary>
        /// The FrequencyRelativeInterval
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string FrequencyRelativeInterval
        { 
            get
            {
                return Wrapper.GetPropertyValue("FrequencyRelativeInterval");
            }
            set
            {
                // The setter does not check the value against FrequencyRelativeIntervalValues; the
                // string is stored as given.
                Wrapper.SetPropertyValue("FrequencyRelativeInterval", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="FrequencySubDayType"/>
        /// </summary>
        public Dictionary<string, string> FrequencySubDayTypeValues
        {
            get
            {
                return Wrapper.GetEnumValues("FrequencySubDayType");
            }
        }

        /// <summary>
        /// The FrequencySubDayType
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string FrequencySubDayType
        { 
            get
            {
                return Wrapper.GetPropertyValue("FrequencySubDayType");
            }
            set
            {
                Wrapper.SetPropertyValue("FrequencySubDayType", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The FrequencySubDayInterval
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int FrequencySubDayInterval
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("FrequencySubDayInterval");
                int i = 0;
                // This is another parse-or-0 read; callers cannot tell an unset interval from a
                // real 0.
                if (int.TryParse(p, out i))
                    return i;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("FrequencySubDayInterval", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The ActiveStartTimeOfDay
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double ActiveStartTimeOfDay
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("ActiveStartTimeOfDay");
                double i = 0.0d;
                // NumberStyles.Any with the invariant culture takes a period as the decimal point,
                // so "12.5" reads as 12.5 and "1e2" as 100. Empty or unparseable text gives 0.0.
                if (Double.TryParse(p, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out i))
                    return i;
                return 0.0d;
            }
            set
            {
                // Writing with the invariant culture stores 12.5 as "12.5" even where the local
                // decimal separator is a comma. The getter's invariant parse then reads the text
                // back as the same value.
                Wrapper.SetPropertyValue("ActiveStartTimeOfDay", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The ActiveEndTimeOfDay
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double ActiveEndTimeOfDay
        { 
            get
            {
                string p = Wrapper.GetPropertyValue("ActiveEndTimeOfDay");
                double i = 0.0d;
                // This is parsed exactly like ActiveStartTimeOfDay. Nothing here checks that the
                // end value comes after the start value.
                if (Double.TryParse(p, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out i))
                    return i;
                return 0.0d;
            }
            set
            {
                Wrapper.SetPropertyValue("ActiveEndTimeOfDay", value.ToString(CultureInfo.InvariantCulture));
                // Like every setter here, this marks the wrapper dirty right after the write, even
                // if the value is unchanged.
                Wrapper.IsDirty = true;
            }
        }
    }
}
