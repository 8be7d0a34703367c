/*
 * Translates between status API event Guids and the text names of base event messages, in both
 * directions. The forward table is a fixed Guid-to-name dictionary. The reverse table is built
 * from a fresh copy of it by grouping on name. Both tables are built lazily on first use and then
 * shared by all callers. The single-value converter adds a caller-supplied fallback on top of the
 * forward Try method. Because several Guids share one name, the reverse lookup keeps only one Guid
 * per name, so converting a Guid to a name and back can return a different Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VideoOS.Platform.SDK.StatusClient
{
  /// <summary>
  /// Maps event names to their corresponding valid common event message id
  /// </summary>
  public class EventMapper
  {
    /// <summary>
    /// Forward table, Guid to message name. Lazy&lt;T&gt; in its default thread-safety mode runs
    /// the factory once, even when several threads read Value at the same moment, and caches the
    /// result for the life of the process. If the factory throws, that exception is cached too and
    /// rethrown on every later access, so one bad entry in the table would break every lookup.
    /// </summary>
    private static readonly Lazy<Dictionary<Guid, string>> StatusApiEventsToBaseMessageIds = new Lazy<Dictionary<Guid, string>>(CreateStatusApiEventsToBaseEventMessageIdDictionary);
    /// <summary>
    /// Reverse table, name to Guid. It does not read the forward Lazy; its factory calls the table
    /// builder again, so the two dictionaries are separate instances with the same content. Keys
    /// use the default string comparer, which is ordinal and case sensitive: "motion detected"
    /// misses where "Motion Detected" matches. A null name passed to the Try method makes
    /// Dictionary throw ArgumentNullException instead of returning false.
    /// </summary>
    private static readonly Lazy<Dictionary<string, Guid>> BaseMessageIdsToStatusApiEvents = new Lazy<Dictionary<string, Guid>>(CreateBaseEventMessageIdToStatusApiEventsDictionary);

    /// <summary>
    /// Tries to convert the status api event identifier to the corresponding base event message id.
    /// </summary>
    /// <param name="statusApiEventId">The status API event identifier.</param>
    /// <param name="eventName">Name of the event.</param>
    public static bool TryConvertStatusEventGuidToBaseEventMessageId(Guid statusApiEventId, out string eventName) => StatusApiEventsToBaseMessageIds.Value.TryGetValue(statusApiEventId, out eventName);

    /// <summary>
    /// Converts the status event unique identifier to the name of the event message.
    /// </summary>
    /// <param name="statusApiEventId">The status API event identifier.</param>
    /// <param name="defaultName">Name returned when the event is not known.</param>
    /// <returns>Common name of the status API event as declared in the <see cref="BaseEventMessageId"/> or a default base name if the event is not known to API.</returns>
    public static string StatusEventGuidToBaseEventMessageId(Guid statusApiEventId, string defaultName)
    {
      // On a miss, defaultName is returned unchanged, including null, so the result alone cannot
      // show whether the event was known when the default equals a real name. Example: an
      // unregistered Guid with default "Unknown" yields "Unknown", while
      // KnownStatusEvents.MotionStarted yields "Motion Detected", the table's text rather than its
      // member name.
      return TryConvertStatusEventGuidToBaseEventMessageId(statusApiEventId, out var eventName) ? eventName : defaultName;
    }

    /// <summary>
    /// Tries to convert the specified base event message id to the corresponding status api event unique identifier.
    /// </summary>
    /// <param name="eventName">Name of the event.</param>
    /// <param name="statusApiEventId">The status API event unique identifier.</param>
    public static bool TryConvertBaseEventMessageIdToStatusEventGuid(string eventName, out Guid statusApiEventId) => BaseMessageIdsToStatusApiEvents.Value.TryGetValue(eventName, out statusApiEventId);

    /// <summary>
    /// Grouping by name is needed because names repeat: "Not Responding" is the value for both
    /// CommunicationError and HardwareCommunicationError, and "Responding" for both
    /// CommunicationStarted and HardwareCommunicationStarted. ToDictionary on the raw pairs keyed
    /// by name would throw ArgumentException on the second pair of each. group.First() keeps
    /// whichever Guid the dictionary enumerates first for that name. The reverse lookup of "Not
    /// Responding" therefore returns one of the two Guids, and the other is never produced. A new
    /// entry whose name already exists is reachable in this direction only if it enumerates first.
    /// </summary>
    private static Dictionary<string, Guid> CreateBaseEventMessageIdToStatusApiEventsDictionary() => CreateStatusApiEventsToBaseEventMessageIdDictionary().GroupBy(kvp => kvp.Value).ToDictionary(group => group.Key, group => group.First().Key);

    /// <summary>
    /// Each call builds a new dictionary through the collection initializer, which calls Add once
    /// per entry. Two entries with the same Guid would make Add throw ArgumentException, and that
    /// exception would surface from whichever Lazy.Value is read first. Values mix literal names
    /// and BaseEventMessageId constants. The Try and fallback methods return these strings exactly
    /// as written here, so spelling, casing and spacing matter to consumers that compare them; for
    /// example, "Database being repaired" keeps its lower-case words.
    /// </summary>
    private static Dictionary<Guid, string> CreateStatusApiEventsToBaseEventMessageIdDictionary() => new Dictionary<Guid, string> {
      { KnownStatusEvents.PtzManualSessionStarted, "Ptz Manual Session Started" },
      { KnownStatusEvents.PtzManualSessionStopped, "Ptz Manual Session Stopped" },
      { KnownStatusEvents.LiveClientFeedRequested, "Live Client Feed Requested" },
      { KnownStatusEvents.LiveClientFeedTerminated, "Live Client Feed Terminated" },
      { KnownStatusEvents.MotionStarted, "Motion Detected" },
      { KnownStatusEvents.MotionStopped, "Motion Stopped" },
      { KnownStatusEvents.BookmarkReferenceRequested, "Bookmark Reference Requested" },
      { KnownStatusEvents.MarkedDataReferenceRequested, "Marked Data Reference Requested" },
      { KnownStatusEvents.RecordingsEvidenceLocked, BaseEventMessageId.RecordingsEvidenceLocked },
      { KnownStatusEvents.RecordingsEvidenceUnlocked, BaseEventMessageId.RecordingsEvidenceUnlocked },
      { KnownStatusEvents.EvidenceLockChanged, BaseEventMessageId.EvidenceLockChanged },
      { KnownStatusEvents.RelativeTimerEvent, "Relative Timer Event" },
      { KnownStatusEvents.PeriodicTimerEvent, "Periodic Timer Event" },
      { KnownStatusEvents.RecordingStarted, "Recording Started" },
      { KnownStatusEvents.RecordingStopped, "Recording Stopped" },
      { KnownStatusEvents.DatabaseRepair, "Database being repaired" },
      { KnownStatusEvents.DatabaseDiskFull, "Running Out of Disk Space" },
      { KnownStatusEvents.DatabaseDiskUnavailable, "Database Failure: Disk Unavailable" },
      { KnownStatusEvents.DatabaseDiskAvailable, "Database Disk Available" },
      { KnownStatusEvents.ArchiveDiskUnavailable, "Archive Failure: Disk Unavailable" },
      { KnownStatusEvents.ArchiveDiskAvailable, "Archive Disk Available" },
      { KnownStatusEvents.DatabaseFullAutoArchive, "Database Full Auto Archive" },
      { KnownStatusEvents.ArchiveNotFinished, "Archive Not Finished" },
      { KnownStatusEvents.ManualRecordingStarted, BaseEventMessageId.ManualRecordingStarted },
      { KnownStatusEvents.ManualRecordingStopped, BaseEventMessageId.ManualRecordingStopped },
      { KnownStatusEvents.DatabaseDiskFullAutoArchiving, BaseEventMessageId.DatabaseDiskFullAutoArchive },
      { KnownStatusEvents.DatabaseDeletingRecordingsBeforeSetRetentionTime, BaseEventMessageId.DatabaseDeleteBeforeSetRetentionTime },
      { KnownStatusEvents.DatabaseDeletingRecordingsBeforeSetRetentionSize, BaseEventMessageId.DatabaseDeleteBeforeSetRetentionSize },
      { KnownStatusEvents.HardwareSettingsChanged, "Hardware Settings Changed" },
      { KnownStatusEvents.HardwareSettingsChangedError, "Hardware Settings Changed Error" },
      { KnownStatusEvents.InputActivated, "Input Activated" },
      { KnownStatusEvents.InputDeactivated, "Input Deactivated" },
      { KnownStatusEvents.InputChanged, "Input Changed" },
      { KnownStatusEvents.InputSensor, "Input Sensor" },
      { KnownStatusEvents.OutputActivated, "Output Activated" },
      { KnownStatusEvents.OutputDeactivated, "Output Deactivated" },
      { KnownStatusEvents.OutputChanged, "Output Changed" },
      { KnownStatusEvents.FeedOverflowStarted, "Feed Overflow Started" },
      { KnownStatusEvents.FeedOverflowStopped, "Feed Overflow Stopped" },
      { KnownStatusEvents.CommunicationError, "Not Responding" },
      { KnownStatusEvents.CommunicationStarted, "Responding" },
      { KnownStatusEvents.CommunicationStopped, "Communication Stopped" },
      { KnownStatusEvents.DeviceSettingsChanged, "Settings Changed" },
      { KnownStatusEvents.DeviceSettingsChangedError, "Settings Changed Error" },
      { KnownStatusEvents.MotionStartedDriver, "Motion Started Driver" },
      { KnownStatusEvents.MotionStoppedDriver, "Motion Stopped Driver" },
      { KnownStatusEvents.ArchivingFailedDriver, "Archiving Failed Driver" },
      { KnownStatusEvents.DiskSpaceLowDriver, "Disk Space Low Driver" },
      { KnownStatusEvents.DeviceWriteFailedDriver, "Device Write Failed Driver" },
      { KnownStatusEvents.FeedOverflowStartedDriver, "Feed Overflow Started Driver" },
      { KnownStatusEvents.FeedOverflowStoppedDriver, "Feed Overflow Stopped Driver" },
      { KnownStatusEvents.DeviceSettingsChangedDriver, "Device Settings Changed Driver" },
      { KnownStatusEvents.HardwareCommunicationError, "Not Responding" },
      { KnownStatusEvents.HardwareCommunicationStarted, "Responding" },
      { KnownStatusEvents.HardwareCommunicationStopped, "Hardware Communication Stopped" },
      { KnownStatusEvents.DatabaseDiskAvailableDriver, "Database Disk Available Driver" },
      { KnownStatusEvents.DatabaseDiskUnavailableDriver, "Database Disk Unavailable Driver" },
      { KnownStatusEvents.ArchiveDiskAvailableDriver, "Archive Disk Available Driver" },
      { KnownStatusEvents.ArchiveDiskUnavailableDriver, "Archive Disk Unavailable Driver" },
      { KnownStatusEvents.DatabaseDiskFullDriver, "Database Disk Full Driver" },
      { KnownStatusEvents.DatabaseFullAutoArchiveDriver, "Database Full Auto Archive Driver" },
      { KnownStatusEvents.DatabaseDeleteBeforeSetRetentionTimeDriver, BaseEventMessageId.DatabaseDeleteBeforeSetRetentionTimeDriver },
      { KnownStatusEvents.DatabaseDeleteBeforeSetRetentionSizeDriver, BaseEventMessageId.DatabaseDeleteBeforeSetRetentionSizeDriver },
      { KnownStatusEvents.FailoverStarted, "Failover Started" },
      { KnownStatusEvents.FailoverStopped, "Failover Stopped" },
      { KnownStatusEvents.ResetDeviceConnection, BaseEventMessageId.ResetDeviceConnection },
      { KnownStatusEvents.SystemMonitorCpuUsageCritical, BaseEventMessageId.SystemMonitorCpuUsageCritical },
      { KnownStatusEvents.SystemMonitorCpuUsageWarning, BaseEventMessageId.SystemMonitorCpuUsageWarning },
      { KnownStatusEvents.SystemMonitorCpuUsageNormal, BaseEventMessageId.SystemMonitorCpuUsageNormal },
      { KnownStatusEvents.SystemMonitorMemoryUsageCritical, BaseEventMessageId.SystemMonitorMemoryUsageCritical },
      { KnownStatusEvents.SystemMonitorMemoryUsageWarning, BaseEventMessageId.SystemMonitorMemoryUsageWarning },
      { KnownStatusEvents.SystemMonitorMemoryUsageNormal, BaseEventMessageId.SystemMonitorMemoryUsageNormal },
      { KnownStatusEvents.SystemMonitorUsedSpaceCritical, BaseEventMessageId.SystemMonitorUsedSpaceCritical },
      { KnownStatusEvents.SystemMonitorUsedSpaceWarning, BaseEventMessageId.SystemMonitorUsedSpaceWarning },
      { KnownStatusEvents.SystemMonitorUsedSpaceNormal, BaseEventMessageId.SystemMonitorUsedSpaceNormal },
      { KnownStatusEvents.SystemMonitorLiveFpsCritical, BaseEventMessageId.SystemMonitorLiveFpsCritical },
      { KnownStatusEvents.SystemMonitorLiveFpsWarning, BaseEventMessageId.SystemMonitorLiveFpsWarning },
      { KnownStatusEvents.SystemMonitorLiveFpsNormal, BaseEventMessageId.SystemMonitorLiveFpsNormal },
      { KnownStatusEvents.SystemMonitorRecordingFpsCritical, BaseEventMessageId.SystemMonitorRecordingFpsCritical },
      { KnownStatusEvents.SystemMonitorRecordingFpsWarning, BaseEventMessageId.SystemMonitorRecordingFpsWarning },
      { KnownStatusEvents.SystemMonitorRecordingFpsNormal, BaseEventMessageId.SystemMonitorRecordingFpsNormal },
      { KnownStatusEvents.SystemMonitorFreeSpaceCritical, BaseEventMessageId.SystemMonitorFreeSpaceCritical },
      { KnownStatusEvents.SystemMonitorFreeSpaceWarning, BaseEventMessageId.SystemMonitorFreeSpaceWarning },
      { KnownStatusEvents.SystemMonitorFreeSpaceNormal, BaseEventMessageId.SystemMonitorFreeSpaceNormal },
      { KnownStatusEvents.SystemMonitorRetentionTimeCritical, BaseEventMessageId.SystemMonitorRetentionTimeCritical },
      { KnownStatusEvents.SystemMonitorRetentionTimeWarning, BaseEventMessageId.SystemMonitorRetentionTimeWarning },
      { KnownStatusEvents.SystemMonitorRetentionTimeNormal, BaseEventMessageId.SystemMonitorRetentionTimeNormal },
      { KnownStatusEvents.SystemMonitorServiceAvailableCritical, BaseEventMessageId.SystemMonitorServiceAvailableCritical },
      { KnownStatusEvents.SystemMonitorServiceAvailableNormal, BaseEventMessageId.SystemMonitorServiceAvailableNormal }
    };
  }
}
