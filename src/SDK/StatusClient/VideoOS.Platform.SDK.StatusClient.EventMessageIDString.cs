using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VideoOS.Platform.SDK.StatusClient
{
    /// <summary>
    /// A static helper class that contains string consts for the event ids.
    /// <para/>
    /// Event IDs appears in XProtect Event Server as MessageIds in its 
    /// </summary>
    public static class BaseEventMessageId
    {
        #region event message id String

        //Events from the /Event/ page in the management client
        /// <summary>
        /// Event occurs when the Management Client user starts to control a PTZ camera manually.
        /// </summary>
        public const string PtzManualSessionStarted = "Ptz Manual Session Started";
        /// <summary>
        /// Event occurs when Management Client user finish controlling a PTZ camera manually.
        /// </summary>
        public const string PtzManualSessionStopped = "Ptz Manual Session Stopped";
        /// <summary>
        /// An external source has requested a live feed from a specific camera.
        /// </summary>
        public const string LiveClientFeedRequested = "Live Client Feed Requested";
        /// <summary>
        /// An external source stopped reading a live feed from a specific camera
        /// </summary>
        public const string LiveClientFeedTerminated = "Live Client Feed Terminated";
        /// <summary>
        /// Event occurs when motion has been detected.
        /// <para/>
        /// In the Management Client, you can decide whether a camera or microphone or another type of device should start the motion event.
        /// </summary>
        public const string MotionStarted = "Motion Detected";
        /// <summary>
        /// Event occurs when motion has stopped being detected. In XProtect Event Server, this motion stop is shown with an orange car image.
        /// </summary>
        public const string MotionStopped = "Motion Stopped";
        /// <summary>
        /// Event occurs when a reference to a specified bookmark is requested by an external application.
        /// </summary>
        public const string BookmarkReferenceRequested = "Bookmark Reference Requested";
        /// <summary>
        /// Event occurs when a reference to a specified bookmark is requested by an external application with intent of changing the markers properties.
        /// </summary>
        public const string MarkedDataReferenceRequested = "Marked Data Reference Requested";
        /// <summary>
        /// Event occurs after a specific time period since another event occurred.
        /// </summary>
        public const string RelativeTimerEvent = "Relative Timer Event";
        /// <summary>
        /// Event occurs during a specific time period. For example, you can use the event to perform an action every Monday for one hour every 15 min.
        /// </summary>
        public const string PeriodicTimerEvent = "Periodic Timer Event";
        /// <summary>
        /// Event occurs when recording starts, due to motion, an event, or a scheduled recording. 
        /// <para/>
        /// The event can also occur if a user has started manual recording. In XProtect Event Server, on the Alarm page in the Alarm Details pane, when you select the event you will see the camera name in the Source field.
        /// </summary>
        public const string RecordingStarted = "Recording Started";
        /// <summary>
        /// Event occurs when recording stops, due to motion, an event, or a scheduled recording. 
        /// <para/>
        /// The event can also occur if a user stopped manual recording.
        /// </summary>
        public const string RecordingStopped = "Recording Stopped";
        /// <summary>
        /// Event occurs when a database is being repaired.
        /// </summary>
        public const string DatabaseRepair = "Database being repaired";
        /// <summary>
        /// Event occurs when there is little free storage in a database, or when a database is full.
        /// </summary>
        public const string DatabaseDiskFull = "Running Out of Disk Space";
        /// <summary>
        /// Event occurs when a database cannot be accessed and the media databases are unavailable.
        /// </summary>
        public const string DatabaseDiskUnavailable = "Database Failure: Disk Unavailable";
        /// <summary>
        /// Event occurs when a database is available and the media databases are accessible again.
        /// </summary>
        public const string DatabaseDiskAvailable = "Database Disk Available";
        /// <summary>
        /// Event occurs when archive storage cannot be accessed because it is unavailable.
        /// </summary>
        public const string ArchiveDiskUnavailable = "Archive Failure: Disk Unavailable";
        /// <summary>
        /// Event occurs when an archive is available again.
        /// </summary>
        public const string ArchiveDiskAvailable = "Archive Disk Available";
        /// <summary>
        /// Event occurs when you use automatic archiving when a database is full (11) (bypass space warnings). 
        /// <para/>
        /// To configure archiving, in XProtect Management Client, select the storage configuration on the Cameras.
        /// </summary>
        public const string DatabaseFullAutoArchive = "Database Full Auto Archive";
        /// <summary>
        /// Event occurs when a storage's automatic archiving process has not finished within the time limit you defined for archiving.
        /// </summary>
        public const string ArchiveNotFinished = "Archive Not Finished";
        /// <summary>
        /// Event occurs when archive storage's automatic archiving process has not finished within the time limit you defined for archiving. 
        /// <para/>
        /// The event can also occur if the process did not find enough available space. On the Storage Configuration's Recording and Archiving tabs you define the storage properties.
        /// </summary>
        public const string ArchiveFailure = "Archive Failure";
        /// <summary>
        /// Event occurs if the settings on a device are changed.
        /// </summary>
        public const string HardwareSettingsChanged = "Hardware Settings Changed";
        /// <summary>
        /// Event occurs if the settings on a device cannot be changed. 
        /// <para/>
        /// To see more detailed messages about the error, select the Status tabs on the Hardware page and the Devices page. In XProtect Event Server, on the Alarm page, the event appears with a red camera image.
        /// </summary>
        public const string HardwareSettingsChangedError = "Hardware Settings Changed Error";
        /// <summary>
        /// Event occurs when input on a device has been activated.
        /// </summary>
        public const string InputActivated = "Input Activated";
        /// <summary>
        /// Event occurs when input on a device has been deactivated.
        /// </summary>
        public const string InputDeactivated = "Input Deactivated";
        /// <summary>
        /// Event occurs when input changes, for example when an input is activated or deactivated. 
        /// <para/>
        /// These events are generated by rules and allow you to act on inputs (devices for receiving signals from external sensors, like open/close sensors on doors and windows), for example by starting actions.
        /// </summary>
        public const string InputChanged = "Input Changed";
        /// <summary>
        /// Event occurs when a device's sensor has sent a value to the system. 
        /// <para/>
        /// Sensors typically output one value at a time. They must be programmed to monitor for changes in the real world. For example, sensors installed in: parking areas that can identify empty parking spaces; closed or open doors or windows; and room control systems that monitor humidity, temperature, or pressure.
        /// </summary>
        public const string InputSensor = "Input Sensor";
        /// <summary>
        /// Event occurs when a device's output has been activated.
        /// </summary>
        public const string OutputActivated = "Output Activated";
        /// <summary>
        /// Event occurs when a device's output has been deactivated.
        /// </summary>
        public const string OutputDeactivated = "Output Deactivated";
        /// <summary>
        /// Information that an output event has occurred on a device. 
        /// <para/>
        /// These output events can often be configured on the device itself when you define settings and presets, and they can then be configured as real events in XProtect Management Client. For example, some devices, like fisheye cameras, can produce events that are predefined on the device.
        /// </summary>
        public const string OutputChanged = "Output Changed";
        /// <summary>
        /// Event occurs when a device's feed overflows. Feed overflows happens when data cannot be processed sufficiently fast, causing data to be discarded.
        /// </summary>
        public const string FeedOverflowStarted = "Feed Overflow Started";
        /// <summary>
        /// Event occurs when a device's feed overflow ceases. Feed overflows happens when data cannot be processed sufficiently fast, causing data to be discarded.
        /// </summary>
        public const string FeedOverflowStopped = "Feed Overflow Stopped";
        /// <summary>
        /// Event occurs when communication with a device has been lost.
        /// </summary>
        public const string CommunicationError = "Not Responding";
        /// <summary>
        /// Event occurs when communication with a device has started.
        /// </summary>
        public const string CommunicationStarted = "Responding";
        /// <summary>
        /// Event occurs when communication with a device has been stopped. 
        /// <para/>
        /// To view the status of communication between the system and a device, in XProtect Management Client select the Status tab on the Devices page. 
        /// <para/>
        /// You can use the event for notification to the system operator to signal that something that typically cannot be controlled by the recording server’s actions, for example a camera identifying movement in its area.
        /// </summary>
        public const string CommunicationStopped = "Communication Stopped";


        //Events from the /TypeEvents/ page in the management client
        /// <summary>
        /// You can specify that a device-related event should occur automatically if settings are changed on a device, for example resolution, compression, frame rate, settings password, or feed, depending on which device you are selecting.
        /// </summary>
        public const string DeviceSettingsChanged = "Settings Changed";
        /// <summary>
        /// You can specify that a device-related event should occur automatically if a change to device settings cannot be implemented.
        /// </summary>
        public const string DeviceSettingsChangedError = "Settings Changed Error";
        /// <summary>
        /// Event is used by hardware (device) device drivers to report movement on camera hardware (device) devices. For example, infrared movement detectors or passive infrared (PIR) technology are phrases used to describe this event.
        /// <para/>
        /// For the hardware device driver developer: This event must be used only for hardware devices. If motion is registered by software running on the recording server, <see cref="MotionStarted"/> must be used instead.
        /// </summary>
        public const string MotionStartedDriver = "Motion Started Driver";
        /// <summary>
        /// Event is used by hardware device drivers to report movement on camera hardware devices. For example, infrared movement detectors or passive infrared (PIR) technology are phrases used to describe this event.
        /// <para/>
        /// For the hardware device driver developer: This event must be used only for hardware devices. If motion is registered by software running on the recording server, <see cref="MotionStopped"/> must be used instead.
        /// </summary>
        public const string MotionStoppedDriver = "Motion Stopped Driver";
        /// <summary>
        /// Event occurs when copying media data to the archive failed.
        /// <para/>
        /// For the hardware device driver developer: This event must be used when the hardware device driver finds any kind of error situation regarding writing data to archives.
        /// </summary>
        public const string ArchivingFailedDriver = "Archiving Failed Driver";
        /// <summary>
        /// Event occurs when the device's driver detects that disk space is low.
        /// </summary>
        public const string DiskSpaceLowDriver = "Disk Space Low Driver";
        /// <summary>
        /// Event occurs when meta data related to a device get written from a driver to another persistence system than the recorder disk storage, for example a database.
        /// <para/>
        /// For the hardware device driver developer: This event must be used when the hardware device driver fails to write the device's media data to storage.
        /// </summary>
        public const string DeviceWriteFailedDriver = "Device Write Failed Driver";
        /// <summary>
        /// Event occurs when the device's feed has overflowed due to a shortage in the ability to process feed data fast enough. Failing to process quickly enough results in data being discarded.
        /// </summary>
        public const string FeedOverflowStartedDriver = "Feed Overflow Started Driver";
        /// <summary>
        /// Event occurs when the device's feed overflow ended because the device was not able to process the data fast enough, resulting in data being discarded.
        /// </summary>
        public const string FeedOverflowStoppedDriver = "Feed Overflow Stopped Driver";
        /// <summary>
        /// Used by the hardware device driver to report that device settings have changed. 
        /// <para/>
        /// For the hardware device driver developer: This event must be used only for hardware devices. 
        /// <para/>
        /// If motion is registered by software running on the recording server, <see cref="DeviceSettingsChanged"/> must be used.
        /// </summary>
        public const string DeviceSettingsChangedDriver = "Device Settings Changed Driver";
        /// <summary>
        /// Used by the hardware device driver to notify that communication with a device has failed.
        /// </summary>
        public const string HardwareCommunicationError = "Not Responding";
        /// <summary>
        /// Used by the hardware device driver to notify that communication with a device has succeeded after a period of failed communication. 
        /// <para/>
        /// The hardware device driver developer should note that after communication being up or down is detected, the <see cref="HardwareCommunicationStopped"/> should not be throw until at least one <see cref="HardwareCommunicationError"/> has been detected (to secure that a start/stop pair has been sent). In practice this means that at least five minutes has passed since communication became unavailable.
        /// </summary>
        public const string HardwareCommunicationStarted = "Responding";
        /// <summary>
        /// Used by the hardware device drivers to report that communication to a device has been stopped. 
        /// <para/>
        /// The device driver developer should note that after communication being up or down has been detected, the event <see cref="HardwareCommunicationStopped"/> should not be thrown until at least one <see cref="HardwareCommunicationError"/> has been detected (to secure that a start/stop pair has been sent). 
        /// <para/>
        /// In practice this means that at least five minutes has passed since communication became unavailable.
        /// </summary>
        public const string HardwareCommunicationStopped = "Hardware Communication Stopped";
        /// <summary>
        /// Event occurs when the device's driver detects that database disk has become available again.
        /// </summary>
        public const string DatabaseDiskAvailableDriver = "Database Disk Available Driver";
        /// <summary>
        /// Event occurs when the device's driver detects that database disk has become unavailable.
        /// </summary>
        public const string DatabaseDiskUnavailableDriver = "Database Disk Unavailable Driver";
        /// <summary>
        /// Event occurs when the device's driver detects that archive disk has become available again.
        /// </summary>
        public const string ArchiveDiskAvailableDriver = "Archive Disk Available Driver";
        /// <summary>
        /// Event occurs when the device's driver detects that archive disk has become unavailable.
        /// </summary>
        public const string ArchiveDiskUnavailableDriver = "Archive Disk Unavailable Driver";
        /// <summary>
        /// Event occurs when the device's driver detects that database disk is critically low on disk space.
        /// </summary>
        public const string DatabaseDiskFullDriver = "Database Disk Full Driver";
        /// <summary>
        /// Event occurs when the device's driver detects that the database disk is full and a automatic archival is in progress.
        /// </summary>
        public const string DatabaseFullAutoArchiveDriver = "Database Full Auto Archive Driver";


        //Events from the /DefinedEvents/ page in the management client
        /// <summary>
        /// Event occurs when a recording server fails over to a recording server in the failover group. 
        /// </summary>
        public const string FailoverStarted = "Failover Started";
        /// <summary>
        /// Event occurs when a recovering recording server has become available again. In addition to the recording server and device events associated with failover, the event log contains the event StartFailover.
        /// </summary>
        public const string FailoverStopped = "Failover Stopped";
        /// <summary>
        /// Events that have been defined in XProtect Management Client can be triggered manually in the XProtect Smart Client and in MIP SDK.
        /// </summary>
        public const string ExternalEvent = "External Event";
        /// <summary>
        /// Event occurs when the transact occurs that disables rule. This requires Smart Client 2020 R1 or newer. Camera/Source must be the DefineEvent's ID. 
        /// </summary>
        public const string Enabled = "Enabled";
        /// <summary>
        /// Event occurs when the transact occurs that disables rule. This requires Smart Client 2020 R1 or newer. Camera/Source must be the DefineEvent's ID. 
        /// </summary>
        public const string Disabled = "Disabled";

        // Events from XProtect Mobile Server (note "DVT" in these names, a leftover from history)
        /// <summary>
        /// Event Server did not receive a response the system service named DVT Status Server. XProtect Mobile Server is installed with this DVT Status Server.
        /// </summary>
        public const string ServerNotResponding = "Server Not Responding";
        /// <summary>
        /// Event Server received response from the DVT Status Server. The DVT Status Server is installed when you install XProtect Mobile Server. 
        /// </summary>
        public const string ServerResponding = "Server Responding";

        #endregion

        #region Event Name helper methods

        /// <summary>
        /// Built once on first use. The default Lazy mode is thread-safe, so concurrent first calls
        /// create a single list.
        /// </summary>
        private static readonly Lazy<List<string>> EventNames = new Lazy<List<string>>(CreateEventList);

        /// <summary>
        /// Returns all the known event names
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<string> GetAllEvents() => EventNames.Value;

        /// <summary>
        /// Only const string fields are collected. IsLiteral with !IsInitOnly excludes every static
        /// readonly field, so the Enterprise, Corporate and system monitor ids declared as readonly
        /// are never returned by GetAllEvents. Duplicate values are kept: "Not Responding" and
        /// "Responding" each appear twice, because the hardware variants share their values with
        /// CommunicationError and CommunicationStarted. The list is shared by every caller, and its
        /// order follows reflection, which does not promise declaration order.
        /// </summary>
        private static List<string> CreateEventList()
        {
            return typeof(BaseEventMessageId)
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(fi => fi.IsLiteral && !fi.IsInitOnly)
                .Where(fi => fi.FieldType == typeof(string))
                .Select(fi => fi.GetValue(null))
                .Cast<string>()
                .ToList();
        }
        #endregion


        //Events from XProtect Enterprise

        /// <summary>
        /// Event occurs when footage has been locked as evidence.
        /// </summary>
        //NOTE: enterprise has "Recording Evidencelocked".
        public static readonly string RecordingsEvidenceLocked = "Recordings Evidence Locked";

        /// <summary>
        /// Event occurs when evidence lock period has passed and footage is automatically unlocked.
        /// </summary>
        //NOTE: enterprise has "Recordings Evildeunlocked".
        public static readonly string RecordingsEvidenceUnlocked = "Recordings Evidence Unlocked";

        /// <summary>
        /// Event occurs when footage is locked as evidence manually.
        /// </summary>
        //NOTE: enterprise has "Evidencelock Changed".
        public static readonly string EvidenceLockChanged = "Evidence Lock Changed";

        /// <summary>
        /// Same event as ManualRecordingStarted and RecordingStarted, new for Corporate.
        /// </summary>
        public static readonly string ManualRecordingStarted = "Manual Recording Started";

        /// <summary>
        /// Same event as ManualRecordingStopped and RecordingStopped, new for Corporate.
        /// </summary>
        public static readonly string ManualRecordingStopped = "Manual Recording Stopped";

        /// <summary>
        /// retaining capture from db because disk full, new for Corporate.
        /// This event name is same as string DatabaseDiskFullAutoArchive.
        /// </summary>
        public static readonly string DatabaseDiskFullAutoArchive = "Database Disk Full Auto Archive";

        /// <summary>
        /// Event occurs when automatic deletion of old recordings takes place because retention time has been reached, new for Corporate.
        /// </summary>
        public static readonly string DatabaseDeleteBeforeSetRetentionTime = "DatabaseDeleteBeforeSetRetentionTime";

        /// <summary>
        /// Event occurs when automatic deletion of old recordings takes place because storage is full, new for Corporate.
        /// </summary>
        public static readonly string DatabaseDeleteBeforeSetRetentionSize = "DatabaseDeleteBeforeSetRetentionSize";

        /// <summary>
        /// Event occurs when it automatic deletion of old recordings takes place because retention time has been reached. Is similar to DatabaseDeleteBeforeSetRetentionTime, but on driver level, new for Corporate.
        /// </summary>
        public static readonly string DatabaseDeleteBeforeSetRetentionTimeDriver = "DatabaseDeleteBeforeSetRetentionTimeDriver";

        /// <summary>
        /// Event occurs when automatic deletion of old recordings takes place because storage is full. Is similar to DatabaseDeleteBeforeSetRetentionSize, but on driver level, new for Corporate.
        /// </summary>
        public static readonly string DatabaseDeleteBeforeSetRetentionSizeDriver = "DatabaseDeleteBeforeSetRetentionSizeDriver";

        /// <summary>
        /// Event indicates the need of a reset the device in order to regain connectivity, new for Corporate.
        /// </summary>
        public static readonly string ResetDeviceConnection = "ResetDeviceConnection";

        #region For XP 19.1
        /// <summary>
        /// Event indicates when the system monitor CPU usage is critical (red).
        /// </summary>
        public static readonly string SystemMonitorCpuUsageCritical = "SystemMonitorCpuUsageCritical";

        /// <summary>
        /// Event indicates when the system monitor CPU usage is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorCpuUsageWarning = "SystemMonitorCpuUsageWarning";

        /// <summary>
        /// Event indicates when the system monitor CPU usage is normal (green).
        /// </summary>
        public static readonly string SystemMonitorCpuUsageNormal = "SystemMonitorCpuUsageNormal";

        /// <summary>
        /// Event indicates when the system monitor Memory usage is critical (red).
        /// </summary>
        public static readonly string SystemMonitorMemoryUsageCritical = "SystemMonitorMemoryUsageCritical";

        /// <summary>
        /// Event indicates when the system monitor Memory usage is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorMemoryUsageWarning = "SystemMonitorMemoryUsageWarning";

        /// <summary>
        /// Event indicates when the system monitor Memory usage is normal (green).
        /// </summary>
        public static readonly string SystemMonitorMemoryUsageNormal = "SystemMonitorMemoryUsageNormal";

        /// <summary>
        /// Event indicates when the system monitor used space usage is critical (red).
        /// </summary>
        public static readonly string SystemMonitorUsedSpaceCritical = "SystemMonitorUsedSpaceCritical";

        /// <summary>
        /// Event indicates when the system monitor used space usage is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorUsedSpaceWarning = "SystemMonitorUsedSpaceWarning";

        /// <summary>
        /// Event indicates when the system monitor used space usage is normal (green).
        /// </summary>
        public static readonly string SystemMonitorUsedSpaceNormal = "SystemMonitorUsedSpaceNormal";

        /// <summary>
        /// Event indicates when the system monitor live FPS rate is critical (red).
        /// </summary>
        public static readonly string SystemMonitorLiveFpsCritical = "SystemMonitorLiveFpsCritical";

        /// <summary>
        /// Event indicates when the system monitor live FPS rate is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorLiveFpsWarning = "SystemMonitorLiveFpsWarning";

        /// <summary>
        /// Event indicates when the system monitor live FPS rate is normal (green).
        /// </summary>
        public static readonly string SystemMonitorLiveFpsNormal = "SystemMonitorLiveFpsNormal";

        /// <summary>
        /// Event indicates when the system monitor recording FPS rate is critical (red).
        /// </summary>
        public static readonly string SystemMonitorRecordingFpsCritical = "SystemMonitorRecordingFpsCritical";

        /// <summary>
        /// Event indicates when the system monitor recording FPS rate is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorRecordingFpsWarning = "SystemMonitorRecordingFpsWarning";

        /// <summary>
        /// Event indicates when the system monitor recording FPS rate is normal (green).
        /// </summary>
        public static readonly string SystemMonitorRecordingFpsNormal = "SystemMonitorRecordingFpsNormal";

        /// <summary>
        /// Event indicates when the system monitor available free space is critical (red).
        /// </summary>
        public static readonly string SystemMonitorFreeSpaceCritical = "SystemMonitorFreeSpaceCritical";

        /// <summary>
        /// Event indicates when the system monitor available free space is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorFreeSpaceWarning = "SystemMonitorFreeSpaceWarning";

        /// <summary>
        /// Event indicates when the system monitor available free space is normal (green).
        /// </summary>
        public static readonly string SystemMonitorFreeSpaceNormal = "SystemMonitorFreeSpaceNormal";

        /// <summary>
        /// Event indicates when the system monitor retention utilization is critical (red).
        /// </summary>
        public static readonly string SystemMonitorRetentionTimeCritical = "SystemMonitorRetentionTimeCritical";

        /// <summary>
        /// Event indicates when the system monitor retention utilization is warning (orange).
        /// </summary>
        public static readonly string SystemMonitorRetentionTimeWarning = "SystemMonitorRetentionTimeWarning";

        /// <summary>
        /// Event indicates when the system monitor retention utilization is normal (green).
        /// </summary>
        public static readonly string SystemMonitorRetentionTimeNormal = "SystemMonitorRetentionTimeNormal";

        /// <summary>
        /// Event indicates when the service is available.
        /// </summary>
        public static readonly string SystemMonitorServiceAvailableCritical = "SystemMonitorServiceAvailableCritical";

        /// <summary>
        /// Event indicates when the service is not available.
        /// </summary>
        public static readonly string SystemMonitorServiceAvailableNormal = "SystemMonitorServiceAvailableNormal";
        #endregion

        #region For XP 20.2

        /// <summary>
        /// Event indicates that automatic activation failed.
        /// </summary>
        public static readonly string AutomaticActivationFailed = "AutomaticActivationFailed";
        #endregion
    }
}
