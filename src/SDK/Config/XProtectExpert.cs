/*
 * Wraps configured events so they can be named and triggered, and groups them into read-only
 * collections. An XpeEvent is built either from a configuration XML element or from an event-type
 * record, which makes it a "Manual" event with no camera. Every targeted Trigger overload ends in
 * Trigger(string[], string[]), which writes the target device and group ids into a small XML
 * document and sends its inner XML as a "TargetDevices" value to the login server.
 * XpeEventCollection fills itself in one constructor from a chosen source: system configuration
 * info, master engine XML, recorder XML, camera XML or recorder info. AddEvent keeps its ordered
 * list and its Guid dictionary in step, and a separate InputEvents dictionary maps input ids to
 * InputEvent records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Xml;
using VideoOS.Platform.SDK.Proxy.Server;
using VideoOS.Platform;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Proxy.RecorderServices;
using VideoOS.Platform.SDK.Proxy.ServerCommand;
using VideoOS.Platform.SDK.Util;
using VideoOS.Platform.SDK.Proxy;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.DeviceService;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A wrapper for an Event on a device.
    /// </summary>
    public class XpeEvent : IDevice
    {
        private XmlElement _node; // The Configuration for the event
        private ISystemInfo _systemInfo;

        /// <summary>
        /// Set only by the event-type constructor; stays null for events built from XML.
        /// </summary>
        private VideoOS.Platform.SDK.Interface.IEventTypeInfo _eventTypeInfo;
        private string _eventType;
        /// <summary>
        /// Set together with _isCameraEvent only when the XML event sits under a camera element;
        /// FullName uses both.
        /// </summary>
        private Guid _cameraGuid;
        private bool _isCameraEvent;

        #region Constructors

        /// <summary>
        /// The node must have a parent and a grandparent, and a missing or malformed guid attribute
        /// makes new Guid throw FormatException.
        /// </summary>
        internal XpeEvent(ISystemInfo systemInfo, XmlElement node, IRecorder recorder)
            : base()
        {
            _systemInfo = systemInfo;
            Recorder = recorder;
            _node = node;
            _eventTypeInfo = null;
            Guid = new Guid(_node.GetAttribute("guid"));
            Name = _node.InnerText;
            _eventType = _node.GetAttribute("type");

            // Events sit one container below their device, as in camera/events/event, so the
            // grandparent is the device element.
            XmlElement deviceNode = _node.ParentNode.ParentNode as XmlElement;
            if (deviceNode != null && deviceNode.Name == "camera")
            {
                XmlNode guidNode = deviceNode.SelectSingleNode("guid");
                if (guidNode != null)
                {
                    string id = guidNode.InnerText;
                    // _isCameraEvent is set even when TryParse fails, and then _cameraGuid is
                    // Guid.Empty.
                    Guid.TryParse(id, out _cameraGuid);

                    _isCameraEvent = true;
                }
            }
        }
        /// <summary>
        /// eventTypeInfo must be non-null; the event takes its id and name from it and is always
        /// typed "Manual" with no camera.
        /// </summary>
        internal XpeEvent(ISystemInfo systemInfo, IRecorder recorder, VideoOS.Platform.SDK.Interface.IEventTypeInfo eventTypeInfo)
            : base()
        {
            _systemInfo = systemInfo;
            _node = null;
            _eventTypeInfo = eventTypeInfo;
            Guid = _eventTypeInfo.EventTypeId;
            Name = _eventTypeInfo.Name;
            _eventType = "Manual";
            _cameraGuid = Guid.Empty;
           _isCameraEvent = false;
            Recorder = recorder;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Name of this event
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Parent <see cref="IRecorder"/> for this event (<c>null</c> if getting metadata configuration from master)
        /// </summary>
        public IRecorder Recorder { get; set; }

        /// <summary>
        /// ID for this event
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// If <c>true</c>, this event is disabled 
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Events have no export name and no position, so this property and PositioningInformation
        /// always return null.
        /// </summary>
        public string DBExportName
        {
            get { return null; }
        }

        public PositioningInformation PositioningInformation { get { return null; } }

        /// <summary>
        /// Prefixes the camera name for camera events: camera "Door" with event "Motion" gives
        /// "Door.Motion"; it falls back to Name when the event is not a camera event, the camera
        /// Guid is unknown, or the stored camera is null.
        /// </summary>
        public string FullName
        {
            get
            {
                if (_isCameraEvent)
                {
                    if (_systemInfo.Cameras.ContainsKey(_cameraGuid))
                    {
                        ICamera camera = _systemInfo.Cameras[_cameraGuid];
                        if (camera != null)
                            return camera.Name + "." + Name;
                    }
                }
                return Name;
            }
        }

        public string EventType
        {
            get { return _eventType; }
        }

        public bool IsCameraEvent
        {
            get { return _isCameraEvent; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Triggers with no target list; any exception is written to Trace and swallowed, so the
        /// caller gets no failure signal.
        /// </summary>
        public void Trigger()
        {
            try
            {
                _systemInfo.LoginServer.EventTrigger(Guid);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.GetType().ToString() + ": " + ex.Message + "\n" +
                                ex.StackTrace);
            }
        }
        /// <summary>
        /// Execute event
        /// </summary>
        /// <param name="camera">ICamera object for device that has the event</param>
        public void Trigger(ICamera camera)
        {
            // camera is used before any try block, so a null camera throws to the caller instead
            // of being traced.
            string[] devices = new string[] { camera.Id };
            Trigger(devices, null);
        }
        /// <summary>
        /// Execute event
        /// </summary>
        /// <param name="cameraId">Id for device that has the event</param>
        public void Trigger(Guid cameraId)
        {
            // Guid.ToString yields lowercase hex, which the shared Trigger uppercases when writing
            // device ids.
            string[] devices = new string[] { cameraId.ToString() };
            Trigger(devices, null);
        }
        /// <summary>
        /// Execute event
        /// </summary>
        /// <param name="cameraIdList">List of device Id for devices that triggers the event</param>
        public void Trigger(List<Guid> cameraIdList)
        {
            // An empty list produces an empty device list rather than skipping the call.
            string[] devices = new string[cameraIdList.Count];
            for (int i = 0; i < cameraIdList.Count; ++i)
                devices[i] = cameraIdList[i].ToString();

            Trigger(devices, null);
        }
        /// <summary>
        /// Execute event
        /// </summary>
        /// <param name="deviceGroupInfo">DeviceGroupInfo object for group that triggers the event</param>
        public void Trigger(GroupInfo deviceGroupInfo)
        {
            // Passes no devices, only the group, so the device element is written empty.
            string[] deviceGroups = new string[] { deviceGroupInfo.GroupId.ToString() };
            Trigger(null, deviceGroups);
        }
        /// <summary>
        /// Execute event
        /// </summary>
        /// <param name="device">Device id for device that triggers the event</param>
        /// <param name="deviceGroup">Device group Id for group that triggers the event</param>
        public void Trigger(string device, string deviceGroup)
        {
            // A null argument becomes a null array, which yields an empty element in the XML
            // rather than an omitted one.
            string[] devices = null;
            if (device != null)
            {
                devices = new string[] { device };
            }
            string[] deviceGroups = null;
            if (deviceGroup != null)
            {
                deviceGroups = new string[] { deviceGroup };
            }
            Trigger(devices, deviceGroups);
        }
        /// <summary>
        /// Execute event
        /// </summary>
        /// <param name="devices">string array of device ids that triggers the event</param>
        /// <param name="deviceGroups">string array of device group Ids that trigger the event</param>
        public void Trigger(string[] devices, string[] deviceGroups)
        {
            // Writes rootUnused > targetDevices > (device list of deviceId elements,
            // deviceGroupIds of deviceGroupId elements), then sends only the root's inner XML, so
            // the rootUnused wrapper never reaches the server; errors are traced and swallowed.
            try
            {
                MemoryStream mem_stream = new MemoryStream();
                XmlTextWriter writer = new XmlTextWriter(mem_stream, System.Text.Encoding.UTF8);
                writer.WriteStartDocument(true);
                writer.WriteStartElement("rootUnused");
                writer.WriteStartElement("targetDevices");
                if (_systemInfo.ServerType == ServerTypes.CORPORATE)
                    writer.WriteStartElement("deviceIds"); // corporate 4.0
                else
                    writer.WriteStartElement("devicesIds"); // 1002c/0401 versions

                if (devices != null)
                {
                    foreach (string device in devices)
                        writer.WriteElementString("deviceId", device.ToUpper());
                }
                writer.WriteEndElement();

                writer.WriteStartElement("deviceGroupIds");
                if (deviceGroups != null)
                {
                    foreach (string devicegroup in deviceGroups)
                        writer.WriteElementString("deviceGroupId", devicegroup);
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                // Rewinding is needed because the writer leaves the stream at its end, and Load
                // would otherwise read nothing.
                mem_stream.Position = 0;

                XmlDocument doc = new XmlDocument();
                doc.Load(mem_stream);
                // The whole target list travels as one key/value pair under the key
                // "TargetDevices".
                KeyValue[] keyValueArray = new KeyValue[] { new KeyValue() };
                keyValueArray[0].Key = "TargetDevices";
                keyValueArray[0].Value = doc.DocumentElement.InnerXml;
                _systemInfo.LoginServer.EventTriggerWithMetadata(Guid, keyValueArray);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.GetType().ToString() + ": " + ex.Message + "\n" +
                                ex.StackTrace);
            }
        }
        #endregion
    }


    /// <summary>
    /// A wrapper for a collection for <see cref="XpeEvent"/> objects. Will return collection for a server
    /// or a device 
    /// </summary>
    public class XpeEventCollection : IList<XpeEvent>
    {
        /// <summary>
        /// _list keeps insertion order for indexing and enumeration, and _events gives lookup by
        /// Guid; AddEvent keeps them in step.
        /// </summary>
        private ISystemInfo _systemInfo;
        private List<XpeEvent> _list = new List<XpeEvent>();
        private Dictionary<Guid, XpeEvent> _events = new Dictionary<Guid, XpeEvent>();

        /// <summary>
        /// Maps an input id to its InputEvent; a later entry with the same id overwrites the
        /// earlier one.
        /// </summary>
        internal Dictionary<Guid, InputEvent> InputEvents = new Dictionary<Guid, InputEvent>();

        internal XpeEventCollection()
        {
        }

        /// <summary>
        /// Events are built here only when ConfigurationInfo exists; otherwise the collection stays
        /// empty.
        /// </summary>
        internal XpeEventCollection(ISystemInfo systemInfo)
        {
            _systemInfo = systemInfo;
            // Build the IEventInfo List
            if (_systemInfo.ConfigurationInfo != null) // Built on the client side
                CreateXpeEventCollection();
        }

        /// <summary>
        /// Takes global events only from engines whose master attribute equals "yes" in any letter
        /// case, each with that engine's recorder looked up by its guid child.
        /// </summary>
        internal XpeEventCollection(ISystemInfo systemInfo, XmlElement node)
        {
            _systemInfo = systemInfo;
            XmlNodeList engines = node.SelectNodes("engines/engine");
            if (engines != null)
            {
                foreach (XmlNode engine in engines)
                {
                    if (engine.Attributes != null)
                    {
                        XmlAttribute master = engine.Attributes["master"];
                        if (master.Value.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            Guid engineGuid = new Guid(engine.SelectSingleNode("guid").InnerText);
                            IRecorder recorder = _systemInfo.Recorders[engineGuid];

                            // These events have the engine, not a camera, as grandparent, so they
                            // are never camera events.
                            XmlNodeList eventNodes = engine.SelectNodes("globalevents/event");
                            if (eventNodes != null)
                            {
                                foreach (XmlElement eventNode in eventNodes)
                                {
                                    XpeEvent xpeEvent = new XpeEvent(_systemInfo, eventNode, recorder);
                                    AddEvent(xpeEvent);
                                }
                            }
                        }
                    }
                }
            }
            // After the global events, every recorder's events are scanned, and all types except
            // Generic, Manual and Output become InputEvents keyed by event Guid.
            foreach (IRecorder rec in systemInfo.Recorders)
            {
                foreach (XpeEvent e in rec.Events)
                {
                    if (e.EventType != "Generic" && e.EventType != "Manual" && e.EventType != "Output")
                        InputEvents[e.Guid] = new InputEvent(e.Guid, e.Name, rec.Guid);
                }
            }
        }

        /// <summary>
        /// Fills only when the recorder is the server itself (ServerId.Id equals recorder.Guid);
        /// for any other recorder it logs and stays empty.
        /// </summary>
        internal XpeEventCollection(ISystemInfo systemInfo, XmlElement node, IRecorder recorder)
        {
            _systemInfo = systemInfo;
            if (systemInfo.ServerId.Id != recorder.Guid)
            {
                EnvironmentManager.Instance.Log(false, "XPEConfiguration", "Events on slaves cannot be used when loadinging configuration via master.  Consider to set loginForm.ServerConfiguration = DialogLoginForm.ServerConfigurationEnum.AllServersIndividually;  - or to add each server by itself.");
                return;
            }

            // ".//event" matches event elements at any depth below node.
            XmlNodeList eventNodes = node.SelectNodes(".//event");
            foreach (XmlElement eventNode in eventNodes)
            {
                XpeEvent xpeEvent = new XpeEvent(_systemInfo, eventNode, recorder);
                if (xpeEvent.Recorder != null && xpeEvent.Recorder.Guid == recorder.Guid)
                {
                    // An event is kept only if its grandparent has a userrights child whose events
                    // child is absent or "yes" in any letter case; with no userrights child the
                    // event is skipped.
                    XmlNode userrights = eventNode.ParentNode.ParentNode;
                    if (userrights != null)
                    {
                        var ur = userrights.SelectSingleNode("userrights");
                        if (ur != null)
                        {
                            bool getObject = true;
                            var ev = ur["events"];
                            if (ev != null)
                                getObject = ev.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase);
                            if(getObject)
                                AddEvent(xpeEvent);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Only direct events/event children of the camera node are taken, each tied to the
        /// camera's recorder.
        /// </summary>
        internal XpeEventCollection(ISystemInfo systemInfo, XmlElement node, ICamera camera)
        {
            _systemInfo = systemInfo;
            XmlNodeList eventNodes = node.SelectNodes("./events/event");

            foreach (XmlElement eventNode in eventNodes)
            {
                XpeEvent xpeEvent = new XpeEvent(_systemInfo, eventNode, camera.Recorder);
                AddEvent(xpeEvent);
            }
        }
        /// <summary>
        /// Adds event types only when the passed recorder's Guid equals recorderInfo.RecorderId,
        /// then records that recorder's inputs as InputEvents.
        /// </summary>
        internal XpeEventCollection(ISystemInfo systemInfo, IRecorder recorder, VideoOS.Platform.SDK.Interface.IRecorderInfo recorderInfo)
        {
            _systemInfo=systemInfo;
            foreach (VideoOS.Platform.SDK.Interface.IEventTypeInfo evInfo in _systemInfo.ConfigurationInfo.EventTypes)
            {
                XpeEvent xpeEvent = new XpeEvent(_systemInfo, recorder, evInfo);

                if (xpeEvent.Recorder != null && xpeEvent.Recorder.Guid == recorderInfo.RecorderId && xpeEvent.EventType == "Manual")
                    AddEvent(xpeEvent);
            }
            foreach (VideoOS.Platform.SDK.Interface.IInputInfo inputInfo in recorderInfo.Inputs)
            {
                InputEvents[inputInfo.DeviceId] = new InputEvent(inputInfo.DeviceId, inputInfo.Name, inputInfo.RecorderId);
            }
        }
        /// <summary>
        /// Events built here have a null Recorder, and inputs are collected from every recorder in
        /// the configuration.
        /// </summary>
        private void CreateXpeEventCollection()
        {
            foreach (VideoOS.Platform.SDK.Interface.IEventTypeInfo evInfo in _systemInfo.ConfigurationInfo.EventTypes)
            {
                XpeEvent xpeEvent = new XpeEvent(_systemInfo, null, evInfo);
                AddEvent(xpeEvent);
            }
            foreach (VideoOS.Platform.SDK.Interface.IRecorderInfo recInfo in _systemInfo.ConfigurationInfo.Recorders)
            {
                foreach (VideoOS.Platform.SDK.Interface.IInputInfo inputInfo in recInfo.Inputs)
                {
                    InputEvents[inputInfo.DeviceId] = new InputEvent(inputInfo.DeviceId, inputInfo.Name, inputInfo.RecorderId);
                }
            }

        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        internal InputEvent InputEvent(Guid id)
        {
            if (InputEvents.ContainsKey(id))
                return InputEvents[id];
            return null;

        }
        /// <summary>
        /// Replaces an event with the same Guid: the old entry leaves the list and the new one goes
        /// to the end, so with A, B, C adding a new B gives A, C, B.
        /// </summary>
        internal void AddEvent(XpeEvent even)
        {
            if (_events.ContainsKey(even.Guid))
            {
                _events.Remove(even.Guid);

                foreach (XpeEvent exitingEvent in _list)
                {
                    if (exitingEvent.Guid == even.Guid)
                    {
                        _list.Remove(exitingEvent);
                        // Breaking at once matters, because removing from _list while the foreach
                        // continues would throw.
                        break;
                    }
                }
            }
            _list.Add(even);
            _events[even.Guid] = even;
        }

        /// <summary>
        /// Unlike AddEvent, an existing entry with the same Guid stays in _list, so the list can
        /// hold both while the dictionary keeps the later one.
        /// </summary>
        internal void AddRange(XpeEventCollection collection)
        {
            foreach (XpeEvent xEv in collection)
            {
                _list.Add(xEv);
                _events[xEv.Guid] = xEv;
            }
        }

        #region IList<XpeEvent> Members

        public int IndexOf(XpeEvent item)
        {
            return _list.IndexOf(item);
        }

        void IList<XpeEvent>.Insert(int index, XpeEvent item)
        {
            throw new NotSupportedException();
        }
        void IList<XpeEvent>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Removes from both stores so index and Guid lookups stay consistent.
        /// </summary>
        internal void Remove(XpeEvent item)
        {
            _list.Remove(item);
            _events.Remove(item.Guid);
        }

        public XpeEvent this[int index]
        {
            get { return _list[index]; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Returns null for an unknown Guid, unlike the integer indexer, which throws when out of
        /// range.
        /// </summary>
        public XpeEvent this[Guid id]
        {
            get
            {
                if (_events.ContainsKey(id))
                    return _events[id];
                return null;
            }
        }

        #endregion

        #region ICollection<XpeEvent> Members

        void ICollection<XpeEvent>.Add(XpeEvent item)
        {
            throw new NotSupportedException();
        }

        void ICollection<XpeEvent>.Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(XpeEvent item)
        {
            return _list.Contains(item);
        }
        /// <summary>
        /// Checks by Guid, while Contains checks by the list's equality on the object itself.
        /// </summary>
        internal bool ContainsKey(Guid id)
        {
            return _events.ContainsKey(id);
        }

        void ICollection<XpeEvent>.CopyTo(XpeEvent[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Reports read-only, matching the interface members that throw; changes go only through
        /// the internal AddEvent, AddRange and Remove.
        /// </summary>
        bool ICollection<XpeEvent>.IsReadOnly
        {
            get { return true; }
        }

        bool ICollection<XpeEvent>.Remove(XpeEvent item)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IEnumerable<XpeEvent> Members

        public IEnumerator<XpeEvent> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}
