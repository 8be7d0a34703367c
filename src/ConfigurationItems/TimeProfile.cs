using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A TimeProfile configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TimeProfile : IConfigurationItem
    {
        /// <summary>
        /// Construct TimeProfile based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="timeProfile"><see cref="ConfigurationItem"/></param>
        public TimeProfile(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem timeProfile) : base(serverId, timeProfile) { }
        /// <summary>
        /// Construct TimeProfile based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public TimeProfile(ServerId serverId, string path) : base(serverId, path) { }
        /// <summary>
        /// Construct TimeProfile based on FQID
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public TimeProfile(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Child items of this TimeProfile
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<TimeProfileAppointmentRecurChildItem> TimeProfileAppointmentRecurChildItems
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                List<TimeProfileAppointmentRecurChildItem> retList = new List<TimeProfileAppointmentRecurChildItem>(children.Length);
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in children)
                    if (item.ItemType == "TimeProfileAppointmentRecur")
                        retList.Add(new TimeProfileAppointmentRecurChildItem(ServerId, item,Wrapper));
                return retList;
            }
        }
        /// <summary>
        /// Child items of this TimeProfile
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<TimeProfileAppointmentRootChildItem> TimeProfileAppointmentRootChildItems
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                List<TimeProfileAppointmentRootChildItem> retList = new List<TimeProfileAppointmentRootChildItem>(children.Length);
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem item in children)
                    if (item.ItemType == "TimeProfileAppointmentRoot")
                        retList.Add(new TimeProfileAppointmentRootChildItem(ServerId, item,Wrapper));
                return retList;
            }
        }

        /// <summary>
        /// The identifier where relevant - not available for all items
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id => Wrapper.GetPropertyValue("Id");

        /// <summary>
        /// Time that configuration of item was last modified
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                var strLastModified = Wrapper.GetPropertyValue("LastModified");
                DateTime lastModified = DateTime.MinValue;
                if (DateTime.TryParse(strLastModified, out lastModified))
                    return lastModified;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Values that can be used for property <see cref="TimeProfileType"/><br/>
        /// <dl>
        ///		<dt>DayOfWeek</dt>
        /// 	<dd>Specify a time profile as day of week</dd>
        /// 	<dt>Absolute</dt>
        /// 	<dd>Specify an absolute time profile</dd>
        /// </dl>
        /// </summary>
        public Dictionary<string, string> TimeProfileTypeValues => Wrapper.GetEnumValues("TimeProfileType");
        /// <summary>
        /// Specify an absolute time or day of week time
        /// Values that can be used for property <see cref="TimeProfileType"/><br/>
        /// <dl>
        ///		<dt>DayOfWeek</dt>
        /// 	<dd>Specify a time profile as day of week</dd>
        /// 	<dt>Absolute</dt>
        /// 	<dd>Specify an absolute time profile</dd>
        /// </dl>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TimeProfileType => Wrapper.GetPropertyValue("TimeProfileType");

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
#endif
        /// <summary>
        /// Invoke method 'AddAppointment'
        /// </summary>	
        /// <returns><see cref="ServerTask"/> or null if method 'AddAppointment' can not be invoked</returns>
        public ServerTask AddAppointment(bool allDayEvent, DateTime startDateTime, DateTime endDateTime, string subject)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("AddAppointment");

                wrapperCall.SetProperty("AllDayEvent", allDayEvent.ToString());
                wrapperCall.SetProperty("StartDateTime", VideoOS.Platform.Util.TimeConvert.ToGmtString(startDateTime));
                wrapperCall.SetProperty("EndDateTime", VideoOS.Platform.Util.TimeConvert.ToGmtString(endDateTime));
                wrapperCall.SetProperty("Subject", subject);

                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperResult = wrapperCall.ExecuteMethod("AddAppointment");
                return new ServerTask(wrapperResult);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'AddAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
