    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://videoos.net/2/CentralServerAlarmCommand", ConfigurationName="IAlarmCommand", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    public interface IAlarmCommand {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/Add", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddAlarmServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void Add(VideoOS.Platform.Data.Alarm alarm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddEvent", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddEventAlarmServiceFaultFault" +
            "", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Central.Server.WebService.Alarm")]
        void AddEvent(VideoOS.Platform.Data.BaseEvent baseEvent);

        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/Get", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.Alarm Get(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEvent", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEventAlarmServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.BaseEvent GetEvent(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetHeader", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetHeaderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetHeaderAlarmServiceFaultFa" +
            "ult", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.EventHeader GetHeader(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSnapshots", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSnapshotsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSnapshotsAlarmServiceFaultF" +
            "ault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Data.SnapshotList GetSnapshots(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AttachSnapshot", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AttachSnapshotResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AttachSnapshotAlarmServiceFaultFa" +
            "ult", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void AttachSnapshot(System.Guid id, VideoOS.Platform.Data.Snapshot snapshot);

        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateAlarmValues", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateAlarmValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateAlarmValuesAlarmServiceFaultFa" +
            "ult", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void UpdateAlarmValues(System.Guid id, System.Collections.Generic.KeyValuePair<string, string>[] updates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateAlarm", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateAlarmResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateAlarmAlarmServiceFaultF" +
            "ault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void UpdateAlarm(System.Guid id, string text, int state, int priority, System.DateTime time, string assignedTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/Acknowledge", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AcknowledgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AcknowledgeAlarmServiceFaultFa" +
            "ult", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void Acknowledge(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateMultipleAlarms", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateMultipleAlarmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/UpdateMultipleAlarmsAlarmService" +
            "FaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void UpdateMultipleAlarms(System.Guid objectId, int oldState, int newState, System.DateTime time, string assignedTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AcknowledgeMultipleAlarms", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AcknowledgeMultipleAlarmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AcknowledgeMultipleAlarmsAlarm" +
            "ServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void AcknowledgeMultipleAlarms(System.Guid objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StartAlarmLineSession", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StartAlarmLineSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StartAlarmLineSessionAlar" +
            "mServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        System.Guid StartAlarmLineSession(VideoOS.Platform.Proxy.Alarm.AlarmFilter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StopAlarmLineSession", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StopAlarmLineSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StopAlarmLineSessionAlarmS" +
            "erviceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void StopAlarmLineSession(System.Guid sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSessionAlarmLines", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSessionAlarmLinesLinesAlarmSe" +
            "rviceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmUpdateData GetSessionAlarmLines(int maxCount, System.Guid sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmLines", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmLinesAlarmServiceF" +
            "aultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmLine[] GetAlarmLines(int from, int maxCount, VideoOS.Platform.Proxy.Alarm.AlarmFilter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StartEventLineSession", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StartEventLineSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StartEventLineSessionAlarmSe" +
            "rviceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        System.Guid StartEventLineSession(VideoOS.Platform.Proxy.Alarm.EventFilter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StopEventLineSession", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StopEventLineSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/StopEventLineSessionAlarm" +
            "ServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        void StopEventLineSession(System.Guid sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSessionEventLines", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEventLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetSessionEventLinesAlarm" +
            "ServiceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.EventUpdateData GetSessionEventLines(int maxCount, System.Guid sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEventLines", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEventLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetEventLinesAlarmServiceF" +
            "aultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.EventLine[] GetEventLines(int from, int maxCount, VideoOS.Platform.Proxy.Alarm.EventFilter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetStatistics", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetStatisticsAlarmServiceF" +
            "aultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.Statistic[] GetStatistics();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmHistory", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmHistoryAlarmServi" +
            "ceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmHistory[] GetAlarmHistory(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmUpdateHistory", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmUpdateHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmUpdateHistoryAlarmS" +
            "erviceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        VideoOS.Platform.Proxy.Alarm.AlarmUpdate[] GetAlarmUpdateHistory(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmMessages", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/GetAlarmMessagesAlarmSer" +
            "viceFaultFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
        string[] GetAlarmMessages();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddAsEvent", ReplyAction="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddAsEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.Platform.Proxy.Alarm.AlarmServiceFault), Action="http://videoos.net/2/CentralServerAlarmCommand/IAlarmCommand/AddAsEventAlarmServiceFaul" +
            "tFault", Name="AlarmServiceFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Central.Server.WebService.Alarm")]
        void AddAsEvent(VideoOS.Platform.Data.Alarm alarm);
    }
