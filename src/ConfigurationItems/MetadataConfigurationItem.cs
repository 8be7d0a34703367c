/*
 * Exposes metadata devices, the folders that list them and metadata groups as typed objects over
 * configuration items held by a wrapper from the IConfigurationItem base. Getters read named
 * string values from the wrapper and parse them, falling back to 0, false or DateTime.MinValue
 * when the text does not parse. Setters write a string back and then set the wrapper's IsDirty
 * flag. Child folders are found by scanning the wrapper's children for a matching ItemType on
 * every access. Server operations fetch an invocation item with ExecuteMethod, set its parameters,
 * run it with a second ExecuteMethod and wrap the result in a task object; an ArgumentException
 * becomes a logged null return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Client;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.Platform.Util;


namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Typed view of one metadata device item; every member goes through Wrapper and ServerId,
    /// which the base constructors set up from a configuration item, a path or an FQID.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class Metadata : IConfigurationItem
    {
        /// <summary>
        /// Wraps an item that has already been fetched, for example a child found while enumerating
        /// a folder, as MetadataFolder.Metadatas does.
        /// </summary>
        public Metadata(ServerId serverId, ConfigurationItem metadata)
            : base(serverId, metadata)
        {
        }

        /// <summary>
        /// Builds the item from a configuration path on the given server; how it is loaded is left
        /// to the base constructor.
        /// </summary>
        public Metadata(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        public Metadata(FQID fqid)
            : base(fqid)
        {
        }
        /// <summary>
        /// Calls Wrapper.Children() on each read and returns a new wrapper around the first child
        /// whose ItemType is "ClientSettingsFolder", or null when no child matches; repeated reads
        /// scan the children again, so a caller that needs the folder several times can keep the
        /// result.
        /// </summary>
        public ClientSettingsFolder ClientSettingsFolder
        {
            get
            {
                ConfigurationItem[] childs = Wrapper.Children();
                foreach (ConfigurationItem child in childs)
                {
                    if (child.ItemType == "ClientSettingsFolder")
                        return new ClientSettingsFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// Same first-match scan as ClientSettingsFolder, keyed on "CustomPropertiesFolder"; null
        /// when the device has no such child.
        /// </summary>
        public CustomPropertiesFolder CustomPropertiesFolder
        {
            get
            {
                ConfigurationItem[] childs = Wrapper.Children();
                foreach (ConfigurationItem child in childs)
                {
                    if (child.ItemType == "CustomPropertiesFolder")
                        return new CustomPropertiesFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// Same first-match scan, keyed on "DeviceDriverSettingsFolder"; a new wrapper object is
        /// returned on every read.
        /// </summary>
        public DeviceDriverSettingsFolder DeviceDriverSettingsFolder
        {
            get
            {
                ConfigurationItem[] childs = Wrapper.Children();
                foreach (ConfigurationItem child in childs)
                {
                    if (child.ItemType == "DeviceDriverSettingsFolder")
                        return new DeviceDriverSettingsFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// Unlike the other flags, Enabled lives on the item's EnableProperty rather than among its
        /// named property values, so it is read and written through Wrapper.ConfigurationItem
        /// directly.
        /// </summary>
        public bool Enabled
        {
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set
            {
                // Setting IsDirty after the change marks the wrapper as changed; every setter in
                // this file follows these same two steps in this order.
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read-only: there is no setter, so Id is only ever returned as the raw string stored
            // on the item.
            get { return Wrapper.GetPropertyValue("Id"); }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Channel
        {
            get
            {
                // Int32.TryParse here uses the current culture; text that is missing or not a
                // whole number, such as "2a", yields 0, so callers cannot tell that case apart
                // from a channel that really is 0.
                string s = Wrapper.GetPropertyValue("Channel");
                int v = 0;
                if (Int32.TryParse(s, out v))
                    return v;
                return 0;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get
            {
                // DateTime.TryParse applies the current culture's date rules; text that does not
                // parse gives DateTime.MinValue.
                string s = Wrapper.GetPropertyValue("CreatedDate");
                DateTime v;
                if (DateTime.TryParse(s, out v))
                    return v;
                return DateTime.MinValue;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                // Same parse-with-fallback as CreatedDate, returning DateTime.MinValue on
                // unparseable text; read-only because there is no setter.
                string s = Wrapper.GetPropertyValue("LastModified");
                DateTime v;
                if (DateTime.TryParse(s, out v))
                    return v;
                return DateTime.MinValue;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GisPoint
        {
            // Stored and returned as the raw string; no format is checked on the way in or out.
            get { return Wrapper.GetPropertyValue("GisPoint"); }
            set
            {
                Wrapper.SetPropertyValue("GisPoint", value);
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ShortName
        {
            get { return Wrapper.GetPropertyValue("ShortName"); }
            set
            {
                // The value is passed through unchanged before the item is flagged dirty.
                Wrapper.SetPropertyValue("ShortName", value);
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Icon
        {
            get
            {
                // The setter writes with InvariantCulture, so 7 is stored as "7"; stored text that
                // is not a whole number reads back as 0.
                string s = Wrapper.GetPropertyValue("Icon");
                int v = 0;
                if (Int32.TryParse(s, out v))
                    return v;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("Icon", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDirection
        {
            get
            {
                // Both directions use InvariantCulture, so 12.5 is stored as "12.5" even where the
                // user's culture writes "12,5"; text that fails to parse reads back as 0.
                string s = Wrapper.GetPropertyValue("CoverageDirection");
                double v = 0.0;
                if (Double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v))
                    return v;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("CoverageDirection", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDepth
        {
            get
            {
                // Same invariant-culture round trip as CoverageDirection; a depth of 0 and an
                // unparseable stored value look identical to callers.
                string s = Wrapper.GetPropertyValue("CoverageDepth");
                double v = 0.0;
                if (Double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v))
                    return v;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("CoverageDepth", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageFieldOfView
        {
            get
            {
                // Same invariant-culture round trip as the other coverage values, with 0 as the
                // fallback.
                string s = Wrapper.GetPropertyValue("CoverageFieldOfView");
                double v = 0.0;
                if (Double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v))
                    return v;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("CoverageFieldOfView", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool RecordingEnabled
        {
            get
            {
                // Boolean.TryParse accepts "true" or "false" in any letter case, and
                // bool.ToString() in the setter writes "True" or "False", so values written here
                // read back as written; any other stored text reads as false.
                string s = Wrapper.GetPropertyValue("RecordingEnabled");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("RecordingEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool PrebufferEnabled
        {
            get
            {
                // Parsed and stored exactly like RecordingEnabled, with false as the fallback.
                string s = Wrapper.GetPropertyValue("PrebufferEnabled");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("PrebufferEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool PrebufferInMemory
        {
            get
            {
                // Same bool round trip as RecordingEnabled: "True"/"False" are written and any
                // unparseable text reads as false.
                string s = Wrapper.GetPropertyValue("PrebufferInMemory");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("PrebufferInMemory", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int PrebufferSeconds
        {
            get
            {
                // Whole seconds as an int; the setter does no range check, so a value such as -5
                // is written as "-5" and left for the server to handle.
                string s = Wrapper.GetPropertyValue("PrebufferSeconds");
                int v = 0;
                if (Int32.TryParse(s, out v))
                    return v;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("PrebufferSeconds", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool EdgeStorageEnabled
        {
            get
            {
                // Same bool round trip as RecordingEnabled.
                string s = Wrapper.GetPropertyValue("EdgeStorageEnabled");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("EdgeStorageEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool EdgeStoragePlaybackEnabled
        {
            get
            {
                // Same bool round trip as RecordingEnabled, with false as the fallback.
                string s = Wrapper.GetPropertyValue("EdgeStoragePlaybackEnabled");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("EdgeStoragePlaybackEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool ManualRecordingTimeoutEnabled
        {
            get
            {
                // Same bool round trip as RecordingEnabled.
                string s = Wrapper.GetPropertyValue("ManualRecordingTimeoutEnabled");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("ManualRecordingTimeoutEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int ManualRecordingTimeoutMinutes
        {
            get
            {
                // Minutes as an int; like PrebufferSeconds it is written with InvariantCulture and
                // reads back as 0 when the stored text is not a whole number.
                string s = Wrapper.GetPropertyValue("ManualRecordingTimeoutMinutes");
                int v = 0;
                if (Int32.TryParse(s, out v))
                    return v;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("ManualRecordingTimeoutMinutes", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RecordingStorage
        {
            // Read-only here; the storage is changed through ChangeDeviceRecordingStorage rather
            // than through a setter.
            get { return Wrapper.GetPropertyValue("RecordingStorage"); }
        }

        /// <summary>
        /// Runs the server method with no parameters: the first ExecuteMethod returns an invocation
        /// item, the second runs it, and the returned item is wrapped as a ServerTask. An
        /// ArgumentException from either call is logged under the "Metadata" source and turned into
        /// null; other exceptions reach the caller.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask GetOtherRecordingServersWithMedia()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                // The first call gives back an item for the named method rather than a result; t
                // is then replaced by the outcome of running it.
                t = Wrapper.ExecuteMethod("GetOtherRecordingServersWithMedia");
                t = t.ExecuteMethod("GetOtherRecordingServersWithMedia");
                return new ServerTask(t);
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught; its message is appended to the log text and
                // execution falls through to the null return.
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'GetOtherRecordingServersWithMedia':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Same two-step call as GetOtherRecordingServersWithMedia, but the outcome is wrapped in
        /// ClassCollectionServerTask instead of a plain ServerTask; null on ArgumentException.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ClassCollectionServerTask GetOtherRecordingStoragesWithMedia()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
                t = t.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
                return new ClassCollectionServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'GetOtherRecordingStoragesWithMedia':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Fills the invocation item's startTime and endTime before running it, converting both
        /// DateTimes with TimeConvert.ToGmtString so callers pass DateTime values and the string
        /// form is produced here. The properties must be set between the two ExecuteMethod calls,
        /// since the second call is the one that runs the method.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RetrieveEdgeStorage(DateTime startTime, DateTime endTime)
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("RetrieveEdgeStorage");
                t.SetProperty("startTime", TimeConvert.ToGmtString(startTime));
                t.SetProperty("endTime", TimeConvert.ToGmtString(endTime));
                return new ServerTask(t.ExecuteMethod("RetrieveEdgeStorage"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'RetrieveEdgeStorage':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Stops after the first ExecuteMethod and wraps the invocation item in
        /// RetrieveEdgeStorageServerTask without running it; the overload taking start and end
        /// times does the full set-and-run sequence instead.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RetrieveEdgeStorageServerTask RetrieveEdgeStorage()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("RetrieveEdgeStorage");
                return new RetrieveEdgeStorageServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'RetrieveEdgeStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// No parameters are needed, so the invocation item is run straight away; the returned
        /// ServerTask wraps the outcome, or null if an ArgumentException was logged.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask TruncateStorage()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("TruncateStorage");
                t = t.ExecuteMethod("TruncateStorage");
                return new ServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'TruncateStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Passes itemSelection unchanged as the ItemSelection property before running the method;
        /// the string is not checked here.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask TruncateStorageOnOtherRecordingServer(string itemSelection)
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                t.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(t.ExecuteMethod("TruncateStorageOnOtherRecordingServer"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Like the other parameterless overloads, returns the invocation item in a typed task
        /// object without running it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public TruncateStorageOnOtherRecordingServerServerTask TruncateStorageOnOtherRecordingServer()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                return new TruncateStorageOnOtherRecordingServerServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Sets ItemSelection and moveData, with moveData written by bool.ToString() as "True" or
        /// "False", then runs the method; both properties are set before the second ExecuteMethod
        /// so they take part in the run.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ChangeDeviceRecordingStorage(string itemSelection, bool moveData)
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");
                t.SetProperty("ItemSelection", itemSelection);
                t.SetProperty("moveData", moveData.ToString());
                return new ServerTask(t.ExecuteMethod("ChangeDeviceRecordingStorage"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'ChangeDeviceRecordingStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the unexecuted ChangeDeviceRecordingStorage invocation item in a typed task
        /// object; null on a logged ArgumentException.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeDeviceRecordingStorageServerTask ChangeDeviceRecordingStorage()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");
                return new ChangeDeviceRecordingStorageServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'ChangeDeviceRecordingStorage':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Sets UserPath to the given string before running the method; null on a logged
        /// ArgumentException.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask ChangeSecurityPermissions(string userPath)
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                t.SetProperty("UserPath", userPath);
                return new ServerTask(t.ExecuteMethod("ChangeSecurityPermissions"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'ChangeSecurityPermissions':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the unexecuted ChangeSecurityPermissions invocation item in a typed task object
        /// rather than running it.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeSecurityPermissionsServerTask ChangeSecurityPermissions()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                return new ChangeSecurityPermissionsServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "Metadata", "Unable to call method 'ChangeSecurityPermissions':" + ex.Message);
            }
            return null;
        }
    }



    /// <summary>
    /// Container item that lists metadata device children and adds or removes group members through
    /// the same invocation pattern as Metadata.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MetadataFolder : IConfigurationItem
    {
        public MetadataFolder(ServerId serverId, ConfigurationItem metadataFolder)
            : base(serverId, metadataFolder)
        {
        }

        public MetadataFolder(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        public MetadataFolder(FQID fqid)
            : base(fqid)
        {
        }

        /// <summary>
        /// Builds a fresh List on every read from the children whose ItemType is "Metadata",
        /// skipping other child types; with no such children the result is an empty list, never
        /// null. Adding to or removing from the returned list does not touch the item.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ICollection<Metadata> Metadatas
        {
            get
            {
                ConfigurationItem[] childs = Wrapper.Children();
                List<Metadata> l = new List<Metadata>();
                foreach (ConfigurationItem child in childs)
                {
                    if (child.ItemType == "Metadata")
                        l.Add(new Metadata(ServerId, child));
                }
                return l;
            }
        }

        /// <summary>
        /// Sets ItemSelection and runs AddDeviceGroupMember; failures are logged under
        /// "MetadataFolder" rather than "Metadata", so log entries name this class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask AddDeviceGroupMember(string itemSelection)
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                t.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(t.ExecuteMethod("AddDeviceGroupMember"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "MetadataFolder", "Unable to call method 'AddDeviceGroupMember':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the unexecuted AddDeviceGroupMember invocation item in a typed task object; null
        /// on a logged ArgumentException.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public AddDeviceGroupMemberServerTask AddDeviceGroupMember()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("AddDeviceGroupMember");
                return new AddDeviceGroupMemberServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "MetadataFolder", "Unable to call method 'AddDeviceGroupMember':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Mirror of AddDeviceGroupMember: ItemSelection is set, the method is run and its outcome
        /// wrapped as a ServerTask, or null after a logged ArgumentException.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveDeviceGroupMember(string itemSelection)
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                t.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(t.ExecuteMethod("RemoveDeviceGroupMember"));
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "MetadataFolder", "Unable to call method 'RemoveDeviceGroupMember':" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the unexecuted RemoveDeviceGroupMember invocation item in a typed task object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveDeviceGroupMemberServerTask RemoveDeviceGroupMember()
        {
            ConfigurationApiItemWrapper t;
            try
            {
                t = Wrapper.ExecuteMethod("RemoveDeviceGroupMember");
                return new RemoveDeviceGroupMemberServerTask(t);
            }
            catch (ArgumentException ex)
            {
                EnvironmentManager.Instance.Log(false, "MetadataFolder", "Unable to call method 'RemoveDeviceGroupMember':" + ex.Message);
            }
            return null;
        }

    }

    /// <summary>
    /// Group item exposing its MetadataFolder and MetadataGroupFolder children and three read-only
    /// values; it has no setters and no server methods, so nothing in this class sets IsDirty.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MetadataGroup : IConfigurationItem
    {
        public MetadataGroup(ServerId serverId, ConfigurationItem metadataGroup)
            : base(serverId, metadataGroup)
        {
        }

        public MetadataGroup(ServerId serverId, string path)
            : base(serverId, path)
        {
        }

        public MetadataGroup(FQID fqid)
            : base(fqid)
        {
        }
        /// <summary>
        /// First child with ItemType "MetadataFolder", or null; the children are fetched again on
        /// every read.
        /// </summary>
        public MetadataFolder MetadataFolder
        {
            get
            {
                ConfigurationItem[] childs = Wrapper.Children();
                foreach (ConfigurationItem child in childs)
                {
                    if (child.ItemType == "MetadataFolder")
                        return new MetadataFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// First child with ItemType "MetadataGroupFolder", or null; a new wrapper is built on
        /// every read.
        /// </summary>
        public MetadataGroupFolder MetadataGroupFolder
        {
            get
            {
                ConfigurationItem[] childs = Wrapper.Children();
                foreach (ConfigurationItem child in childs)
                {
                    if (child.ItemType == "MetadataGroupFolder")
                        return new MetadataGroupFolder(ServerId, child);
                }
                return null;
            }
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get { return Wrapper.GetPropertyValue("Id"); }
        }
        /// <summary>
        /// Same parse as Metadata.LastModified, returning DateTime.MinValue when the stored text is
        /// not a date.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                string s = Wrapper.GetPropertyValue("LastModified");
                DateTime v;
                if (DateTime.TryParse(s, out v))
                    return v;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Read-only flag; stored text other than a true or false value, including an empty string,
        /// reads as false.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool BuiltIn
        {
            get
            {
                string s = Wrapper.GetPropertyValue("BuiltIn");
                bool v = false;
                if (Boolean.TryParse(s, out v))
                    return v;
                return false;
            }
        }
    }
}
