using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Proxy.Alarm
{
    /// <summary>
    /// Special class to handle the Token operations in the Alarm server
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class AlarmCommandTokenClient : ClientBase<IAlarmCommandToken>, IAlarmCommandToken
    {
        public AlarmCommandTokenClient()
        {
        }

        public AlarmCommandTokenClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public AlarmCommandTokenClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public AlarmCommandTokenClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public AlarmCommandTokenClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Add alarm to database
        /// </summary>
        /// <param name="token"></param>
        /// <param name="alarm"></param>
        public void Add(string token, Data.Alarm alarm)
        {
            Channel.Add(token, alarm);
        }

        /// <summary>
        /// Add event to database
        /// </summary>
        /// <param name="token"></param>
        /// <param name="baseEvent"></param>
        public void AddEvent(string token, Data.BaseEvent baseEvent)
        {
            Channel.AddEvent(token, baseEvent);
        }

        [Obsolete("Do not use this method. Use AddEvent instead")]
        public void AddAsEvent(string token, Data.Alarm alarm)
        {
            Channel.AddAsEvent(token, alarm);
        }

        /// <summary>
        /// Get alarm
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public VideoOS.Platform.Data.Alarm Get(string token, Guid id)
        {
            return Channel.Get(token, id);
        }

        /// <summary>
        /// Get event
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public VideoOS.Platform.Data.BaseEvent GetEvent(string token, Guid id)
        {
            return Channel.GetEvent(token, id);
        }

        /// <summary>
        /// Get alarm/event header
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public VideoOS.Platform.Data.EventHeader GetHeader(string token, Guid id)
        {
            return Channel.GetHeader(token, id);
        }

        /// <summary>
        /// Get Snapshots
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public VideoOS.Platform.Data.SnapshotList GetSnapshots(string token, Guid id)
        {
            return Channel.GetSnapshots(token, id);
        }

        /// <summary>
        /// Attach Snapshot to alarm
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <param name="snapshot"></param>
        public void AttachSnapshot(string token, Guid id, VideoOS.Platform.Data.Snapshot snapshot)
        {
            Channel.AttachSnapshot(token, id, snapshot);
        }

        /// <summary>
        /// Update alarm values
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <param name="updates"></param>
        public void UpdateAlarmValues(string token, Guid id, System.Collections.Generic.KeyValuePair<string, string>[] updates)
        {
            Channel.UpdateAlarmValues(token, id, updates);
        }

        /// <summary>
        /// Update alarm
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <param name="text"></param>
        /// <param name="state"></param>
        /// <param name="priority"></param>
        /// <param name="time"></param>
        /// <param name="assignedTo"></param>
        public void UpdateAlarm(string token, Guid id, string text, int state, int priority, DateTime time, string assignedTo)
        {
            Channel.UpdateAlarm(token, id, text, state, priority, time, assignedTo);
        }

        /// <summary>
        /// Acknowledge alarm
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        public void Acknowledge(string token, Guid id)
        {
            Channel.Acknowledge(token, id);
        }

        /// <summary>
        /// Update multiple alarms
        /// </summary>
        /// <param name="token"></param>
        /// <param name="objectId"></param>
        /// <param name="oldState"></param>
        /// <param name="newState"></param>
        /// <param name="time"></param>
        /// <param name="assignedTo"></param>
        public void UpdateMultipleAlarms(string token, Guid objectId, int oldState, int newState, DateTime time, string assignedTo)
        {
            Channel.UpdateMultipleAlarms(token, objectId, oldState, newState, time, assignedTo);
        }

        /// <summary>
        /// Acknowledge multiple alarms
        /// </summary>
        /// <param name="token"></param>
        /// <param name="objectId"></param>
        public void AcknowledgeMultipleAlarms(string token, Guid objectId)
        {
            Channel.AcknowledgeMultipleAlarms(token, objectId);
        }

        /// <summary>
        /// Start alarm line session
        /// </summary>
        /// <param name="token"></param>
        public System.Guid StartAlarmLineSession(string token, AlarmFilter filter)
        {
            return Channel.StartAlarmLineSession(token, filter);
        }

        /// <summary>
        /// Stop alarm line session
        /// </summary>
        /// <param name="token"></param>
        public void StopAlarmLineSession(string token, System.Guid sessionId)
        {
            Channel.StopAlarmLineSession(token, sessionId);
        }

        /// <summary>
        /// Get alarms from the session
        /// </summary>
        /// <param name="token"></param>
        /// <param name="maxCount"></param>
        public AlarmUpdateData GetSessionAlarmLines(string token, int maxCount, System.Guid sessionId)
        {
            return Channel.GetSessionAlarmLines(token, maxCount, sessionId);
        }

        /// <summary>
        /// Get alarms from database
        /// </summary>
        /// <param name="token"></param>
        /// <param name="from"></param>
        /// <param name="maxCount"></param>
        public AlarmLine[] GetAlarmLines(string token, int from, int maxCount, AlarmFilter filter)
        {
            return Channel.GetAlarmLines(token, from, maxCount, filter);
        }

        /// <summary>
        /// Start event line session
        /// </summary>
        /// <param name="token"></param>
        public System.Guid StartEventLineSession(string token, EventFilter filter)
        {
            return Channel.StartEventLineSession(token, filter);
        }

        /// <summary>
        /// Stop event line session
        /// </summary>
        /// <param name="token"></param>
        public void StopEventLineSession(string token, System.Guid sessionId)
        {
            Channel.StopEventLineSession(token, sessionId);
        }

        /// <summary>
        /// Get events from the session
        /// </summary>
        /// <param name="token"></param>
        /// <param name="maxCount"></param>
        public EventUpdateData GetSessionEventLines(string token, int maxCount, System.Guid sessionId)
        {
            return Channel.GetSessionEventLines(token, maxCount, sessionId);
        }

        /// <summary>
        /// Get events from database
        /// </summary>
        /// <param name="token"></param>
        /// <param name="from"></param>
        /// <param name="maxCount"></param>
        public EventLine[] GetEventLines(string token, int from, int maxCount, EventFilter filter)
        {
            return Channel.GetEventLines(token, from, maxCount, filter);
        }

        /// <summary>
        /// Get the current statistics
        /// </summary>
        /// <param name="token"></param>
        public Statistic[] GetStatistics(string token)
        {
            return Channel.GetStatistics(token);
        }

        /// <summary>
        /// Get alarm history for an alarm
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public AlarmHistory[] GetAlarmHistory(string token, Guid id)
        {
            return Channel.GetAlarmHistory(token, id);
        }

        /// <summary>
        /// Get alarm update history for an alarm
        /// </summary>
        /// <param name="token"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public AlarmUpdate[] GetAlarmUpdateHistory(string token, Guid id)
        {
            return Channel.GetAlarmUpdateHistory(token, id);
        }

        /// <summary>
        /// Get list of text values from alert messages
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public string[] GetAlarmMessages(string token)
        {
            return Channel.GetAlarmMessages(token);
        }

    }
}
