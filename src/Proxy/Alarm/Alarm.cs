#define CODE_ANALYSIS

namespace VideoOS.Platform.Proxy.Alarm
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventLine", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class EventLine : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Guid MessageIdField;
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid CameraIdField;
        
        private string CustomTagField;
        
        private System.Guid IdField;
        
        private int LocalIdField;
        
        private string MessageField;
        
        private string NameField;
        
        private string ObjectValueField;
        
        private string RuleTypeField;
        
        private System.Guid SourceIdField;
        
        private string SourceNameField;
        
        private System.DateTime TimestampField;
        
        private string TypeField;
        
        private string VendorNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MessageId
        {
            get
            {
                return this.MessageIdField;
            }
            set
            {
                this.MessageIdField = value;
            }
        }
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CameraId
        {
            get
            {
                return this.CameraIdField;
            }
            set
            {
                this.CameraIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomTag
        {
            get
            {
                return this.CustomTagField;
            }
            set
            {
                this.CustomTagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocalId
        {
            get
            {
                return this.LocalIdField;
            }
            set
            {
                this.LocalIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectValue
        {
            get
            {
                return this.ObjectValueField;
            }
            set
            {
                this.ObjectValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleType
        {
            get
            {
                return this.RuleTypeField;
            }
            set
            {
                this.RuleTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SourceId
        {
            get
            {
                return this.SourceIdField;
            }
            set
            {
                this.SourceIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceName
        {
            get
            {
                return this.SourceNameField;
            }
            set
            {
                this.SourceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp
        {
            get
            {
                return this.TimestampField;
            }
            set
            {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorName
        {
            get
            {
                return this.VendorNameField;
            }
            set
            {
                this.VendorNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Statistic", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class Statistic : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int NumberField;
        
        private StatisticType TypeField;
        
        private int ValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number
        {
            get
            {
                return this.NumberField;
            }
            set
            {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatisticType Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmHistory", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class AlarmHistory : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AssignedToField;
        
        private string AuthorField;
        
        private int PriorityField;
        
        private int StateField;
        
        private string TextField;
        
        private System.DateTime TimeField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedTo
        {
            get
            {
                return this.AssignedToField;
            }
            set
            {
                this.AssignedToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Author
        {
            get
            {
                return this.AuthorField;
            }
            set
            {
                this.AuthorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Priority
        {
            get
            {
                return this.PriorityField;
            }
            set
            {
                this.PriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int State
        {
            get
            {
                return this.StateField;
            }
            set
            {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text
        {
            get
            {
                return this.TextField;
            }
            set
            {
                this.TextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time
        {
            get
            {
                return this.TimeField;
            }
            set
            {
                this.TimeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmUpdate", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    public class AlarmUpdate : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string KeyField;
        
        private string ValueField;
        
        private System.DateTime TimeField;
        
        private string AuthorField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key
        {
            get
            {
                return this.KeyField;
            }
            set
            {
                this.KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time
        {
            get
            {
                return this.TimeField;
            }
            set
            {
                this.TimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Author
        {
            get
            {
                return this.AuthorField;
            }
            set
            {
                this.AuthorField = value;
            }
        }
    }


}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThrough()]
public class AlarmCommandClient : System.ServiceModel.ClientBase<IAlarmCommand>, IAlarmCommand
{
    
    public AlarmCommandClient()
    {
    }
    
    public AlarmCommandClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }
    
    public AlarmCommandClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public AlarmCommandClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public AlarmCommandClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }
    
    public void Add(VideoOS.Platform.Data.Alarm alarm)
    {
        base.Channel.Add(alarm);
    }
    
    public void AddEvent(VideoOS.Platform.Data.BaseEvent baseEvent)
    {
        base.Channel.AddEvent(baseEvent);
    }
    
    public VideoOS.Platform.Data.Alarm Get(System.Guid id)
    {
        return base.Channel.Get(id);
    }
    
    public VideoOS.Platform.Data.BaseEvent GetEvent(System.Guid id)
    {
        return base.Channel.GetEvent(id);
    }
    
    public VideoOS.Platform.Data.EventHeader GetHeader(System.Guid id)
    {
        return base.Channel.GetHeader(id);
    }
    
    public VideoOS.Platform.Data.SnapshotList GetSnapshots(System.Guid id)
    {
        return base.Channel.GetSnapshots(id);
    }
    
    public void AttachSnapshot(System.Guid id, VideoOS.Platform.Data.Snapshot snapshot)
    {
        base.Channel.AttachSnapshot(id, snapshot);
    }
    
    public void UpdateAlarmValues(System.Guid id, System.Collections.Generic.KeyValuePair<string, string>[] updates)
    {
        base.Channel.UpdateAlarmValues(id, updates);
    }
    
    public void UpdateAlarm(System.Guid id, string text, int state, int priority, System.DateTime time, string assignedTo)
    {
        base.Channel.UpdateAlarm(id, text, state, priority, time, assignedTo);
    }
    
    public void Acknowledge(System.Guid id)
    {
        base.Channel.Acknowledge(id);
    }
    
    public void UpdateMultipleAlarms(System.Guid objectId, int oldState, int newState, System.DateTime time, string assignedTo)
    {
        base.Channel.UpdateMultipleAlarms(objectId, oldState, newState, time, assignedTo);
    }
    
    public void AcknowledgeMultipleAlarms(System.Guid objectId)
    {
        base.Channel.AcknowledgeMultipleAlarms(objectId);
    }
    
    public System.Guid StartAlarmLineSession(VideoOS.Platform.Proxy.Alarm.AlarmFilter filter)
    {
        return base.Channel.StartAlarmLineSession(filter);
    }
    
    public void StopAlarmLineSession(System.Guid sessionId)
    {
        base.Channel.StopAlarmLineSession(sessionId);
    }
    
    public VideoOS.Platform.Proxy.Alarm.AlarmUpdateData GetSessionAlarmLines(int maxCount, System.Guid sessionId)
    {
        return base.Channel.GetSessionAlarmLines(maxCount, sessionId);
    }
    
    public VideoOS.Platform.Proxy.Alarm.AlarmLine[] GetAlarmLines(int from, int maxCount, VideoOS.Platform.Proxy.Alarm.AlarmFilter filter)
    {
        return base.Channel.GetAlarmLines(from, maxCount, filter);
    }
    
    public System.Guid StartEventLineSession(VideoOS.Platform.Proxy.Alarm.EventFilter filter)
    {
        return base.Channel.StartEventLineSession(filter);
    }
    
    public void StopEventLineSession(System.Guid sessionId)
    {
        base.Channel.StopEventLineSession(sessionId);
    }
    
    public VideoOS.Platform.Proxy.Alarm.EventUpdateData GetSessionEventLines(int maxCount, System.Guid sessionId)
    {
        return base.Channel.GetSessionEventLines(maxCount, sessionId);
    }
    
    public VideoOS.Platform.Proxy.Alarm.EventLine[] GetEventLines(int from, int maxCount, VideoOS.Platform.Proxy.Alarm.EventFilter filter)
    {
        return base.Channel.GetEventLines(from, maxCount, filter);
    }
    
    public VideoOS.Platform.Proxy.Alarm.Statistic[] GetStatistics()
    {
        return base.Channel.GetStatistics();
    }
    
    public VideoOS.Platform.Proxy.Alarm.AlarmHistory[] GetAlarmHistory(System.Guid id)
    {
        return base.Channel.GetAlarmHistory(id);
    }
    
    public VideoOS.Platform.Proxy.Alarm.AlarmUpdate[] GetAlarmUpdateHistory(System.Guid id)
    {
        return base.Channel.GetAlarmUpdateHistory(id);
    }
    
    public string[] GetAlarmMessages()
    {
        return base.Channel.GetAlarmMessages();
    }
    
    [System.Obsolete("Do not use this method. Use AddEvent instead")]
    public void AddAsEvent(VideoOS.Platform.Data.Alarm alarm)
    {
        base.Channel.AddAsEvent(alarm);
    }
}
namespace VideoOS.Platform.Data
{
    
    public class AlertConverter
    {
        
        private System.Xml.XmlNamespaceManager _nsmgr;
        
        public uint ImageHeight { get; set; }
        
        public uint ImageWidth { get; set; }

        public string DefaultSpeedUnit { get; set; }

        public string DefaultSizeUnit { get; set; }

        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<System.Guid>> AlarmIDMap { get; private set; }

        public System.Collections.Generic.Dictionary<int, System.Guid> ObjectIDMap { get; set; }

        public ServerId ServerId { get; set; }

        public AlertConverter()
        {
            this.ImageHeight = 1;
            this.ImageWidth = 1;
            this.AlarmIDMap = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<System.Guid>>();
            this.ObjectIDMap = new System.Collections.Generic.Dictionary<int, System.Guid>();
            this.ServerId = new ServerId(string.Empty, string.Empty, 0, System.Guid.Empty);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202")]
        public Alarm CreateAlarm(string alertXml)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            using (System.IO.StringReader reader = new System.IO.StringReader(alertXml))
            using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(reader))
            {
                xmlDoc.Load(xmlReader);
            }

            return this.CreateAlarm(xmlDoc);
        }

        public Alarm CreateAlarm(System.Xml.XmlDocument alertDoc)
        {
            this._nsmgr = new System.Xml.XmlNamespaceManager(alertDoc.NameTable);
            this._nsmgr.AddNamespace("ns", "http://tempuri.org/Alert.xsd");
            return this.CreateAlarm(((System.Xml.XmlNode)(alertDoc.DocumentElement)));
        }

        private Alarm CreateAlarm(System.Xml.XmlNode alertNode)
        {
            if ((alertNode != null))
            {
                return new Alarm()
                {
                    EventHeader = this.CreateEventHeader(alertNode),
                    Location = this.ReadString(alertNode.SelectSingleNode("ns:Source/ns:Device/ns:Location/@Name", this._nsmgr)),
                    Count = ((uint)(this.ReadInt(alertNode.SelectSingleNode("ns:Object/@Count", this._nsmgr), 0).Value)),
                    RuleList = this.CreateRuleList(alertNode.SelectNodes("ns:Rule", this._nsmgr)),
                    ObjectList = this.CreateObjectList(alertNode.SelectNodes("ns:Object", this._nsmgr)),
                    Vendor = this.CreateVendor(alertNode.SelectSingleNode("ns:Vendor", this._nsmgr))
                };
            }
            return null;
        }

        private EventHeader CreateEventHeader(System.Xml.XmlNode alertNode)
        {
            if ((alertNode != null))
            {
                System.Guid id = System.Guid.NewGuid();

                // Store mapping between alarm ID and GUID for attachment of more object lists
                int? alarmId = this.ReadInt(alertNode.SelectSingleNode("@ID"), null);
                if (alarmId.HasValue)
                {
                    if (!AlarmIDMap.ContainsKey(alarmId.Value))
                        this.AlarmIDMap[alarmId.Value] = new System.Collections.Generic.List<System.Guid>();
                    this.AlarmIDMap[alarmId.Value].Add(id);
                }
                return new EventHeader()
                {
                    ID = id,
                    Timestamp = this.ReadTimestamp(alertNode.SelectSingleNode("@TimeStamp")),
                    Class = "Analytics",
                    Type = "",
                    Version = "1.0",
                    Priority = ((byte)(this.ReadInt(alertNode.SelectSingleNode("@Priority"), 0).Value)),
                    Name = this.ReadString(alertNode.SelectSingleNode("@Name")),
                    Source = new EventSource()
                    {
                        Name = this.ReadString(alertNode.SelectSingleNode("ns:Source/ns:Device/@Name", this._nsmgr)),
                        Description = this.ReadString(alertNode.SelectSingleNode("ns:Source/ns:Device/@Description", this._nsmgr)),
                        FQID = new FQID(this.ServerId, System.Guid.Empty, this.ReadGuid(alertNode.SelectSingleNode("ns:Source/ns:Device/@GUID", this._nsmgr), false), FolderType.No, new System.Guid("5135BA21-F1DC-4321-806A-6CE2017343C0"))
                    }
                };
            }
            return null;
        }

        private RuleList CreateRuleList(System.Xml.XmlNodeList ruleNodes)
        {
            if (((ruleNodes != null) 
                        || (ruleNodes.Count == 0)))
            {
                RuleList ruleList = new RuleList();
                foreach (System.Xml.XmlNode ruleNode in ruleNodes)
                {
                    Rule item = this.CreateRule(ruleNode);
                    if ((item != null))
                    {
                        ruleList.Add(item);
                    }
                }

                return ruleList;
            }

            return null;
        }

        private AnalyticsObjectList CreateAnalyticsObjectList(System.Xml.XmlNodeList objectNodes)
        {
            if (((objectNodes != null) 
                        || (objectNodes.Count == 0)))
            {
                AnalyticsObjectList objectList = new AnalyticsObjectList();
                foreach (System.Xml.XmlNode objectNode in objectNodes)
                {
                    AnalyticsObject item = this.CreateAnalyticsObject(objectNode);
                    if ((item != null))
                    {
                        objectList.Add(item);
                    }
                }

                return objectList;
            }

            return null;
        }

        private PolygonList CreatePolygonList(System.Xml.XmlNodeList polygonNodes)
        {
            if (((polygonNodes != null) 
                        || (polygonNodes.Count == 0)))
            {
                PolygonList polygonList = new PolygonList();
                foreach (System.Xml.XmlNode polygonNode in polygonNodes)
                {
                    TPolygon item = this.CreatePolygon(polygonNode);
                    if ((item != null))
                    {
                        polygonList.Add(item);
                    }
                }

                return polygonList;
            }

            return null;
        }

        private PointList CreatePointList(System.Xml.XmlNodeList pointNodes)
        {
            if (((pointNodes != null) 
                        || (pointNodes.Count == 0)))
            {
                PointList pointList = new PointList();
                foreach (System.Xml.XmlNode pointNode in pointNodes)
                {
                    TPoint item = this.CreatePoint(pointNode);
                    if ((item != null))
                    {
                        pointList.Add(item);
                    }
                }

                return pointList;
            }

            return null;
        }

        private AnalyticsObjectList CreateObjectList(System.Xml.XmlNodeList objectNodes)
        {
            if (((objectNodes != null) 
                        || (objectNodes.Count == 0)))
            {
                AnalyticsObjectList objectList = new AnalyticsObjectList();
                foreach (System.Xml.XmlNode objectNode in objectNodes)
                {
                    AnalyticsObject item = this.CreateAnalyticsObject(objectNode);
                    if ((item != null))
                    {
                        objectList.Add(item);
                    }
                }

                return objectList;
            }

            return null;
        }

        private Rule CreateRule(System.Xml.XmlNode ruleNode)
        {
            if ((ruleNode != null))
            {
                return new Rule()
                {
                    ID = this.ReadGuid(ruleNode.SelectSingleNode("@GUID"), true),
                    Name = this.ReadString(ruleNode.SelectSingleNode("@Name")),
                    Type = this.ReadString(ruleNode.SelectSingleNode("@Type")),
                    PolygonList = this.CreatePolygonList(ruleNode.SelectNodes("ns:Polygon", this._nsmgr))
                };
            }

            return null;
        }

        private AnalyticsObject CreateAnalyticsObject(System.Xml.XmlNode objectNode)
        {
            if ((objectNode != null))
            {
                System.Guid objId = System.Guid.Empty;

                // check if we already have a mapping from LocalID to this GUID
                int? objectId = this.ReadInt(objectNode.SelectSingleNode("@ID"), null);
                if (objectId.HasValue)
                {
                    if (!ObjectIDMap.TryGetValue(objectId.Value, out objId))
                    {
                        objId = System.Guid.NewGuid();
                        this.ObjectIDMap[objectId.Value] = objId;
                    }
                }
                return new AnalyticsObject()
                {
                    ID = objId,
                    Name = this.ReadString(objectNode.SelectSingleNode("@Name")),
                    Type = this.ReadString(objectNode.SelectSingleNode("@Type")),
                    Description = this.ReadString(objectNode.SelectSingleNode("ns:Description", this._nsmgr)),
                    Confidence = this.ReadDouble(objectNode.SelectSingleNode("@Confidence"), 0),
                    Value = this.ReadString(objectNode.SelectSingleNode("@Value")),
                    AlarmTrigger = true,
                    Removed = false,
                    Size = this.ReadDouble(objectNode.SelectSingleNode("@Size"), 0),
                    SizeUnit = this.DefaultSizeUnit, //Remote client does not provide size unit in XML so choose default
                    BoundingBox = this.CreateBoundingBox(objectNode.SelectSingleNode("ns:BoundingBox", this._nsmgr)),
                    Polygon = this.CreatePolygon(objectNode.SelectSingleNode("ns:Polygon", this._nsmgr)),
                    Motion = this.CreateObjectMotion(objectNode.SelectSingleNode("ns:Motion", this._nsmgr))
                };
            }

            return null;
        }

        private BoundingBox CreateBoundingBox(System.Xml.XmlNode boundingBoxNode)
        {
            if ((boundingBoxNode != null))
            {
                return new BoundingBox()
                {
                    Top = (this.ReadDouble(boundingBoxNode.SelectSingleNode("@Top"), 0) / this.ImageHeight),
                    Left = (this.ReadDouble(boundingBoxNode.SelectSingleNode("@Left"), 0) / this.ImageWidth),
                    Bottom = (this.ReadDouble(boundingBoxNode.SelectSingleNode("@Bottom"), 0) / this.ImageHeight),
                    Right = (this.ReadDouble(boundingBoxNode.SelectSingleNode("@Right"), 0) / this.ImageWidth)
                };
            }

            return null;
        }
        
        private ObjectMotion CreateObjectMotion(System.Xml.XmlNode motionNode)
        {
            if ((motionNode != null))
            {
                return new ObjectMotion()
                {
                    Speed = this.ReadDouble(motionNode.SelectSingleNode("@Speed"), 0),
                    SpeedUnit = this.DefaultSpeedUnit, //Remote client does not provide speed unit in XML so choose default
                    Path = this.CreatePolygon(motionNode.SelectSingleNode("ns:Path", this._nsmgr))
                };
            }

            return null;
        }

        private Vendor CreateVendor(System.Xml.XmlNode vendorNode)
        {
            if ((vendorNode != null))
            {
                return new Vendor()
                {
                    Name = this.ReadString(vendorNode.SelectSingleNode("@Name")),
                    CustomData = vendorNode.InnerXml == string.Empty ? null : vendorNode.InnerXml
                };
            }

            return null;
        }
        
        private TPolygon CreatePolygon(System.Xml.XmlNode polygonNode)
        {
            if ((polygonNode != null))
            {
                System.Xml.XmlNode colorNode = polygonNode.SelectSingleNode("ns:Color", this._nsmgr);
                return new TPolygon()
                {
                    Color = this.CreateColor(colorNode),
                    PointList = this.CreatePointList(polygonNode.SelectNodes("ns:Point", this._nsmgr))
                };
            }

            return null;
        }

        private TPoint CreatePoint(System.Xml.XmlNode pointNode)
        {
            if ((pointNode != null))
            {
                return new TPoint()
                {
                    X = (this.ReadDouble(pointNode.SelectSingleNode("@X"), 0) / this.ImageWidth),
                    Y = (this.ReadDouble(pointNode.SelectSingleNode("@Y"), 0) / this.ImageHeight)
                };
            }

            return null;
        }
        
        private TColor CreateColor(System.Xml.XmlNode colorNode)
        {
            if ((colorNode != null))
            {
                return new TColor()
                {
                    A = ((byte)(this.ReadInt(colorNode.SelectSingleNode("@A"), 0).Value)),
                    R = ((byte)(this.ReadInt(colorNode.SelectSingleNode("@R"), 0).Value)),
                    G = ((byte)(this.ReadInt(colorNode.SelectSingleNode("@G"), 0).Value)),
                    B = ((byte)(this.ReadInt(colorNode.SelectSingleNode("@B"), 0).Value))
                };
            }

            return null;
        }

        private string ReadString(System.Xml.XmlNode node)
        {
            if ((node != null))
            {
                return node.InnerText;
            }

            return null;
        }

        private int? ReadInt(System.Xml.XmlNode node, int? defaultValue)
        {
            int value;
            if ((node != null) && int.TryParse(node.InnerText, out value))
            {
                return value;
            }

            return defaultValue;
        }
        
        private double ReadDouble(System.Xml.XmlNode node, double defaultValue)
        {
            double value;
            if (((node != null) 
                        && double.TryParse(node.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)))
            {
                return value;
            }

            return defaultValue;
        }

        private System.DateTime ReadTimestamp(System.Xml.XmlNode node)
        {
            System.DateTime value;
            if ((node != null) && System.DateTime.TryParse(node.InnerText, out value))
            {
                return value;
            }

            return System.DateTime.Now;
        }

        private System.Guid ReadGuid(System.Xml.XmlNode node, bool createGuidOnFail)
        {
            System.Guid value;
            if ((node != null))
            {
                try
                {
                    value = new System.Guid(node.InnerText);
                }
                catch
                {
                    if (!createGuidOnFail)
                        return System.Guid.Empty;
                    return System.Guid.NewGuid();
                }

                return value;
            }

            if (!createGuidOnFail)
                return System.Guid.Empty;
            return System.Guid.NewGuid();
        }
    }
}
namespace VideoOS.Platform.Background
{
    /// <summary>
    /// Base class for Event Server plugins
    /// </summary>
    public abstract class BackgroundPlugin : VideoOS.Platform.Client.PropertyClass
    {
        /// <summary>
        /// One time only plugin instance Id - overridden elsewhere
        /// </summary>
        public abstract System.Guid Id { get; }
        /// <summary>
        /// Plugin name - overridden elsewhere
        /// </summary>
        public abstract string Name { get; }
        /// <summary>
        /// Required initialization method
        /// </summary>
        public abstract void Init();
        /// <summary>
        /// Required close method
        /// </summary>
        public abstract void Close();
        /// <summary>
        /// List of possible environments where this plugin can run.
        /// </summary>
        public abstract System.Collections.Generic.List<VideoOS.Platform.EnvironmentType> TargetEnvironments { get; }

        /// <summary>
        /// Load plugin specific properties from the Server.
        /// </summary>
        /// <param name="userPrivate">If true, load the user private properties</param>
        public bool LoadProperties(bool userPrivate)
        {
            System.Xml.XmlNode xml = VideoOS.Platform.Configuration.Instance.GetOptionsConfiguration(Id, userPrivate);
            if (xml != null)
            {
                Deserialize(xml);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load plugin specific properties from the Server.
        /// </summary>
        public System.Xml.XmlNode LoadSettingsXml(System.Guid id)
        {
            System.Xml.XmlNode xml = VideoOS.Platform.Configuration.Instance.GetOptionsConfiguration(id, false);
            return xml;
        }

        /// <summary>
        /// Save plugin specific properties to the Server.
        /// </summary>
        /// <param name="userPrivate">If true, save the user private properties</param>
        public bool SaveProperties(bool userPrivate)
        {
            VideoOS.Platform.Configuration.Instance.SaveOptionsConfiguration(Id, userPrivate, SerializeToXmlNode());
            return true;
        }

    }
}
namespace VideoOS.Platform.Background
{
    /// <summary>
    /// Client control methods when running inside Event Server.
    /// </summary>
    public class EventServerControl
    {
        private static EventServerControl _instance = null;

        /// <summary>
        /// Singleton instance of the Event Server controls
        /// </summary>
        static public EventServerControl Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EventServerControl();
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Create a generic event
        /// </summary>
        public virtual void CreateAlarm(VideoOS.Platform.Data.EventData eventData)
        {
        }

        /// <summary>
        /// Update the item status for this item.
        /// </summary>
        /// <param name="item">Item to be triggering the call</param>
        public virtual void ItemStatusChanged(VideoOS.Platform.Item item)
        {
        }

        /// <summary>
        /// Update the item contextmenu for this item.
        /// </summary>
        /// <param name="item">Item to be triggering the call</param>
        public virtual void ItemContextMenuChanged(VideoOS.Platform.Item item)
        {
        }
    }
}
