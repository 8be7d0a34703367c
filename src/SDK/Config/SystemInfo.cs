using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using System.Collections.ObjectModel;
using VideoOS.Platform.SDK.Utility;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Resources;
using VideoOS.Platform.Login;
#pragma warning disable CA1416

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// ISystemInfo over a local archive. The path in the login settings decides the kind: an INI or
    /// PQZ file becomes "PQZ", and a folder or cache file becomes "BLK".
    /// </summary>
    public class DBSystemInfo : ISystemInfo
    {
        // Summary:
        //     Internally used only.
        public bool Invalidated { get { return _invalidated; } }

        bool _invalidated = false;

        #region Properties: SystemInfo

        // from _serverId class object_
        // Summary:
        //     Type of the connected server. It is the same string (BLK, PQZ, MSR, SRL, etc)
        //     as in text file when inserting new recording server in the Management Application
        public ServerTypes ServerType { get { return ServerTypes.DATABASE; } }

        // Summary:
        //     Get the MIP server type.  Subject to change.
        public string GetMIPServerType()
        {
            // An empty string here means no MIP server type.
            return "";
        }

        // Summary:
        //     Update id and server type, NOT for general use.  Used when id/type is not known
        //     at connect time.
        public void UpdateServerId(System.Guid id, ServerTypes serverType)
        {
            
        }

        // Summary:
        //     Get the current server type. A database is always reported as a Master
        //     server; setting it has no effect.
        public SiteServerType SiteServerType { get { return SiteServerType.Master; } set { } }

        // Summary:
        //     Gets the list of all known slave sites.
        public InternalList<Guid> SlaveIds { get; private set; }

        // Summary:
        //     Gets if Enterprise Discover has been attempted.
        public bool SlavesPopulated
        {
            get
            {
                return _slavesPopulated;
            }
            internal set
            {
                _slavesPopulated = value;
            }
        }

        /// <summary>
        /// Obtain (first) MAC address of the machime where the client is running 
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Obtain configuration properties returned from management server during login. 
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        ///<summary>
        ///Gets a readonly collection of all cameras known by this recording server.
        ///Check the ServerConnection property to sync all cameras with a server.
        ///</summary>
        public CameraCollection Cameras
        {
            get { return _cameras; }
        }

        ///<summary>
        ///Returns a readonly collection of all recording servers at this hirachy level.
        ///This can also be seen as a collection of nodes, where each node can have subnodes, which again is Recorder objects.
        ///</summary>
        public RecorderCollection Recorders
        {
            get { return _recorders; }
        }

        public bool ProductSupportOfKind(Guid kind)
        {
            return true;
        }

        /// <summary>
        /// Gets a readonly collection of all microphones known by this recording server.
        /// </summary>
        public MicrophoneCollection Microphones
        {
            get { return _audioDevices; }
        }

        ///<summary>
        ///Gets a readonly collection of all speakers known by this recording server.
        ///Check the ServerConnection property to sync all speakers with a server.
        ///</summary>
        public SpeakerCollection Speakers
        {
            get { return _speakerDevices; }
        }

        ///<summary>
        ///Gets a readonly collection of all events known by this recording server.
        ///Check the ServerConnection property to sync all events with a server.
        ///</summary>
        public XpeEventCollection Events
        {
            get { return _events; }
        }

        ///<summary>
        ///Gets a readonly collection of all alerts known by this recording server.
        ///Check the ServerConnection property to sync all alerts with a server.
        ///</summary>
        public AlertCollection Alerts
        {
            get { return _alerts; }
        }

        ///<summary>
        ///Gets a readonly collection of all output devices known by this recording server.
        ///Check the ServerConnection property to sync all output devices with a server.
        ///</summary>
        public OutputDeviceCollection OutputDevices
        {
            get { return _outputDevices; }
        }

        ///<summary>
        ///Gets a readonly collection of all matrix monitors known by this recording server.
        ///Check the ServerConnection property to sync all matrix monitors devices with a server.
        ///</summary>
        public MatrixMonitorCollection MatrixMonitors
        {
            get { return _matrixMonitors; }
        }

        ///<summary>
        /// Returns a readonly collection of all MetadataDevices known by this Recording Server. Check the ServerConnection property to sync all MetadataDevices with a server.
        ///</summary>
        public IDictionary<Guid, IMetadataDevice> MetadataDevices { get { return _metadataDevices; } }

        /// <summary>
        /// Token to authorize at Recording Server via TCP transaction protocol.
        /// </summary>
        public string Token
        {
            // Always an empty token, so connect parameters built from it carry an empty
            // connectiontoken.
            get { return ""; }
        }

        public UserContext UserContext
        {
            get { return _userContext; }
        }

        ///<summary>
        ///Check the profile for NetworkCredentials for the profile this instance belongs to.
        ///</summary>
        public NetworkCredential Credentials
        {
            get { return _loginSettings.NetworkCredential; }
        }

        /// <summary>
        /// If true then the Master will proceed immediately to process the Slaves. Otherwise the entire Master will be processed before starting the Slaves.
        /// </summary>
        /// <returns>
        /// If true then the Master will proceed immediately to process the Slaves. Otherwise the entire Master will be processed before starting the Slaves.
        /// </returns>
        public bool LoadEnterpriseSlavesSeperately { get { return true; } set { } }

        /// <summary>
        /// Always false for a database; setting it has no effect.
        /// </summary>
        public bool LoadSubSitesAfterwards { get { return false; } set { } }

        #endregion


        #region Properties: LoginServer
        public string Name { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public AuthenticationType AuthenticationType { get { return AuthenticationType.Basic; } }

        public HttpStatusCode LastStatusCode { get; set; }

        public string Url { get; set; }

        public Uri Uri { get { return _loginSettings.Uri; } }

        ///<summary>
        ///Gets the hostname of the Server this object represents.
        ///</summary>
        public string Hostname { get { return _loginSettings.Uri.AbsolutePath; } }

        ///<summary>
        ///Gets the port number of the Server this object represents.
        ///</summary>
        public int Port { get { return 0; } }


        ///<summary>
        ///If an operation fails this property will contain an exception.
        ///</summary>
        public Exception LastException
        {
            // Always null; assignments are discarded.
            get { return null; }
            set { }
        }

        public bool IsConnected { get { return _connected; } }

        /// <summary>
        /// Should the background thread try to connect when a connction is lost
        /// </summary>
        public void SetConnectRetry(bool autoConnect)
        {
        }

        // from _loginServer object_
        public Guid Id { get { return _serverId.Id; } }

        ///<summary>
        /// Contains the same additional information that was sent to the LoginMethod.
        ///</summary>
        public ServerId ServerId
        {
            get { return _serverId; }
        }

        public ILoginServer LoginServer
        {
            get { return _dbLoginServer; }
        }

        public LoginSettings LoginSettings { get { return _loginSettings; } set { _loginSettings = value; } }

        #endregion

        private bool _isLoggedIn = false;

        private readonly bool _connected;

        readonly UserContext _userContext;
        readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        // Collections of cameras, audiodevices, events, etc
        readonly CameraCollection _cameras;
        private readonly RecorderCollection _recorders;

        private readonly MicrophoneCollection _audioDevices;
        private readonly SpeakerCollection _speakerDevices;
        readonly XpeEventCollection _events;
        readonly MatrixMonitorCollection _matrixMonitors;
        readonly AlertCollection _alerts;
        readonly OutputDeviceCollection _outputDevices;
        readonly System.Collections.Generic.IDictionary<Guid, IMetadataDevice> _metadataDevices;

        //==================================== DBSystemInfo additions

        readonly string _fileAndPath;

        LoginSettings _loginSettings;
        private readonly ServerId _serverId;

        bool _slavesPopulated;
        private enum populated
        {
            notattempted = 0,
            succeeded = 1,
        };
        private populated _populated;
        private DBLoginServer _dbLoginServer;
        private Collection<IDisposable> _toBeDisposed = new Collection<IDisposable>();
        //=================================

        #region DBSystemInfo methods

        internal DBSystemInfo(LoginSettings loginSettings, UserContext userContext)
        {
            _cameras = new CameraCollection();
            _audioDevices = new MicrophoneCollection();
            _speakerDevices = new SpeakerCollection();
            _events = new XpeEventCollection();
            _alerts = new AlertCollection();
            _recorders = new RecorderCollection();
            _matrixMonitors = new MatrixMonitorCollection();
            _outputDevices = new OutputDeviceCollection();
            SlaveIds = new InternalList<Guid>();
            _slavesPopulated = false;
            _metadataDevices = new Dictionary<Guid, IMetadataDevice>();

            MacAddress = "";
            // This is a database implementation

            _loginSettings = loginSettings;
            // Provisional name. For a bank folder it can be replaced by the config.xml
            // description, or by the folder id when it is still empty.
            Name = _loginSettings.Uri.LocalPath;
            Url = loginSettings.Uri.ToString();
            UserName = loginSettings.NetworkCredential.UserName;
            Password = loginSettings.NetworkCredential.Password;
            _userContext = userContext;
            LastStatusCode = HttpStatusCode.OK;

            _dbLoginServer = new DBLoginServer();
            _dbLoginServer.UserContext = userContext;
            string dbField = loginSettings.Uri.OriginalString;
            dbField = dbField.Replace("/", "\\");
            string path;
            if (dbField.StartsWith(@"file:\"))
                path = dbField.Substring(@"file:\".Length);
            else
                path = dbField;
            _dbLoginServer.RootPath = path;

            // The case-insensitive suffix test accepts any path ending in "INI", not just the
            // ".ini" extension. The path must exist as a file or construction throws.
            if (path.ToUpper().EndsWith("INI"))
            {
                if (System.IO.File.Exists(path))
                {
                    // A fresh guid is generated on each open, so the id of an INI or PQZ archive
                    // is not stable across sessions.
                    _serverId = new ServerId("PQZ", path, 0, Guid.NewGuid());
                    _serverId.UserContext = userContext;
                    loginSettings.Guid = _serverId.Id;
                    loginSettings.ServerType = "PQZ";
                    _fileAndPath = path;
                    _connected = true;
                    // Only the INI and PQZ paths mark the session as logged in here; BLK waits for
                    // Login so that the password can be checked first.
                    _isLoggedIn = true;
                    return;
                }
                throw new MIPException("File not found:" + path);
            }
            if (path.ToUpper().EndsWith("PQZ"))
            {
                if (System.IO.File.Exists(path))
                {
                    _serverId = new ServerId("PQZ", path, 0, Guid.NewGuid());
                    _serverId.UserContext = userContext;
                    loginSettings.Guid = _serverId.Id;
                    loginSettings.ServerType = "PQZ";
                    _fileAndPath = path;
                    _connected = true;
                    _isLoggedIn = true;
                    return;
                }
                throw new MIPException("File not found:" + path);
            }
            
            string configPath = path;
            // config.xml only supplies the display name here; the encryption node is read but not
            // used.
            string bankXml = System.IO.Path.Combine(path, "config.xml");
            if (File.Exists(bankXml))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(bankXml);
                XmlNode n = xmldoc.SelectSingleNode("bank/description");

                if (n != null)
                    Name = n.InnerText;
                n = xmldoc.SelectSingleNode("bank/encryption");
            }

            // When the path is a folder, cache.xml is preferred over archives_cache.xml.
            if (!File.Exists(path))
            {
                configPath = System.IO.Path.Combine(path, "cache.xml");
                if (!File.Exists(configPath))
                    configPath = System.IO.Path.Combine(path, "archives_cache.xml");
            }

            if (File.Exists(configPath))
            {
                // The parent folder name is treated as the archive id. For example,
                // "D:\exp\<guid>\cache.xml" gives components[^2] = "<guid>". A non-guid folder
                // name gets a random guid.
                string[] components = configPath.Split('\\');
                path = System.IO.Path.GetDirectoryName(configPath);
                string id = components[components.Length - 2];
                Guid guid;
                try
                {
                    guid = new Guid(id);
                }
                catch
                {
                    guid = Guid.NewGuid();
                }
                if (String.IsNullOrEmpty(Name))
                    Name = id;
                _serverId = new ServerId("BLK", path, 0, guid);
                _serverId.UserContext = userContext;
                loginSettings.Guid = guid;
                loginSettings.ServerType = "BLK";
                _fileAndPath = configPath;
                _connected = true;
                return;
            }

            // Reached when neither cache file exists, so every constructor path either sets
            // _serverId or throws.
            throw new MIPException("File or path not found:" + path);
        }

        ///<summary>
        ///Does nothing ;)
        ///</summary>
        public void AddSingleCameraConfig(Guid recorderGuid, System.Xml.XmlDocument doc)
        {
        }

        ///<summary>
        ///Does nothing ;)
        ///</summary>
        public void AddSingleMicrophoneConfig(Guid recorderGuid, System.Xml.XmlDocument doc)
        {
        }


        /// <summary>
        /// Runs only once; later calls return true without re-reading. A password failure throws
        /// before the state is set, so the next call retries, but the "Bank" recorder has already
        /// been added again.
        /// </summary>
        public bool Populate()
        {
            if (_populated == populated.notattempted)
            {
                // Initialize bank in archive
                IRecorder archRecorder = new RecorderInFile(this, "Bank", _serverId.Id, _serverId);
                _recorders.Add(archRecorder);

                if (_serverId.ServerType == "BLK")
                {
                    string path = System.IO.Path.GetDirectoryName(_fileAndPath);
                    DatabaseBank bank = new DatabaseBank(path);
                    bool ispassword = bank.IsEncrypted;
                    // An encrypted bank with a wrong password aborts population with
                    // NotAuthorizedMIPException.
                    if (ispassword && !bank.IsPasswordValid(Password))
                        throw new NotAuthorizedMIPException("");

                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(_fileAndPath);
                    XmlNode nm = xmldoc.SelectSingleNode("bank/name");
                    string bankname = (nm == null) ? "" : nm.InnerText;

                    XmlNodeList list = xmldoc.SelectNodes("bank/table");
                    foreach (XmlNode n in list)
                    {
                        // A table without meta_data is treated as a camera. With meta_data, only
                        // an exact device_type match selects a kind, so an unknown type selects
                        // none.
                        bool cam = true;
                        bool mic = false;
                        bool spk = false;
                        bool met = false;
                        if (n.SelectSingleNode("meta_data") != null)
                        {
                            XmlNode camnode = n.SelectSingleNode(@"meta_data/entry[@key=""device_type""]");
                            cam = camnode != null && camnode.InnerText == "Camera";
                            mic = camnode != null && camnode.InnerText == "Microphone";
                            spk = camnode != null && camnode.InnerText == "Speaker";
                            met = camnode != null && camnode.InnerText == "Metadata";
                        }

                        // Fix 12/28/08 	The next 7 lines added so that camdb1 is included in the list of cameras
                        string grp = "";
                        XmlNode groupnode = n.SelectSingleNode("group");
                        if (groupnode != null)
                            grp = " (" + groupnode.InnerText + ")";

                        if (cam)
                        {
                            XmlNode descrnode = n.SelectSingleNode("description");
                            XmlNode namenode = n.SelectSingleNode("name");
                            string description = (descrnode == null) ? "" : descrnode.InnerText + grp;
                            string name = (namenode == null) ? "" : namenode.InnerText;
                            string dbpath = name;
                            if (description == "") description = name;

                            // Fix Begin 09/19/07 	Description lines were added to fix the display of cam names ending with multiple digits that had been truncated.
                            if (name != bankname &&
                                name != "{0}")
                                description = string.Format(CultureInfo.InvariantCulture,
                                    VideoOS.Platform.SDK.Resources.Strings.EdgeDevice, description);
                            // Fix End 09/19/07

                            // Get the device guid -> Os it the name of the camdb path, unless the name slot has been overridden
                            if (name.Length < 36)
                            {
                                // Take the last path component of the archive path as the name
                                string[] comp = path.Split('\\');
                                name = comp[comp.Length - 1];
                                // A length of exactly 36 is assumed to be a guid; a 36-character
                                // non-guid throws a FormatException and aborts population.
                                if (name.Length == 36)
                                {
                                    // Well, it worked, so if it is not in it already add this camera
                                    Guid id = new Guid(name);
                                    if (!_cameras.ContainsKey(id))
                                        _cameras.Add(new CameraInFile(this, archRecorder, id, description, dbpath, ispassword));
                                }
                                else
                                {
                                    // Well, it did not work, give this camera a guid, just to remember it
                                    Guid id = Guid.NewGuid();
                                    _cameras.Add(new CameraInFile(this, archRecorder, id, description, dbpath, ispassword));
                                }
                            }
                            else
                            {
                                // Device name is the Guid
                                string gid = name.Substring(0, 36);
                                Guid id = new Guid(gid);
                                // Add or Replace as it shows up in multiple bank names
                                if (!_cameras.ContainsKey(id))
                                    _cameras.Add(new CameraInFile(this, archRecorder, id, description, "", ispassword));
                            }
                        }

                        // == Audio devices =====<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
                        if (mic)
                        {
                            XmlNode descrnode = n.SelectSingleNode("description");
                            XmlNode namenode = n.SelectSingleNode("name");
                            string description = descrnode == null
                                ? ""
                                : descrnode.InnerText + grp;
                            string name = (namenode == null) ? "" : namenode.InnerText;
                            // Fix 12/29/08 Bug 5663 Some exported camera databases do not have a camera description, just a name, since there was not one set when exported
                            // The name is used as the camdb path
                            string dbpath = name;
                            if (description == "") description = name;
                            // fix End

                            // Fix Begin 09/19/07 	Description lines were added to fix the display of cam names ending with multiple digits that had been truncated.
                            if (name != bankname &&
                                name != "{0}")
                                description = string.Format(CultureInfo.InvariantCulture,
                                    VideoOS.Platform.SDK.Resources.Strings.EdgeDevice, description);
                            // Fix End 09/19/07

                            if (name.Length < 36)
                            {
                                // Take the last path component of the archive path as the name
                                string[] comp = path.Split('\\');
                                name = comp[comp.Length - 1];
                                if (name.Length == 36)
                                {
                                    // Well, it worked, so if it is not in it already add this mic
                                    Guid id = new Guid(name);
                                    if (!_audioDevices.ContainsKey(id))
                                        _audioDevices.Add(new MicrophoneInFile(this, archRecorder, id, description,
                                            dbpath, ispassword));
                                }
                                else
                                {
                                    // Well, it did not work, give this mic a guid, just to remember it
                                    Guid id = Guid.NewGuid();
                                    _audioDevices.Add(new MicrophoneInFile(this, archRecorder, id, description,
                                        dbpath, ispassword));
                                }
                            }
                            else
                            {
                                // Device name is the Guid
                                string gid = name.Substring(0, 36);
                                Guid id = new Guid(gid);
                                // Add or Replace as it shows up in multiple bank names
                                if (!_audioDevices.ContainsKey(id))
                                    _audioDevices.Add(new MicrophoneInFile(this, archRecorder, id, description, dbpath,
                                        ispassword));
                            }
                        }

                        if (spk)
                        {
                            XmlNode descrnode = n.SelectSingleNode("description");
                            XmlNode namenode = n.SelectSingleNode("name");
                            string description = (descrnode == null) ? "" : descrnode.InnerText + grp;
                            string name = (namenode == null) ? "" : namenode.InnerText;
                            // Fix 12/29/08 Bug 5663 Some exported camera databases do not have a camera description, just a name, since there was not one set when exported
                            // The name is used as the camdb path
                            string dbpath = name;
                            if (description == "") description = name;
                            // fix End

                            // Fix Begin 09/19/07 	Description lines were added to fix the display of cam names ending with multiple digits that had been truncated.
                            if (name != bankname &&
                                name != "{0}")
                                description = string.Format(CultureInfo.InvariantCulture,
                                    VideoOS.Platform.SDK.Resources.Strings.EdgeDevice, description);
                            // Fix End 09/19/07

                            if (name.Length < 36)
                            {
                                // Take the last path component of the archive path as the name
                                string[] comp = path.Split('\\');
                                name = comp[comp.Length - 1];
                                if (name.Length == 36)
                                {
                                    // Well, it worked, so if it is not in it already add this speaker
                                    Guid id = new Guid(name);
                                    if (!_speakerDevices.ContainsKey(id))
                                        _speakerDevices.Add(new SpeakerInFile(this, archRecorder, id, description,
                                            dbpath, ispassword));
                                }
                                else
                                {
                                    // Well, it did not work, give this speaker a guid, just to remember it
                                    Guid id = Guid.NewGuid();
                                    _speakerDevices.Add(new SpeakerInFile(this, archRecorder, id, description, dbpath,
                                        ispassword));
                                }
                            }
                            else
                            {
                                // Device name is the Guid
                                string gid = name.Substring(0, 36);
                                Guid id = new Guid(gid);
                                // Add or Replace as it shows up in multiple bank names
                                if (!_speakerDevices.ContainsKey(id))
                                    _speakerDevices.Add(new SpeakerInFile(this, archRecorder, id, description,
                                        dbpath, ispassword));
                            }
                        }

                        if (met)
                        {
                            XmlNode descrnode = n.SelectSingleNode("description");
                            XmlNode namenode = n.SelectSingleNode("name");
                            // Metadata devices receive the name rather than a database path, and
                            // in the guid branch the name is the full table name.
                            string description = (descrnode == null) ? "" : descrnode.InnerText + grp;
                            string name = (namenode == null) ? "" : namenode.InnerText;
                            if (description == "") description = name;

                            // Fix Begin 09/19/07 	Description lines were added to fix the display of cam names ending with multiple digits that had been truncated.
                            if (name != bankname &&
                                name != "{0}")
                                description = string.Format(CultureInfo.InvariantCulture,
                                    VideoOS.Platform.SDK.Resources.Strings.EdgeDevice, description);
                            // Fix End 09/19/07

                            if (name.Length < 36)
                            {
                                // Take the last path component of the archive path as the name
                                string[] comp = path.Split('\\');
                                name = comp[comp.Length - 1];
                                if (name.Length == 36)
                                {
                                    // Well, it worked, so if it is not in it already add this metadata device
                                    Guid id = new Guid(name);
                                    if (!_metadataDevices.ContainsKey(id))
                                        _metadataDevices.Add(id, new MetadataDeviceInFile(this, archRecorder, id, description, name));
                                }
                                else
                                {
                                    // Well, it did not work, give this metadata device a guid, just to remember it
                                    Guid id = Guid.NewGuid();
                                    _metadataDevices.Add(id, new MetadataDeviceInFile(this, archRecorder, id, description, name));
                                }
                            }
                            else
                            {
                                // Device name is the Guid
                                string gid = name.Substring(0, 36);
                                Guid id = new Guid(gid);
                                // Add or Replace as it shows up in multiple bank names
                                if (!_metadataDevices.ContainsKey(id))
                                    _metadataDevices.Add(id, new MetadataDeviceInFile(this, archRecorder, id, description, name));
                            }
                        }
                    }
                }
                else if (_serverId.ServerType == "PQZ")
                {
                    // An INI archive lists its devices. Any other PQZ file becomes a single camera
                    // named after the file, with the file itself as its database.
                    if (_serverId.ServerHostname.ToUpper().EndsWith("INI"))
                        BuildCameraListFromIniFile(_serverId.ServerHostname, archRecorder);
                    else
                    {
                        string[] comp = _serverId.ServerHostname.Split('\\');
                        _cameras.Add(new CameraInFile(this, archRecorder, Guid.NewGuid(), comp[comp.Length - 1], "", false)
                        {
                            ArchivePath = "",
                            DatabasePath = _serverId.ServerHostname,
                            CameraPath = ""
                        });
                    }
                }
                _populated = populated.succeeded;
            }
            return true;
        }

        /// <summary>
        /// True when the devices have been read from the database.
        /// </summary>
        public bool Populated
        {
            get { return _populated == populated.succeeded; }
        }

        /// <summary>
        /// True when reading the devices has been attempted.
        /// </summary>
        public bool PopulatedHasBeenTried
        {
            get { return _populated != populated.notattempted; }
        }

        /// <summary>
        /// Reads numbered keys until the first gap. Any exception, for example from a malformed
        /// guid, is logged and ends parsing, leaving the devices read so far in place.
        /// </summary>
        private void BuildCameraListFromIniFile(string file, IRecorder recorder)
        {
            try
            {
                IniFile ini = new IniFile(file);
                string rootPath = System.IO.Path.GetDirectoryName(file);
                int deviceIndex = 1;
                bool success = false;
                Dictionary<Guid, CameraInFile> dbid = new Dictionary<Guid, CameraInFile>();
                Dictionary<CameraInFile, Guid> audioid = new Dictionary<CameraInFile, Guid>();
                do
                {
                    string device = ini.IniReadValue("Devices", "Device" + deviceIndex);
                    // IniReadValue never returns null, so an empty string from a missing key
                    // reaches the length test and stops the loop.
                    if (device != null)
                    {
                        device = device.Trim(new char[] { ' ', '"' });
                        // Only 12-character device keys are accepted; anything else ends the
                        // device loop. A device with zero or unparsable NumberCams leaves success
                        // unchanged, so the loop continues only if an earlier camera succeeded.
                        if (device.Length == 12)
                        {
                            string numbercams = ini.IniReadValue(device, "NumberCams").Trim(new char[] { ' ' });
                            int numbercamsInt = 0;
                            if (int.TryParse(numbercams, out numbercamsInt))
                            {
                                for (int cameraIndex = 1; cameraIndex <= numbercamsInt; cameraIndex++)
                                {
                                    string sguid = ini.IniReadValue(device, "Guid" + cameraIndex).Trim(new char[] { ' ' });
                                    string label = ini.IniReadValue(device, "Label" + cameraIndex).Trim(new char[] { ' ', '"' });
                                    string dbpath = ini.IniReadValue(device, "DatabasePath" + cameraIndex);
                                    // A relative database path is resolved against the INI file's
                                    // folder. An empty value has an empty root, so it becomes the
                                    // folder itself.
                                    if (dbpath != null && rootPath != null && System.IO.Path.GetPathRoot(dbpath) == "")
                                        dbpath = System.IO.Path.Combine(rootPath, dbpath);

                                    string arpath = ini.IniReadValue(device, "ArchivePath" + cameraIndex);
                                    if (!String.IsNullOrEmpty(arpath))
                                    {
                                        // The "Archives" subfolder is appended before the
                                        // relative-path check, so a relative ArchivePath becomes
                                        // <iniDir>\<arpath>\Archives.
                                        arpath = System.IO.Path.Combine(arpath, "Archives");
                                        if (System.IO.Path.GetPathRoot(arpath) == "" && rootPath != null)
                                            arpath = System.IO.Path.Combine(rootPath, arpath);
                                    }

                                    // Finally use presumptions about format of data to build a camera
                                    CameraInFile cif = new CameraInFile(this, recorder, new Guid(sguid), label, "", false);
                                    cif.DatabasePath = dbpath;
                                    cif.ArchivePath = arpath;
                                    // The camera path has the form "<device>_<index>", for example
                                    // "ABCDEF123456_2".
                                    cif.CameraPath = device + "_" + cameraIndex;
                                    CameraInFile cam = cif;
                                    _cameras.Add(cam);

                                    Guid dataid = new Guid(sguid);
                                    // A duplicate guid still adds a second camera, but only the
                                    // first one is linked to audio.
                                    if (dbid.ContainsKey(dataid))
                                        EnvironmentManager.Instance.Log(true, "DBSystemInfo", "Duplicate DB id ??");
                                    else
                                        dbid.Add(dataid, cam);

                                    // lookup Audio id if there is one
                                    string audioguid = ini.IniReadValue(device, "AudioGuid" + cameraIndex).Trim(new char[] { ' ' });
                                    if (!String.IsNullOrEmpty(audioguid))
                                    {
                                        Guid aud;
                                        // An invalid AudioGuid is ignored silently.
                                        if (Guid.TryParse(audioguid, out aud))
                                            audioid.Add(cam, aud);
                                    }

                                    success = true;
                                }
                            }
                        }
                        else
                            success = false;
                    }
                    deviceIndex++;
                } while (success);

                success = true;
                int audioIndex = 1;
                do
                {
                    // Audio entries are numbered from 1 and read until the first empty value.
                    string audio = ini.IniReadValue("AudioDevices", "Audio" + audioIndex);
                    if (!String.IsNullOrEmpty(audio))
                    {
                        Guid aud;
                        if (Guid.TryParse(audio, out aud))
                        {
                            string displayname = ini.IniReadValue("Audio." + audio, "DisplayName");
                            Guid guid;
                            if (Guid.TryParse(ini.IniReadValue("Audio." + audio, "DatabaseGuid"), out guid))
                            {
                                // A microphone is created only when its DatabaseGuid matches a
                                // listed camera, and it reuses that camera's paths.
                                if (dbid.ContainsKey(guid))
                                {
                                    CameraInFile camera = dbid[guid];
                                    MicrophoneInFile microphone = new MicrophoneInFile(this, recorder, aud,
                                        displayname, "",
                                        false);
                                    microphone.DatabasePath = camera.DatabasePath;
                                    microphone.ArchivePath = camera.ArchivePath;
                                    microphone.CameraPath = camera.CameraPath;
                                    MicrophoneInFile mic = microphone;
                                    _audioDevices.Add(mic);

                                    foreach (CameraInFile cam in audioid.Keys)
                                        if (audioid[cam] == aud)
                                            cam.Microphone = mic;
                                }
                            }
                        }
                        // Only a non-empty entry advances the index; an unparsable guid is skipped
                        // and reading continues.
                        audioIndex++;
                    }
                    else
                        success = false;
                } while (success);
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(true, "Unpacking Surpro2.ini", ex.Message);
            }
        }

        ///<summary>
        ///Checks the bank password when the database is encrypted.
        ///</summary>
        public bool Login()
        {
            // Only BLK banks can be encrypted; PQZ and INI archives always log in.
            if (_serverId.ServerType == "BLK")
            {
                string path = System.IO.Path.GetDirectoryName(_fileAndPath);
                DatabaseBank bank = new DatabaseBank(path);
                bool ispassword = bank.IsEncrypted;
                if (ispassword && !bank.IsPasswordValid(Password))
                    throw new NotAuthorizedMIPException("");
            }
            _isLoggedIn = true;
            return _isLoggedIn;
        }

        #region Connection
        public bool IsLoggedIn()
        {
            return _isLoggedIn;
        }

        public bool ServerConnectionCheck()
        {
            return true;
        }

        ///<summary>
        ///Disposes the registered objects.
        ///</summary>
        public bool Logout()
        {
            Disconnect();
            return true;
        }

        public void Disconnect()
        {
            // Disposes and clears under the same lock that AddToDisposableObjects uses, so no
            // object is added in the middle of disposal.
            lock (_toBeDisposed)
            {
                foreach (var disposeObject in _toBeDisposed)
                    disposeObject.Dispose();
                _toBeDisposed.Clear();
            }
        }

        public void AddToDisposableObjects(IDisposable obj)
        {
            lock (_toBeDisposed)
            {
                _toBeDisposed.Add(obj);
            }
        }

        public Collection<IDisposable> DisposableObjects()
        {
            // Returns the live collection without the lock; callers that modify it bypass that
            // synchronisation.
            return _toBeDisposed;
        }

        /// <summary>
        /// Internal use! Subject to change without notice
        /// 
        /// Provides readonly access to the internal configuration.
        /// </summary>
        public IConfigurationInfo ConfigurationInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Internal use! Subject to change without notice
        /// 
        /// Query changes applied after a certain time.
        /// Setup properties with callbacks to determine how progress should be handled. UI must be in control when the Query ends.
        /// </summary>
        /// <param name="changesFrom">Start time where only recent changes are requested.</param>
        /// <returns>An array of available changes</returns>
        public IChange[] QueryChanges(DateTime changesFrom)
        {
            return null;
        }

        /// <summary>
        /// Internal use! Subject to change without notice
        /// 
        /// Query recorder info
        /// </summary>
        /// <param name="recorderId">Id of the recorder (Id from ServerId class).</param>
        /// <returns>Object that gives readonly access to recorder.</returns>
        public IRecorderInfo QueryRecorderInfo(Guid recorderId)
        {
            return null;
        }


        public void RebuildDeviceCollections()
        {
        }

        public void RefreshRecorder(FQID recorderFqid)
        {
        }
        #endregion
        #endregion
    }

    internal class IniFile
    {
        public string path;

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
                                                          string def, System.Text.StringBuilder retVal, int size,
                                                          string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        public string IniReadValue(string Section, string Key)
        {
            // Values longer than 254 characters are truncated by the 255-character buffer. A
            // missing key yields "" and never null.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }
}
#pragma warning restore CA1416
