using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Proxy.Alarm
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://videoos.net/2/CentralServerAlarmCommand", ConfigurationName = "IAlarmCommandToken", SessionMode = SessionMode.NotAllowed)]
    public interface IAlarmCommandToken
    {
        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/Add", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void Add(string token, VideoOS.Platform.Data.Alarm alarm);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddEvent", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddEventResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddEventAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void AddEvent(string token, VideoOS.Platform.Data.BaseEvent baseEvent);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddAsEvent", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddAsEventResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AddAsEventAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void AddAsEvent(string token, VideoOS.Platform.Data.Alarm alarm);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/Get", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.Alarm Get(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEvent", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEventResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEventAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.BaseEvent GetEvent(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetHeader", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetHeaderResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetHeaderAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.EventHeader GetHeader(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSnapshots", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSnapshotsResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSnapshotsAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.SnapshotList GetSnapshots(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AttachSnapshot", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AttachSnapshotResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AttachSnapshotAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void AttachSnapshot(string token, System.Guid id, VideoOS.Platform.Data.Snapshot snapshot);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateAlarmValues", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateAlarmValuesResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateAlarmValuesAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void UpdateAlarmValues(string token, System.Guid id, KeyValuePair<string, string>[] updates);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateAlarm", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateAlarmResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateAlarmAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void UpdateAlarm(string token, System.Guid id, string text, int state, int priority, System.DateTime time, string assignedTo);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/Acknowledge", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AcknowledgeResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AcknowledgeAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void Acknowledge(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateMultipleAlarms", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateMultipleAlarmsResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/UpdateMultipleAlarmsAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void UpdateMultipleAlarms(string token, System.Guid objectId, int oldState, int newState, System.DateTime time, string assignedTo);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AcknowledgeMultipleAlarms", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AcknowledgeMultipleAlarmsResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/AcknowledgeMultipleAlarmsAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void AcknowledgeMultipleAlarms(string token, System.Guid objectId);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StartAlarmLineSession", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StartAlarmLineSessionResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StartAlarmLineSessionAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        System.Guid StartAlarmLineSession(string token, VideoOS.Platform.Proxy.Alarm.AlarmFilter filter);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StopAlarmLineSession", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StopAlarmLineSessionResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StopAlarmLineSessionAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void StopAlarmLineSession(string token, System.Guid sessionId);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSessionAlarmLines", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSessionAlarmLinesResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSessionAlarmLinesAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmUpdateData GetSessionAlarmLines(string token, int maxCount, System.Guid sessionId);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmLines", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmLinesResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmLinesAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmLine[] GetAlarmLines(string token, int from, int maxCount, VideoOS.Platform.Proxy.Alarm.AlarmFilter filter);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StartEventLineSession", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StartEventLineSessionResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StartEventLineSessionAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        System.Guid StartEventLineSession(string token, VideoOS.Platform.Proxy.Alarm.EventFilter filter);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StopEventLineSession", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StopEventLineSessionResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/StopEventLineSessionAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void StopEventLineSession(string token, System.Guid sessionId);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSessionEventLines", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEventLinesResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetSessionEventLinesAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.EventUpdateData GetSessionEventLines(string token, int maxCount, System.Guid sessionId);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEventLines", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEventLinesResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetEventLinesAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.EventLine[] GetEventLines(string token, int from, int maxCount, VideoOS.Platform.Proxy.Alarm.EventFilter filter);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetStatistics", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetStatisticsResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetStatisticsAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.Statistic[] GetStatistics(string token);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmHistory", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmHistoryResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmHistoryAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmHistory[] GetAlarmHistory(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmUpdateHistory", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmUpdateHistoryResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmUpdateHistoryAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmUpdate[] GetAlarmUpdateHistory(string token, System.Guid id);

        [OperationContract(Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmMessages", ReplyAction = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmMessagesResponse")]
        [FaultContract(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action = "http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommandToken/GetAlarmMessagesAlarmServiceFaultFault", Name = "AlarmServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        string[] GetAlarmMessages(string token);
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Operator", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public enum Operator
    {
        [EnumMember]
        Equals,
        [EnumMember]
        NotEquals,
        [EnumMember]
        LessThan,
        [EnumMember]
        GreaterThan,
        [EnumMember]
        Contains,
        [EnumMember]
        BeginsWith,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Order", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public enum Order
    {
        [EnumMember]
        Ascending,
        [EnumMember]
        Descending,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StatisticType", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public enum StatisticType
    {
        [EnumMember]
        Total,
        [EnumMember]
        Priority,
        [EnumMember]
        State,
        [EnumMember]
        Unknown,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Target", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public enum Target
    {
        [EnumMember]
        LocalId,
        [EnumMember]
        Id,
        [EnumMember]
        State,
        [EnumMember]
        Priority,
        [EnumMember]
        Timestamp,
        [EnumMember]
        SourceName,
        [EnumMember]
        Name,
        [EnumMember]
        AssignedTo,
        [EnumMember]
        Type,
        [EnumMember]
        RuleType,
        [EnumMember]
        Location,
        [EnumMember]
        Message,
        [EnumMember]
        CustomTag,
        [EnumMember]
        VendorName,
        [EnumMember]
        ObjectValue,
        [EnumMember]
        Description,
        [EnumMember]
        ObjectId,
        [EnumMember]
        Modified,
        [EnumMember]
        PriorityName,
        [EnumMember]
        Category,
        [EnumMember]
        CategoryName,
        [EnumMember]
        StateName,
    }
}
