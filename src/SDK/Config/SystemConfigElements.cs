using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.Management;
using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A hardcoded representation of a MatrixMonitor.
    /// </summary>
    public class MatrixMonitor
    {
        private Guid _guid;
        private string _name;

        internal MatrixMonitor(XmlElement node)
        {
            // new Guid throws FormatException when the guid attribute is missing or malformed,
            // which aborts the whole collection constructor.
            _guid = new Guid(node.GetAttribute("guid"));
            // An absent name element falls back to "No-name". An empty element gives an empty
            // name.
            XmlNode n = node["name"];
            if (n != null)
                _name = n.InnerText;
            else
                _name = "No-name";
        }

        internal MatrixMonitor(IMatrixMonitorInfo matrixMonitorInfo)
        {
            _guid = matrixMonitorInfo.MatrixMonitorId;
            _name = matrixMonitorInfo.DisplayName;
        }

        /// <summary>
        /// Gets the guid.
        /// </summary>
        /// <value>The guid.</value>
        public Guid Guid
        {
            get { return _guid; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
        }
    }
    
    /// <summary>
    /// A hardcoded representation of all Matrix Monitors on the basis of RecordingServers.
    /// </summary>
    public class MatrixMonitorCollection
    {
        private ISystemInfo _systemInfo;
        private List<MatrixMonitor> _list = new List<MatrixMonitor>();
        private Dictionary<Guid, MatrixMonitor> _matrixMonitors = new Dictionary<Guid, MatrixMonitor>();

        internal MatrixMonitorCollection()
        {
        }

        internal MatrixMonitorCollection(ISystemInfo systemInfo)
        {
            _systemInfo = systemInfo;
            if (_systemInfo.ConfigurationInfo != null)
                CreateMatrixCollection();
        }

        /// <summary>
        /// The chained constructor may already have filled the collection from ConfigurationInfo.
        /// XML monitors are then appended as well, so a Guid present in both appears twice in the
        /// enumeration while the dictionary keeps the last one.
        /// </summary>
        internal MatrixMonitorCollection(ISystemInfo systemInfo, XmlElement node)
            : this(systemInfo)
        {
            XmlNodeList nlEngine = node.SelectNodes("engines/engine");
            if (nlEngine != null)
            {
                foreach (XmlNode engineNode in nlEngine)
                {
                    // Attributes["master"] returns null when the attribute is absent, so an engine
                    // element with no master attribute throws NullReferenceException here. Only
                    // master engines add monitors.
                    if (engineNode.Attributes != null && engineNode.Attributes["master"].Value.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Find 'MatrixMonitor' elements, which is recording server spcific configuration
                        // NOTE that the root of the hierarchy is the RECORDING SERVER
                        XmlNodeList nl = engineNode.SelectNodes("matrix/matrixmonitors/matrixmonitor");
                        if (nl != null)
                        {
                            foreach (XmlElement el in nl)
                            {
                                MatrixMonitor matrixMonitor = new MatrixMonitor(el);
                                _list.Add(matrixMonitor);
                                // The indexer assignment lets a later duplicate Guid replace the
                                // earlier entry without throwing, while _list keeps both.
                                _matrixMonitors[matrixMonitor.Guid] = matrixMonitor;
                            }
                        }
                    }
                }
            }
        }

        private void CreateMatrixCollection()
        {
            foreach (IMatrixMonitorInfo mmInfo in _systemInfo.ConfigurationInfo.MatrixMonitors)
            {
                MatrixMonitor matrixMonitor = new MatrixMonitor(mmInfo);
                _list.Add(matrixMonitor);
                _matrixMonitors[matrixMonitor.Guid] = matrixMonitor;
            }
        }
        /// <summary>
        /// Gets the <see cref="MatrixMonitor"/> at the specified id.
        /// </summary>
        /// <value></value>
        public MatrixMonitor this[Guid guid]
        {
            get
            {
                // Unknown ids yield null here, unlike OutputDeviceCollection, whose indexer throws
                // KeyNotFoundException.
                if (_matrixMonitors.ContainsKey(guid))
                    return _matrixMonitors[guid];
                else
                    return null;
            }
        }

        internal bool ContainsKey(Guid id)
        {
            return _matrixMonitors.ContainsKey(id);
        }

        public IEnumerator<MatrixMonitor> GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>
    /// A hardcoded representation of an Output.
    /// </summary>
    public class OutputDevice : IDevice
    {
        private bool _canActivate = false;
        /// <summary>
        /// Outputs built from XML keep CanActivate false, because only IOutputInfo carries the
        /// security setting.
        /// </summary>
        internal OutputDevice(IRecorder recorder, XmlElement node)
        {
            Recorder = recorder;
            Guid = new Guid(node.GetAttribute("guid"));
            // InnerText joins all descendant text, so child elements inside the output node become
            // part of the name.
            Name = node.InnerText;
            DBExportName = null;
        }

        internal OutputDevice(IRecorder recorder, IOutputInfo outputInfo)
        {
            Recorder = recorder;
            Guid = outputInfo.DeviceId;
            Name = outputInfo.Name;
            _canActivate = outputInfo.OutputSecurity.Activate;
            DBExportName = null;
        }

        /// <summary>
        /// Gets the name of the output.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set;}
        public IRecorder Recorder { get; set; }
        public Guid Guid { get; set; }
        public bool Disabled { get; set; }
        public string DBExportName { get; private set; }

        public PositioningInformation PositioningInformation { get { return null; } }

        /// <summary>
        /// Triggers the onput device
        /// </summary>
        public void OutputActivate()
        {
            Recorder.OutputActivate(Guid.ToString());
        }
        /// <summary>
        /// Deactivates the output device.
        /// </summary>
        public void OutputDeactivate()
        {
            Recorder.OutputDeactive(Guid.ToString());
        }
        /// <summary>
        /// Gets the state of the output device.
        /// </summary>
        /// <returns>IOState</returns>
        public IOState OutputGetState()
        {
            return Recorder.OutputGetState(Guid.ToString());
        }

        /// <summary>
        /// Triggers the output device for the specified duration.
        /// </summary>
        /// <param name="duration">The duration.</param>
        public void OutputTrigger(int duration)
        {
            Recorder.OuputTrigger(Guid.ToString(), duration);
        }

        internal bool CanActivate { get { return _canActivate; }}
    }
    
    /// <summary>
    /// A hardcoded representation of all Output devices.
    /// </summary>
    public class OutputDeviceCollection
    {
        private List<OutputDevice> _list = new List<OutputDevice>();
        private Dictionary<Guid, OutputDevice> _outputs = new Dictionary<Guid, OutputDevice>();

        internal OutputDeviceCollection()
        {
        }

        internal OutputDeviceCollection(ISystemInfo systemInfo, IRecorder recorder, IRecorderInfo recorderInfo)
        {
            // Outputs are read only when the server configuration is present. Otherwise the
            // collection stays empty.
            if (systemInfo.ConfigurationInfo != null)
            {
                foreach (IOutputInfo outputInfo in recorderInfo.Outputs)
                {
                    OutputDevice outputDevice = new OutputDevice(recorder, outputInfo);
                    AddOutput(outputDevice);
                }
            }
        }

        internal OutputDeviceCollection(ISystemInfo systemInfo, IRecorder recorder, XmlElement node)
        {
            // Find 'Output' elements
            XmlNodeList nl = node.SelectNodes(".//output");
            if (nl != null)
            {
                foreach (XmlElement outputNode in nl)
                {
                    // The rights are taken from the grandparent of each output element. An output
                    // directly under the root has a null grandparent and is skipped.
                    XmlNode nodeParent = outputNode.ParentNode.ParentNode;
                    if (nodeParent != null)
                    {
                        XmlNode userrights = nodeParent.SelectSingleNode("userrights");
                        if (userrights != null)
                        {
                            // An absent outputs element leaves the right granted. Only an explicit
                            // value other than "yes" hides the outputs.
                            bool updated = true;
                            // the following are some default values if reading from an old proxy
                            XmlElement el = userrights["outputs"];
                            if (el != null)
                                updated = el.InnerText.Equals("yes", StringComparison.InvariantCultureIgnoreCase);

                            if (updated)
                            {   // right to use output
                                OutputDevice outputDevice = new OutputDevice(recorder, outputNode);
                                AddOutput(outputDevice);
                            }
                        }
                    }
                }
            }
        }

        internal void AddOutput(OutputDevice outputDevice)
        {
            _list.Add(outputDevice);
            _outputs[outputDevice.Guid] = outputDevice;
        }

        internal void AddRange(OutputDeviceCollection collection)
        {
            if (collection == null)
                return;
            // Items are shared rather than copied, so the same OutputDevice can belong to two
            // collections.
            foreach (OutputDevice deviceItem in collection)
            {
                _list.Add(deviceItem);
                _outputs[deviceItem.Guid] = deviceItem;
            }
        }

        internal void Remove(OutputDevice item)
        {
            // List.Remove drops only the first matching reference. If the device was added twice,
            // one copy stays in _list while the dictionary entry is gone.
            _list.Remove(item);
            _outputs.Remove(item.Guid);
        }

        public OutputDevice this[Guid id]
        {
            // Throws KeyNotFoundException for an unknown id. Call ContainsKey first.
            get { return _outputs[id]; }
        }

        internal bool ContainsKey(Guid id)
        {
            return _outputs.ContainsKey(id);
        }
        public IEnumerator<OutputDevice> GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>
    /// A hardcoded representation of a Preset.
    /// </summary>
    public class Preset
    {
        private readonly string _name;
        private readonly Guid _guid;

        internal Preset(ICamera camera, XmlElement node)
        {
            _name = node.InnerText;
            string guid = node.GetAttribute("guid");
            // A missing or malformed guid is tolerated: TryParse leaves Guid.Empty.
            Guid.TryParse(guid, out _guid);
        }

        internal Preset(ICamera camera, IPresetInfo presetInfo)
        {
            _name = presetInfo.Name;
            _guid = presetInfo.Id;
        }

        /// <summary>
        /// Gets the name of the preset.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
        }

        internal Guid Guid
        {
            get { return _guid; }
        }
    }
    
    /// <summary>
    /// A hardcoded collection of Presets, valid for one RecordingServer. 
    /// </summary>
    public class PresetCollection : IList<Preset>
    {
        private ISystemInfo _systemInfo;
        private ICamera _camera;
        private List<Preset> _list = new List<Preset>();
        private Dictionary<string, Preset> _names = new Dictionary<string, Preset>(); 

        internal PresetCollection(ICamera camera, ISystemInfo systemInfo)
        {
			_systemInfo = systemInfo;
            _camera = camera;
        }

        internal PresetCollection(ICamera camera, ISystemInfo systemInfo, XmlElement node)
            : this(camera, systemInfo)
        {
            // Find 'Preset' elements
            XmlNodeList nl = node.SelectNodes(".//presets/preset");
			// NOTE that the root of the hierarchy is the RECORDING SERVER
            foreach (XmlElement el in nl)
            {
                Preset preset = new Preset(camera, el);
                _list.Add(preset);
                // Presets are keyed by name, so two presets with the same name keep both list
                // entries, but the string indexer returns the last one.
                _names[preset.Name] = preset;
            }
        }

        internal PresetCollection(ICamera camera, ISystemInfo systemInfo, ICameraInfo cameraInfo)
            : this(camera, systemInfo)
        {
            // A null PtzSettings would throw here. Only a null Presets list is tolerated and
            // leaves the collection empty.
            if (cameraInfo.PtzSettings.Presets != null)
            {
                foreach (IPresetInfo presetInfo in cameraInfo.PtzSettings.Presets)
                {
                    Preset presetItem = new Preset(camera, presetInfo);
                    _list.Add(presetItem);
                    _names[presetItem.Name] = presetItem;
                }
            }
        }

        #region IList<Preset> Members

        public int IndexOf(Preset item)
        {
            return _list.IndexOf(item);
        }

        /// <summary>
        /// The collection is read-only to callers. Every mutating IList and ICollection member
        /// throws, and IsReadOnly reports true.
        /// </summary>
        void IList<Preset>.Insert(int index, Preset item)
        {
            throw new NotSupportedException();
        }

        void IList<Preset>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public Preset this[int index]
        {
            get { return _list[index]; }
            set { throw new NotSupportedException(); }
        }

        public Preset this[string index]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown name. Use Contains(string) first.
                return _names[index];
            }
        }

        #endregion

        #region ICollection<Preset> Members

        void ICollection<Preset>.Add(Preset item)
        {
            throw new NotSupportedException();
        }

        void ICollection<Preset>.Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(Preset item)
        {
            return _list.Contains(item);
        }

        public bool Contains(string item)
        {
            return _names.ContainsKey(item);
        }

        void ICollection<Preset>.CopyTo(Preset[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        bool ICollection<Preset>.IsReadOnly
        {
            get { return true; }
        }

        bool ICollection<Preset>.Remove(Preset item)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IEnumerable<Preset> Members

        public IEnumerator<Preset> GetEnumerator()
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

    [Serializable]
    // ReSharper disable once InconsistentNaming
    internal class PTZPairDouble : IPTZName
    {
        private string _name;

        /// <summary>
        /// Serialized as a child element "value" next to "name", so every pair round-trips as a
        /// name and value.
        /// </summary>
        [XmlElement("value")]
        // ReSharper disable once InconsistentNaming
        public double Value;

        /// <summary>
        /// A public parameterless constructor is required for XmlSerializer to create pairs when
        /// reading XML.
        /// </summary>
        public PTZPairDouble()
        {
        }

        public PTZPairDouble(string name, double value)
        {
            _name = name;
            Value = value;
        }

        [XmlElement("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    [Serializable]
    // ReSharper disable once InconsistentNaming
    internal class PTZPairBoolean : IPTZName
    {
        private string _name;

        [XmlElement("value")]
        // ReSharper disable once InconsistentNaming
        public bool Value;

        public PTZPairBoolean()
        {
        }

        public PTZPairBoolean(string name, bool value)
        {
            _name = name;
            Value = value;
        }

        [XmlElement("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    /// <summary>
    /// Defines input parameters and methods for movement and reading positions of a PTZ camera.
    /// All movement and speed values are defined from -1.0 to 1.0 for both pan and tilt 
    /// and 0 to 1 for zoom. 
    /// </summary>
    [Serializable]
    public class PTZArgs
    {
        /// <summary>
        /// Not referenced elsewhere in this class. XmlIgnore has no effect on a const, since the
        /// serializer does not emit constants.
        /// </summary>
        [XmlIgnore] private const string PrimaryXmlTag = "ptzargs";
        /// <summary>
        /// With typeof given, XmlSerializer writes each pair as a sibling element named after the
        /// pair type, with no wrapping element for the list.
        /// </summary>
        [XmlElement(typeof(PTZPairDouble))] public ArrayList movement = new ArrayList();

        [XmlElement(typeof(PTZPairDouble))] public ArrayList speed = new ArrayList();
        [XmlElement(typeof(PTZPairBoolean))] public ArrayList automatic = new ArrayList();
        /// <summary>
        /// When Normalized is set to true the movement and speed parameters 
        /// will expect the the camera - if it supports it - to be driven / reported
        /// in normalized coordinates. This means that the coordinates are converted
        /// to a fix scale between units independant of the actually hardware units
        /// used in the device driver, i.e. 0.0-1.0 pan, and 0.0-1.0 tilt.
        /// For zoom normalization means that the zoom drive parameter is the actual 
        /// view angle.
        /// </summary>
        public bool Normalized = true;

        /// <summary>
        /// Constructor. Creates an instance
        /// </summary>
        public PTZArgs()
        {
        }

        /// <summary>
        /// Constructor. Creates a clone of another instance.
        /// </summary>
        /// <param name="args"></param>
        public PTZArgs(PTZArgs args)
        {
            // Shallow clones: the new lists share the same PTZPairDouble and PTZPairBoolean
            // objects as the source, so SetValue on either instance changes the value seen by
            // both. Normalized is not copied and stays true.
            movement = (ArrayList)args.movement.Clone();
            speed = (ArrayList)args.speed.Clone();
            automatic = (ArrayList)args.automatic.Clone();
        }

        /// <summary>
        /// Test if the PTZ argument with the specified name is defined to use Autofocus
        /// </summary>
        public bool isAutoDefined(string name)
        {
            if (ContainsKey(automatic, name))
                return true;
            return false;
        }
        /// <summary>
        /// Test if the PTZ argument with the specified Guid name is defined to use Autofocus
        /// </summary>
        public bool isAutoDefined(Guid guid)
        {
            // Names are matched exactly, so a Guid key may have been stored in either letter case.
            // Both the upper-case form and the default lower-case form of Guid.ToString() are
            // tried.
            if (ContainsKey(automatic, guid.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture)))
                return true;
            if (ContainsKey(automatic, guid.ToString()))
                return true;

            return false;
        }
        /// <summary>
        /// Set the value to specify if the PTZ argument with the specified name is defined to use Autofocus
        /// </summary>
        public void SetAuto(string name, bool value)
        {
            SetValue(automatic, name, value);
        }

        /// <summary>
        /// Set the value to specify if the PTZ argument with the specified Guid name is defined to use Autofocus
        /// </summary>
        public void SetAuto(Guid guid, bool value)
        {
            // Stores the default lower-case Guid text. isAutoDefined(Guid) finds it through its
            // second lookup.
            SetValue(automatic, guid.ToString(), value);
        }

        #region Standardized parameters

        /// <summary>
        /// Test if the camera has pan
        /// </summary>
        /// <returns></returns>
        public bool isPanAvailable
        {
            get { return ContainsKey(movement, "pan"); }
        }

        private bool isTiltAvailable
        {
            get { return ContainsKey(movement, "tilt"); }
        }

        private bool isZoomAvailable
        {
            get { return ContainsKey(movement, "zoom"); }
        }

        private bool isPanSpeedAvailable
        {
            get { return ContainsKey(speed, "pan"); }
        }

        private bool isTiltSpeedAvailable
        {
            get { return ContainsKey(speed, "tilt"); }
        }

        private bool isZoomSpeedAvailable
        {
            get { return ContainsKey(speed, "zoom"); }
        }

        /// <summary>
        /// Interface with standard parameters.
        /// </summary>
        [XmlIgnore]
        public double Pan
        {
            get
            {
                // NaN means the camera reports no pan entry. Callers must test with Double.IsNaN,
                // because NaN == NaN is false.
                if (!isPanAvailable)
                    return Double.NaN;

                return GetDoubleValue(movement, "pan");
            }
            set
            {
                // NaN is the value the getters return for an absent name, so assigning NaN is
                // ignored. This means a read from one instance copied into another never creates
                // an entry. The same rule holds for every setter below.
                if (!Double.IsNaN(value))
                    SetValue(movement, "pan", value);
            }
        }

        /// <summary>
        /// Interface with standard parameters.
        /// </summary>
        [XmlIgnore]
        public double Tilt
        {
            get
            {
                if (!isTiltAvailable)
                    return Double.NaN;

                return GetDoubleValue(movement, "tilt");
            }
            set
            {
                if (!Double.IsNaN(value))
                    SetValue(movement, "tilt", value);
            }
        }

        /// <summary>
        /// Interface with standard parameters.
        /// </summary>
        [XmlIgnore]
        public double Zoom
        {
            get
            {
                if (!isZoomAvailable)
                    return Double.NaN;

                return GetDoubleValue(movement, "zoom");
            }
            set
            {
                if (!Double.IsNaN(value))
                    SetValue(movement, "zoom", value);
            }
        }

        /// <summary>
        /// Interface with standard parameters.
        /// </summary>
        [XmlIgnore]
        public double PanSpeed
        {
            get
            {
                if (!isPanSpeedAvailable)
                    return Double.NaN;

                return GetDoubleValue(speed, "pan");
            }
            set
            {
                if (!Double.IsNaN(value))
                    SetValue(speed, "pan", value);
            }
        }

        /// <summary>
        /// Interface with standard parameters.
        /// </summary>
        [XmlIgnore]
        public double TiltSpeed
        {
            get
            {
                if (!isTiltSpeedAvailable)
                    return Double.NaN;

                return GetDoubleValue(speed, "tilt");
            }
            set
            {
                if (!Double.IsNaN(value))
                    SetValue(speed, "tilt", value);
            }
        }

        /// <summary>
        /// Interface with standard parameters.
        /// </summary>
        [XmlIgnore]
        public double ZoomSpeed
        {
            get
            {
                if (!isZoomSpeedAvailable)
                    return Double.NaN;

                return GetDoubleValue(speed, "zoom");
            }
            set
            {
                if (!Double.IsNaN(value))
                    SetValue(speed, "zoom", value);
            }
        }

        #endregion

        #region Individual parameters

        /// <summary>
        /// Set movement value. 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetMovement(string name, double value)
        {
            if (!Double.IsNaN(value))
                SetValue(movement, name, value);
        }

        /// <summary>
        /// Set speed value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetSpeed(string name, double value)
        {
            if (!Double.IsNaN(value))
                SetValue(speed, name, value);
        }

        /// <summary>
        /// Test if specified value is available.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool isAvailable(string name)
        {
            return ContainsKey(movement, name);
        }

        /// <summary>
        /// Test if specified value is available.
        /// </summary>
        public bool isSpeedAvailable(string name)
        {
            return ContainsKey(speed, name);
        }

        /// <summary>
        /// Get movement value.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public double GetMovement(string name)
        {
            // GetDoubleValue already yields NaN for a missing name. The check repeats that result
            // with a separate scan.
            if (!ContainsKey(movement, name))
                return Double.NaN;

            return GetDoubleValue(movement, name);
        }

        /// <summary>
        /// Get speed value.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public double GetSpeed(string name)
        {
            if (!ContainsKey(speed, name))
                return Double.NaN;

            return GetDoubleValue(speed, name);
        }

        /// <summary>
        /// Get or set movement value.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public double this[string name]
        {
            // The string indexer reads and writes only the movement list, never speed or
            // automatic.
            get { return GetMovement(name); }
            set { SetMovement(name, value); }
        }

        private bool ContainsKey(ArrayList list, string name)
        {
            // Comparison is ordinal and case sensitive, so "Pan" and "pan" are different keys.
            foreach (IPTZName a in list)
                if (a.Name == name)
                    return true;
            return false;
        }

        private static void SetValue(ArrayList list, string name, double value)
        {
            // The foreach casts every element to PTZPairDouble, so a list holding any other type
            // throws InvalidCastException. Only movement and speed are passed here.
            foreach (PTZPairDouble a in list)
                if (a.Name == name)
                {
                    a.Value = value;
                    return;
                }

            // A name not yet present is appended, so each list holds at most one pair per name as
            // long as it is only filled through SetValue.
            list.Add(new PTZPairDouble(name, value));
        }

        private static void SetValue(ArrayList list, string name, bool value)
        {
            // Same cast rule as the double overload: only the automatic list may be passed, since
            // every element is cast to PTZPairBoolean.
            foreach (PTZPairBoolean a in list)
                if (a.Name == name)
                {
                    a.Value = value;
                    return;
                }

            list.Add(new PTZPairBoolean(name, value));
        }

        private static double GetDoubleValue(ArrayList list, string name)
        {
            foreach (PTZPairDouble a in list)
                if (a.Name == name)
                    return a.Value;

            return Double.NaN;
        }

        #endregion
    }
}
