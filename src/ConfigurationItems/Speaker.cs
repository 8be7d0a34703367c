/*
 * Wraps one speaker node of the configuration tree and exposes three things: its child settings
 * folders, its stored properties as typed values, and its server-side methods. Every read and
 * write goes through the inherited Wrapper. Getters fetch the property's string and parse it,
 * falling back to 0, false or DateTime.MinValue when parsing fails. Setters write a string back
 * and then set IsDirty to true. Child-folder getters rescan Wrapper.Children() on each access.
 * Each method asks the Wrapper for a method item with ExecuteMethod and may set parameters on it;
 * it then either executes that item a second time to get a ServerTask, or wraps the item from the
 * first call directly in a task-specific type.
 */
using System;
using VideoOS.ConfigurationApi.ClientService;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Speaker found in SpeakerFolders 
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class Speaker : IConfigurationItem
    {
        /// <summary>
        /// Speaker constructor.
        /// </summary>
        /// <param name="serverId">Server id.</param>
        /// <param name="speaker">Configuration item of type Speaker.</param>
        public Speaker(ServerId serverId, ConfigurationItem speaker)
            : base(serverId, speaker)
        {
        }

        /// <summary>
        /// Speaker constructor.
        /// </summary>
        /// <param name="serverId">Server id.</param>
        /// <param name="path">TreeNodePath of the Speaker item.</param>
        public Speaker(ServerId serverId, String path)
            : base(serverId, path)
        {

        }

        /// <summary>
        /// Speaker constructor.
        /// </summary>
        /// <param name="fqid">FQID of the Speaker item.</param>
        public Speaker(FQID fqid)
            : base(fqid)
        {

        }
        /// <summary>
        /// Folder of sub ClientSettingsFolder
        /// </summary>
        public ClientSettingsFolder ClientSettingsFolder
        {
            // Nothing is cached: each read fetches the children again and builds a new
            // ClientSettingsFolder, so two reads give two distinct objects over the same child
            // item.
            get
            {
                ConfigurationItem[] theChildren = Wrapper.Children();
                // This is a linear scan in the order Children() returns; if several children share
                // the type, only the first one is used.
                foreach (ConfigurationItem child in theChildren)
                {
                    // The match is an exact, case-sensitive string comparison against the child's
                    // ItemType.
                    if (child.ItemType == "ClientSettingsFolder")
                    {
                        ClientSettingsFolder newFolder = new ClientSettingsFolder(ServerId, child);
                        return newFolder;
                    }
                }
                // Reached when no child has this type, including when the child array is empty, so
                // callers must check for null.
                return null;
            }
        }
        /// <summary>
        /// Folder of sub CustomPropertiesFolder
        /// </summary>
        public CustomPropertiesFolder CustomPropertiesFolder
        {
            // Same lookup as ClientSettingsFolder, keyed on "CustomPropertiesFolder": it returns a
            // fresh wrapper over the first matching child, or null when there is none.
            get
            {
                ConfigurationItem[] theChildren = Wrapper.Children();
                foreach (ConfigurationItem child in theChildren)
                {
                    if (child.ItemType == "CustomPropertiesFolder")
                    {
                        CustomPropertiesFolder newFolder = new CustomPropertiesFolder(ServerId, child);
                        return newFolder;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Folder of sub DeviceDriverSettingsFolder
        /// </summary>
        public DeviceDriverSettingsFolder DeviceDriverSettingsFolder
        {
            // Same lookup, keyed on "DeviceDriverSettingsFolder"; it returns null when the speaker
            // has no such child.
            get
            {
                ConfigurationItem[] theChildren = Wrapper.Children();
                foreach (ConfigurationItem child in theChildren)
                {
                    if (child.ItemType == "DeviceDriverSettingsFolder")
                    {
                        DeviceDriverSettingsFolder newFolder = new DeviceDriverSettingsFolder(ServerId, child);
                        return newFolder;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Enabled 
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Unlike the other properties, enablement is read from the configuration item's
                // EnableProperty rather than from its named property list.
                return Wrapper.ConfigurationItem.EnableProperty.Enabled;
            }
            set
            {
                // The value is written straight into EnableProperty; the string property list is
                // not touched.
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                // The wrapper is marked dirty after the change, as in every other setter in this
                // class.
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Id 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public String Id
        {
            get
            {
                // Returned as the raw stored string with no parsing; the property is read-only
                // because there is no setter.
                return Wrapper.GetPropertyValue("Id");
            }
        }
        /// <summary>
        /// Channel 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Int32 Channel
        {
            get
            {
                // The stored value is a string; a missing or malformed value falls through to the
                // default below.
                string tmp = Wrapper.GetPropertyValue("Channel");
                int val = 0;
                // Int32.TryParse uses the current culture's integer rules; for example "3" gives
                // 3, while "3.0", "" or null fail and yield 0.
                if (Int32.TryParse(tmp, out val))
                {
                    return val;
                }
                // 0 is returned both for a stored channel of 0 and for an unparseable value, so
                // the two cannot be told apart here.
                return 0;
            }
        }
        /// <summary>
        /// CreatedDate 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get
            {
                // Parsed with DateTime.TryParse under the current culture, so how a given date
                // string is read depends on that culture's day and month order.
                string tmp = Wrapper.GetPropertyValue("CreatedDate");
                DateTime val;
                if (DateTime.TryParse(tmp, out val))
                {
                    return val;
                }
                // DateTime.MinValue stands for a missing or unparseable timestamp; the getter
                // never throws on bad text.
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// LastModified 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                // Uses the same current-culture parsing and MinValue fallback as CreatedDate;
                // read-only.
                string tmp = Wrapper.GetPropertyValue("LastModified");
                DateTime val;
                if (DateTime.TryParse(tmp, out val))
                {
                    return val;
                }
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// GisPoint 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public String GisPoint
        {
            get
            {
                // Passed through as the stored string, with no parsing or validation in either
                // direction.
                return Wrapper.GetPropertyValue("GisPoint");
            }
            set
            {
                // The value is written as given, null included, and the wrapper is then marked
                // dirty.
                Wrapper.SetPropertyValue("GisPoint", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// ShortName 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public String ShortName
        {
            get
            {
                // Raw string pass-through, like GisPoint.
                return Wrapper.GetPropertyValue("ShortName");
            }
            set
            {
                Wrapper.SetPropertyValue("ShortName", value);
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// Icon 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Int32 Icon
        {
            get
            {
                // Parsed with the same rules as Channel, so absent or unparseable text reads as 0.
                string tmp = Wrapper.GetPropertyValue("Icon");
                int val = 0;
                if (Int32.TryParse(tmp, out val))
                {
                    return val;
                }
                return 0;
            }
            set
            {
                // Written with the invariant culture, so a value such as -5 is stored as "-5"
                // whatever the user's locale.
                Wrapper.SetPropertyValue("Icon", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// CoverageDirection 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Double CoverageDirection
        {
            get
            {
                // Parsed with NumberStyles.Any and the invariant culture: '.' is the decimal
                // separator and ',' a thousands separator, so "1,234.5" reads as 1234.5 and "12,5"
                // reads as 125 rather than 12.5.
                string tmp = Wrapper.GetPropertyValue("CoverageDirection");
                double val = 0;
                // NumberStyles.Any also accepts a leading or trailing sign, parentheses for
                // negatives, an exponent and the invariant currency symbol, so "(90)" reads as -90
                // and "4.5e1" as 45.
                if (Double.TryParse(tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                {
                    return val;
                }
                // Any text the parser rejects, including null, reads as 0.
                return 0;
            }
            set
            {
                // Written with the invariant culture so that the getter's invariant parse reads
                // the same digits back; for example 45.5 is stored as "45.5".
                Wrapper.SetPropertyValue("CoverageDirection", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// CoverageDepth 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Double CoverageDepth
        {
            get
            {
                // Uses the same invariant parsing and 0 fallback as CoverageDirection.
                string tmp = Wrapper.GetPropertyValue("CoverageDepth");
                double val = 0;
                if (Double.TryParse(tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                {
                    return val;
                }
                return 0;
            }
            set
            {
                // Invariant formatting keeps '.' as the decimal separator on every locale.
                Wrapper.SetPropertyValue("CoverageDepth", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// CoverageFieldOfView 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Double CoverageFieldOfView
        {
            get
            {
                // Uses the same invariant parsing and 0 fallback as the other coverage values.
                string tmp = Wrapper.GetPropertyValue("CoverageFieldOfView");
                double val = 0;
                if (Double.TryParse(tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                {
                    return val;
                }
                return 0;
            }
            set
            {
                // Stored through the same invariant formatting as the other coverage values.
                Wrapper.SetPropertyValue("CoverageFieldOfView", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// RecordingEnabled 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean RecordingEnabled
        {
            get
            {
                // Boolean.TryParse accepts only "True" or "False", ignoring case and surrounding
                // whitespace; text such as "1" or "yes" fails and reads as false.
                string tmp = Wrapper.GetPropertyValue("RecordingEnabled");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
            set
            {
                // bool.ToString() produces "True" or "False", which the getter's Boolean.TryParse
                // reads back unchanged.
                Wrapper.SetPropertyValue("RecordingEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// PrebufferEnabled 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean PrebufferEnabled
        {
            get
            {
                // Same Boolean parsing as RecordingEnabled; an absent value reads as false.
                string tmp = Wrapper.GetPropertyValue("PrebufferEnabled");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
            set
            {
                // Stored as "True" or "False".
                Wrapper.SetPropertyValue("PrebufferEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// PrebufferInMemory 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean PrebufferInMemory
        {
            get
            {
                // Missing or unrecognised text reads as false here too.
                string tmp = Wrapper.GetPropertyValue("PrebufferInMemory");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
            set
            {
                // Stored as "True" or "False".
                Wrapper.SetPropertyValue("PrebufferInMemory", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// PrebufferSeconds 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Int32 PrebufferSeconds
        {
            get
            {
                // Integer parsing with 0 as the fallback, so an unreadable value looks the same as
                // a zero-second buffer.
                string tmp = Wrapper.GetPropertyValue("PrebufferSeconds");
                int val = 0;
                if (Int32.TryParse(tmp, out val))
                {
                    return val;
                }
                return 0;
            }
            set
            {
                // No range check is made here; negative or very large counts are sent as written,
                // formatted invariantly.
                Wrapper.SetPropertyValue("PrebufferSeconds", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// EdgeStorageEnabled 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean EdgeStorageEnabled
        {
            get
            {
                // Reads as false when the value is absent or is not a recognised Boolean string.
                string tmp = Wrapper.GetPropertyValue("EdgeStorageEnabled");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
            set
            {
                // Stored as "True" or "False".
                Wrapper.SetPropertyValue("EdgeStorageEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// EdgeStoragePlaybackEnabled 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean EdgeStoragePlaybackEnabled
        {
            get
            {
                // Same Boolean parse with a false fallback.
                string tmp = Wrapper.GetPropertyValue("EdgeStoragePlaybackEnabled");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
            set
            {
                // Stored as "True" or "False".
                Wrapper.SetPropertyValue("EdgeStoragePlaybackEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// ManualRecordingTimeoutEnabled 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Boolean ManualRecordingTimeoutEnabled
        {
            get
            {
                // Same Boolean parse with a false fallback.
                string tmp = Wrapper.GetPropertyValue("ManualRecordingTimeoutEnabled");
                bool val;
                if (Boolean.TryParse(tmp, out val))
                {
                    return val;
                }
                return false;
            }
            set
            {
                // Stored as "True" or "False".
                Wrapper.SetPropertyValue("ManualRecordingTimeoutEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// ManualRecordingTimeoutMinutes 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public Int32 ManualRecordingTimeoutMinutes
        {
            get
            {
                // Reads as 0 when the stored minutes are missing or are not an integer.
                string tmp = Wrapper.GetPropertyValue("ManualRecordingTimeoutMinutes");
                int val = 0;
                if (Int32.TryParse(tmp, out val))
                {
                    return val;
                }
                return 0;
            }
            set
            {
                // Written invariantly, with no bounds check in this class.
                Wrapper.SetPropertyValue("ManualRecordingTimeoutMinutes", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        /// <summary>
        /// RecordingStorage 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public String RecordingStorage
        {
            get
            {
                // Read-only raw string; no setter exists here.
                return Wrapper.GetPropertyValue("RecordingStorage");
            }
        }

        /// <summary>
        /// Starts a server task listing other recording servers that hold media for this speaker.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask GetOtherRecordingServersWithMedia()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // The first call gets the invocation item for this method from the speaker; this
                // method has no parameters to fill in.
                returnItem = Wrapper.ExecuteMethod("GetOtherRecordingServersWithMedia");
                // The second call runs the method on that invocation item, and its result replaces
                // the reference held so far.
                returnItem = returnItem.ExecuteMethod("GetOtherRecordingServersWithMedia");
                // The result of the executed call is handed to the caller wrapped as a ServerTask.
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught and logged under the "Speaker" category; any
                // other exception reaches the caller.
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'GetOtherRecordingServersWithMedia':" + ex.Message);
            }
            // A null return means the call failed with ArgumentException; a successful call always
            // returns from inside the try.
            return null;
        }
        /// <summary>
        /// Starts a server task listing other recording storages that hold media for this speaker.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ClassCollectionServerTask GetOtherRecordingStoragesWithMedia()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // Same two-step call as GetOtherRecordingServersWithMedia, with no parameters set
                // between the steps.
                returnItem = Wrapper.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
                returnItem = returnItem.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
                // The result is wrapped as a ClassCollectionServerTask, unlike the other
                // parameterless starters here, which wrap a plain ServerTask.
                ClassCollectionServerTask obj = new ClassCollectionServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                // The ArgumentException is logged and turned into a null return.
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'GetOtherRecordingStoragesWithMedia':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Starts the process to retrieve media stored on the HW device between the specified start and end.
        /// </summary>
        /// <param name="startTime">The start date and time of the media file</param>
        /// <param name="endTime">The end date and time of the media file</param>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RetrieveEdgeStorage(DateTime startTime, DateTime endTime)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // The invocation item must be fetched first because the time range is set as
                // properties on it, not on the speaker.
                returnItem = Wrapper.ExecuteMethod("RetrieveEdgeStorage");
                // Each time is converted with TimeConvert.ToGmtString and stored as a string;
                // nothing here checks that startTime comes before endTime.
                returnItem.SetProperty("startTime", VideoOS.Platform.Util.TimeConvert.ToGmtString(startTime));
                returnItem.SetProperty("endTime", VideoOS.Platform.Util.TimeConvert.ToGmtString(endTime));
                // Execution comes only after both times are set, so that the range is part of the
                // request.
                returnItem = returnItem.ExecuteMethod("RetrieveEdgeStorage");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                // Logged and turned into null, like the other methods.
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'RetrieveEdgeStorage':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Gets the task used to retrieve media stored on the HW device.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RetrieveEdgeStorageServerTask RetrieveEdgeStorage()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // Only the first step runs: the invocation item is returned with startTime and
                // endTime unset and without the second ExecuteMethod call.
                returnItem = Wrapper.ExecuteMethod("RetrieveEdgeStorage");
                // The caller gets the item wrapped as a RetrieveEdgeStorageServerTask, not as a
                // ServerTask from an executed call.
                RetrieveEdgeStorageServerTask obj = new RetrieveEdgeStorageServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'RetrieveEdgeStorage':" + ex.Message);
            }
            // Returns null on ArgumentException, after logging.
            return null;
        }
        /// <summary>
        /// Starts a server task that truncates the storage of this speaker.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask TruncateStorage()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // The invocation item for TruncateStorage is fetched; nothing is set on it before
                // it runs.
                returnItem = Wrapper.ExecuteMethod("TruncateStorage");
                // The second call executes the invocation item, and the result is wrapped as a
                // ServerTask.
                returnItem = returnItem.ExecuteMethod("TruncateStorage");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'TruncateStorage':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Starts a server task that truncates the storage on the selected other recording server.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask TruncateStorageOnOtherRecordingServer(String itemSelection)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                returnItem = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                // itemSelection is stored under "ItemSelection" without validation, so null or an
                // empty string is passed on as given.
                returnItem.SetProperty("ItemSelection", itemSelection);
                // Runs the method with the selection already in place.
                returnItem = returnItem.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                // Any other exception type is not caught here and reaches the caller.
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Gets the task used to truncate the storage on another recording server.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public TruncateStorageOnOtherRecordingServerServerTask TruncateStorageOnOtherRecordingServer()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // First step only: "ItemSelection" is left unset and the item is not executed
                // here.
                returnItem = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                TruncateStorageOnOtherRecordingServerServerTask obj = new TruncateStorageOnOtherRecordingServerServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Starts a server task that changes the recording storage of this speaker.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask ChangeDeviceRecordingStorage(String itemSelection, Boolean moveData)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                returnItem = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");
                // Both parameters go onto the invocation item, and both must be set before the
                // second ExecuteMethod call to be part of the request.
                returnItem.SetProperty("ItemSelection", itemSelection);
                // moveData is sent as "True" or "False" via bool.ToString().
                returnItem.SetProperty("moveData", moveData.ToString());
                returnItem = returnItem.ExecuteMethod("ChangeDeviceRecordingStorage");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                // Logged under the "Speaker" category; the method then returns null.
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'ChangeDeviceRecordingStorage':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Gets the task used to change the recording storage of this speaker.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ChangeDeviceRecordingStorageServerTask ChangeDeviceRecordingStorage()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // Returns the bare invocation item, with neither "ItemSelection" nor "moveData"
                // set, wrapped as a ChangeDeviceRecordingStorageServerTask.
                returnItem = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");
                ChangeDeviceRecordingStorageServerTask obj = new ChangeDeviceRecordingStorageServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'ChangeDeviceRecordingStorage':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Starts a server task that changes the security permissions for the given user.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ChangeSecurityPermissions(String userPath)
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                returnItem = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                // userPath is set under "UserPath" as given, then the method is executed on the
                // next line.
                returnItem.SetProperty("UserPath", userPath);
                returnItem = returnItem.ExecuteMethod("ChangeSecurityPermissions");
                ServerTask obj = new ServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'ChangeSecurityPermissions':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Gets the task used to change security permissions.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ChangeSecurityPermissionsServerTask ChangeSecurityPermissions()
        {
            VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper returnItem;
            try
            {
                // First step only: "UserPath" stays unset and the item is wrapped as a
                // ChangeSecurityPermissionsServerTask.
                returnItem = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                ChangeSecurityPermissionsServerTask obj = new ChangeSecurityPermissionsServerTask(returnItem);
                return obj;
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Speaker", "Unable to call method 'ChangeSecurityPermissions':" + ex.Message);
            }
            // As with every method here, null signals a caught ArgumentException.
            return null;
        }
    }
}
