/*
 * Holds the inputs of an add-alarm-definition request and runs that request. Every property is a
 * string read from and written to the inherited Wrapper, under a key spelled exactly like the
 * property name, and each setter also sets Wrapper.IsDirty. Six of the properties have a companion
 * ...Values property that returns Wrapper.GetEnumValues for the same key, so a caller can look up
 * the listed values before assigning. Execute runs "AddAlarmDefinition" on the same Wrapper the
 * setters wrote to. Execute makes that call at the moment it is invoked, so property assignments
 * made after it cannot affect that call.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Method to add a alarm definition
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AddAlarmDefinitionServerTask : ServerTask
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the task. The
        /// wrapper goes to the ServerTask base constructor, and every property and Execute below
        /// work through the inherited Wrapper.
        /// </summary>
        internal AddAlarmDefinitionServerTask(VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// The task to Execute. If created with <see cref="ConfigurationItem.NewTask"/> the properties must be set first.
        /// </summary>
        /// <returns>A <see cref="ServerTask"/> defining the status of the task.</returns>
        public ServerTask Execute()
        {
            // The result is a new ServerTask built around whatever ExecuteMethod returns, not this
            // object, so read the status from the returned value. Nothing is caught here, unlike
            // the folder methods in AnalyticsEventFolder that catch ArgumentException, log it and
            // return null; any exception from ExecuteMethod reaches the caller.
            return new ServerTask(Wrapper.ExecuteMethod("AddAlarmDefinition"));
        }

        /// <summary>
        /// The Name
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Name
        { 
            get
            {
                // The stored string is returned as is, with no trimming, parsing or default
                // applied in this class.
                return Wrapper.GetPropertyValue("Name");
            }
            set
            {
                // There is no null, empty or format check; the value is passed straight to
                // SetPropertyValue.
                Wrapper.SetPropertyValue("Name", value);
                // The flag is set after every assignment, even when the new value equals the old
                // one, so any setter call marks the wrapper as changed.
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The Description
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Description
        { 
            get
            {
                return Wrapper.GetPropertyValue("Description");
            }
            set
            {
                Wrapper.SetPropertyValue("Description", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="EventTypeGroup"/>
        /// </summary>
        public Dictionary<string, string> EventTypeGroupValues
        {
            get
            {
                // Each read of this property makes a new GetEnumValues call with the
                // "EventTypeGroup" key; this class caches nothing.
                return Wrapper.GetEnumValues("EventTypeGroup");
            }
        }

        /// <summary>
        /// The EventTypeGroup
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EventTypeGroup
        { 
            get
            {
                return Wrapper.GetPropertyValue("EventTypeGroup");
            }
            set
            {
                // The setter does not compare the value with EventTypeGroupValues, so any string
                // is forwarded unchecked.
                Wrapper.SetPropertyValue("EventTypeGroup", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="EventType"/>
        /// </summary>
        public Dictionary<string, string> EventTypeValues
        {
            get
            {
                return Wrapper.GetEnumValues("EventType");
            }
        }

        /// <summary>
        /// The EventType
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EventType
        { 
            get
            {
                return Wrapper.GetPropertyValue("EventType");
            }
            set
            {
                // Setting EventTypeGroup does not clear or adjust EventType, and the reverse is
                // also true; these setters store the two keys independently.
                Wrapper.SetPropertyValue("EventType", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The SourceList
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string SourceList
        { 
            get
            {
                // Settings such as this list are carried as one string, and this class neither
                // splits nor joins them. The caller supplies the whole text in the form the
                // wrapper uses.
                return Wrapper.GetPropertyValue("SourceList");
            }
            set
            {
                Wrapper.SetPropertyValue("SourceList", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="EnableRule"/>
        /// </summary>
        public Dictionary<string, string> EnableRuleValues
        {
            get
            {
                // This is the same on-demand lookup as EventTypeGroupValues, here for the
                // "EnableRule" key.
                return Wrapper.GetEnumValues("EnableRule");
            }
        }

        /// <summary>
        /// The EnableRule
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EnableRule
        { 
            get
            {
                return Wrapper.GetPropertyValue("EnableRule");
            }
            set
            {
                // As with the other enum-backed setters, the value is not checked against
                // EnableRuleValues before it is stored.
                Wrapper.SetPropertyValue("EnableRule", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The TimeProfile
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TimeProfile
        { 
            get
            {
                return Wrapper.GetPropertyValue("TimeProfile");
            }
            set
            {
                Wrapper.SetPropertyValue("TimeProfile", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The EnableEventList
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string EnableEventList
        { 
            get
            {
                return Wrapper.GetPropertyValue("EnableEventList");
            }
            set
            {
                Wrapper.SetPropertyValue("EnableEventList", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The DisableEventList
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DisableEventList
        { 
            get
            {
                return Wrapper.GetPropertyValue("DisableEventList");
            }
            set
            {
                Wrapper.SetPropertyValue("DisableEventList", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The ManagementTimeoutTime
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ManagementTimeoutTime
        { 
            get
            {
                // This value names a time but stays a string here, with no numeric conversion.
                // This differs from the int and double properties of items such as
                // ArchiveScheduleChildItem, which parse on read.
                return Wrapper.GetPropertyValue("ManagementTimeoutTime");
            }
            set
            {
                Wrapper.SetPropertyValue("ManagementTimeoutTime", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The ManagementTimeoutEventList
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ManagementTimeoutEventList
        { 
            get
            {
                return Wrapper.GetPropertyValue("ManagementTimeoutEventList");
            }
            set
            {
                Wrapper.SetPropertyValue("ManagementTimeoutEventList", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The RelatedCameraList
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RelatedCameraList
        { 
            get
            {
                return Wrapper.GetPropertyValue("RelatedCameraList");
            }
            set
            {
                Wrapper.SetPropertyValue("RelatedCameraList", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="RelatedMap"/>
        /// </summary>
        public Dictionary<string, string> RelatedMapValues
        {
            get
            {
                // The values listed for RelatedMap come from the wrapper at each read, just like
                // the other ...Values properties.
                return Wrapper.GetEnumValues("RelatedMap");
            }
        }

        /// <summary>
        /// The RelatedMap
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RelatedMap
        { 
            get
            {
                return Wrapper.GetPropertyValue("RelatedMap");
            }
            set
            {
                Wrapper.SetPropertyValue("RelatedMap", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The Owner
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Owner
        { 
            get
            {
                return Wrapper.GetPropertyValue("Owner");
            }
            set
            {
                Wrapper.SetPropertyValue("Owner", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="Priority"/>
        /// </summary>
        public Dictionary<string, string> PriorityValues
        {
            get
            {
                // Priority is exchanged as a string; any ordering of its values is not visible in
                // this class.
                return Wrapper.GetEnumValues("Priority");
            }
        }

        /// <summary>
        /// The Priority
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Priority
        { 
            get
            {
                return Wrapper.GetPropertyValue("Priority");
            }
            set
            {
                Wrapper.SetPropertyValue("Priority", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Valid dictionary values for <see cref="Category"/>
        /// </summary>
        public Dictionary<string, string> CategoryValues
        {
            get
            {
                return Wrapper.GetEnumValues("Category");
            }
        }

        /// <summary>
        /// The Category
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Category
        { 
            get
            {
                return Wrapper.GetPropertyValue("Category");
            }
            set
            {
                Wrapper.SetPropertyValue("Category", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// The TriggerEventlist
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TriggerEventlist
        { 
            get
            {
                // The key is spelled with a lowercase l, unlike the EnableEventList and
                // DisableEventList keys. The getter and setter use the identical string.
                return Wrapper.GetPropertyValue("TriggerEventlist");
            }
            set
            {
                Wrapper.SetPropertyValue("TriggerEventlist", value);
                // As in every setter of this class, the dirty flag follows the write, so both
                // happen on each assignment.
                Wrapper.IsDirty = true;
            }
        }
    }
}
