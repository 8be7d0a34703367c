/*
 * Declares the same alarm and event operations as IAlarmCommandToken, with matching parameters
 * except that no token string is passed. It adds OpenClient, CloseClient and a State property for
 * the client's lifecycle. Alarm and event lines can be fetched by paging or through sessions
 * identified by a Guid.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Management;
using System.ServiceModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VideoOS.Platform.Data;
using VideoOS.Platform.Proxy.Alarm;

namespace VideoOS.Platform.Proxy.AlarmClient
{
    public interface IAlarmClient
    {
        void Add(VideoOS.Platform.Data.Alarm alarm);
        [Obsolete("Do not use this method. Use AddEvent instead")]
        void AddAsEvent(VideoOS.Platform.Data.Alarm alarm);
        void AddEvent(BaseEvent baseEvent);
        VideoOS.Platform.Data.Alarm Get(Guid id);
        BaseEvent GetEvent(Guid id);
        EventHeader GetHeader(Guid id);
        SnapshotList GetSnapshots(Guid id);
        void AttachSnapshot(Guid id, Snapshot snapshot);
        void UpdateAlarm(Guid id, string text, int state, int priority, DateTime time, string assignedTo);
        void UpdateMultipleAlarms(Guid objectId, int oldState, int newState, DateTime time, string assignedTo);
        void Acknowledge(Guid id);
        void AcknowledgeMultipleAlarms(Guid objectId);
        AlarmLine[] GetAlarmLines(int from, int maxCount, AlarmFilter filter);
        EventLine[] GetEventLines(int from, int maxCount, EventFilter filter);
        Statistic[] GetStatistics();
        AlarmHistory[] GetAlarmHistory(Guid id);
        AlarmUpdate[] GetAlarmUpdateHistory(Guid id);
        string[] GetAlarmMessages();
        void OpenClient();
        void CloseClient();
        /// <summary>
        /// Uses WCF's CommunicationState, so callers can check for values such as Opened or Faulted
        /// between OpenClient and CloseClient.
        /// </summary>
        CommunicationState State { get; }
        /// <summary>
        /// The returned Guid is the sessionId that GetSessionAlarmLines and StopAlarmLineSession
        /// take; the filter is given only here, not on each fetch.
        /// </summary>
        Guid StartAlarmLineSession(AlarmFilter filter);
        AlarmUpdateData GetSessionAlarmLines(int maxCount, Guid sessionId);
        void StopAlarmLineSession(Guid sessionId);
        /// <summary>
        /// The returned Guid is the sessionId for GetSessionEventLines and StopEventLineSession,
        /// mirroring the alarm-line session calls.
        /// </summary>
        Guid StartEventLineSession(EventFilter filter);
        EventUpdateData GetSessionEventLines(int maxCount, Guid sessionId);
        void StopEventLineSession(Guid sessionId);
        void UpdateAlarmValues(Guid id, KeyValuePair<string, string>[] updates);
    }
}
