#define CODE_ANALYSIS
namespace VideoOS.Platform.ConfigurationItems
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using VideoOS.ConfigurationApi.ClientService;
    using VideoOS.Platform.Proxy.ConfigApi;
    using VideoOS.Platform.Util;

    /// <summary>
    /// This class is used by the <see cref="TimeProfileFolder"/> class to add the recurring appointment server task.
    /// Note: This class must be updated if the <see cref="AddRecurringAppointment">AddRecurringAppointment</see> service method changes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddRecurringAppointmentServerTask : ServerTask
    {
        /// <summary>
        /// The wrapper is the parameter wrapper from ExecuteMethod. All properties on this task
        /// read from it and write to it.
        /// </summary>
        internal AddRecurringAppointmentServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Executes the <see cref="AddRecurringAppointment"/> service method.
        /// </summary>
        /// <returns>Server task.</returns>
        public ServerTask Execute()
        {
            // This sends the parameter wrapper that the properties below were written into. Every
            // required property must be set before this call, or the server receives it unset.
            return new ServerTask(Wrapper.ExecuteMethod("AddRecurringAppointment"));
        }

        /// <summary>
        /// Gets the root Id the recurring appointment data was added to.  This property is read-only.
        /// </summary>
        /// <value>The root Id.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string AppointmentRootId
        {
            // This is read-only and there is no setter. The value is only meaningful in the result
            // after the add has run.
            get { return Wrapper.GetPropertyValue("AppointmentRootId"); }
        }

        /// <summary>
        /// Gets or sets the time profile appointment subject. This property is required.
        /// </summary>
        /// <value>The appointment subject.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string Subject
        {
            get { return Wrapper.GetPropertyValue("Subject"); }
            set
            {
                Wrapper.SetPropertyValue("Subject", value);
                // IsDirty must follow every write so the subject change is saved.
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the start time of each occurrence in the series. This property is required.
        /// </summary>
        /// <value>The occurrence start time.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceOccurrenceStartTime
        {
            get { return Wrapper.GetPropertyValue("RecurrenceOccurrenceStartTime"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrenceOccurrenceStartTime", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the duration of each occurrence in the series. This property is required.
        /// </summary>
        /// <value>The occurrence duration.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceOccurrenceDuration
        {
            get { return Wrapper.GetPropertyValue("RecurrenceOccurrenceDuration"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrenceOccurrenceDuration", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile appointment recurrence pattern frequency values.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrencePatternFrequency property.
        /// <para>Each recurrence pattern frequency value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile appointment recurrence pattern frequency values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrencePatternFrequencyValues
        {
            // Each read fetches the allowed values from the wrapper again. The keys are display
            // names and the values are what the setter expects.
            get { return Wrapper.GetEnumValues("RecurrencePatternFrequency"); }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern frequency (used in conjunction with recurrence pattern interval). This property is required.
        /// </summary>
        /// <value>The RecurrencePatternFrequency.  This value must be one of the values returned by the <see cref="RecurrencePatternFrequencyValues" /> property.</value>
        /// <seealso cref="RecurrencePatternFrequencyValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrencePatternFrequency
        {
            get { return Wrapper.GetPropertyValue("RecurrencePatternFrequency"); }
            set
            {
                // The string is passed through unchecked. It must be one of the values from
                // RecurrencePatternFrequencyValues, not a display name.
                Wrapper.SetPropertyValue("RecurrencePatternFrequency", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern interval. This property is required.
        /// </summary>
        /// <value>The recurrence pattern interval.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternInterval
        {
            get
            {
                // The value is stored as a string. Anything TryParse rejects (null, empty,
                // non-numeric, or outside Int32 range) reads back as 0, so 0 can also mean "not
                // set".
                string data = Wrapper.GetPropertyValue("RecurrencePatternInterval");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The invariant culture keeps the stored text culture-independent. For example, -5
                // is always written as "-5" and never uses a culture-specific minus sign.
                Wrapper.SetPropertyValue("RecurrencePatternInterval", value.ToString(CultureInfo.InvariantCulture));
                // IsDirty is set after the value is written, so the change is marked for saving. A
                // setter without this line would lose its change on save.
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern days of week (this is a bit mask).  If using RecurrencePatternType = Daily, use the value '0'.
        /// Bit mask Sunday = 1,  Monday = 2, Tuesday = 4, Wednesday = 8, Thusday = 16, Friday = 32, Saturday = 64.  This property is required.
        /// </summary>
        /// <value>The recurrence pattern earliest days of week new start time.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternDaysOfWeek
        {
            get
            {
                // The bit mask is stored as a plain integer. An unparsable or empty value reads
                // back as 0, which is the same value the docs give for Daily.
                string data = Wrapper.GetPropertyValue("RecurrencePatternDaysOfWeek");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The flags combine by addition. For example, Monday + Wednesday + Friday = 2 + 8
                // + 32 = 42, and every day of the week = 127. No range check is made here.
                Wrapper.SetPropertyValue("RecurrencePatternDaysOfWeek", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern day of month. This is the day number of each month. Days outside a particular month are ignored (e.g. day 31 is ignore for a 30 day month). 
        /// This value must be between 1 and 31 inclusive.  This property is required when in the Monthly RecurrencePattern calendar. Otherwise the value is ignored.
        /// </summary>
        /// <value>The recurrence pattern day of the month.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternDayOfMonth
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable. 0 lies outside the
                // documented range of 1 to 31, so it cannot be confused with a real day.
                string data = Wrapper.GetPropertyValue("RecurrencePatternDayOfMonth");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // No check against 1 to 31 is made on the client. Out-of-range values are left for
                // the server to accept or reject.
                Wrapper.SetPropertyValue("RecurrencePatternDayOfMonth", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern month of year (used for the Yearly RecurrencePattern).  1=January, 2=February, 3=March, 4=April, 5=May, 6=June, 7=July, 8=August, 9=September, 10=October, 11=November, 12=December.
        /// This property is required for Yearly recurring intervals.  Otherwise the value is ignored.
        /// </summary>
        /// <value>The recurrence pattern period in month.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternMonthOfYear
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable, which is not a valid
                // month (1 to 12).
                string data = Wrapper.GetPropertyValue("RecurrencePatternMonthOfYear");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The month number is passed through unchecked. For example, 13 is written as
                // "13".
                Wrapper.SetPropertyValue("RecurrencePatternMonthOfYear", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the recurrence pattern occurrence of day in month.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrencePatternOccurrenceOfDayInMonth property.
        /// <para>Each recurrence pattern occurrence of day in month value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile occurrence of day in month pattern values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrencePatternOccurrenceOfDayInMonthValues
        {
            // The values are what RecurrencePatternOccurrenceOfDayInMonth accepts. The keys are
            // only for display.
            get { return Wrapper.GetEnumValues("RecurrencePatternOccurrenceOfDayInMonth"); }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern occurrence of day in month (used with RecurrencePatternType=Monthly|Yearly).
        /// This property is required to enable and set the 'RecurrencePatternDayOfMonth', 'RecurrencePatternDaysOfWeek' and 'RecurrencePatternMonthOfYear' properties. Otherwise, those properties are ignored when this has no value.
        /// </summary>
        /// <value>The RecurrencePatternOccurrenceOfDayInMonth.  This value must be one of the values returned by the <see cref="RecurrencePatternOccurrenceOfDayInMonthValues" /> property.</value>
        /// <seealso cref="RecurrencePatternOccurrenceOfDayInMonthValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrencePatternOccurrenceOfDayInMonth
        {
            get { return Wrapper.GetPropertyValue("RecurrencePatternOccurrenceOfDayInMonth"); }
            set
            {
                // When this is left without a value, the docs say the day-of-month, days-of-week
                // and month-of-year settings are ignored.
                Wrapper.SetPropertyValue("RecurrencePatternOccurrenceOfDayInMonth", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile appointment recurrence pattern values.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrencePatternType property.
        /// <para>Each recurrence pattern value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile appointment recurrence pattern values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrencePatternTypeValues
        {
            // Pass a value from this dictionary, not its display-name key, to
            // RecurrencePatternType.
            get { return Wrapper.GetEnumValues("RecurrencePatternType"); }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern type. This property is required.
        /// </summary>
        /// <value>The RecurrencePatternType.  This value must be one of the values returned by the <see cref="RecurrencePatternTypeValues" /> property.</value>
        /// <seealso cref="RecurrencePatternTypeValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrencePatternType
        {
            get { return Wrapper.GetPropertyValue("RecurrencePatternType"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrencePatternType", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence range start date.  This property is required.
        /// </summary>
        /// <value>The recurrence range start date.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime RecurrenceRangeStartDate
        {
            get
            {
                // DateTime.TryParse uses the current culture and returns DateTime.MinValue for
                // empty or unparsable text. MinValue therefore stands for "no date".
                string data = Wrapper.GetPropertyValue("RecurrenceRangeStartDate");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
            set
            {
                // The setter writes the value through TimeConvert.ToGmtString, while the getter
                // parses whatever text the server holds. The two sides are not the same code path.
                Wrapper.SetPropertyValue("RecurrenceRangeStartDate", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence range end date.  Use DateTime.MaxValue to not bound the end date.
        /// Use this property in conjunction with <see cref="RecurrenceRangeLimit"/>.
        /// </summary>
        /// <value>The recurrence range end date.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime RecurrenceRangeEndDate
        {
            get
            {
                // An unset or unparsable end date reads back as DateTime.MinValue. This is not
                // DateTime.MaxValue, which the docs name as the value for an unbounded end.
                string data = Wrapper.GetPropertyValue("RecurrenceRangeEndDate");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
            set
            {
                // DateTime.MaxValue is still passed through ToGmtString when an unbounded end date
                // is wanted.
                Wrapper.SetPropertyValue("RecurrenceRangeEndDate", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile appointment recurrence range limit values.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrenceRangeLimit property.
        /// <para>Each recurrence range limit value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile appointment recurrence range limit values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrenceRangeLimitValues
        {
            // Pass a value from this dictionary, not its display-name key, to
            // RecurrenceRangeLimit.
            get { return Wrapper.GetEnumValues("RecurrenceRangeLimit"); }
        }

        /// <summary>
        /// Gets or sets the recurrence range limit.  This property is required.
        /// When this property is set to EndDate, use the <see cref="RecurrenceRangeEndDate"/> property to set the end date.
        /// When this property is set to MaxOccurrences, use the <see cref="RecurrenceRangeMaxOccurrences"/> property to set the maximum number of occurrences.
        /// </summary>
        /// <value>The recurrence range limit.</value>
        /// <seealso cref="RecurrenceRangeLimitValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceRangeLimit
        {
            get { return Wrapper.GetPropertyValue("RecurrenceRangeLimit"); }
            set
            {
                // This limit decides which of RecurrenceRangeEndDate and
                // RecurrenceRangeMaxOccurrences is used.
                Wrapper.SetPropertyValue("RecurrenceRangeLimit", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Gets or sets the recurrence range max occurrences.
        /// This property may only be set when <see cref="RecurrenceRangeLimit"/> is set to MaxOccurrences.
        /// </summary>
        /// <value>The recurrence range limit max occurrences count.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrenceRangeMaxOccurrences
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable. That also happens when
                // the range limit is not MaxOccurrences.
                string data = Wrapper.GetPropertyValue("RecurrenceRangeMaxOccurrences");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The count is written as given, including 0 or negative values. Any check is left
                // to the server.
                Wrapper.SetPropertyValue("RecurrenceRangeMaxOccurrences", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

    }

    /// <summary>
    /// This class is used by the <see cref="TimeProfileFolder"/> class to remove the recurring appointment server task.
    /// Note: This class must be updated if the <see cref="RemoveRecurringAppointment">RemoveRecurringAppointment</see> service method changes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveRecurringAppointmentServerTask : ServerTask
    {
        /// <summary>
        /// This wraps a parameter wrapper. Nothing is sent until Execute is called.
        /// </summary>
        internal RemoveRecurringAppointmentServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Executes the <see cref="RemoveRecurringAppointment"/> service method.
        /// </summary>
        /// <returns>Server task.</returns>
        public ServerTask Execute()
        {
            // This sends the wrapper with whatever ItemSelection holds at this moment. If
            // ItemSelection was never set, the request goes out without it.
            return new ServerTask(Wrapper.ExecuteMethod("RemoveRecurringAppointment"));
        }

        /// <summary>
        /// Gets the available item selection values.
        /// </summary>
        /// <returns>A dictionary of all of the item selection values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> ItemSelectionValues
        {
            // The values here are what ItemSelection accepts.
            get { return Wrapper.GetEnumValues("ItemSelection"); }
        }

        /// <summary>
        /// Gets or sets which item the configuration will be removed by. This property is required.
        /// </summary>
        /// <value>The time profile appointment recurrence path.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string ItemSelection
        {
            get { return Wrapper.GetPropertyValue("ItemSelection"); }
            set
            {
                // This is written unchecked. IsDirty then marks the change for saving.
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// This class manages the <see cref="TimeProfileAppointmentRecurChildItem"/> configuration.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TimeProfileAppointmentRecurChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// This is used when the item already came from the server, with its parent wrapper.
        /// </summary>
        internal TimeProfileAppointmentRecurChildItem(ServerId serverId, ConfigurationItem timeProfileAppointmentRecur, ConfigurationApiItemWrapper parentWrapper) : base(serverId, timeProfileAppointmentRecur, parentWrapper)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileAppointmentRecurChildItem class.
        /// This constructor is used when building up a path to a item by hand along with the <see cref="ServerId"/> class.
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> object containing the fully qualified server ID for the object.</param>
        /// <param name="path">The configuration API path to the TimeProfileAppointmentRecurChildItem.</param>
        public TimeProfileAppointmentRecurChildItem(ServerId serverId, string path) : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileAppointmentRecurChildItem class.
        /// </summary>
        /// <param name="fqid">The full qualified ID of the TimeProfileAppointmentRecurChildItem.</param>
        // ReSharper disable once UnusedMember.Global
        public TimeProfileAppointmentRecurChildItem(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Gets the root appointment Id.
        /// </summary>
        /// <value>The time profile appointment root id of the recurring root appointment.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string AppointmentRootId
        {
            get { return Wrapper.GetPropertyValue("AppointmentRootId"); }
        }

        /// <summary>
        /// Gets whether the recurring appointment is an all day event. This property is read-only.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public bool AllDayEvent
        {
            get
            {
                // An empty or unparsable value reads back as false. Boolean.TryParse ignores case,
                // so "True" and "true" both read as true.
                string data = Wrapper.GetPropertyValue("AllDayEvent");
                bool value;
                if (Boolean.TryParse(data, out value))
                    return value;
                return false;
            }
        }

        /// <summary>
        /// Gets the time profile appointment recurrence occurrence start DateTime value. This property is read-only.
        /// This is the start date time of this rescheduled appointment occurrence or the start of the overall recurrence instance when no exceptions exist.
        /// </summary>
        /// <value>The time profile appointment StartDateTime.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime StartDateTime
        {
            get
            {
                // An unset or unparsable value reads back as DateTime.MinValue. There is no setter
                // on this recurring child.
                string data = Wrapper.GetPropertyValue("StartDateTime");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets the time profile appointment recurrence occurrence end DateTime value. This property is read-only.
        /// This is the end date time of this rescheduled appointment occurrence or the end of the overall recurrence instance when no exceptions exist.
        /// </summary>
        /// <value>The time profile appointment EndDateTime.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime EndDateTime
        {
            get
            {
                // An unset or unparsable value reads back as DateTime.MinValue, the same as
                // StartDateTime.
                string data = Wrapper.GetPropertyValue("EndDateTime");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets or sets the time profile appointment subject.
        /// </summary>
        /// <value>The time profile appointment subject.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string Subject
        {
            get { return Wrapper.GetPropertyValue("Subject"); }
            set
            {
                Wrapper.SetPropertyValue("Subject", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the time profile appointment recurrence textual description. This property is read-only.
        /// </summary>
        /// <value>The time profile appointment description.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceDescription
        {
            // This is read-only text from the server. Editing the pattern properties changes it
            // only after the server recomputes it.
            get { return Wrapper.GetPropertyValue("RecurrenceDescription"); }
        }

        /// <summary>
        /// Gets or sets the start time of each occurrence in the series.
        /// </summary>
        /// <value>The occurrence start time.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceOccurrenceStartTime
        {
            get { return Wrapper.GetPropertyValue("RecurrenceOccurrenceStartTime"); }
            set
            {
                // This is stored as a string with no format check on the client.
                Wrapper.SetPropertyValue("RecurrenceOccurrenceStartTime", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the duration of each occurrence in the series. This property is required.
        /// </summary>
        /// <value>The occurrence duration.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceOccurrenceDuration
        {
            get { return Wrapper.GetPropertyValue("RecurrenceOccurrenceDuration"); }
            set
            {
                // This is stored as a string exactly as given. No parsing or validation happens
                // here.
                Wrapper.SetPropertyValue("RecurrenceOccurrenceDuration", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile appointment recurrence pattern values.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrencePatternType property.
        /// <para>Each recurrence pattern value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile appointment recurrence pattern values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrencePatternTypeValues
        {
            get { return Wrapper.GetEnumValues("RecurrencePatternType"); }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern type. This property is required.
        /// </summary>
        /// <value>The RecurrencePatternType.  This value must be one of the values returned by the <see cref="RecurrencePatternTypeValues" /> property.</value>
        /// <seealso cref="RecurrencePatternTypeValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrencePatternType
        {
            get { return Wrapper.GetPropertyValue("RecurrencePatternType"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrencePatternType", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile appointment recurrence pattern frequency values.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrencePatternFrequency property.
        /// <para>Each recurrence pattern frequency value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile appointment recurrence pattern frequency values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrencePatternFrequencyValues
        {
            get { return Wrapper.GetEnumValues("RecurrencePatternFrequency"); }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern frequency (used in conjunction with recurrence pattern interval). This property is required.
        /// </summary>
        /// <value>The RecurrencePatternFrequency.  This value must be one of the values returned by the <see cref="RecurrencePatternFrequencyValues" /> property.</value>
        /// <seealso cref="RecurrencePatternFrequencyValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrencePatternFrequency
        {
            get { return Wrapper.GetPropertyValue("RecurrencePatternFrequency"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrencePatternFrequency", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern interval. This property is required.
        /// </summary>
        /// <value>The recurrence pattern interval.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternInterval
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable, the same as the add
                // task.
                string data = Wrapper.GetPropertyValue("RecurrencePatternInterval");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The value is written in the invariant culture, so the stored text does not
                // depend on the client locale.
                Wrapper.SetPropertyValue("RecurrencePatternInterval", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern days of week (this is a bit mask).  If using RecurrencePatternType = Daily, use the value '0'.
        /// Bit mask Sunday = 1,  Monday = 2, Tuesday = 4, Wednesday = 8, Thusday = 16, Friday = 32, Saturday = 64.  This property is required.
        /// </summary>
        /// <value>The recurrence pattern earliest days of week new start time.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternDaysOfWeek
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable.
                string data = Wrapper.GetPropertyValue("RecurrencePatternDaysOfWeek");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The days are a bit sum. For example, Saturday + Sunday = 64 + 1 = 65.
                Wrapper.SetPropertyValue("RecurrencePatternDaysOfWeek", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern day of month. This is the day number of each month. Days outside a particular month are ignored (e.g. day 31 is ignore for a 30 day month). 
        /// This value must be between 1 and 31 inclusive.  This property is required when in the Monthly RecurrencePattern calendar. Otherwise the value is ignored.
        /// </summary>
        /// <value>The recurrence pattern day of the month.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternDayOfMonth
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable, and 0 is outside the 1
                // to 31 range.
                string data = Wrapper.GetPropertyValue("RecurrencePatternDayOfMonth");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("RecurrencePatternDayOfMonth", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern month of year (used for the Yearly RecurrencePattern).  1=January, 2=February, 3=March, 4=April, 5=May, 6=June, 7=July, 8=August, 9=September, 10=October, 11=November, 12=December.
        /// This property is required for Yearly recurring intervals.  Otherwise the value is ignored.
        /// </summary>
        /// <value>The recurrence pattern period in month.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrencePatternMonthOfYear
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable.
                string data = Wrapper.GetPropertyValue("RecurrencePatternMonthOfYear");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("RecurrencePatternMonthOfYear", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the recurrence pattern occurrence of day in month.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrencePatternOccurrenceOfDayInMonth property.
        /// <para>Each recurrence pattern occurrence of day in month value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile occurrence of day in month pattern values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrencePatternOccurrenceOfDayInMonthValues
        {
            get { return Wrapper.GetEnumValues("RecurrencePatternOccurrenceOfDayInMonth"); }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern occurrence of day in month (used with RecurrencePatternType=Monthly|Yearly).
        /// This property is required to enable and set the 'RecurrencePatternDayOfMonth', 'RecurrencePatternDaysOfWeek' and 'RecurrencePatternMonthOfYear' properties. Otherwise, those properties are ignored when this has no value.
        /// </summary>
        /// <value>The RecurrencePatternOccurrenceOfDayInMonth.  This value must be one of the values returned by the <see cref="RecurrencePatternOccurrenceOfDayInMonthValues" /> property.</value>
        /// <seealso cref="RecurrencePatternOccurrenceOfDayInMonthValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrencePatternOccurrenceOfDayInMonth
        {
            get { return Wrapper.GetPropertyValue("RecurrencePatternOccurrenceOfDayInMonth"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrencePatternOccurrenceOfDayInMonth", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence range start date.  This property is required.
        /// </summary>
        /// <value>The recurrence range start date.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime RecurrenceRangeStartDate
        {
            get
            {
                // An unparsable or empty value reads back as DateTime.MinValue.
                string data = Wrapper.GetPropertyValue("RecurrenceRangeStartDate");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
            set
            {
                // The value is written through ToGmtString.
                Wrapper.SetPropertyValue("RecurrenceRangeStartDate", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the recurrence range end date.  Use DateTime.MaxValue to not bound the end date.
        /// Use this property in conjunction with <see cref="RecurrenceRangeLimit"/>.
        /// </summary>
        /// <value>The recurrence range end date.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime RecurrenceRangeEndDate
        {
            get
            {
                // An unset value reads back as DateTime.MinValue, not MaxValue.
                string data = Wrapper.GetPropertyValue("RecurrenceRangeEndDate");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
            set
            {
                Wrapper.SetPropertyValue("RecurrenceRangeEndDate", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile appointment recurrence range limit values.
        /// </summary>
        /// <remarks>
        /// This function returns a dictionary of strings that may be passed to the RecurrenceRangeLimit property.
        /// <para>Each recurrence range limit value will be returned as a display name. The associated value (not display name) is the value passed to the property.</para>
        /// <para>Typical code for populating a combobox on the UI will use the display names for the combobox items' text. The associated value should be internally tracked (e.g. in a combobox item's tag).</para>
        /// </remarks>
        /// <returns>A dictionary of all of the time profile appointment recurrence range limit values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> RecurrenceRangeLimitValues
        {
            get { return Wrapper.GetEnumValues("RecurrenceRangeLimit"); }
        }

        /// <summary>
        /// Gets or sets the recurrence range limit.  This property is required.
        /// When this property is set to EndDate, use the <see cref="RecurrenceRangeEndDate"/> property to set the end date.
        /// When this property is set to MaxOccurrences, use the <see cref="RecurrenceRangeMaxOccurrences"/> property to set the maximum number of occurrences.
        /// </summary>
        /// <value>The recurrence range limit.</value>
        /// <seealso cref="RecurrenceRangeLimitValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string RecurrenceRangeLimit
        {
            get { return Wrapper.GetPropertyValue("RecurrenceRangeLimit"); }
            set
            {
                Wrapper.SetPropertyValue("RecurrenceRangeLimit", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Gets or sets the recurrence range max occurrences.
        /// This property may only be set when <see cref="RecurrenceRangeLimit"/> is set to MaxOccurrences.
        /// </summary>
        /// <value>The recurrence range limit max occurrences count.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public int RecurrenceRangeMaxOccurrences
        {
            get
            {
                // This reads back 0 when the value is unset or unparsable.
                string data = Wrapper.GetPropertyValue("RecurrenceRangeMaxOccurrences");
                int value;
                if (Int32.TryParse(data, out value))
                    return value;
                return 0;
            }
            set
            {
                // The value is written without a range check.
                Wrapper.SetPropertyValue("RecurrenceRangeMaxOccurrences", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// This class manages the <see cref="TimeProfileAppointmentRootChildItem"/> configuration.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TimeProfileAppointmentRootChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// This is used when the item already came from the server, with its parent wrapper.
        /// </summary>
        internal TimeProfileAppointmentRootChildItem(ServerId serverId, ConfigurationItem timeProfileAppointmentRoot, ConfigurationApiItemWrapper parentWrapper) : base(serverId, timeProfileAppointmentRoot, parentWrapper)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileAppointmentRootChildItem class.
        /// This constructor is used when building up a path to a item by hand along with the <see cref="ServerId"/> class.
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> object containing the fully qualified server ID for the object.</param>
        /// <param name="path">The configuration API path to the TimeProfileAppointmentRootChildItem.</param>
        public TimeProfileAppointmentRootChildItem(ServerId serverId, string path) : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileAppointmentRootChildItem class.
        /// </summary>
        /// <param name="fqid">The full qualified ID of the TimeProfileAppointmentRootChildItem.</param>
        // ReSharper disable once UnusedMember.Global
        public TimeProfileAppointmentRootChildItem(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Gets or sets whether the appointment is an all day event.
        /// This property will cause a computed value change of StartDateTime and EndDateTime.
        /// </summary>
        /// <value>The AllDayEvent setting.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public bool AllDayEvent
        {
            get
            {
                // An empty or unparsable value reads back as false.
                string data = Wrapper.GetPropertyValue("AllDayEvent");
                bool value;
                if (Boolean.TryParse(data, out value))
                    return value;
                return false;
            }
            set
            {
                // bool.ToString() gives "True" or "False", which Boolean.TryParse in the getter
                // accepts. Per the docs, the server then recomputes StartDateTime and EndDateTime.
                Wrapper.SetPropertyValue("AllDayEvent", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the time profile appointment original schedulers original start date time.
        /// This is the start DateTime value before any adjustments caused by daylight savings time changes.
        /// This property is read-only.
        /// </summary>
        /// <value>The time profile appointment original DateTime.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime OriginalStartDateTime
        {
            get
            {
                // This is read-only. An unset or unparsable value reads back as DateTime.MinValue.
                string data = Wrapper.GetPropertyValue("OriginalStartDateTime");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets or sets the time profile appointment start time.
        /// This is the start DateTime value takes into account adjusts for daylight savings time changes.
        /// </summary>
        /// <value>The time profile appointment StartDateTime.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime StartDateTime
        {
            get
            {
                string data = Wrapper.GetPropertyValue("StartDateTime");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
            set
            {
                // The value is sent as a GMT string. Reading it back parses the server's text with
                // the current culture.
                Wrapper.SetPropertyValue("StartDateTime", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the time profile appointment end time.
        /// This is the end DateTime value takes into account adjusts for daylight savings time changes.
        /// </summary>
        /// <value>The time profile appointment EndDateTime.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public DateTime EndDateTime
        {
            get
            {
                string data = Wrapper.GetPropertyValue("EndDateTime");
                DateTime value;
                if (DateTime.TryParse(data, out value))
                    return value;
                return DateTime.MinValue;
            }
            set
            {
                // The value is sent as a GMT string, the same as StartDateTime.
                Wrapper.SetPropertyValue("EndDateTime", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the time profile appointment subject.
        /// </summary>
        /// <value>The time profile appointment subject.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string Subject
        {
            get { return Wrapper.GetPropertyValue("Subject"); }
            set
            {
                // The subject is written unchecked, and the item is marked for saving.
                Wrapper.SetPropertyValue("Subject", value);
                Wrapper.IsDirty = true;
            }
        }

    }

    /// <summary>
    /// This class is used to manage the time profile folder configuration API.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TimeProfileFolder : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the TimeProfileFolder class.
        /// This constructor is used if the caller has already got hold of a generic item (e.g. through navigation).
        /// This constructor will assume the 'Properties' collection is already filled out (for performance).
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> object containing the fully qualified server ID for the object.</param>
        /// <param name="timeProfileFolder">The time profile folder instance.</param>
        public TimeProfileFolder(ServerId serverId, ConfigurationItem timeProfileFolder) : base(serverId, timeProfileFolder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileFolder class.
        /// This constructor is used when building up a path to a item by hand along with the <see cref="ServerId"/> class.
        /// </summary>
        /// <param name="serverId">The <see cref="ServerId"/> object containing the fully qualified server ID for the object.</param>
        /// <param name="path">The configuration API path to the TimeProfileFolder.</param>
        public TimeProfileFolder(ServerId serverId, string path) : base(serverId, path)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileFolder class.
        /// </summary>
        /// <param name="fqid">The full qualified ID of the TimeProfileFolder.</param>
        // ReSharper disable once UnusedMember.Global
        public TimeProfileFolder(FQID fqid) : base(fqid)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeProfileFolder class.
        /// This constructor is used to create a TimeProfileFolder item contained under the Management Server.
        /// </summary>
        public TimeProfileFolder() : base(EnvironmentManager.Instance.MasterSite.ServerId, "/TimeProfileFolder")
        {
        }


        /// <summary>
        /// Gets the time profile folder's time profiles.
        /// </summary>
        /// <value>A collection of time profiles available at the current item level of the configuration API.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Profiles")]
        public ICollection<TimeProfile> TimeProfiles
        {
            get
            {
                // Each read asks the wrapper for the children again and builds a new list, so
                // changes made to the returned collection are not kept on the folder.
                ConfigurationItem[] items = Wrapper.Children();
                List<TimeProfile> result = new List<TimeProfile>();
                // Children of any other item type are skipped. When there are no TimeProfile
                // children, the result is an empty list, never null.
                foreach (ConfigurationItem item in items)
                    if (item.ItemType == "TimeProfile")
                        result.Add(new TimeProfile(ServerId, item));
                // A List is returned through ICollection, so callers can add to it, but that has
                // no effect on the configuration.
                return result;
            }
        }

        /// <summary>
        /// Adds a new time profile to the configuration.
        /// </summary>
        /// <param name="name">Time profile name.</param>
        /// <param name="description">Time profile description.</param>
        /// <param name="timeProfileType">Type of the time profile.</param>
        /// <returns>A server task that can be used to monitor the status of the asynchronous operation.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Profile")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask AddTimeProfile(string name, string description, string timeProfileType)
        {
            ConfigurationApiItemWrapper methodWrapper;
            try
            {
                // ExecuteMethod is called twice on purpose. This first call returns a parameter
                // wrapper for the method, which is filled in below; the second call on that
                // wrapper is what sends the request.
                methodWrapper = Wrapper.ExecuteMethod("AddTimeProfile");
                methodWrapper.SetProperty("Name", name);
                methodWrapper.SetProperty("Description", description);
                methodWrapper.SetProperty("TimeProfileType", timeProfileType);
                // Running the filled parameter wrapper returns the result item, and the returned
                // ServerTask wraps it. The caller polls that task because the add is asynchronous.
                return new ServerTask(methodWrapper.ExecuteMethod("AddTimeProfile"));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught and logged, so the method then returns null;
                // any other exception reaches the caller. Callers must check for null before using
                // the task.
                EnvironmentManager.Instance.Log(false, "TimeProfileFolder", "Unable to call method 'AddTimeProfile':" + ex.Message);
            }

            // This is reached only after a caught ArgumentException.
            return null;
        }

        /// <summary>
        /// Returns a new AddTimeProfileServerTask object for the AddTimeProfile operation.
        /// Use this method if the accompanying method of 'AddTimeProfile' is not powerful enough for your needs.
        /// </summary>
        /// <returns>
        /// AddTimeProfileServerTask that can be filled out before being executed.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Profile")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public AddTimeProfileServerTask AddTimeProfile()
        {
            ConfigurationApiItemWrapper methodWrapper;
            try
            {
                // Only the parameter wrapper is fetched here and nothing is sent yet. The returned
                // task object sends the request when its Execute method is called, after the
                // caller has set its properties.
                methodWrapper = Wrapper.ExecuteMethod("AddTimeProfile");
                return new AddTimeProfileServerTask(methodWrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfileFolder", "Unable to call method 'AddTimeProfile':" + ex.Message);
            }

            // This returns null when ExecuteMethod threw ArgumentException, so the caller gets no
            // task object to fill in.
            return null;
        }

        /// <summary>
        /// Removes the time profile from the configuration.
        /// </summary>
        /// <param name="itemSelection">The type of identifier passed to the server |Id|Name|Path</param>
        /// <returns>Server task.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Profile")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveTimeProfile(string itemSelection)
        {
            ConfigurationApiItemWrapper methodWrapper;
            try
            {
                // The same two-step pattern as AddTimeProfile is used: get the parameter wrapper,
                // set ItemSelection, then execute that wrapper.
                methodWrapper = Wrapper.ExecuteMethod("RemoveTimeProfile");
                // itemSelection is passed through unchecked. Whether it holds an Id, a Name or a
                // Path is decided by the server, not here.
                methodWrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(methodWrapper.ExecuteMethod("RemoveTimeProfile"));
            }
            catch (ArgumentException ex)
            {
                // The log entry is the only trace of the failure. The method returns null rather
                // than rethrowing.
                EnvironmentManager.Instance.Log(false, "TimeProfileFolder", "Unable to call method 'RemoveTimeProfile':" + ex.Message);
            }

            // This is reached only after a caught ArgumentException.
            return null;
        }

        /// <summary>
        /// Returns a new RemoveTimeProfileServerTask object for the RemoveTimeProfile operation.  
        /// Use this method if the accompanying method of 'RemoveTimeProfile' is not powerful enough for your needs.
        /// </summary>
        /// <returns>
        /// RemoveTimeProfileServerTask that can be filled out before being executed.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly", MessageId = "Profile")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveTimeProfileServerTask RemoveTimeProfile()
        {
            ConfigurationApiItemWrapper methodWrapper;
            try
            {
                // No request is sent here. RemoveTimeProfileServerTask.Execute sends it once
                // ItemSelection has been set.
                methodWrapper = Wrapper.ExecuteMethod("RemoveTimeProfile");
                return new RemoveTimeProfileServerTask(methodWrapper);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfileFolder", "Unable to call method 'RemoveTimeProfile':" + ex.Message);
            }

            // This returns null when the parameter wrapper could not be obtained.
            return null;
        }

    }

    /// <summary>
    /// This class is used by the <see cref="TimeProfileFolder"/> class to add the time profile server task.
    /// Note: This class must be updated if the <see cref="AddTimeProfile">AddTimeProfile</see> service method changes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddTimeProfileServerTask : ServerTask
    {
        /// <summary>
        /// This receives the parameter wrapper that TimeProfileFolder.AddTimeProfile() fetched.
        /// </summary>
        internal AddTimeProfileServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Executes the <see cref="AddTimeProfile"/> service method.
        /// </summary>
        /// <returns>Server task.</returns>
        public ServerTask Execute()
        {
            // This sends the wrapper as filled in through Name, Description and TimeProfileType.
            // Name and TimeProfileType are marked required.
            return new ServerTask(Wrapper.ExecuteMethod("AddTimeProfile"));
        }

        /// <summary>
        /// Gets or sets the time profile name. This property is required.
        /// </summary>
        /// <value>The name.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string Name
        {
            get { return Wrapper.GetPropertyValue("Name"); }
            set
            {
                Wrapper.SetPropertyValue("Name", value);
                // Name is required. It is written unchecked and the task is marked dirty.
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the time profile description.
        /// </summary>
        /// <value>The description.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string Description
        {
            get { return Wrapper.GetPropertyValue("Description"); }
            set
            {
                Wrapper.SetPropertyValue("Description", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets the available time profile types.
        /// </summary>
        /// <returns>A dictionary of all of the time profile types and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> TimeProfileTypeValues
        {
            // The values here are what TimeProfileType accepts.
            get { return Wrapper.GetEnumValues("TimeProfileType"); }
        }

        /// <summary>
        /// Gets or sets the time profiles type. This property is required.
        /// </summary>
        /// <value>The time profile type.  This value must be one of the values returned by the <see cref="TimeProfileTypeValues" /> property.</value>
        /// <seealso cref="TimeProfileTypeValues"/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string TimeProfileType
        {
            get { return Wrapper.GetPropertyValue("TimeProfileType"); }
            set
            {
                // This must be a value from TimeProfileTypeValues.
                Wrapper.SetPropertyValue("TimeProfileType", value);
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// This class is used by the <see cref="TimeProfileFolder"/> class to remove the time profile server task.
    /// Note: This class must be updated if the <see cref="RemoveTimeProfile">RemoveTimeProfile</see> service method changes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveTimeProfileServerTask : ServerTask
    {
        /// <summary>
        /// This receives the parameter wrapper that TimeProfileFolder.RemoveTimeProfile() fetched.
        /// </summary>
        internal RemoveTimeProfileServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Executes the <see cref="RemoveTimeProfile"/> service method.
        /// </summary>
        /// <returns>Server task.</returns>
        public ServerTask Execute()
        {
            // This sends the wrapper with the current ItemSelection value, which must be set
            // before this call.
            return new ServerTask(Wrapper.ExecuteMethod("RemoveTimeProfile"));
        }

        /// <summary>
        /// Gets the available item selection values.
        /// </summary>
        /// <returns>A dictionary of all of the item selection values and their display names.</returns>
        // ReSharper disable once UnusedMember.Global
        public Dictionary<string, string> ItemSelectionValues
        {
            get { return Wrapper.GetEnumValues("ItemSelection"); }
        }

        /// <summary>
        /// Gets or sets which item the configuration will be removed by. This property is required.
        /// </summary>
        /// <value>The time profile id.</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Id")]
        public string ItemSelection
        {
            get { return Wrapper.GetPropertyValue("ItemSelection"); }
            set
            {
                // ItemSelection is required before Execute. It is written unchecked here.
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
