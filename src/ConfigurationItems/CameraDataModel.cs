using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VideoOS.Platform.Client;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Represents a device/plugin of kind Hardware and type Camera <br />
    /// IConfigurationItem.SetProperty etc. relevant property keys:<br />
    /// Settings:<br />
    /// - Enabled (bool)<br />
    /// Info:<br />
    /// - Id (string)<br />
    /// - Channel (int)<br />
    /// - CreatedDate (DateTime)<br />
    /// - LastModified (DateTime)<br />
    /// - GisPoint (editable string)<br />
    /// - ShortName (editable string)<br />
    /// - Icon (int)<br />
    /// - CoverageDirection (double)<br />
    /// - CoverageDepth (double)<br />
    /// - CoverageFieldOfView (double)<br />
    /// - RecordingFramerate (double)<br />
    /// - RecordKeyframesOnly (bool)<br />
    /// - RecordOnRelatedDevices (bool)<br />
    /// - RecordingEnabled (bool)<br />
    /// - PrebufferEnabled (bool)<br />
    /// - PrebufferInMemory (bool)<br />
    /// - PrebufferSeconds (int)<br />
    /// - EdgeStorageEnabled (bool)<br />
    /// - EdgeStoragePlaybackEnabled (bool)<br />
    /// - ManualRecordingTimeoutEnabled (bool)<br />
    /// - ManualRecordingTimeoutMinutes (int)<br />
    /// - RecordingStorage (string, readonly)<br />
    /// Methods:<br />
    /// - GetOtherRecordingServersWithMedia() returns ServerTask<br />
    /// - GetOtherRecordingStoragesWithMedia() returns ClassCollectionServerTask<br />
    /// - RetrieveEdgeStorage(DateTime startTime, DateTime endTime) returns ServerTask<br />
    /// - TruncateStorage() returns ServerTask<br />
    /// - TruncateStorageOnOtherRecordingServer(string itemSelection) returns ServerTask<br />
    /// - ChangeDeviceRecordingStorage(string itemSelection, bool moveData) returns ServerTask<br />
    /// - ChangeSecurityPermissions(string userPath) returns ServerTask<br />
    /// Procedures with input:<br />
    /// - RetrieveEdgeStorage <see cref="RetrieveEdgeStorageServerTask"/><br />
    /// - TruncateStorageOnOtherRecordingServer <see cref="TruncateStorageOnOtherRecordingServerServerTask"/><br />
    /// - ChangeDeviceRecordingStorage <see cref="ChangeDeviceRecordingStorageServerTask"/><br />
    /// - ChangeSecurityPermissions <see cref="ChangeSecurityPermissionsServerTask"/><br />
    /// Child objects (folders):<br />
    /// - StreamFolder <see cref="StreamFolder"/><br />
    /// - DeviceDriverSettingsFolder <see cref="DeviceDriverSettingsFolder"/><br />
    /// - MotionDetectionFolder <see cref="MotionDetectionFolder"/><br />
    /// - PtzPresetFolder <see cref="PtzPresetFolder"/><br />
    /// - PrivacyProtectionFolder <see cref="PrivacyProtectionFolder"/><br />
    /// - ClientSettingsFolder <see cref="ClientSettingsFolder"/><br />
    /// - CustomPropertiesFolder <see cref="CustomPropertiesFolder"/><br />
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class Camera : IConfigurationItem
    {
        /// <summary>
        /// Three entry points share one base: an already fetched configuration item, a
        /// configuration path, or an FQID. Which server is contacted comes from the ServerId or
        /// FQID given.
        /// </summary>
        public Camera(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem camera) : base(serverId, camera)
        {   }
        public Camera(ServerId serverId, string path) : base(serverId, path)
        {   }
        public Camera(FQID fqid) :base(fqid)
        {   }
        /// <summary>
        /// ClientSettingsFolder
        /// <para>configuration object: <see cref="ClientSettingsFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="ClientSettingsFolder"/> points to a ClientSettingsFolder item</returns>
        public ClientSettingsFolder ClientSettingsFolder
        {
            get
            {
                // Children() is called on every access and the first child whose ItemType matches
                // wins. Null means no such child. Each read builds a new folder object, so two
                // reads never return the same instance. Hold on to the result instead of reading
                // the property repeatedly. The six folder properties below follow the same rule.
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    // ItemType is compared with ordinal, case-sensitive string equality, so the
                    // text must match the server's type name exactly.
                    if (child.ItemType == "ClientSettingsFolder")
                        return new ClientSettingsFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// CustomPropertiesFolder
        /// <para>configuration object: <see cref="CustomPropertiesFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="CustomPropertiesFolder"/> points to a CustomPropertiesFolder item</returns>
        public CustomPropertiesFolder CustomPropertiesFolder
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "CustomPropertiesFolder")
                        return new CustomPropertiesFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// DeviceDriverSettingsFolder
        /// <para>configuration object: <see cref="DeviceDriverSettingsFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="DeviceDriverSettingsFolder"/> points to a DeviceDriverSettingsFolder item</returns>
        public DeviceDriverSettingsFolder DeviceDriverSettingsFolder
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "DeviceDriverSettingsFolder")
                        return new DeviceDriverSettingsFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// MotionDetectionFolder
        /// <para>configuration object: <see cref="MotionDetectionFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="MotionDetectionFolder"/> points to a MotionDetectionFolder item</returns>
        public MotionDetectionFolder MotionDetectionFolder
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "MotionDetectionFolder")
                        return new MotionDetectionFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// PrivacyProtectionFolder
        /// <para>configuration object: <see cref="PrivacyProtectionFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="PrivacyProtectionFolder"/> points to a PrivacyProtectionFolder item</returns>
        public PrivacyProtectionFolder PrivacyProtectionFolder
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "PrivacyProtectionFolder")
                        return new PrivacyProtectionFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// PtzPresetFolder
        /// <para>configuration object: <see cref="PtzPresetFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="PtzPresetFolder"/> points to a PtzPresetFolder item</returns>
        public PtzPresetFolder PtzPresetFolder
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "PtzPresetFolder")
                        return new PtzPresetFolder(ServerId, child);
                }
                return null;
            }
        }
        /// <summary>
        /// StreamFolder
        /// <para>configuration object: <see cref="StreamFolder"/>.</para>
        /// </summary>
        /// <returns>If not null, <see cref="StreamFolder"/> points to a StreamFolder item</returns>
        public StreamFolder StreamFolder
        {
            get
            {
                VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] children = Wrapper.Children();
                foreach (VideoOS.ConfigurationApi.ClientService.ConfigurationItem child in children)
                {
                    if (child.ItemType == "StreamFolder")
                        return new StreamFolder(ServerId, child);
                }
                return null;
            }
        }

        /// <summary>
        /// Enabled
        /// </summary>
        /// <returns>If not null, <see cref="Enabled"/> points to a Enabled item</returns>
        public bool Enabled
        {
            set
            {
                // Enabled is written on EnableProperty of the underlying item, not through
                // SetPropertyValue like the other settings. It has no string form and no parse
                // fallback.
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                // Every setter in this file flags the wrapper dirty right after writing. A new
                // setter that skips this leaves its change unflagged.
                Wrapper.IsDirty = true;
            }
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
        }
        /// <summary>
        /// Id
        /// <para>kind: Info type: String.</para>
        /// </summary>
        /// <returns>If not null, <see cref="Id"/> points to a Id item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id { get { return Wrapper.GetPropertyValue("Id"); } }
        /// <summary>
        /// Channel
        /// <para>kind: Info type: Integer.</para>
        /// </summary>
        /// <returns>If not null, <see cref="Channel"/> points to a Channel item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Channel
        {
            get 
            { 
                string strChannel = Wrapper.GetPropertyValue("Channel"); 
                int val;
                // A missing or non-numeric value reads as 0, which cannot be told apart from a
                // stored 0.
                if (Int32.TryParse(strChannel, out val))
                    return val;
                return 0;
            }
        }
        /// <summary>
        /// CreatedDate
        /// <para>kind: Info type: DateTime.</para>
        /// </summary>
        /// <returns>If not null, <see cref="CreatedDate"/> points to a CreatedDate item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get 
            { 
                string strCreatedDate = Wrapper.GetPropertyValue("CreatedDate"); 
                DateTime val;
                // DateTime.TryParse uses the current culture. A missing or unreadable date comes
                // back as DateTime.MinValue rather than throwing.
                if (DateTime.TryParse(strCreatedDate, out val))
                    return val;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// LastModified
        /// <para>kind: Info type: DateTime.</para>
        /// </summary>
        /// <returns>If not null, <see cref="LastModified"/> points to a LastModified item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get 
            { 
                string strLastModified = Wrapper.GetPropertyValue("LastModified"); 
                DateTime val;
                if (DateTime.TryParse(strLastModified, out val))
                    return val;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// GisPoint
        /// <para>Editable. kind: Info type: String.</para>
        /// </summary>
        /// <returns>If not null, <see cref="GisPoint"/> points to a GisPoint item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GisPoint
        {
            set
            {
                Wrapper.SetPropertyValue("GisPoint", value);
                Wrapper.IsDirty = true;
            }
            // Returns the stored text as is. No format is checked on read or write.
            get { return Wrapper.GetPropertyValue("GisPoint"); }
        }
        /// <summary>
        /// ShortName
        /// <para>Editable. kind: Info type: String.</para>
        /// </summary>
        /// <returns>If not null, <see cref="ShortName"/> points to a ShortName item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ShortName
        {
            set
            {
                Wrapper.SetPropertyValue("ShortName", value);
                Wrapper.IsDirty = true;
            }
            get { return Wrapper.GetPropertyValue("ShortName"); }
        }
        /// <summary>
        /// Icon
        /// <para>Editable. kind: Info type: Integer.</para>
        /// </summary>
        /// <returns>If not null, <see cref="Icon"/> points to a Icon item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Icon
        {
            set
            {
                // Written with InvariantCulture so the getter's Int32.TryParse reads plain digits
                // back. Non-numeric stored text reads as 0.
                Wrapper.SetPropertyValue("Icon", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strIcon = Wrapper.GetPropertyValue("Icon"); 
                int val;
                if (Int32.TryParse(strIcon, out val))
                    return val;
                return 0;
            }
        }
        /// <summary>
        /// CoverageDirection
        /// <para>Editable. kind: Info type: Double.</para>
        /// </summary>
        /// <returns>If not null, <see cref="CoverageDirection"/> points to a CoverageDirection item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDirection
        {
            set
            {
                // InvariantCulture keeps the decimal point as "." so the getter's invariant parse
                // reads it back. With a culture that writes "12,5", the invariant parse with
                // NumberStyles.Any would read 125.
                Wrapper.SetPropertyValue("CoverageDirection", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strCoverageDirection = Wrapper.GetPropertyValue("CoverageDirection"); 
                double val;
                // Written and parsed with InvariantCulture, so "12.5" round-trips whatever the
                // thread culture is. NumberStyles.Any also accepts group separators, so "1,000.5"
                // parses to 1000.5. Unparseable text reads as 0.0.
                if (Double.TryParse(strCoverageDirection, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                    return val;
                return 0.0;
            }
        }
        /// <summary>
        /// CoverageDepth
        /// <para>Editable. kind: Info type: Double.</para>
        /// </summary>
        /// <returns>If not null, <see cref="CoverageDepth"/> points to a CoverageDepth item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDepth
        {
            set
            {
                Wrapper.SetPropertyValue("CoverageDepth", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strCoverageDepth = Wrapper.GetPropertyValue("CoverageDepth"); 
                double val;
                if (Double.TryParse(strCoverageDepth, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                    return val;
                return 0.0;
            }
        }
        /// <summary>
        /// CoverageFieldOfView
        /// <para>Editable. kind: Info type: Double.</para>
        /// </summary>
        /// <returns>If not null, <see cref="CoverageFieldOfView"/> points to a CoverageFieldOfView item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageFieldOfView
        {
            set
            {
                Wrapper.SetPropertyValue("CoverageFieldOfView", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strCoverageFieldOfView = Wrapper.GetPropertyValue("CoverageFieldOfView"); 
                double val;
                if (Double.TryParse(strCoverageFieldOfView, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                    return val;
                return 0.0;
            }
        }
        /// <summary>
        /// RecordingFramerate
        /// <para>Editable. kind: Info type: Double.</para>
        /// </summary>
        /// <returns>If not null, <see cref="RecordingFramerate"/> points to a RecordingFramerate item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double RecordingFramerate
        {
            set
            {
                Wrapper.SetPropertyValue("RecordingFramerate", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strRecordingFramerate = Wrapper.GetPropertyValue("RecordingFramerate"); 
                double val;
                if (Double.TryParse(strRecordingFramerate, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                    return val;
                return 0.0;
            }
        }
        /// <summary>
        /// RecordKeyframesOnly
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="RecordKeyframesOnly"/> points to a RecordKeyframesOnly item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool RecordKeyframesOnly
        {
            set
            {
                // bool.ToString() writes "True" or "False". The getter's Boolean.TryParse accepts
                // these case-insensitively, so a value written here always reads back the same.
                // The same pairing is used by every bool property below.
                Wrapper.SetPropertyValue("RecordKeyframesOnly", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strRecordKeyframesOnly = Wrapper.GetPropertyValue("RecordKeyframesOnly"); 
                bool val;
                // Any stored text other than true/false in some casing, including null or empty,
                // reads as false. It cannot be told apart from a stored false.
                if (Boolean.TryParse(strRecordKeyframesOnly, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// RecordOnRelatedDevices
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="RecordOnRelatedDevices"/> points to a RecordOnRelatedDevices item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool RecordOnRelatedDevices
        {
            set
            {
                Wrapper.SetPropertyValue("RecordOnRelatedDevices", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strRecordOnRelatedDevices = Wrapper.GetPropertyValue("RecordOnRelatedDevices"); 
                bool val;
                if (Boolean.TryParse(strRecordOnRelatedDevices, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// RecordingEnabled
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="RecordingEnabled"/> points to a RecordingEnabled item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool RecordingEnabled
        {
            set
            {
                Wrapper.SetPropertyValue("RecordingEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strRecordingEnabled = Wrapper.GetPropertyValue("RecordingEnabled"); 
                bool val;
                if (Boolean.TryParse(strRecordingEnabled, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// PrebufferEnabled
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="PrebufferEnabled"/> points to a PrebufferEnabled item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool PrebufferEnabled
        {
            set
            {
                Wrapper.SetPropertyValue("PrebufferEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strPrebufferEnabled = Wrapper.GetPropertyValue("PrebufferEnabled"); 
                bool val;
                if (Boolean.TryParse(strPrebufferEnabled, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// PrebufferInMemory
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="PrebufferInMemory"/> points to a PrebufferInMemory item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool PrebufferInMemory
        {
            set
            {
                Wrapper.SetPropertyValue("PrebufferInMemory", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strPrebufferInMemory = Wrapper.GetPropertyValue("PrebufferInMemory"); 
                bool val;
                if (Boolean.TryParse(strPrebufferInMemory, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// PrebufferSeconds
        /// <para>Editable. kind: Info type: Integer.</para>
        /// </summary>
        /// <returns>If not null, <see cref="PrebufferSeconds"/> points to a PrebufferSeconds item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int PrebufferSeconds
        {
            set
            {
                // No range check is made here. Any int, including 0 or a negative, is written as
                // invariant text, such as "-5", and left for the server to accept or reject.
                Wrapper.SetPropertyValue("PrebufferSeconds", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strPrebufferSeconds = Wrapper.GetPropertyValue("PrebufferSeconds"); 
                int val;
                // Int32.TryParse here uses the current culture while the setter writes invariant
                // text. Plain digits like "3" read the same either way. A missing value reads as
                // 0.
                if (Int32.TryParse(strPrebufferSeconds, out val))
                    return val;
                return 0;
            }
        }
        /// <summary>
        /// EdgeStorageEnabled
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="EdgeStorageEnabled"/> points to a EdgeStorageEnabled item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool EdgeStorageEnabled
        {
            set
            {
                Wrapper.SetPropertyValue("EdgeStorageEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strEdgeStorageEnabled = Wrapper.GetPropertyValue("EdgeStorageEnabled"); 
                bool val;
                if (Boolean.TryParse(strEdgeStorageEnabled, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// EdgeStoragePlaybackEnabled
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="EdgeStoragePlaybackEnabled"/> points to a EdgeStoragePlaybackEnabled item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool EdgeStoragePlaybackEnabled
        {
            set
            {
                Wrapper.SetPropertyValue("EdgeStoragePlaybackEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strEdgeStoragePlaybackEnabled = Wrapper.GetPropertyValue("EdgeStoragePlaybackEnabled"); 
                bool val;
                if (Boolean.TryParse(strEdgeStoragePlaybackEnabled, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// ManualRecordingTimeoutEnabled
        /// <para>Editable. kind: Info type: Boolean.</para>
        /// </summary>
        /// <returns>If not null, <see cref="ManualRecordingTimeoutEnabled"/> points to a ManualRecordingTimeoutEnabled item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool ManualRecordingTimeoutEnabled
        {
            set
            {
                Wrapper.SetPropertyValue("ManualRecordingTimeoutEnabled", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strManualRecordingTimeoutEnabled = Wrapper.GetPropertyValue("ManualRecordingTimeoutEnabled"); 
                bool val;
                if (Boolean.TryParse(strManualRecordingTimeoutEnabled, out val))
                    return val;
                return false;
            }
        }
        /// <summary>
        /// ManualRecordingTimeoutMinutes
        /// <para>Editable. kind: Info type: Integer.</para>
        /// </summary>
        /// <returns>If not null, <see cref="ManualRecordingTimeoutMinutes"/> points to a ManualRecordingTimeoutMinutes item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int ManualRecordingTimeoutMinutes
        {
            set
            {
                // The value is in minutes as the name states, written with InvariantCulture. No
                // lower or upper bound is applied here.
                Wrapper.SetPropertyValue("ManualRecordingTimeoutMinutes", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strManualRecordingTimeoutMinutes = Wrapper.GetPropertyValue("ManualRecordingTimeoutMinutes"); 
                int val;
                if (Int32.TryParse(strManualRecordingTimeoutMinutes, out val))
                    return val;
                return 0;
            }
        }
        /// <summary>
        /// RecordingStorage
        /// <para>Readonly. kind: Info type: String.</para>
        /// </summary>
        /// <returns>If not null, <see cref="RecordingStorage"/> points to a RecordingStorage item</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string RecordingStorage { get { return Wrapper.GetPropertyValue("RecordingStorage"); } }


        /// <summary>
        /// Method: GetOtherRecordingServersWithMedia<see cref="ServerTask"/>
        /// <para>method GetOtherRecordingServersWithMedia (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <returns><see cref="ServerTask"/>A <see cref="ServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask GetOtherRecordingServersWithMedia()
        {
            try
            {
                // The first ExecuteMethod call returns a wrapper for the method run, and only the
                // second call, made on that returned wrapper, runs it on the server. Dropping
                // either call gives back a task that never started, or a wrapper that is not a
                // task result.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("GetOtherRecordingServersWithMedia");
                taskApiWrapper = taskApiWrapper.ExecuteMethod("GetOtherRecordingServersWithMedia");
                return new ServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                // Only ArgumentException is caught and logged, and the method then returns null.
                // Callers must check for null. Any other exception type from ExecuteMethod or
                // SetProperty propagates unchanged. The same rule holds for every task-starting
                // method in this class.
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'GetOtherRecordingServersWithMedia':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: GetOtherRecordingStoragesWithMedia<see cref="ClassCollectionServerTask"/>
        /// <para>method GetOtherRecordingStoragesWithMedia (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <returns><see cref="ClassCollectionServerTask"/>A <see cref="ClassCollectionServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ClassCollectionServerTask GetOtherRecordingStoragesWithMedia()
        {
            try
            {
                // This is the only method here that returns a ClassCollectionServerTask instead of
                // a plain ServerTask. The two-step call is the same as in the other methods.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
                taskApiWrapper = taskApiWrapper.ExecuteMethod("GetOtherRecordingStoragesWithMedia");
                return new ClassCollectionServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'GetOtherRecordingStoragesWithMedia':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: RetrieveEdgeStorage<see cref="ServerTask"/>
        /// <para>method RetrieveEdgeStorage (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <returns><see cref="ServerTask"/>A <see cref="ServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask RetrieveEdgeStorage(DateTime startTime, DateTime endTime)
        {
            try
            {
                // Inputs must be set on the wrapper from the first call and before the second
                // call. Properties set after the second ExecuteMethod are not part of the run that
                // call started.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("RetrieveEdgeStorage");
                // The keys "startTime" and "endTime" are lowercase, unlike "ItemSelection" and
                // "UserPath" in the other methods. They must match the server's parameter names
                // exactly, so don't normalise their case.
                taskApiWrapper.SetProperty("startTime", TimeConvert.ToGmtString(startTime));
                taskApiWrapper.SetProperty("endTime", TimeConvert.ToGmtString(endTime));
                return new ServerTask(taskApiWrapper.ExecuteMethod("RetrieveEdgeStorage"));
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'RetrieveEdgeStorage':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: RetrieveEdgeStorage<see cref="RetrieveEdgeStorageServerTask"/>
        /// <para>procedure RetrieveEdgeStorage.</para>
        /// <para><b>Valid only after .Init() has been called (except for static procedures).</b></para>
        /// </summary>
        /// <returns><see cref="RetrieveEdgeStorageServerTask"/>A <see cref="RetrieveEdgeStorageServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public RetrieveEdgeStorageServerTask RetrieveEdgeStorage()
        {
            try
            {
                // This overload makes only the first call and hands back a task that still holds
                // unset inputs. Nothing runs until the caller sets StartTime and EndTime and calls
                // Execute on it.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("RetrieveEdgeStorage");
                return new RetrieveEdgeStorageServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'RetrieveEdgeStorage':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: TruncateStorage<see cref="ServerTask"/>
        /// <para>method TruncateStorage (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <returns><see cref="ServerTask"/>A <see cref="ServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask TruncateStorage()
        {
            try
            {
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("TruncateStorage");
                // TruncateStorage takes no inputs, so the second call follows the first directly.
                // The task starts as soon as this method runs.
                taskApiWrapper = taskApiWrapper.ExecuteMethod("TruncateStorage");
                return new ServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'TruncateStorage':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: TruncateStorageOnOtherRecordingServer<see cref="ServerTask"/>
        /// <para>method TruncateStorageOnOtherRecordingServer (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <param name="itemSelection">Input parameter</param>
        /// <returns><see cref="ServerTask"/>A <see cref="ServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask TruncateStorageOnOtherRecordingServer(string itemSelection)
        {
            try
            {
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                // itemSelection is passed through unchecked. Valid choices are the ones exposed by
                // TruncateStorageOnOtherRecordingServerServerTask.ItemSelectionValues.
                taskApiWrapper.SetProperty("ItemSelection", itemSelection);
                return new ServerTask(taskApiWrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer"));
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: TruncateStorageOnOtherRecordingServer<see cref="TruncateStorageOnOtherRecordingServerServerTask"/>
        /// <para>procedure TruncateStorageOnOtherRecordingServer.</para>
        /// <para><b>Valid only after .Init() has been called (except for static procedures).</b></para>
        /// </summary>
        /// <returns><see cref="TruncateStorageOnOtherRecordingServerServerTask"/>A <see cref="TruncateStorageOnOtherRecordingServerServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public TruncateStorageOnOtherRecordingServerServerTask TruncateStorageOnOtherRecordingServer()
        {
            try
            {
                // Only the first step is taken here. Set ItemSelection on the returned task and
                // call Execute to run it.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer");
                return new TruncateStorageOnOtherRecordingServerServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'TruncateStorageOnOtherRecordingServer':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: ChangeDeviceRecordingStorage<see cref="ServerTask"/>
        /// <para>method ChangeDeviceRecordingStorage (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <param name="itemSelection">Input parameter</param>
        /// <param name="moveData">Input parameter</param>
        /// <returns><see cref="ServerTask"/>A <see cref="ServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask ChangeDeviceRecordingStorage(string itemSelection, bool moveData)
        {
            try
            {
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");
                // itemSelection is sent as given. Use
                // ChangeDeviceRecordingStorageServerTask.ItemSelectionValues to find the accepted
                // values.
                taskApiWrapper.SetProperty("ItemSelection", itemSelection);
                // The key is "moveData" in lowercase. bool.ToString() always yields "True" or
                // "False" regardless of culture, and that is the text the server receives.
                taskApiWrapper.SetProperty("moveData", moveData.ToString());
                return new ServerTask(taskApiWrapper.ExecuteMethod("ChangeDeviceRecordingStorage"));
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'ChangeDeviceRecordingStorage':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: ChangeDeviceRecordingStorage<see cref="ChangeDeviceRecordingStorageServerTask"/>
        /// <para>procedure ChangeDeviceRecordingStorage.</para>
        /// <para><b>Valid only after .Init() has been called (except for static procedures).</b></para>
        /// </summary>
        /// <returns><see cref="ChangeDeviceRecordingStorageServerTask"/>A <see cref="ChangeDeviceRecordingStorageServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeDeviceRecordingStorageServerTask ChangeDeviceRecordingStorage()
        {
            try
            {
                // Only the first step is taken here. ItemSelection and MoveData are set on the
                // returned task, and its Execute makes the second call.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage");
                return new ChangeDeviceRecordingStorageServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'ChangeDeviceRecordingStorage':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: ChangeSecurityPermissions<see cref="ServerTask"/>
        /// <para>method ChangeSecurityPermissions (POST).</para>
        /// <para><b>Valid only after .Init() has been called (except for static methods).</b></para>
        /// </summary>
        /// <param name="userPath">Input parameter</param>
        /// <returns><see cref="ServerTask"/>A <see cref="ServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ChangeSecurityPermissions(string userPath)
        {
            try
            {
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                // userPath is sent unchecked under the key "UserPath".
                taskApiWrapper.SetProperty("UserPath", userPath);
                return new ServerTask(taskApiWrapper.ExecuteMethod("ChangeSecurityPermissions"));
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'ChangeSecurityPermissions':" + exc.Message);
            }
            return null;
        }
        /// <summary>
        /// Method: ChangeSecurityPermissions<see cref="ChangeSecurityPermissionsServerTask"/>
        /// <para>procedure ChangeSecurityPermissions.</para>
        /// <para><b>Valid only after .Init() has been called (except for static procedures).</b></para>
        /// </summary>
        /// <returns><see cref="ChangeSecurityPermissionsServerTask"/>A <see cref="ChangeSecurityPermissionsServerTask"/> instance</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeSecurityPermissionsServerTask ChangeSecurityPermissions()
        {
            try
            {
                // Only the first step is taken here. Set UserPath on the returned task and call
                // Execute to run it.
                ConfigurationApiItemWrapper taskApiWrapper = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                return new ChangeSecurityPermissionsServerTask(taskApiWrapper);
            }
            catch (ArgumentException exc)
            {
                EnvironmentManager.Instance.Log(false, "Camera", "Unable to call method 'ChangeSecurityPermissions':" + exc.Message);
            }
            return null;
        }
    }
    /// <summary>
    /// procedure RetrieveEdgeStorage
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RetrieveEdgeStorageServerTask : ServerTask
    {
        /// <summary>
        /// Created only by Camera.RetrieveEdgeStorage() from the first-step wrapper. Execute makes
        /// the second ExecuteMethod call, so StartTime and EndTime must be set before Execute. Each
        /// Execute call returns a new ServerTask, and it is not wrapped in a try/catch, so an
        /// ArgumentException reaches the caller instead of becoming null.
        /// </summary>
        internal RetrieveEdgeStorageServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        { }
        /// <summary>
        /// Method: Execute ServerTask
        /// <para>method RetrieveEdgeStorage (POST).</para>
        /// </summary>
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("RetrieveEdgeStorage"));
        /// <summary>
        /// Procedure input property StartTime<see cref="System.DateTime"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime StartTime 
        {
            set
            {
                // Written through TimeConvert.ToGmtString with the same "startTime" key as the
                // two-argument Camera.RetrieveEdgeStorage, so both paths send the time in one
                // form.
                Wrapper.SetPropertyValue("startTime", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strStartTime = Wrapper.GetPropertyValue("startTime"); 
                DateTime val;
                // Read back with DateTime.TryParse in the current culture. A missing or
                // unparseable value reads as DateTime.MinValue, not as an error, so MinValue means
                // "not set or not readable".
                if (DateTime.TryParse(strStartTime, out val))
                    return val;
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Procedure input property EndTime<see cref="System.DateTime"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime EndTime 
        {
            set
            {
                Wrapper.SetPropertyValue("endTime", TimeConvert.ToGmtString(value));
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strEndTime = Wrapper.GetPropertyValue("endTime"); 
                DateTime val;
                if (DateTime.TryParse(strEndTime, out val))
                    return val;
                return DateTime.MinValue;
            }
        }
    }
    /// <summary>
    /// procedure TruncateStorageOnOtherRecordingServer
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TruncateStorageOnOtherRecordingServerServerTask : ServerTask
    {
        /// <summary>
        /// Built only by Camera.TruncateStorageOnOtherRecordingServer() from the first-step
        /// wrapper. ItemSelection must be set before Execute, which makes the second ExecuteMethod
        /// call and lets an ArgumentException propagate.
        /// </summary>
        internal TruncateStorageOnOtherRecordingServerServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        { }
        /// <summary>
        /// Method: Execute ServerTask
        /// <para>method TruncateStorageOnOtherRecordingServer (POST).</para>
        /// </summary>
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("TruncateStorageOnOtherRecordingServer"));
        /// <summary>
        /// Procedure input property ItemSelection<see cref="String"/>
        /// </summary>
        public Dictionary<string,string> ItemSelectionValues => Wrapper.GetEnumValues("ItemSelection");

        /// <summary>
        /// Procedure input property ItemSelection<see cref="System.String"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection 
        {
            set
            {
                // The value is stored as given with no check against ItemSelectionValues. That
                // list is fetched again on every read, since it is an expression-bodied property.
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
            get { return Wrapper.GetPropertyValue("ItemSelection"); }
        }
    }
    /// <summary>
    /// procedure ChangeDeviceRecordingStorage
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ChangeDeviceRecordingStorageServerTask : ServerTask
    {
        /// <summary>
        /// Built only by Camera.ChangeDeviceRecordingStorage() from the first-step wrapper.
        /// ItemSelection and MoveData must be set before Execute, because Execute makes the second
        /// call. An unset MoveData reads as false.
        /// </summary>
        internal ChangeDeviceRecordingStorageServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        { }
        /// <summary>
        /// Method: Execute ServerTask
        /// <para>method ChangeDeviceRecordingStorage (POST).</para>
        /// </summary>
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("ChangeDeviceRecordingStorage"));
        /// <summary>
        /// Procedure input property ItemSelection<see cref="String"/>
        /// </summary>
        public Dictionary<string,string> ItemSelectionValues => Wrapper.GetEnumValues("ItemSelection");

        /// <summary>
        /// Procedure input property ItemSelection<see cref="System.String"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection 
        {
            set
            {
                // The value is stored as given with no check against ItemSelectionValues. A value
                // outside that list is only caught, if at all, by the server on Execute.
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
            get { return Wrapper.GetPropertyValue("ItemSelection"); }
        }
        /// <summary>
        /// Procedure input property MoveData<see cref="System.Boolean"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool MoveData 
        {
            set
            {
                // Same "moveData" key and "True"/"False" text as
                // Camera.ChangeDeviceRecordingStorage(string, bool). The getter's Boolean.TryParse
                // accepts either case, so the value round-trips. Anything else reads back as
                // false.
                Wrapper.SetPropertyValue("moveData", value.ToString());
                Wrapper.IsDirty = true;
            }
            get 
            { 
                string strMoveData = Wrapper.GetPropertyValue("moveData"); 
                bool val;
                if (Boolean.TryParse(strMoveData, out val))
                    return val;
                return false;
            }
        }
    }
    /// <summary>
    /// procedure ChangeSecurityPermissions
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ChangeSecurityPermissionsServerTask : ServerTask
    {
        /// <summary>
        /// Built only by Camera.ChangeSecurityPermissions() from the first-step wrapper. UserPath
        /// must be set before Execute makes the second call.
        /// </summary>
        internal ChangeSecurityPermissionsServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        { }
        /// <summary>
        /// Method: Execute ServerTask
        /// <para>method ChangeSecurityPermissions (POST).</para>
        /// </summary>
        public ServerTask Execute() => new ServerTask(Wrapper.ExecuteMethod("ChangeSecurityPermissions"));
        /// <summary>
        /// Procedure input property UserPath<see cref="System.String"/>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string UserPath 
        {
            set
            {
                // The value is stored as given. Null or empty is not rejected here.
                Wrapper.SetPropertyValue("UserPath", value);
                Wrapper.IsDirty = true;
            }
            get { return Wrapper.GetPropertyValue("UserPath"); }
        }
    }
}