#endif
        /// <summary>
        /// Invoke method 'AddAppointment'
        /// </summary>	
        /// <returns><see cref="AddAppointmentServerTask"/>  or null if method 'AddAppointment' can not be invoked</returns>
        public AddAppointmentServerTask AddAppointment()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("AddAppointment");

                return new AddAppointmentServerTask(wrapperCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'AddAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
#endif
        /// <summary>
        /// Invoke method 'RemoveAppointment'
        /// </summary>	
        /// <returns><see cref="ServerTask"/> or null if method 'RemoveAppointment' can not be invoked</returns>
        public ServerTask RemoveAppointment(string itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("RemoveAppointment");

                wrapperCall.SetProperty("ItemSelection", itemSelection);

                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperResult = wrapperCall.ExecuteMethod("RemoveAppointment");
                return new ServerTask(wrapperResult);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'RemoveAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
#endif
        /// <summary>
        /// Invoke method 'RemoveAppointment'
        /// </summary>	
        /// <returns><see cref="RemoveAppointmentServerTask"/>  or null if method 'RemoveAppointment' can not be invoked</returns>
        public RemoveAppointmentServerTask RemoveAppointment()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("RemoveAppointment");

                return new RemoveAppointmentServerTask(wrapperCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'RemoveAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
#endif
        /// <summary>
        /// Invoke method 'AddRecurringAppointment'
        /// </summary>	
        /// <returns><see cref="ServerTask"/> or null if method 'AddRecurringAppointment' can not be invoked</returns>
        public ServerTask AddRecurringAppointment(string subject, string recurrenceOccurrenceStartTime, string recurrenceOccurrenceDuration, string recurrencePatternFrequency, int recurrencePatternInterval, int recurrencePatternDaysOfWeek, int recurrencePatternDayOfMonth, int recurrencePatternMonthOfYear, string recurrencePatternOccurrenceOfDayInMonth, string recurrencePatternType, DateTime recurrenceRangeStartDate, DateTime recurrenceRangeEndDate, string recurrenceRangeLimit, int recurrenceRangeMaxOccurrences)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("AddRecurringAppointment");

                wrapperCall.SetProperty("Subject", subject);
                wrapperCall.SetProperty("RecurrenceOccurrenceStartTime", recurrenceOccurrenceStartTime);
                wrapperCall.SetProperty("RecurrenceOccurrenceDuration", recurrenceOccurrenceDuration);
                wrapperCall.SetProperty("RecurrencePatternFrequency", recurrencePatternFrequency);
                wrapperCall.SetProperty("RecurrencePatternInterval", recurrencePatternInterval.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapperCall.SetProperty("RecurrencePatternDaysOfWeek", recurrencePatternDaysOfWeek.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapperCall.SetProperty("RecurrencePatternDayOfMonth", recurrencePatternDayOfMonth.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapperCall.SetProperty("RecurrencePatternMonthOfYear", recurrencePatternMonthOfYear.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wrapperCall.SetProperty("RecurrencePatternOccurrenceOfDayInMonth", recurrencePatternOccurrenceOfDayInMonth);
                wrapperCall.SetProperty("RecurrencePatternType", recurrencePatternType);
                wrapperCall.SetProperty("RecurrenceRangeStartDate", VideoOS.Platform.Util.TimeConvert.ToGmtString(recurrenceRangeStartDate));
                wrapperCall.SetProperty("RecurrenceRangeEndDate", VideoOS.Platform.Util.TimeConvert.ToGmtString(recurrenceRangeEndDate));
                wrapperCall.SetProperty("RecurrenceRangeLimit", recurrenceRangeLimit);
                wrapperCall.SetProperty("RecurrenceRangeMaxOccurrences", recurrenceRangeMaxOccurrences.ToString(System.Globalization.CultureInfo.InvariantCulture));

                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperResult = wrapperCall.ExecuteMethod("AddRecurringAppointment");
                return new ServerTask(wrapperResult);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'AddRecurringAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
#endif
        /// <summary>
        /// Invoke method 'AddRecurringAppointment'
        /// </summary>	
        /// <returns><see cref="AddRecurringAppointmentServerTask"/>  or null if method 'AddRecurringAppointment' can not be invoked</returns>
        public AddRecurringAppointmentServerTask AddRecurringAppointment()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("AddRecurringAppointment");

                return new AddRecurringAppointmentServerTask(wrapperCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'AddRecurringAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
#endif
        /// <summary>
        /// Invoke method 'RemoveRecurringAppointment'
        /// </summary>	
        /// <returns><see cref="ServerTask"/> or null if method 'RemoveRecurringAppointment' can not be invoked</returns>
        public ServerTask RemoveRecurringAppointment(string itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("RemoveRecurringAppointment");

                wrapperCall.SetProperty("ItemSelection", itemSelection);

                VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperResult = wrapperCall.ExecuteMethod("RemoveRecurringAppointment");
                return new ServerTask(wrapperResult);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'RemoveRecurringAppointment':" + e.Message);
            }
            return null;
        }

#if CODE_ANALYSIS
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
#endif
        /// <summary>
        /// Invoke method 'RemoveRecurringAppointment'
        /// </summary>	
        /// <returns><see cref="RemoveRecurringAppointmentServerTask"/>  or null if method 'RemoveRecurringAppointment' can not be invoked</returns>
        public RemoveRecurringAppointmentServerTask RemoveRecurringAppointment()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper wrapperCall;
            try
            {
                wrapperCall = Wrapper.ExecuteMethod("RemoveRecurringAppointment");

                return new RemoveRecurringAppointmentServerTask(wrapperCall);
            }
            catch (ArgumentException e)
            {
                EnvironmentManager.Instance.Log(false, "TimeProfile", "Unable to call method 'RemoveRecurringAppointment':" + e.Message);
            }
            return null;
        }
    }
    /// <summary>
    /// Provides method 'AddAppointment' to invoke with preset properties needed to successfull invoke
    /// <see cref="AddAppointment"/> to execute
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddAppointmentServerTask : ServerTask
    {
        internal AddAppointmentServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper) { }

        /// <summary>
        /// Invoke method 'AddAppointment'
        /// </summary>	
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("AddAppointment"));

        /// <summary>
        /// Recommended value for the 'AllDayEvent' property <br/>
        /// valid values are true, false
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllDayEvent
        {
            get
            {
                var strAllDayEvent = Wrapper.GetPropertyValue("AllDayEvent");
                bool allDayEvent = false;
                if (bool.TryParse(strAllDayEvent, out allDayEvent))
                    return allDayEvent;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllDayEvent", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Recommended value for the 'StartDateTime' property <br/>
        /// valid values are Date
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime StartDateTime
        {
            get
            {
                var strStartDateTime = Wrapper.GetPropertyValue("StartDateTime");
                DateTime startDateTime = DateTime.MinValue;
                if (DateTime.TryParse(strStartDateTime, out startDateTime))
                    return startDateTime;
                return DateTime.MinValue;
            }
            set
            {
                Wrapper.SetPropertyValue("StartDateTime", VideoOS.Platform.Util.TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Recommended value for the 'EndDateTime' property <br/>
        /// valid values are Date
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime EndDateTime
        {
            get
            {
                var strEndDateTime = Wrapper.GetPropertyValue("EndDateTime");
                DateTime endDateTime = DateTime.MinValue;
                if (DateTime.TryParse(strEndDateTime, out endDateTime))
                    return endDateTime;
                return DateTime.MinValue;
            }
            set
            {
                Wrapper.SetPropertyValue("EndDateTime", VideoOS.Platform.Util.TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Recommended value for the 'Subject' property <br/>
        /// valid values are String
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Subject
        {
            get => Wrapper.GetPropertyValue("Subject");
            set
            {
                Wrapper.SetPropertyValue("Subject", value);
                Wrapper.IsDirty = true;
            }
        }
    }
    /// <summary>
    /// Provides method 'RemoveAppointment' to invoke with preset properties needed to successfull invoke
    /// <see cref="RemoveAppointment()"/> to execute
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveAppointmentServerTask : ServerTask
    {
        internal RemoveAppointmentServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper) { }

        /// <summary>
        /// Invoke method 'RemoveAppointment'
        /// </summary>	
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("RemoveAppointment"));

        /// <summary>
        /// Values that can be used for property <see cref="ItemSelection"/><br/>
        /// <dl>
        ///		<dt>AllChildren</dt>
        /// 	<dd>Removes all absolute ranges time definitions</dd>
        /// </dl>
        /// </summary>
        public Dictionary<string, string> ItemSelectionValues => Wrapper.GetEnumValues("ItemSelection");
        /// <summary>
        /// Recommended value for the 'ItemSelection' property <br/>
        /// Values that can be used for property <see cref="ItemSelection"/><br/>
        /// <dl>
        ///		<dt>AllChildren</dt>
        /// 	<dd>Removes all absolute ranges time definitions</dd>
        /// </dl>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        {
            get => Wrapper.GetPropertyValue("ItemSelection");
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
