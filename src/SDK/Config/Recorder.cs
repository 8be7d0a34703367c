using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VideoOS.Platform.SDK.Proxy.RecorderServices;
using System.Threading;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Representation of a Recorder.
    /// </summary>
    public class Recorder : IRecorder
    {
        private readonly System.Xml.XmlElement _node;
        private readonly ISystemInfo _systemInfo;
        private VideoOS.Platform.SDK.Interface.IRecorderInfo _recorderInfo;
        private readonly ServerId _serverId;
        private CameraCollection _cameras;
        private MicrophoneCollection _microphones;
        private SpeakerCollection _speakers;
        private XpeEventCollection _xpeEvents;
        private OutputDeviceCollection _outputs;
        private string _name;
        private readonly Guid _guid;
        private RecorderCommandService _recorderApi;

        private Uri GetRecorderCommandUri()
        {
            var builder = new UriBuilder(Uri.UriSchemeHttp, HostName, Port, "recordercommandservice/recordercommandservice.asmx");
            return builder.Uri;
        }

        private IDictionary<Guid, IMetadataDevice> _metadataDevices = new Dictionary<Guid, IMetadataDevice>();
        private IDictionary<Guid, VideoOS.Platform.SDK.Interface.IHardwareInfo> _hardware = new Dictionary<Guid, VideoOS.Platform.SDK.Interface.IHardwareInfo>();

        private object _lockObject = new object();        
        private Guid _instance = Guid.NewGuid();

        #region Constructors
        /// <summary>
        /// Initializes an instance of Camera from the xml node.
        /// </summary>
        /// <param name="systemInfo">System information interface.</param>
        /// <param name="node">Xml node containing the Camera information.</param>
        internal Recorder(ISystemInfo systemInfo, System.Xml.XmlElement node)
        {
            _systemInfo = systemInfo;
            _node = node;
            try
            {
                string hostName = _node["hostname"].InnerText;
                int httpServerPort = int.Parse(_node["port"].InnerText, CultureInfo.InvariantCulture);
                _guid = new Guid(_node["guid"].InnerText);
                _name = _node.GetAttribute("name");
                // The server type is copied from the login server's id rather than read from the
                // node.
                _serverId = new ServerId(_systemInfo.ServerId.ServerType, hostName, httpServerPort, _guid);

                var recorderCommandApiUri = GetRecorderCommandUri();
                _recorderApi = GenerateRecorderCommandService(recorderCommandApiUri.ToString());

                // The user context must be set on the ServerId before the collections below are
                // built, because they receive this recorder.
                _serverId.UserContext = systemInfo.UserContext;

                _cameras = new CameraCollection(_systemInfo, this, node);
                _microphones = new MicrophoneCollection(_systemInfo, this, node);
                _speakers = new SpeakerCollection(_systemInfo, this, node);
                _outputs = new OutputDeviceCollection(_systemInfo, this, node);
                _xpeEvents = new XpeEventCollection(_systemInfo, node, this);
            }
            catch (System.Exception e)
            {
                EnvironmentManager.Instance.Log(true, "Recorder:Recorder", e.Message, e);
                _recorderApi = null;
            }
        }

        /// <summary>
        /// Initializes an instance of Camera from RecorderInfo.
        /// </summary>
        /// <param name="systemInfo">System information interface.</param>
        /// <param name="recorderInfo">Recorder being passed back from the Image Server.</param>
        internal Recorder(ISystemInfo systemInfo, VideoOS.Platform.SDK.Interface.IRecorderInfo recorderInfo)
        {
            _systemInfo = systemInfo;
            _recorderInfo = recorderInfo;
            _metadataDevices = new Dictionary<Guid, IMetadataDevice>();
            _hardware = new Dictionary<Guid, VideoOS.Platform.SDK.Interface.IHardwareInfo>();

            _lockObject = new object();
            _instance = Guid.NewGuid();
            try
            {
                Uri i = new Uri(_recorderInfo.WebServerUri);
                string hostName = i.Host;
                int httpServerPort = i.Port;
                _name = _recorderInfo.Name;
                _guid = _recorderInfo.RecorderId;
                // An empty XmlEncoding marks the recorder as XPE and any other value as XPCORS.
                // This type later selects how sequences are fetched.
                string serverType;
                if (string.IsNullOrEmpty(_recorderInfo.XmlEncoding))
                    serverType = "XPE";
                else
                    serverType = "XPCORS";
                _serverId = new ServerId(serverType, hostName, httpServerPort, _guid);

                var recorderCommandApiUri = GetRecorderCommandUri();
                _recorderApi = GenerateRecorderCommandService(recorderCommandApiUri.ToString());

                _serverId.UserContext = systemInfo.UserContext;

                _cameras = new CameraCollection(systemInfo, this, recorderInfo);
                _microphones = new MicrophoneCollection(_systemInfo, this, recorderInfo);
                _speakers = new SpeakerCollection(_systemInfo, this, recorderInfo);
                _outputs = new OutputDeviceCollection(_systemInfo, this, recorderInfo);
                _xpeEvents = new XpeEventCollection(_systemInfo, this, recorderInfo);

                // Metadata device Guids must be unique, because ToDictionary throws on a duplicate
                // key and would abandon the rest of construction.
                if (recorderInfo.MetadataDevices != null)
                    _metadataDevices = recorderInfo.MetadataDevices.Select(info => new MetadataDevice(_systemInfo, info, this, recorderInfo)).ToDictionary(device => device.Guid, device => (IMetadataDevice)device);
                if (recorderInfo.Hardware != null)
                {
                    // Duplicate hardware ids do not throw here: the later entry overwrites the
                    // earlier one.
                    foreach (VideoOS.Platform.SDK.Interface.IHardwareInfo hardwareInfo in recorderInfo.Hardware)
                        _hardware[hardwareInfo.HardwareId] = hardwareInfo;
                }
            }
            catch
            {
                _recorderApi = null;
            }
        }

        /// <summary>
        /// Initializes an instance of Camera from an xml document.
        /// </summary>
        /// <param name="systemInfo">System information interface.</param>
        /// <param name="doc">Xml document containing the Camera information.</param>
        internal Recorder(ISystemInfo systemInfo, System.Xml.XmlDocument doc)
        {
            _systemInfo = systemInfo;
            _node = null;

            // An empty RecorderInfo is created so that later reads of _recorderInfo in
            // LastModified and XmlEncoding do not hit null.
            _recorderInfo = new VideoOS.Common.Proxy.Server.WCF.RecorderInfo();

            // Empty collections are created first, so a document with neither a camera nor an
            // audiodevice element still yields usable, empty collections.
            _cameras = new CameraCollection();
            _microphones = new MicrophoneCollection();
            _speakers = new SpeakerCollection();
            _outputs = new OutputDeviceCollection();
            _metadataDevices = new Dictionary<Guid, IMetadataDevice>();
            _xpeEvents = new XpeEventCollection();

            try
            {
                System.Xml.XmlNode node = doc.SelectSingleNode("camera");
                if (node != null)
                {
                    string hostName = node["hostname"].InnerText;
                    int httpServerPort = int.Parse(node["port"].InnerText, CultureInfo.InvariantCulture);
                    _guid = new Guid(node["recorderguid"].InnerText);
                    _name = hostName;
                    _serverId = new ServerId(_systemInfo.ServerId.ServerType, hostName, httpServerPort, _guid);

                    var recorderCommandApiUri = GetRecorderCommandUri();
                    _recorderApi = GenerateRecorderCommandService(recorderCommandApiUri.ToString());

                    _serverId.UserContext = systemInfo.UserContext;

                    _cameras = new CameraCollection(_systemInfo, this, doc);
                }

                // When both elements are present, the audiodevice values overwrite the server id,
                // name and command service taken from the camera element.
                node = doc.SelectSingleNode("audiodevice");
                if (node != null)
                {
                    string hostName = node["hostname"].InnerText;
                    int httpServerPort = int.Parse(node["port"].InnerText, CultureInfo.InvariantCulture);
                    _guid = new Guid(node["recorderguid"].InnerText);
                    _name = hostName;
                    _serverId = new ServerId(_systemInfo.ServerId.ServerType, hostName, httpServerPort, _guid);

                    var recorderCommandApiUri = GetRecorderCommandUri();
                    // The command service built for the camera element is replaced here without
                    // being disposed, so its event handlers stay attached.
                    _recorderApi = GenerateRecorderCommandService(recorderCommandApiUri.ToString());

                    _serverId.UserContext = systemInfo.UserContext;

                    _microphones = new MicrophoneCollection(_systemInfo, this, doc);
                }
            }
            catch (System.Exception e)
            {
                EnvironmentManager.Instance.Log(true, "Recorder:Recorder2", e.Message, e);
                _recorderApi = null;
            }
        }
        #endregion

        /// <exclude />
        public void UpdateOrAdd(System.Xml.XmlDocument doc)
        {
            // Each element's guid is checked before adding, so an existing camera is never added
            // twice.
            System.Xml.XmlNode node = doc.SelectSingleNode("camera");
            if (node != null)
            {
                System.Xml.XmlNode g = node.SelectSingleNode("guid");
                Guid cameraGuid = new Guid(g.InnerText);
                if (_cameras.ContainsKey(cameraGuid))
                    return;
                _cameras.Add(new CameraOnServer(_systemInfo, this, node as System.Xml.XmlElement));
            }

            node = doc.SelectSingleNode("audiodevice");
            if (node != null)
            {
                System.Xml.XmlNode g = node.SelectSingleNode("guid");
                Guid audioDeviceGuid = new Guid(g.InnerText);
                if (_microphones.ContainsKey(audioDeviceGuid))
                    return;
                _microphones.Add(new Microphone(_systemInfo, this, node as System.Xml.XmlElement));
            }
        }

        internal void UpdateRecorder(VideoOS.Platform.SDK.Interface.IRecorderInfo recorderInfo)
        {
            try
            {
                // The new collections are built and merged under the lock and only then assigned
                // to the fields. Readers that take LockObject never see a half-merged set.
                lock (_lockObject)
                {
                    _name = recorderInfo.Name;
                    CameraCollection cameras = new CameraCollection(_systemInfo, this, recorderInfo);
                    MicrophoneCollection microphones = new MicrophoneCollection(_systemInfo, this, recorderInfo);
                    SpeakerCollection speakers = new SpeakerCollection(_systemInfo, this, recorderInfo);
                    OutputDeviceCollection outputDeviceCollection = new OutputDeviceCollection(_systemInfo, this, recorderInfo);
                    XpeEventCollection events = new XpeEventCollection(_systemInfo, this, recorderInfo);
                    IDictionary<Guid, IMetadataDevice> metadataDevices = null;
                    if (recorderInfo.MetadataDevices != null)
                        metadataDevices = recorderInfo.MetadataDevices.Select(info => new MetadataDevice(_systemInfo, info, this, recorderInfo)).ToDictionary(device => device.Guid, device => (IMetadataDevice)device);
                    else
                        metadataDevices = new Dictionary<Guid, IMetadataDevice>();
                    IDictionary<Guid, VideoOS.Platform.SDK.Interface.IHardwareInfo> hardware = new Dictionary<Guid, VideoOS.Platform.SDK.Interface.IHardwareInfo>();
                    if (recorderInfo.Hardware != null)
                    {
                        foreach (VideoOS.Platform.SDK.Interface.IHardwareInfo hardwareInfo in recorderInfo.Hardware)
                            hardware[hardwareInfo.HardwareId] = hardwareInfo;
                    }

                    // Devices known before but missing from the new recorder info are kept and
                    // marked Disabled instead of dropped. Callers holding references to them then
                    // see a disabled entry rather than a vanished one.
                    foreach (ICamera camera in _cameras)
                        if (cameras.ContainsKey(camera.Guid) == false)
                        {
                            camera.Disabled = true;
                            cameras.Add(camera);
                        }
                    _cameras = cameras;
                    foreach (IMicrophone microphone in _microphones)
                        if (microphones.ContainsKey(microphone.Guid) == false)
                        {
                            microphone.Disabled = true;
                            microphones.Add(microphone);
                        }
                    _microphones = microphones;
                    foreach (OutputDevice outputDevice in _outputs)
                        if (outputDeviceCollection.ContainsKey(outputDevice.Guid) == false)
                        {
                            outputDevice.Disabled = true;
                            outputDeviceCollection.AddOutput(outputDevice);
                        }
                    _outputs = outputDeviceCollection;
                    foreach (Speaker speaker in _speakers)
                        if (speakers.ContainsKey(speaker.Guid) == false)
                        {
                            speaker.Disabled = true;
                            speakers.Add(speaker);
                        }
                    _speakers = speakers;
                    foreach (XpeEvent xpeEvent in _xpeEvents)
                        if (events.ContainsKey(xpeEvent.Guid) == false)
                        {
                            xpeEvent.Disabled = true;
                            events.AddEvent(xpeEvent);
                        }
                    _xpeEvents = events;
                    foreach (IMetadataDevice device in _metadataDevices.Values)
                        if (metadataDevices.ContainsKey(device.Guid) == false)
                        {
                            device.Disabled = true;
                            metadataDevices.Add(device.Guid, device);
                        }
                    _metadataDevices = metadataDevices;
                    foreach (VideoOS.Platform.SDK.Interface.IHardwareInfo hardwareInfo in _hardware.Values)
                        if (hardware.ContainsKey(hardwareInfo.HardwareId) == false)
                        {
                            hardwareInfo.Disabled = true;
                            hardware.Add(hardwareInfo.HardwareId, hardwareInfo);
                        }
                    _hardware = hardware;
                    // _recorderInfo is replaced last, after every collection has been swapped, so
                    // XmlEncoding and LastModified keep reading the old info until the merge is
                    // complete.
                    _recorderInfo = recorderInfo;
                }
            }
            catch (Exception e)
            {
                // A failure here is reported to the exception handler and not rethrown. Any fields
                // already assigned keep their new values and the rest keep their old ones.
                EnvironmentManager.Instance.ExceptionHandler("Recorder", "UpdateRecorder", e);
            }
        }

        /// <summary>
        /// Internal cleanup in case dynamically update created new objects
        /// </summary>
        public void Cleanup()
        {
            // After this call every command method fails inside its try and is reported through
            // HandleRecorderException; OuputTrigger and the multicast calls throw instead.
            DisposeRecorderCommandService(_recorderApi);
            _recorderApi = null;
        }

        /// <summary>
        /// Instance - if this changes it is if the recorder was removed and added back - guid will be the same, but Instance will be different.
        /// </summary>
        public Guid Instance { get { return _instance; } }

        /// <summary>
        /// Lock object to use for serializing access to members. Internal use.
        /// </summary>
        public object LockObject { get { return _lockObject; } }

        internal RecorderCommandService RecorderAPI { get { return _recorderApi; } }
		
        /// <summary>
        /// Should the server send XML encoded with Xps or Xpe.
        /// </summary>
        public string XmlEncoding
        {
            get
            {
                // A null info or a null encoding both read as an empty string, which callers can
                // treat as XPE.
                if (_recorderInfo == null || _recorderInfo.XmlEncoding == null)
                    return String.Empty;
                return _recorderInfo.XmlEncoding;
            }
        }
        
        /// <summary>
        /// Gets the recorder name of the recorder. 
        /// </summary>
        public string Name { get { return _name; } }

        /// <summary>
        /// When was the configuration for the device last modified.
        /// Save change attribute from proxy we got from Image Server.
        /// </summary>
        public DateTime LastModified { get {
            // Recorders built from an XML node have no modification time and always report
            // DateTime.MinValue.
            if (_node != null)
                return DateTime.MinValue;
            return _recorderInfo.LastModified;
        } 
            set
            {
                if (_recorderInfo != null)
                    _recorderInfo.LastModified = value;
            }
        }

        internal string ProductName
        {
            get
            {
                if (_node != null)
                    return _node.GetAttribute("productname");
                return "";
            }
        }

        internal string ProductVersion
        {
            get
            {
                if (_node != null)
                    return _node.GetAttribute("productversion");
                return "";
            }
        }

        /// <summary>
        /// Recorder unique identifier.
        /// </summary>
        public Guid Guid { get { return _guid; } }

        /// <summary>
        /// Hostname used to communicate with recorder server.
        /// </summary>
        public string HostName { get { return _serverId.ServerHostname; } }

        /// <summary>
        /// Web Server Uri used to communicate with recorder server.
        /// </summary>
        public Uri WebServerUri
        {
            get
            {
                try
                {
                    if (_recorderInfo == null && _node != null)
                        return new Uri("http://" + _node["hostname"].InnerText + ":" + _node["port"].InnerText);
                    return new Uri(_recorderInfo.WebServerUri);
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(true, "Recorder:WebServerUri", ex.Message, ex);
                    return null;
                }
            }
            set
            {
                // Setting the URI has effect only when recorder info exists, so node-based
                // recorders ignore it.
                if (_recorderInfo != null)
                {
                    // The old client is disposed before the host and port change, because
                    // GetRecorderCommandUri reads HostName and Port from _serverId.
                    DisposeRecorderCommandService(_recorderApi);
                    _recorderApi = null;
                    _recorderInfo.WebServerUri = value.ToString();
                    _serverId.ServerHostname = value.DnsSafeHost;
                    _serverId.Serverport = value.Port;
                    var recorderCommandApiUri = GetRecorderCommandUri();
                    _recorderApi = GenerateRecorderCommandService(recorderCommandApiUri.ToString());
                }
            }
        }

        /// <summary>
        /// Port number used to communicate with image server.
        /// </summary>
        public int Port { get { return _serverId.Serverport; } }

        /// <summary>
        /// Get all of the <see cref="CameraOnServer"/> entities connected to the recorder.
        /// </summary>
        public CameraCollection Cameras
        {
            get { return _cameras; }
        }

        /// <summary>
        /// Gets all <see cref="Microphone"/> entities connected to this <see cref="Recorder"/>.
        /// </summary>
        public MicrophoneCollection Microphones
        {
            get { return _microphones; }
        }

        /// <summary>
        /// Gets all <see cref="Speaker"/> entities connected to this <see cref="Recorder"/>.
        /// </summary>
        public SpeakerCollection Speakers
        {
            get { return _speakers; }
        }

        /// <summary>
        /// All events configured for the recorder.
        /// Note the "Alarms" are no longer relevant.
        /// </summary>
        public XpeEventCollection Events
        {
            get { return _xpeEvents; }
        }

        /// <summary>
        /// All output configured for the recorder.
        /// </summary>
        public OutputDeviceCollection OutputDevices
        {
            get { return _outputs; }
        }

        /// <summary>
        /// All metadata devices configured for the recorder.
        /// </summary>
        public IDictionary<Guid, IMetadataDevice> MetadataDevices
        {
            get { return _metadataDevices; }
        }

        public IDictionary<Guid, VideoOS.Platform.SDK.Interface.IHardwareInfo> Hardware
        {
            get { return _hardware; }
        }

        /// <summary>
        /// Get the Name of the recorder as the string version of the class.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// The unique id used to identify the recorder.
        /// </summary>
        public ServerId ServerId { get { return _serverId; } }
        /// <summary>
        /// The server FQID uses an empty parent id, whereas the device FQIDs in
        /// HandleRecorderException use the recorder Guid as parent.
        /// </summary>
        internal FQID FQID { get { return new FQID(_serverId, Guid.Empty, _serverId.Id, FolderType.SystemDefined, Kind.Server); } }
		 
        /// <summary>
        /// The same four completion handlers are wired up here and removed in
        /// DisposeRecorderCommandService. Both lists must stay in step, or a replaced client keeps
        /// calling back into this recorder.
        /// </summary>
        private RecorderCommandService GenerateRecorderCommandService(string url)
        {
            RecorderCommandService rcs = new RecorderCommandService();
            rcs.Url = url;
            rcs.MulticastStartCompleted += RecorderServiceMulticastStartCompleted;
            rcs.MulticastStopCompleted += RecorderServiceMulticastStopCompleted;
            rcs.MulticastContinueCompleted += RecorderServiceMulticastContinueCompleted;
            rcs.SendDriverCommandWithResponseCompleted += Rcs_SendDriverCommandWithResponseCompleted;
            return rcs;
        }

        private void DisposeRecorderCommandService(RecorderCommandService rcs)
        {
            if (rcs == null)
                return;

            rcs.MulticastStartCompleted -= RecorderServiceMulticastStartCompleted;
            rcs.MulticastStopCompleted -= RecorderServiceMulticastStopCompleted;
            rcs.MulticastContinueCompleted -= RecorderServiceMulticastContinueCompleted;
            rcs.SendDriverCommandWithResponseCompleted -= Rcs_SendDriverCommandWithResponseCompleted;
            rcs.Dispose();
        }

        /// <summary>
        /// Every device whose Guid is listed in the hardware's DeviceIds is removed together with
        /// the hardware entry itself. The returned list holds all removed objects, hardware last,
        /// and AddHardware accepts it to re-attach them. An unknown hardwareId returns an empty
        /// list.
        /// </summary>
        internal List<object> RemoveHardware(Guid hardwareId)
        {            
            List<object> removedObjects = new List<object>();
            lock (_lockObject)
            {
                if (_hardware.ContainsKey(hardwareId))
                {
                    Interface.IHardwareInfo k = _hardware[hardwareId];
                    List<ICamera> cks = new List<ICamera>();
                    // Matches are gathered first and removed afterwards, because removing from a
                    // collection while enumerating it would invalidate the enumerator.
                    foreach (ICamera c in _cameras)
                        if (k.DeviceIds.Contains(c.Guid))
                        {
                            removedObjects.Add(c);
                            cks.Add(c);
                        }
                    foreach (ICamera c in cks)
                        _cameras.Remove(c);
                    List<IMicrophone> cms = new List<IMicrophone>();
                    foreach (IMicrophone m in _microphones)
                        if (k.DeviceIds.Contains(m.Guid))
                        {
                            removedObjects.Add(m);
                            cms.Add(m);
                        }
                    foreach (IMicrophone m in cms)
                        _microphones.Remove(m);
                    List<Speaker> csk = new List<Speaker>();
                    foreach (Speaker s in _speakers)
                        if (k.DeviceIds.Contains(s.Guid))
                        {
                            removedObjects.Add(s);
                            csk.Add(s);
                        }
                    foreach (Speaker sk in csk)
                        _speakers.Remove(sk);
                    List<OutputDevice> cod = new List<OutputDevice>();
                    foreach (OutputDevice od in _outputs)
                        if (k.DeviceIds.Contains(od.Guid))
                        {
                            removedObjects.Add(od);
                            cod.Add(od);
                        }
                    foreach (OutputDevice oo in cod)
                        _outputs.Remove(oo);
                    List<XpeEvent> cxe = new List<XpeEvent>();
                    foreach (XpeEvent xpe in _xpeEvents)
                        if (k.DeviceIds.Contains(xpe.Guid))
                        {
                            removedObjects.Add(xpe);
                            cxe.Add(xpe);
                        }
                    foreach (XpeEvent e in cxe)
                        _xpeEvents.Remove(e);
                    List<IMetadataDevice> ckl = new List<IMetadataDevice>();
                    foreach (IMetadataDevice md in _metadataDevices.Values)
                        if (k.DeviceIds.Contains(md.Guid))
                        {
                            removedObjects.Add(md);
                            ckl.Add(md);
                        }
                    foreach (IMetadataDevice i in ckl)
                        _metadataDevices.Remove(i.Guid);
                    removedObjects.Add(k);
                    _hardware.Remove(hardwareId);
                }
            }
            return removedObjects;
        }

        /// <summary>
        /// Each object is dispatched by its first matching type, tested in a fixed order: camera,
        /// microphone, speaker, output, event, metadata device, hardware. Each is re-pointed at
        /// this recorder before it is added. Dictionary.Add throws on a duplicate Guid, so adding
        /// the same metadata device or hardware twice fails.
        /// </summary>
        internal void AddHardware(List<object> objects)
        {
            lock (_lockObject)
            {
                foreach (object o in objects)
                {
                    VideoOS.Platform.SDK.Interface.IHardwareInfo k = o as VideoOS.Platform.SDK.Interface.IHardwareInfo;
                    IMetadataDevice md = o as IMetadataDevice;
                    XpeEvent xe = o as XpeEvent;
                    OutputDevice od = o as OutputDevice;
                    Speaker s = o as Speaker;
                    IMicrophone m = o as IMicrophone;
                    ICamera c = o as ICamera;
                    if (c != null)
                    {
                        c.Recorder = this;
                        _cameras.Add(c);
                    }
                    else if (m != null)
                    {
                        m.Recorder = this;
                        _microphones.Add(m);
                    }
                    else if (s != null)
                    {
                        s.Recorder = this;
                        _speakers.Add(s);
                    }
                    else if (od != null)
                    {
                        od.Recorder = this;
                        _outputs.AddOutput(od);
                    }
                    else if (xe != null)
                    {
                        xe.Recorder = this;
                        _xpeEvents.AddEvent(xe);
                    }
                    else if (md != null)
                    {
                        md.Recorder = this;
                        _metadataDevices.Add(md.Guid, md);
                    }
                    else if (k != null)
                    {
                        // Hardware carries only the recorder id rather than a back-reference, so
                        // only its RecorderId is rewritten.
                        k.RecorderId = Guid;
                        _hardware.Add(k.HardwareId, k);
                    }
                    else
                        EnvironmentManager.Instance.Log(true, "Recorder", "Unhandled device type for hardware move:"+o.GetType());
                }
            }
        }
		
        /// <summary>
        /// Incomplete - not in final state. Gets MatrixMonitorCollection collection for the recorder.
        /// </summary>
        public MatrixMonitorCollection MatrixMonitors
        {
            get
            {
                if (_node != null)
                    return new MatrixMonitorCollection(_systemInfo, _node);
                else
                    return new MatrixMonitorCollection(_systemInfo);
            }
        }

        /// <summary>
        /// Get types of sequences that can be retrieved from a device in the recorder.
        /// </summary>
        /// <param name="deviceGuid">Device unique identifier.</param>
        /// <returns>List of sequence types supported by the device.</returns>
        public VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType[] GetSequenceTypes(Guid deviceGuid)
        {
            try
            {
                // XPCORS servers are queried. ARCUS servers get a fixed list of three types, and
                // anything else, treated as XPE, gets motion sequences only.
                if (ServerId.ServerType == "XPCORS")
                {
                    return _recorderApi.SequencesGetTypes(_systemInfo.Token, deviceGuid);
                }

                if (ServerId.ServerType == "ARCUS")
                    return new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType[]
                        {
                            new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType
                                {Id = Data.DataType.SequenceTypeGuids.MotionSequence, Name = "MotionSequence"},
                            new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType
                                {Id = Data.DataType.SequenceTypeGuids.RecordingSequence, Name = "RecordingSequence"},
                            new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType
                                {
                                    Id = Data.DataType.SequenceTypeGuids.RecordingWithTriggerSequence,
                                    Name = "RecordingWithTriggerSequence"
                                }
                        };

                // XPE
                return new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType[]
                {
                    new VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType
                        {Id = Data.DataType.SequenceTypeGuids.MotionSequence, Name = "MotionSequence"}
                };
            }
            catch (Exception e)
            {
                HandleRecorderException("SequencesGetTypes", e, deviceGuid);
            }
            return null;
        }

        /// <summary>
        /// Get sequences around a specific time.
        /// Note: this will not use the same caching algorithms as the 2 GetSequences methods that take a different time argument.
        /// </summary>
        /// <param name="deviceGuid">Device unique identifier.</param>
        /// <param name="time">Time to use as center for inquiry.</param>
        /// <param name="minutesBefore">Time before. Upper limit for sequences found before center. TimeSpan.MaxValue to get all sequences to beginning of recording.</param>
        /// <param name="maxCountBefore">Maximum number of sequences to return before the center. Use 0 to indicate maximum any.</param>
        /// <param name="minutesAfter">Time after. Upper limit for sequences found after center. Use TimeSpan.MaxValue to get all sequences to now or end of recording.</param>
        /// <param name="maxCountAfter">Maximum number of sequences to return after the center. Use 0 to indicate maximum any.</param>
        /// <param name="seqType">Type of sequence interested in.</param>
        /// <returns>Collection of all sequences matching inquiry.</returns>
        public SequenceCollection GetSequenceAtTimeMinutes(Guid deviceGuid, DateTime time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType)
        {
            VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration timeBefore = new VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration();
            // Converts ticks to microseconds: one tick is 100 ns, so ten ticks make one
            // microsecond. For example, 2 minutes is 1,200,000,000 ticks, which gives 120,000,000
            // µs.
            timeBefore.MicroSeconds = minutesBefore.Ticks/10;
            VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration minutesaft = new VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration();
            minutesaft.MicroSeconds = minutesAfter.Ticks/10;
            try
            {
                SequenceCollection seqCollection = new SequenceCollection();

                // ARCUS servers go through the login server with TimeSpan arguments. Others use
                // the recorder service, with one retry while it warms up.
                if (ServerId.ServerType == "ARCUS")
                    seqCollection = _systemInfo.LoginServer.GetSequences(deviceGuid, time, minutesBefore, maxCountBefore, minutesAfter, maxCountAfter, seqType);
                else
                    seqCollection.CreateSequenceCollection(GetSequences(deviceGuid, time, timeBefore, maxCountBefore, minutesaft, maxCountAfter, seqType, CancellationToken.None));

                return seqCollection;
            }
            catch (Exception e)
            {
                HandleRecorderException("GetSequences", e, deviceGuid);
                return null;
            }
        }
		
        /// <summary>
        /// Get timeline information around a specific time.
        /// </summary>
        /// <param name="deviceGuid">Device unique identifier.</param>
        /// <param name="types">Type of event interested in.</param>
        /// <param name="beginTime">Time to use as center for inquiry.</param>
        /// <param name="interval">Upper limit for sequences found before center. int.MaxValue maps to TimeSpan.MaxValue, to get all sequences to beginning of recording.</param>
        /// <param name="maxCount">Maximum number of sequences to return before the center.</param>
        /// <returns>Collection of all events matching inquiry.</returns>
        public TimeLineInformationCollection GetTimeLineInformation(Guid deviceGuid, Guid[] types, DateTime beginTime, int interval, int maxCount)
        {
            // The interval is in seconds. 3600 gives 3,600,000,000 µs.
            TimeSpan intSpan = new TimeSpan(0, 0, interval);
            VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration i = new VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration();
            i.MicroSeconds = intSpan.Ticks/10;
            try
            {
                TimeLineInformationCollection tlc = new TimeLineInformationCollection();
                tlc.CreateTimeLineInformationCollection(_recorderApi.TimeLineInformationGet(_systemInfo.Token, deviceGuid, types, beginTime, i, maxCount));
                return tlc;
            }
            catch (Exception e)
            {
                HandleRecorderException("TimeLineInformationGet", e, deviceGuid);
                return null;
            }
        }


        /// <summary>
        /// Use this method to move to preset with a given name.
        /// </summary>
        /// <param name="deviceId">Guid of the device that supports PTZ and have at least one preset</param>
        /// <param name="presetName">Name of the preset that should be moved to.</param>
        public void MoveToPreset(string deviceId, string presetName)
        {
            // The Guid is parsed outside the try, so a malformed id throws FormatException to the
            // caller instead of being reported.
            Guid g = new Guid(deviceId);
            try
            {
                _recorderApi.PresetMoveTo(_systemInfo.Token, g, presetName);
            }
            catch (Exception e)
            {
                HandleRecorderException("PresetMoveTo", e, g);
            }
        }

        /// <summary>
        /// Convert to the PTZArgs object used to communicate to the Recorder, from this class.
        /// </summary>
        /// <param name="ptzArgs">PTZ argument.</param>
        /// <returns>Converted argument used to communicate to Image Server.</returns>
        public VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs ConvertPTZArgsToService(Config.PTZArgs ptzArgs)
        {
            VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs converted = new VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs();
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            // The movement, speed and automatic lists are assumed non-null here, unlike in
            // ConvertPTZArgsFromService, which checks for null.
            foreach (Config.PTZPairDouble pair in ptzArgs.movement)
            {
                VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble argpair = new VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble();
                argpair.name = pair.Name;
                argpair.value = pair.Value;
                list.Add(argpair);
            }
            converted.movement = (VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble[])list.ToArray(typeof(VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble));
            list = new System.Collections.ArrayList();
            foreach (Config.PTZPairDouble pair in ptzArgs.speed)
            {
                VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble argpair = new VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble();
                argpair.name = pair.Name;
                argpair.value = pair.Value;
                list.Add(argpair);
            }
            converted.speed = (VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble[])list.ToArray(typeof(VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble));
            list = new System.Collections.ArrayList();
            foreach (Config.PTZPairBoolean pair in ptzArgs.automatic)
            {
                VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairBoolean argpair = new VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairBoolean();
                argpair.name = pair.Name;
                argpair.value = pair.Value;
                list.Add(argpair);
            }
            converted.automatic = (VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairBoolean[])list.ToArray(typeof(VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairBoolean));

            return converted;
        }

        /// <summary>
        /// Convert from the Service's PTZArgs to the generic one on this class.
        /// </summary>
        /// <param name="ptzArgs">Arguments used to communicate to the Image Server.</param>
        /// <returns>Converted arguments.</returns>
        public Config.PTZArgs ConvertPTZArgsFromService(VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs ptzArgs)
        {
            Config.PTZArgs converted = new Config.PTZArgs();
            // The service arrays can be null from the server. Null arrays leave the matching list
            // empty.
            if (ptzArgs.movement != null)
                foreach (VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble pair in ptzArgs.movement)
                {
                    Config.PTZPairDouble argpair = new Config.PTZPairDouble();
                    argpair.Name = pair.name;
                    argpair.Value = pair.value;
                    converted.movement.Add(argpair);
                }
            if (ptzArgs.speed != null)
                foreach (VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairDouble pair in ptzArgs.speed)
                {
                    Config.PTZPairDouble argpair = new Config.PTZPairDouble();
                    argpair.Name = pair.name;
                    argpair.Value = pair.value;
                    converted.speed.Add(argpair);
                }
            if (ptzArgs.automatic != null)
                foreach (VideoOS.Platform.SDK.Proxy.RecorderServices.PTZPairBoolean pair in ptzArgs.automatic)
                {
                    Config.PTZPairBoolean argpair = new Config.PTZPairBoolean();
                    argpair.Name = pair.name;
                    argpair.Value = pair.value;
                    converted.automatic.Add(argpair);
                }
            return converted;
        }

        /// <summary>
        /// Performs a PTZ movement on a camera (deprecated, use CameraPtzMoveStart)
        /// <example>
        /// This sample shows how to stop a given PTZ movement on a camera.
        /// <code>
        /// private void DemoPtzMoveRelative(Item camItem)
        /// {
        ///		VideoOS.Platform.Config.Camera cam = new VideoOS.Platform.Config.Camera(camItem);
        /// 	
        ///		VideoOS.Platform.Config.PTZArgs args = new VideoOS.Platform.Config.PTZArgs();
        /// 	
        ///		// Pan left 1 degree/sec
        ///		args.Pan = 1;
        ///		args.PanSpeed = 1;
        /// 
        ///		// Tilt down 1 degree/sec
        ///		args.Tilt = 1;
        ///		args.TiltSpeed = 1;
        /// }
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="device">Camera entity.</param>
        /// <param name="ptzMoveType">Direction of relative movement</param>
        [Obsolete("Function deprecated. Use CameraPtzMoveActionAbsolute(ICamera camera, double pan, double tilt, double zoom) instead.", true)]
        public void CameraPtzMoveAction(ICamera device, VideoOS.Platform.PtzMoveRelativeTypes ptzMoveType)
		{
            Guid guid = device.Guid;
            // On ARCUS servers the move goes through the login server by name, and the speed and
            // step are not used.
            if (ServerId.ServerType == "ARCUS")
            {
                try { _systemInfo.LoginServer.PTZMove(guid, ptzMoveType.ToString()); }
                catch (Exception e) { HandleRecorderException("PTZMove", e, guid); }
                return;
            }
            CameraPtzMoveAction(device, ptzMoveType, 1, 1);
		}

		/// <summary>
		/// Used for PTZ to move incrementally.
		/// <example>
		/// This sample shows how to stop a given PTZ movement on a camera.
		/// <code>
		/// private void DemoPtzMoveRelative(Item camItem)
		/// {
		///		VideoOS.Platform.Config.Camera cam = new VideoOS.Platform.Config.Camera(camItem);
		/// 	
		///		VideoOS.Platform.Config.PTZArgs args = new VideoOS.Platform.Config.PTZArgs();
		/// 	
		///		// Pan left 1 degree/sec
		///		args.Pan = 1;
		///		args.PanSpeed = 1;
		/// 
		///		// Tilt down 1 degree/sec
		///		args.Tilt = 1;
		///		args.TiltSpeed = 1;
		/// }
		/// </code>
		/// </example>
        /// </summary>
        /// <param name="device">Device, the type must be camera.</param>
        /// <param name="ptzMoveType">Type of movement - use upper, down, left and right.</param>
        /// <param name="speed">Speed of the movement for pan and tilt.</param>
        /// <param name="step">Setting the step that camera should do for each relative movement. Corresponds to the angle of the movement and for zoom how much to zoom in or out.  This is holding a value between 0.1 and 5 that maps up to the cameras own settings.</param>
        [Obsolete("Function deprecated. Use CameraPtzMoveActionAbsolute(ICamera camera, double pan, double tilt, double zoom) instead.", true)]
        public void CameraPtzMoveAction(ICamera device, PtzMoveRelativeTypes ptzMoveType, double speed, double step)
        {
            Guid guid = device.Guid;
            // Home is a separate service call and not a relative move.
            if (ptzMoveType == PtzMoveRelativeTypes.Home)
            {
                try { _recorderApi.PTZMoveHome(_systemInfo.Token, guid); }
                catch (Exception e) { HandleRecorderException("PTZMoveHome", e, guid); }
                return;
            }

            double tiltDirection = 0, panDirection = 0, zoomDirection = 0;
            switch (ptzMoveType)
            {
                // Tilt is negative for up and positive for down, while pan is positive for right.
                case PtzMoveRelativeTypes.Up: tiltDirection = -1; break;
                case PtzMoveRelativeTypes.UpRight: tiltDirection = -1; panDirection = 1; break;
                case PtzMoveRelativeTypes.Right: panDirection = 1; break;
                case PtzMoveRelativeTypes.DownRight: tiltDirection = 1; panDirection = 1; break;
                case PtzMoveRelativeTypes.Down: tiltDirection = 1; break;
                case PtzMoveRelativeTypes.DownLeft: tiltDirection = 1; panDirection = -1; break;
                case PtzMoveRelativeTypes.Left: panDirection = -1; break;
                case PtzMoveRelativeTypes.UpLeft: tiltDirection = -1; panDirection = -1; break;
                case PtzMoveRelativeTypes.ZoomIn: zoomDirection = 1; break;
                case PtzMoveRelativeTypes.ZoomOut: zoomDirection = -1; break;
            }

            PTZArgs args = new PTZArgs();
            // Only axes with a nonzero direction are set, so an unlisted move type sends empty
            // arguments.
            if (tiltDirection != 0)
            {
                args.Tilt = tiltDirection * step;
                args.TiltSpeed = speed;
            }
            if (panDirection != 0)
            {
                args.Pan = panDirection * step;
                args.PanSpeed = speed;
            }
            if (zoomDirection != 0)
            {
                args.Zoom = zoomDirection * step;
                args.ZoomSpeed = speed;
            }
            VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs serv = ConvertPTZArgsToService(args);
            try { _recorderApi.PTZMoveRelative(_systemInfo.Token, guid, serv); }
            catch (Exception e) { HandleRecorderException("PTZMoveRelative", e, guid); }
		}

		/// <summary>
		/// Move the camera to a PTZ position.
		/// </summary>
		/// <example>
		/// This sample shows how to move the camera to a PTZ position.
		/// <code>
		/// private void DemoPtzAbsolute(Item camItem)
		/// {
		///		VideoOS.Platform.Config.Camera cam = new VideoOS.Platform.Config.Camera(camItem);
		/// }
		/// </code>
		/// </example>
		/// <param name="camera">Camera entity.</param>
		/// <param name="pan">Pan position in degrees. (-180 - 180)</param>
		/// <param name="tilt">Tilt position in degrees. (-90 - 90)</param>
		/// <param name="zoom">Zoom position in degrees (-150 - 150)</param>
        public void CameraPtzMoveActionAbsolute(ICamera camera, double pan, double tilt, double zoom)
        {
            //The units of pan, tilt and zoom are in degrees (same as the value received from RecorderGetInformation).
            PTZArgs args = new PTZArgs();
            args.Pan = pan;
            // An absolute move always uses speed 1 on every axis.
            args.PanSpeed = 1;
            args.Tilt = tilt;
            args.TiltSpeed = 1;
            args.Zoom = zoom;
            args.ZoomSpeed = 1;
            Guid guid = camera.Guid;
            VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs serv = ConvertPTZArgsToService(args);
            try { _recorderApi.PTZMoveAbsolute(_systemInfo.Token, guid, serv); }
            catch (Exception e) { HandleRecorderException("PTZMoveAbsolute", e, guid); }
		}

		/// <summary>
		/// Move the pan/tilt/zoom of the camera to an absolute position.
		/// </summary>
		/// <param name="camera">Camera entity.</param>
		/// <param name="ptzArgs">PTZ arguments.</param>
		/// <example>
		/// <code>
        /// See <see cref="CameraPtzMoveAction"/>
		/// </code>
		/// </example>
		public void CameraPtzMoveActionAbsolute(ICamera camera, PTZArgs ptzArgs)
		{
			Guid guid = camera.Guid;
			VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs serv = ConvertPTZArgsToService(ptzArgs);
			try {_recorderApi.PTZMoveAbsolute(_systemInfo.Token, guid, serv);}
			catch (Exception e) { HandleRecorderException("PTZMoveAbsolute", e, guid); }
		}

		/// <summary>
		/// Look up the current pan/tilt/zoom.
		/// </summary>
		/// <param name="camera">Camera to get current pan/tilt/zoom position from.</param>
		/// <returns>Current position. May return null if an error occurs.</returns>
		public PTZArgs PtzGetAbsolutePosition(ICamera camera)
		{
			Guid guid = camera.Guid;
			try
			{
				VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs r = _recorderApi.PTZGetAbsolutePosition(_systemInfo.Token, guid);
				return ConvertPTZArgsFromService(r);
			}
			catch (Exception e) { HandleRecorderException("PTZGetAbsolutePosition", e, guid); }
			return null;
		}

		/// <summary>
		/// Move the camera to its home position. The home position is a fixed position stored on the camera.
		/// </summary>
		/// <example>
		/// <code>
		/// private void DemoPtzHome(Item camItem)
		/// {
		///		// To get back to the home position
		///		VideoOS.Platform.Config.Camera cam = new VideoOS.Platform.Config.Camera(camItem);
		/// }
		/// </code>
		/// </example>
		/// <param name="camera">Camera entity.</param>
		public void PtzMoveHome(ICamera camera)
		{
			Guid camguid = camera.Guid;
			try
			{
				_recorderApi.PTZMoveHome(_systemInfo.Token, camguid);
			}
			catch (Exception e) { HandleRecorderException("PTZMoveHome", e, camguid); }
		}

		/// <summary>
		/// Start a PTZ movement. 
		/// <example>
		/// <code>
		/// private void DemoPtzMoveStart(Item camItem)
		/// {
		/// 	VideoOS.Platform.Config.Camera cam = new VideoOS.Platform.Config.Camera(camItem);
		/// 	
		///		VideoOS.Platform.Config.PTZArgs args = new VideoOS.Platform.Config.PTZArgs();
		/// 
		///		// Pan left 1 degree/sec
		///		args.Pan = 1;
		/// 
		///		CameraPtzMoveStart(camera, args);
		/// }
		/// </code>
		/// </example>
		/// </summary>
		/// <param name="camera">Camera entity.</param>
		/// <param name="ptzArgs">PTZ arguments.</param>
		public void CameraPtzMoveStart(ICamera camera, PTZArgs ptzArgs)
		{
			Guid guid = camera.Guid;
			VideoOS.Platform.SDK.Proxy.RecorderServices.PTZArgs serv = ConvertPTZArgsToService(ptzArgs);
			try{_recorderApi.PTZMoveStart(_systemInfo.Token, guid, serv);}
			catch (Exception e) { HandleRecorderException("PTZMoveStart", e, guid); }
		}

        /// <summary>
        /// Start a PTZ movement. (Deprecated - will be removed in a later version).
        /// </summary>
        /// <param name="cameraGuid"></param>
        /// <param name="ptzargs"></param>
        public void CameraPtzMoveStart(Guid cameraGuid, PTZArgs ptzargs)
        {
            var ptzArgsService = ConvertPTZArgsToService(ptzargs);
            try { _recorderApi.PTZMoveStart(_systemInfo.Token, cameraGuid, ptzArgsService); }
            catch (Exception e) { HandleRecorderException("PTZMoveStart", e, cameraGuid); }
        }

        /// <summary>
        /// Start a PTZ movement. (Deprecated - will be removed in a later version).
        /// </summary>
        /// <param name="cameraGuid"></param>
        /// <param name="ptzargs"></param>
        public void CameraPtzMoveRelative(Guid cameraGuid, PTZArgs ptzargs)
        {
            var ptzArgsService = ConvertPTZArgsToService(ptzargs);
            try { _recorderApi.PTZMoveRelative(_systemInfo.Token, cameraGuid, ptzArgsService); }
            catch (Exception e) { HandleRecorderException("PTZMoveRelative", e, cameraGuid); }
        }

        /// <summary>
        /// Deprecated. Use SendDriverCommandWithResponse().
        /// </summary>
        /// <param name="cameraGuid"></param>
        /// <param name="command"></param>
        [Obsolete("Use CameraDriverCommandWithResponse()", true)]
        public void CameraDriverCommand(Guid cameraGuid, string command)
        {
            try
            {
                _recorderApi.SendDriverCommandAsync(_systemInfo.Token, cameraGuid, command);
            }
            catch (Exception e) { HandleRecorderException("SendDriverCommand", e, cameraGuid); }
        }

        /// <summary>
        /// Send a driver command to a <see cref="CameraOnServer"/>. Use AsyncCameraDriverCommandWithResponse to get a callback providing information requested by the driver command.
        /// </summary>
        /// <param name="cameraGuid">Camera unique identifier.</param>
        /// <param name="command">Command to be executed. For PTZ the driver document can be referred to.</param>
        /// <param name="parameter">Optional parameter to be sent to device.</param>
        /// <param name="responseAction">Handler to be called when response is ready.</param>
        /// <param name="userState">Any user data to be associated with call.</param>
        public void AsyncCameraDriverCommandWithResponse(System.Guid cameraGuid, string command, string parameter, Action<string, object> responseAction, object userState)
        {
            try
            {
                // The caller's callback and state are packed into a tuple, which the completion
                // handler unpacks to invoke the callback.
                _recorderApi.SendDriverCommandWithResponseAsync(_systemInfo.Token, cameraGuid, command, parameter, new AsyncStateRecorder(_recorderApi, new Tuple<Action<string, object>, object>(responseAction, userState)));
            }
            catch (Exception e)
            {
                HandleRecorderException("SendDriverCommandWithResponse", e, cameraGuid);
            }
        }

        private void Rcs_SendDriverCommandWithResponseCompleted(object sender, VideoOS.Platform.SDK.Proxy.RecorderServices.SendDriverCommandWithResponseCompletedEventArgs e)
        {
            // Completions that arrive after logout are dropped, so the caller's responseAction is
            // never invoked for them.
            if (!_systemInfo.IsLoggedIn())
                return;

            // The user state must be the AsyncStateRecorder built in
            // AsyncCameraDriverCommandWithResponse. Any other state makes these casts yield null
            // and the invoke below throw.
            var asyncState = e.UserState as AsyncStateRecorder;
            var tuple = asyncState.AsyncStateCaller as Tuple<Action<string, object>, object>;
            if (e.Error != null)
            {
                // Errors reach the caller through the same callback as results, as text starting
                // with "ERROR: ", not as an exception.
                tuple.Item1.Invoke("ERROR: "+e.Error.Message, tuple.Item2);
                return;
            }
            tuple.Item1.Invoke(e.Result, tuple.Item2);
        }

		/// <summary>
		/// Turn PTZ auxiliary on.
		/// </summary>
		/// <param name="camera">Camera entity.</param>
		/// <param name="auxNumber">Number of the auxiliary command, typically between 1 and 5. </param>
		public void CameraPtzAuxOn(ICamera camera, int auxNumber)
		{
			Guid guid = camera.Guid;
			try
			{
				// The command text is built from the aux number. Aux 2 sends PTZ_AUX_2_ON.
				_recorderApi.SendDriverCommandAsync(_systemInfo.Token, guid, "PTZ_AUX_"+auxNumber+"_ON");
			}
			catch (Exception e) { HandleRecorderException("SendDriverCommand", e, guid); }
		}

		/// <summary>
		/// Turn PTZ auxiliary off.
		/// </summary>
		/// <param name="camera">Camera entity.</param>
		/// <param name="auxNumber">Number of the auxiliary command, typically between 1 and 5. </param>
		public void CameraPtzAuxOff(ICamera camera, int auxNumber)
		{
			Guid guid = camera.Guid;
			try
			{
				_recorderApi.SendDriverCommandAsync(_systemInfo.Token, guid, "PTZ_AUX_"+auxNumber+"_OFF");
			}
			catch (Exception e) { HandleRecorderException("SendDriverCommand", e, guid); }
		}

		/// <summary>
		/// Stop PTZ movement.
		/// </summary>
		/// <example>
		/// This sample shows how to stop a given PTZ movement on a camera.
		/// <code>
		/// private void DemoPtzMoveStop(Item camItem)
		/// {
		///		// Stop current PTZ movement
		///		VideoOS.Platform.Config.Camera cam = new VideoOS.Platform.Config.Camera(camItem);
		/// }
		/// </code>
		/// </example>
		/// <param name="camera">Camera entity.</param>
		public void CameraPtzMoveStop(ICamera camera)
		{
			Guid guid = camera.Guid;
			try{_recorderApi.PTZMoveStop(_systemInfo.Token, guid);}
			catch (Exception e) { HandleRecorderException("PTZMoveStop", e, guid); }
		}

		/// <summary>
		/// Position the camera so that a given point is in the center of the image.
		/// </summary>
		/// <param name="camera">Camera entity.</param>
		/// <param name="refWidth">Reference width of the image coordinates (in pixels). </param>
		/// <param name="refHeight">Reference height of the image coordinates (in pixels).</param>
		/// <param name="centerX">Center X position of the point.</param>
		/// <param name="centerY">Center Y position of the point. </param>
		/// <param name="zoom">Zoom factor.</param>
		public void CameraPtzCenter(ICamera camera, double refWidth, double refHeight, double centerX, double centerY, double zoom)
		{
			Guid guid = camera.Guid;
			try{_recorderApi.PTZCenter(_systemInfo.Token, guid, refWidth, refHeight, centerX, centerY, zoom);}
			catch (Exception e) { HandleRecorderException("PTZCenter", e, guid); }
		}

		/// <summary>
		/// Position the camera so that a given rectangle fills the whole image.
		/// </summary>
		/// <param name="camera">Camera entity.</param>
		/// <param name="refWidth">Reference width of the rectangle (in pixels). </param>
		/// <param name="refHeight">Reference height of the rectangle (in pixels).</param>
        /// <param name="left">Left coordinate of the rectangle, in reference pixels. </param>
		/// <param name="top">Top coordinate of the rectangle, in reference pixels. </param>
		/// <param name="bottom">Bottom coordinate of the rectangle, in reference pixels. </param>
		/// <param name="right">Right coordinate of the rectangle, in reference pixels. </param>
		public void CameraPtzRectangle(ICamera camera, double refWidth, double refHeight, double left, double top, double bottom, double right)
		{
			Guid guid = camera.Guid;
			try{_recorderApi.PTZRectangle(_systemInfo.Token, guid, refWidth, refHeight, left, top, bottom, right);}
			catch (Exception e) { HandleRecorderException("PTZRectangle", e, guid); }
		}

        /// <summary>
        /// Use this method to activate the output. The output must be of type 'activatable'.
        /// </summary>
        /// <param name="deviceId">Guid of the device that should be activated.</param>
        public void OutputActivate(string deviceId)
        {
            Guid g = new Guid(deviceId);
            try
            {
                _recorderApi.OutputActivate(_systemInfo.Token, g);
            }
            catch (Exception e)
            {
                // Output errors are reported with Kind.Output. The three-argument overload reports
                // as Camera.
                HandleRecorderException("OutputActivate", e, g, Kind.Output);
            }
        }

        /// <summary>
        /// Use this method to deactivate the output. The output must be of type 'activatable'.
        /// </summary>
        /// <param name="deviceId">Guid of the device that should be activatable.</param>
        public void OutputDeactive(string deviceId)
        {
            Guid g = new Guid(deviceId);
            try
            {
                _recorderApi.OutputDeactivate(_systemInfo.Token, g);
            }
            catch (Exception e)
            {
                HandleRecorderException("OutputDeactivate", e, g, Kind.Output);
            }
        }

        /// <summary>
        /// Use this method to get the status of an output. The output must be of type 'activatable'.
        /// </summary>
        /// <param name="deviceId">Guid of the device that should be activated.</param>
        /// <returns>The status of the output.</returns>
        public VideoOS.Platform.SDK.Proxy.RecorderServices.IOState OutputGetState(string deviceId)
        {
            Guid g = new Guid(deviceId);
            try
            {
                return _recorderApi.OutputGetState(_systemInfo.Token, g);
            }
            catch (Exception e)
            {
                HandleRecorderException("OutputGetState", e, g, Kind.Output);
            }
            // Unknown is returned both on failure and when the state cannot be read.
            return VideoOS.Platform.SDK.Proxy.RecorderServices.IOState.Unknown;
        }

        /// <summary>
        ///  Use this method to trigger the output. The output must be of type 'activatable'.
        /// </summary>
        /// <param name="deviceId">Guid of the device that should be triggered.</param>
        /// <param name="duration">Time the output should be activated in milliseconds.</param>
        public void OuputTrigger(string deviceId, int duration)
        {
            Guid g = new Guid(deviceId);
            // Duration is in milliseconds. 1500 ms gives 15,000,000 ticks and 1,500,000 µs.
            TimeSpan time = new TimeSpan(0, 0, 0, 0, duration);
            VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration activationTime = new VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration();
            activationTime.MicroSeconds = time.Ticks / 10;
            // This call has no try, so failures and a cleared command service throw to the caller.
            _recorderApi.OutputTrigger(_systemInfo.Token, g, activationTime);
        }
		
        #region Multicast

			/// <summary>
			/// Continue all the multicasts - once stopped to be paused to save CPU usage on Image Server.
			/// </summary>
			/// <param name="sessionIds">Guid identifying transfer towards client.</param>
			/// <param name="asyncState">Identification to be returned with async response.</param>
        public void AsyncMulticastContinue(Guid[] sessionIds, object asyncState)
        {
            // The multicast calls are not wrapped, so a cleared command service throws
            // NullReferenceException at the caller.
            _recorderApi.MulticastContinueAsync(_systemInfo.Token, sessionIds, asyncState);
        }

        private void RecorderServiceMulticastContinueCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (!_systemInfo.IsLoggedIn())
                return;

            try
            {
                ValidateAsyncResponse(e);                                
                // Continue and Stop return no payload, so only the state is passed on. Success is
                // signalled by a null Result.
                HandleAsyncResult(new AsyncResultEventArgs() { AsyncState = e.UserState });
            }
            catch (Exception ex)
            {
                HandleAsyncResult(new AsyncResultEventArgs() { AsyncState = e.UserState, Result = ex });
            }
        }

			/// <summary>
			/// Start all the multicasts - once stopped to be paused to save CPU usage on Image Server.
			/// </summary>
			/// <param name="sessionIds">Guid identifying transfer towards client.</param>
			/// <param name="clientCapabilities">Used to indicate the client including Config API's ability to receive and support JPEG UDP.</param>
			/// <param name="asyncState">Identification to be returned with async response.</param>
        public void AsyncMulticastStart(System.Collections.Generic.List<Guid> sessionIds, VideoOS.Platform.SDK.Proxy.RecorderServices.ClientCapabilities clientCapabilities, object asyncState)
        {
            _recorderApi.MulticastStartAsync(_systemInfo.Token, sessionIds.ToArray(), clientCapabilities, asyncState);
        }

        private void RecorderServiceMulticastStartCompleted(object sender, VideoOS.Platform.SDK.Proxy.RecorderServices.MulticastStartCompletedEventArgs e)
        {
            if (!_systemInfo.IsLoggedIn())
                return;

            try
            {
                ValidateAsyncResponse(e);
                HandleAsyncResult(new AsyncResultEventArgs() { AsyncState = e.UserState, Result = e.Result });
            }
            catch (Exception ex)
            {
                HandleAsyncResult(new AsyncResultEventArgs() { AsyncState = e.UserState, Result = ex });
            }
        }

		/// <summary>
		/// Stop all the multicasts - once stopped to be paused to save CPU usage on Image Server.
		/// </summary>
		/// <param name="sessionIds">Guid identifying transfer towards client.</param>
		/// <param name="asyncState">Identification to be returned with async response.</param>
		public void AsyncMulticastStop(System.Collections.Generic.List<Guid> sessionIds, object asyncState)
        {
            _recorderApi.MulticastStopAsync(_systemInfo.Token, sessionIds.ToArray(), asyncState);
        }

        private void RecorderServiceMulticastStopCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (!_systemInfo.IsLoggedIn())
                return;

            try
            {
                ValidateAsyncResponse(e);
                HandleAsyncResult(new AsyncResultEventArgs() { AsyncState = e.UserState });
            }
            catch (Exception ex)
            {
                HandleAsyncResult(new AsyncResultEventArgs() { AsyncState = e.UserState, Result = ex });
            }
        }

        /// <summary>
        /// Rethrows the error carried by the completion, so the catch blocks in the handlers can
        /// turn it into an exception Result.
        /// </summary>
        private void ValidateAsyncResponse(System.ComponentModel.AsyncCompletedEventArgs asyncCompletedEventArgs)
        {
            if (asyncCompletedEventArgs.Error != null)
                throw asyncCompletedEventArgs.Error;
        }

        /// <summary>
        /// Only AsyncObjectState user states are handled; any other state is ignored. The callback
        /// receives the caller's own tag in place of the wrapper object.
        /// </summary>
        private void HandleAsyncResult(AsyncResultEventArgs args)
        {
            var state = args.AsyncState as VideoOS.Platform.SDK.Multicast.AsyncObjectState;
            if (state == null)
                return;

            if (state.ResultCallbackEventHandler != null)
            {
                args.AsyncState = state.CallerTag;
                state.ResultCallbackEventHandler(this, args);
            }

            // When HandleCallbackException is set, an exception result is also logged, whether or
            // not a callback ran.
            if (state.HandleCallbackException)
            {
                var exc = args.Result as Exception;
                if (exc != null) EnvironmentManager.Instance.Log(true, "RecorderCommandService", exc.Message);
            }
        }

        #endregion
        /// <summary>
        /// Backup method to get the sequences, allowing for waiting when recorder is warmed up (after service restart).
        /// </summary>
        /// <returns></returns>
        private VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceEntry[] GetSequences(Guid deviceId, DateTime time, VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration timeBefore, int maxCountBefore, VideoOS.Platform.SDK.Proxy.RecorderServices.TimeDuration minutesAfter, int maxCountAfter, Guid seqType, CancellationToken cancellationToken)
        {
            var exitFor = false;
            while (true)
            {
                try
                {
                    // Retries at most once. The first failure returns only when the server
                    // answered 503 with a numeric Retry-After and the full wait passed without
                    // cancellation; any other failure, or any failure after that retry, rethrows
                    // the mapped exception.
                    return _recorderApi.SequencesGetAroundWithSpan(_systemInfo.Token, deviceId, seqType, time, timeBefore, maxCountBefore, minutesAfter, maxCountAfter);
                }
                catch (Exception ex)
                {
                    var mipExceptionToThrow = ExceptionHandler.HandleException(ex);
                    if (exitFor)
                    {
                        throw mipExceptionToThrow;
                    }

                    var waitBeforeRetry = TimeSpan.Zero;

                    // If there is a web exception and retry interval has been specified, then figure it out and wait for the specified interval before retrying
                    var webException = ex.InnerException as System.Net.WebException;
                    if (webException != null)
                    {
                        var webResponse = webException.Response as System.Net.HttpWebResponse;
                        if (webResponse != null && webResponse.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable && webResponse.Headers != null)
                        {
                            var retryAfter = webResponse.Headers[System.Net.HttpResponseHeader.RetryAfter];
                            var retryAfterSeconds = 0;
                            if (int.TryParse(retryAfter, out retryAfterSeconds))
                            {
                                const int maxRetryAfterSeconds = 30;
                                // Retry-After is capped at 30 seconds. A header of 120 waits 30
                                // seconds, a header of 5 waits 5, and a non-numeric header leaves
                                // the wait at zero, so the error is rethrown at once.
                                waitBeforeRetry = TimeSpan.FromSeconds(retryAfterSeconds < maxRetryAfterSeconds ? retryAfterSeconds : maxRetryAfterSeconds);
                            }
                        }
                    }

                    // A zero wait, from a non-503 error or an unparsable header, skips waiting and
                    // falls through to the rethrow below.
                    if (waitBeforeRetry > TimeSpan.Zero)
                    {
                        var waitHandles = new[] { cancellationToken.WaitHandle };
                        // WaitAny returns WaitTimeout only when the whole interval passed. If the
                        // token is cancelled first it returns index 0, exitFor stays false and the
                        // error is rethrown without a retry.
                        var index = WaitHandle.WaitAny(waitHandles, waitBeforeRetry, false);

                        // Waited the full retry interval without cancellation, so retry once
                        if (index == WaitHandle.WaitTimeout)
                        {
                            exitFor = true;
                        }
                    }

                    if (!exitFor)
                    {
                        throw mipExceptionToThrow;
                    }
                }
            }
        }

        private void HandleRecorderException(string command, Exception e, Guid deviceGuid)
        {
            HandleRecorderException(command, e, deviceGuid, Kind.Camera);
        }

        /// <summary>
        /// Non-communication errors report the HTTP and sub error codes as 0.
        /// </summary>
        private void HandleRecorderException(string command, Exception e, Guid deviceGuid, Guid kind)
        {
            System.Diagnostics.Trace.WriteLine(e.GetType() + ": " + e.Message + "\n" + e.StackTrace);

            MIPException exc = ExceptionHandler.HandleException(e);
            CommunicationMIPException cexc = exc as CommunicationMIPException;
            int httpErrorCode = 0;
            int subErrorCode = 0;
            if (cexc != null)
            {
                httpErrorCode = cexc.ErrorCode;
                subErrorCode = cexc.SubErrorNumber;
            }

            // The FQID names this recorder as parent and the device as object, so listeners can
            // attribute the error to that device.
            FQID fqid = new FQID(_serverId, _guid, deviceGuid, FolderType.No, kind);
            EnvironmentManager.Instance.SendMessage(
                new VideoOS.Platform.Messaging.Message("Control.RecorderErrorIndication",
                new VideoOS.Platform.Messaging.RecorderErrorIndicationData()
                {
                    Command = command,
                    UrlString = _recorderApi.Url,
					ErrorText = exc.Message,
					RecorderWebInterfaceErrorCode = httpErrorCode,
					PtzErrorDetail = subErrorCode					
                }),
                null, fqid);
        }
    }
}
