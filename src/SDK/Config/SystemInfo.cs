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
using System.Linq;
using System.Threading;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.SDK.Mobile;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.SDK.Proxy.Server;
using VideoOS.Platform.SDK.Server;
using VideoOS.Platform.SDK.Config.Shared;
using VideoOS.Platform.SDK.Util;
using VideoOS.Platform.Util;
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

        /// <summary>
        /// Version of the product, as the server reported it at login.
        /// </summary>
        public Version ProductVersion
        {
            get
            {
                string version;
                Version result;
                return Properties.TryGetValue("ProductVersion", out version) && Version.TryParse(version, out result) ? result : null;
            }
        }

        /// <summary>
        /// Overall Slave status flags.
        /// </summary>
        public bool AtLeastOneSlaveReVerificationError { get; set; }
        /// <summary>Overall Slave status flag.</summary>
        public bool AtLeastOneSlaveReVerificationInProgress { get; set; }
        /// <summary>Overall Slave status flag.</summary>
        public bool AtLeastOneSlaveReVerificationSuccess { get; set; }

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

    /// <summary>
    /// Configuration information for the surveillance system - implementation of ISystemInfo
    /// </summary>
    public class SystemInfo : ISystemInfo
    {
        private string _userName;

        private string _password;

        private CameraCollection _cameras;
        private RecorderCollection _recorders;
        private MicrophoneCollection _audioDevices;
        private SpeakerCollection _speakerDevices;
        private XpeEventCollection _events;
        private AuthenticationType _authenticationType;
        private MatrixMonitorCollection _matrixMonitors;
        private VideoOS.Platform.SDK.Interface.IConfigurationInfo _configurationInfo;
        private AlertCollection _alerts;
        private OutputDeviceCollection _outputDevices;
        private IDictionary<Guid, IMetadataDevice> _metadataDevices;

        private bool _invalidated = false;

        private UserContext _userContext;

        private bool _slavesPopulated = false;

        private Uri _uri = new Uri("http://127.0.0.1");

        private ILoginServer _loginServer;

        private Dictionary<string, string> _properties = new Dictionary<string, string>();
        private enum populated
        {
            notattempted,
            failed,
            succeeded
        }

        private populated _populated = populated.notattempted;

        private DateTime _lastPopulatedTry = DateTime.MinValue;

        private object _populateLock = new object();

        private VideoOS.Platform.Login.LoginSettings _loginSettings;

        private string _name;

        private ServerTypes _defaultServerType = ServerTypes.UNKNOWN;

        internal static long TokenRetryInterval = 18000;

        private Timer _connectRetryTimer;

        /// <summary>
        /// ID of this SystemInfo instance
        /// </summary>
        public Guid InstanceId = Guid.NewGuid();

        private static List<Guid> _arcusSupport = new List<Guid>
        {
            Kind.Server,
            Kind.Camera,
            Kind.Folder
        };

        /// <summary>
        /// SystemInfo constructor, takes LoginSettings as input
        /// </summary>
        /// <param name="loginSettings">Login settings, LoginSettings</param>
        /// <param name="userContext">UserContext</param>
        public SystemInfo(VideoOS.Platform.Login.LoginSettings loginSettings, UserContext userContext)
        {
            // Collections are built first so every collection property is non-null before any
            // login.
            InitializeConfiguration();
            SiteServerType = SiteServerType.Master;
            _loginSettings = loginSettings;
            _name = _loginSettings.Uri.Host;
            Url = loginSettings.Uri.ToString();
            _loginSettings.RequestNewTokenEvent += _loginSettings_RequestNewTokenEvent;
            _userContext = userContext;
            _loginServer = null;
        }

        /// <summary>
        /// Forwards token renewal requests only while a login server exists; before connecting or
        /// after Disconnect the request is dropped.
        /// </summary>
        private void _loginSettings_RequestNewTokenEvent(object sender, EventArgs e)
        {
            if (_loginServer != null)
                _loginServer.RequestNewToken();
        }

        /// <summary>
        /// Resets all collections to their empty state; also called by Logout, so it must not
        /// depend on a login server.
        /// </summary>
        private void InitializeConfiguration()
        {
            _recorders = new RecorderCollection(this);
            _cameras = new CameraCollection();
            _audioDevices = new MicrophoneCollection();
            _speakerDevices = new SpeakerCollection();

            _events = new XpeEventCollection();
            _matrixMonitors = new MatrixMonitorCollection();

            _outputDevices = new OutputDeviceCollection();
            // Recorder collection built without a document, so this loop normally adds nothing; it
            // keeps the device lists in step with _recorders.
            foreach (IRecorder recorder in _recorders)
            {
                if (recorder.Cameras != null)
                    _cameras.AddRange(recorder.Cameras);
                _audioDevices.AddRange(recorder.Microphones);
                _speakerDevices.AddRange(recorder.Speakers);
                _outputDevices.AddRange(recorder.OutputDevices);
            }
            // Replaces the empty collections created above with ones bound to this system info.
            _events = new XpeEventCollection(this);
            _alerts = new AlertCollection(this);
            _matrixMonitors = new MatrixMonitorCollection(this);

            PopulateMetadataDevices();

            SlaveIds = new InternalList<Guid>();
            _slavesPopulated = false;

            _configurationInfo = null;
            // A failed state is kept so the one-minute retry delay in Populate still applies; only
            // a success is reset to make the next Populate fill again.
            if (_populated == populated.succeeded)
                _populated = populated.notattempted;
        }

        /// <summary>
        /// Login user name
        /// </summary>
        public string UserName
        {
            get { return _userName; }

            set { this._userName = value; }
        }

        /// <summary>
        /// Login password
        /// </summary>
        public string Password
        {
            get { return _password; }

            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// MAC address for a Windows NT user account
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Get access to the system properties dictionary
        /// </summary>
        /// <value>The properties dictionary</value>
        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Authentication method - used at login
        /// </summary>
        public AuthenticationType AuthenticationType
        {
            get
            {
                return _authenticationType;
            }

            internal set { _authenticationType = value; }
        }

        /// <summary>
        /// Last HTTPStatus code.
        /// </summary>
        public HttpStatusCode LastStatusCode { get; set; }

        /// <summary>
        /// Configuration information. Null will be returned if the system is not in a connected state.
        /// </summary>
        public VideoOS.Platform.SDK.Interface.IConfigurationInfo ConfigurationInfo
        {
            get { return _configurationInfo; }
        }

        /// <summary>
        /// Last exception encountered
        /// </summary>
        public Exception LastException { get; set; }

        /// <summary>
        /// Returns false if connections to this site is likely to cause a MIP protocol level exception 
        /// because the Server Type doesn't support the use of restricted functionality.
        /// </summary>
        /// <param name="kind">Kind that needs to be checked, use Kind.Server to check general server support / version problems</param>
        /// <returns></returns>
        public bool ProductSupportOfKind(Guid kind)
        {
            // Only ARCUS servers restrict kinds; every other type, including unknown ones mapped
            // to "XP", reports full support.
            string mipServerType = GetMIPServerType();

            string protectedState = mipServerType;
            if (protectedState != null && protectedState == "ARCUS")
            {
                return _arcusSupport.Contains(kind);
            }
            return true;
        }

        /// <summary>
        /// Remote host URL
        /// </summary>
        public string Url
        {
            get
            {
                string uri = _uri.ToString();
                return uri.Substring(0, uri.Length - _uri.LocalPath.Length);
            }
            set
            {
                string uriString = value;
                if (!uriString.ToLower(CultureInfo.InvariantCulture).StartsWith("http"))
                    uriString = "http://" + uriString;
                _uri = new Uri(uriString);
            }
        }

        /// <summary>
        /// Uri of the remote host
        /// </summary>
        public Uri Uri
        {
            get
            {
                string uri = _uri.ToString();
                return new Uri(uri.Substring(0, uri.Length - _uri.LocalPath.Length));
            }
        }

        /// <summary>
        /// DNS-safe host name.
        /// </summary>
        public string Hostname
        {
            get
            {
                return _uri.DnsSafeHost;
            }
        }

        /// <summary>
        /// Remote port
        /// </summary>
        public int Port
        {
            get
            {
                return _uri.Port;
            }
        }

        /// <summary>
        /// Returns true if currently connected
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // An invalidated system counts as disconnected even when the login server still
                // holds configuration.
                if (Invalidated)
                    return false;
                if (_loginServer == null)
                    return false;
                // Connected means the login server holds either kind of system information; which
                // one depends on the server type.
                bool result = _loginServer.EnterpriseSystemInfo != null;
                result = result || _loginServer.CorporateSystemInfo != null;
                return result;
            }
        }

        /// <summary>
        /// True if the Invalidated state - when this state is true due to communication problems - the SystemInfoCollection will try to reconnect.
        /// </summary>
        public bool Invalidated
        {
            get { return _invalidated; }
            set { _invalidated = value; }
        }

        /// <summary>
        /// Server type - ServerTypes
        /// </summary>
        public ServerTypes ServerType
        {
            get
            {
                // Before a login server exists, the type set by UpdateServerId is returned,
                // UNKNOWN by default.
                if (_loginServer == null)
                    return _defaultServerType;
                return _loginServer.ServerType;
            }
        }

        /// <summary>
        /// Site server type - this is a concept of being a master site or a standalone sub-site. Master sites can
        /// only have a single level of sub-sites.
        /// </summary>
        public SiteServerType SiteServerType { get; set; }

        /// <summary>
        /// Returns true if slaves are populated
        /// </summary>
        public bool SlavesPopulated
        {
            get { return _slavesPopulated; }
            internal set { _slavesPopulated = value; }
        }

        /// <summary>
        /// Site SystemInfo objects that have been detected as subsites inside this master site.
        /// </summary>
        public InternalList<Guid> SlaveIds { get; private set; }

        /// <summary>
        /// Adds or updates one recorder from a camera document, then rebuilds only the camera list
        /// and marks the system populated.
        /// </summary>
        void ISystemInfo.AddSingleCameraConfig(Guid recorderGuid, XmlDocument doc)
        {
            if (Recorders.ContainsKey(recorderGuid))
            {
                Recorders[recorderGuid].UpdateOrAdd(doc);
            }
            else
            {
                Recorders.Add(new Recorder(this, doc));
            }

            // Rebuilt from all recorders rather than appended, so a camera updated in place is not
            // listed twice.
            _cameras = new CameraCollection();
            foreach (IRecorder recorder in _recorders)
                _cameras.AddRange(recorder.Cameras);
            _populated = populated.succeeded;
        }

        /// <summary>
        /// Same pattern as the camera variant, but only the microphone list is rebuilt.
        /// </summary>
        void ISystemInfo.AddSingleMicrophoneConfig(Guid recorderGuid, XmlDocument doc)
        {
            if (Recorders.ContainsKey(recorderGuid))
            {
                Recorders[recorderGuid].UpdateOrAdd(doc);
            }
            else
            {
                Recorders.Add(new Recorder(this, doc));
            }

            _audioDevices = new MicrophoneCollection();
            foreach (IRecorder recorder in _recorders)
                _audioDevices.AddRange(recorder.Microphones);
            _populated = populated.succeeded;
        }

        /// <summary>
        /// Camera collection
        /// </summary>
        public CameraCollection Cameras
        {
            get { return _cameras; }
        }

        /// <summary>
        /// Recorder collection
        /// </summary>
        public RecorderCollection Recorders
        {
            get { return _recorders; }
        }

        /// <summary>
        /// Microphone (audio device input) collection
        /// </summary>
        public MicrophoneCollection Microphones
        {
            get { return _audioDevices; }
        }

        /// <summary>
        /// Speaker (audio device output) collection
        /// </summary>
        public SpeakerCollection Speakers
        {
            get { return _speakerDevices; }
        }

        /// <summary>
        /// Event (XProtect event) collection
        /// </summary>
        public XpeEventCollection Events
        {
            get { return _events; }
        }

        /// <summary>
        /// Alert (XProtect alert) collection
        /// </summary>
        public AlertCollection Alerts
        {
            get { return _alerts; }
        }

        /// <summary>
        /// Output device collection - output devices are mainly relays for controlling lights using a ICamera device.
        /// </summary>
        public OutputDeviceCollection OutputDevices
        {
            get { return _outputDevices; }
        }

        /// <summary>
        /// Matrix monitor collection
        /// </summary>
        public MatrixMonitorCollection MatrixMonitors
        {
            get { return _matrixMonitors; }
        }

        /// <summary>
        /// Metadata device collection - each device is indexed with a GUID that is equal with the individual device GUID.
        /// </summary>
        /// <value>The metadata devices.</value>
        public IDictionary<Guid, IMetadataDevice> MetadataDevices
        {
            get { return _metadataDevices; }
        }

        /// <summary>
        /// Returns the authentication token used for remote communication.
        /// </summary>
        public string Token
        {
            get
            {
                if (_loginServer != null && _loginServer.LoginInfo != null)
                    return _loginServer.LoginInfo.Token;
                // A placeholder string instead of null, so callers that build headers always get a
                // value.
                return "No-Token";
            }
        }

        /// <summary>
        /// Get the ID of the server/site - will always be a fixed value for a specific site
        /// </summary>
        public Guid Id
        {
            get
            {
                return _loginSettings.Guid;
            }
        }

        /// <summary>
        /// Name of this site
        /// </summary>
        public string Name
        {
            get { return _name; }

            set { _name = value; }
        }

        /// <summary>
        /// Get the current UserContext
        /// </summary>
        public UserContext UserContext
        {
            get
            {
                return _userContext;
            }
        }

        /// <summary>
        /// Get credentials - rebuilt based on authentication type
        /// </summary>
        public NetworkCredential Credentials
        {
            // Lookup order is full URI before host-only, and Negotiate before Basic at each step;
            // an empty credential is returned when none match.
            get
            {
                var credentials = _loginSettings.CredentialCache.GetCredential(_loginSettings.Uri, "Negotiate");
                if (credentials != null)
                    return credentials;
                credentials = _loginSettings.CredentialCache.GetCredential(_loginSettings.Uri, "Basic");
                if (credentials != null)
                    return credentials;
                // The host name alone gives an http URI on the default port, for credentials
                // stored under the bare host.
                credentials = _loginSettings.CredentialCache.GetCredential(new System.UriBuilder(_loginSettings.Uri.Host).Uri, "Negotiate");
                if (credentials != null)
                    return credentials;
                credentials = _loginSettings.CredentialCache.GetCredential(new System.UriBuilder(_loginSettings.Uri.Host).Uri, "Basic");
                if (credentials != null)
                    return credentials;
                return new NetworkCredential();
            }
        }

        /// <summary>
        /// Returns a unique id of the server
        /// </summary>
        public ServerId ServerId
        {
            get
            {
                string mipserverType = GetMIPServerType();
                return new ServerId(mipserverType, this.Hostname, this.Port, this.Id) { UserContext = this.UserContext };
            }
        }

        /// <summary>
        /// Updates server ID/GUID that is normally used in ServerId object.
        /// </summary>
        /// <param name="id">New ID (guid)</param>
        /// <param name="serverType">New server type</param>
        public void UpdateServerId(Guid id, ServerTypes serverType)
        {
            // The GUID always changes; the server type goes to the login server when one exists,
            // otherwise it is kept for later reads of ServerType.
            _loginSettings.Guid = id;
            if (_loginServer != null)
            {
                _loginServer.ServerType = serverType;
            }
            else
            {
                _defaultServerType = serverType;
            }
        }

        /// <summary>
        /// Get the FQID of this server
        /// </summary>
        public FQID FQID
        {
            get
            {
                return new FQID(ServerId, Guid.Empty, Id, FolderType.SystemDefined,
                                    Kind.Server);
            }
        }

        /// <summary>
        /// Returns the policy type that is used in context of identifying policies in conditional elements
        /// </summary>
        /// <returns></returns>
        public string GetMIPServerType()
        {
            // "XP" is the fallback for UNKNOWN and any unlisted type; this string feeds ServerId
            // and ProductSupportOfKind.
            string mipServerType = "XP";

            switch (ServerType)
            {
                case ServerTypes.ARCUS:
                    mipServerType = "ARCUS";
                    break;
                case ServerTypes.MOBILE:
                    mipServerType = "MOBILE";
                    break;
                case ServerTypes.ENTERPRISE:
                    mipServerType = "XPE";
                    break;
                case ServerTypes.CORPORATE:
                    mipServerType = "XPCO";
                    break;
                default:
                    // Logged only once a login server exists, because UNKNOWN is expected before
                    // then.
                    if (_loginServer != null)
                        EnvironmentManager.Instance.Log(true, GetType().Name, "Unknown Servertype:" + ServerType);
                    break;
            }
            return mipServerType;
        }

        /// <summary>
        /// LoginSettings are set by the SystemInfoCollection when detecting new sites during login sequence.
        /// </summary>
        public LoginSettings LoginSettings
        {
            get { return _loginSettings; }
            set { _loginSettings = value; }
        }

        /// <summary>
        /// Populate the SystemInfo object with current configuration and login
        /// </summary>
        /// <returns></returns>
        public bool Populate()
        {
            // A failed populate is retried only after one minute since the last try; until then
            // callers get false without hitting the server again.
            if (_populated == populated.failed &&
                _lastPopulatedTry + TimeSpan.FromMinutes(1) < DateTime.UtcNow)
                _populated = populated.notattempted; // retry population if this is the first operation since last check

            // Double-checked under _populateLock so concurrent callers run one login and fill; the
            // others wait and then read the outcome.
            if (_populated == populated.notattempted)
            {
                lock (_populateLock)
                {
                    if (_populated == populated.notattempted)
                    {
                        try
                        {
                            // The offline cache is checked before login so an offline server costs
                            // no network call; the state stays notattempted and the next call
                            // tries again.
                            if (ServerOfflineCache.IsServerOnline(_uri.ToString()))
                            {
                                if (!IsLoggedIn())
                                {
                                    ServerTrace.BeforeCall("SystemInfo", "Populate.Login", _uri + ", auth:" + _authenticationType);
                                    Login();
                                    ServerTrace.AfterCall("SystemInfo", "Populate.Login", _uri + ", IsLoggedIn:" + IsLoggedIn());

                                    // Login can mark the server offline; returning here leaves
                                    // _populated unchanged so the next call retries straight away.
                                    if (!ServerOfflineCache.IsServerOnline(_uri.ToString()))
                                    {
                                        _lastPopulatedTry = DateTime.UtcNow;
                                        return false;
                                    }

                                    // Client type is checked only right after a fresh login, and a
                                    // refused client is logged out before the exception, which the
                                    // catch below records as failed.
                                    if (!string.IsNullOrEmpty(UserContext.ClientType) &&
                                        !SecurityAccess.IsClientAllowed(this.ServerId, UserContext.ClientType))
                                    {
                                        Logout();
                                        throw new ClientTypeNotAllowedMIPException("Client type not allowed");
                                    }
                                }

                                ServerTrace.BeforeCall("SystemInfo", "Populate.PopulateFillAndSetPopulated", _uri + ", auth:" + _authenticationType + ", Id=" + InstanceId);
                                PopulateFillAndSetPopulated();
                                ServerTrace.AfterCall("SystemInfo", "Populate.PopulateFillAndSetPopulated", _uri + ", auth:" + _authenticationType);
                            }
                            else
                            {
                                ServerTrace.AfterCall("SystemInfo", "Populate - Ignored as server offline", _uri.ToString());
                            }
                        }
                        catch (Exception populateEx)
                        {
                            LastException = populateEx;
                            _populated = populated.failed;
                        }
                        // Set on every attempt, success or failure, so the one-minute retry window
                        // counts from the latest try.
                        _lastPopulatedTry = DateTime.UtcNow;
                    }
                }
            }
            return _populated == populated.succeeded;
        }

        /// <summary>
        /// Sets _populated to succeeded only when the fill ended in a connected state, and only
        /// then posts the configuration-changed message.
        /// </summary>
        private void PopulateFillAndSetPopulated()
        {
            try
            {
                if (PopulateFillConfiguration())
                {
                    _populated = populated.succeeded;
                    EnvironmentManager.Instance.PostMessage(new Message(MessageId.System.LocalConfigurationChangedIndication, FQID));
                }
                else
                    _populated = populated.failed;
            }
            catch (Exception populateEx)
            {
                LastException = populateEx;
                _populated = populated.failed;
            }
        }

        /// <summary>
        /// Returns true if the system is populated with configuration information and a login has been achieved.
        /// </summary>
        public bool Populated
        {
            get { return _populated == populated.succeeded; }
        }

        /// <summary>
        /// Returns true if Populate has been called with no data pickup before even though the SystemInfo is currently unpopulated.
        /// </summary>
        public bool PopulatedHasBeenTried
        {
            get { return _populated != populated.notattempted; }
        }

        /// <summary>
        /// Perform a login sequence
        /// </summary>
        /// <returns>True for a succesful login</returns>
        public bool Login()
        {
            // Reset so the Unauthorized check below reflects only this attempt.
            LastStatusCode = HttpStatusCode.OK;
            if (_loginServer == null)
                ConstructLoginServer();

            // Server-type discovery sets Unauthorized when authentication failed, so a bad
            // credential throws before any login call.
            if (LastStatusCode == HttpStatusCode.Unauthorized)
                throw new InvalidCredentialsMIPException(_uri.DnsSafeHost);

            if (_loginServer != null)
            {
                // Refreshes the offline cache so the check below uses the current reachability.
                ParallelHandler.RecheckServerOnlineState(_uri.ToString(), GetMIPServerType(), _loginSettings.CredentialCache);

                if (ServerOfflineCache.IsServerOnline(_uri.ToString()))
                {
                    ServerTrace.BeforeCall("SystemInfo", "Login", _uri + ", Id=" + InstanceId);
                    _loginServer.Login(_uri);
                    ServerTrace.AfterCall("SystemInfo", "Login", _uri.ToString());
                }
            }

            if (LastStatusCode == HttpStatusCode.Unauthorized)
                throw new InvalidCredentialsMIPException(_uri.DnsSafeHost);

            return IsLoggedIn();
        }

        /// <summary>
        /// Enables or stops a background login retry administration that will check for login status hourly.
        /// </summary>
        /// <param name="autoConnect"></param>
        public void SetConnectRetry(bool autoConnect)
        {
            if (_connectRetryTimer == null)
                _connectRetryTimer = new Timer(ConnectRetry_Callback);
            _connectRetryTimer.Change(autoConnect ? TokenRetryInterval : -1, -1);
        }

        /// <summary>
        /// Runs on a thread-pool timer thread with no lock, so it can overlap a Populate call.
        /// </summary>
        private void ConnectRetry_Callback(object obj)
        {
            // First we create login server if not already done. At the same time we check if the host is available
            // - if it is - we perform login as well.
            if (_loginServer == null)
            {
                try
                {
                    ConstructLoginServer();
                    // A successful login clears a failed state so the next Populate tries at once
                    // instead of waiting the minute.
                    if (_loginServer != null && _loginServer.Login(_uri))
                        if (_populated == populated.failed)
                            _populated = populated.notattempted;
                }
                catch (Exception ex)
                {
                    LastException = ex;
                }
            }
            else
            {
                try
                {
                    if (!_loginServer.IsLoggedIn())
                        _loginServer.Login(_uri);
                    // Repopulates only when logged in and not yet succeeded, so a healthy system
                    // is not refetched every interval.
                    if (_loginServer.IsLoggedIn() && _populated != populated.succeeded)
                        Populate(); // make sure we are ready for new config
                }
                catch (Exception)
                {
                }
            }
            // Re-armed after each run, so runs never overlap; after Disconnect the field is null
            // and this line throws on the timer thread.
            _connectRetryTimer.Change(TokenRetryInterval, -1);
        }

        private void ConstructLoginServer(bool ignoreAdBasic = false)
        {
            ServerTrace.BeforeCall("SystemInfo", "ConstructLoginServer", _uri.ToString());
            ConstructLoginServer2(ignoreAdBasic);
            ServerTrace.AfterCall("SystemInfo", "ConstructLoginServer", _uri.ToString());
        }

        /// <summary>
        /// Picks the login server class from the server type, using ServerTypeCache to skip
        /// discovery for a known URI; on failure the host is marked offline.
        /// </summary>
        private void ConstructLoginServer2(bool ignoreAdBasic)
        {
            bool needServerTypeRediscovery = false;
            if (!ServerTypeCache.Contains(_uri)) // if already identified - we can jump the next part
            {
                // Offline hosts are skipped without probing; _loginServer stays null, so Login and
                // ServerConnectionCheck report not connected.
                if (!ServerOfflineCache.IsServerOnline(_uri.DnsSafeHost))
                    return; // Nothing to do this time...

                bool isAuthentified;
                ParallelHandler.FindBestAddress(new List<string> { _uri.ToString() }, LoginSettings.CredentialCache,
                    out isAuthentified, LoginSettings.ServerType);

                // Here isAuthentified set means the probe met an authentication failure, so
                // LastStatusCode becomes Unauthorized for Login to throw.
                if (isAuthentified)
                {
                    LastStatusCode = HttpStatusCode.Unauthorized;
                    return;
                }
            }

            // Discovery above may have added the URI, so the cache is checked again.
            if (ServerTypeCache.Contains(_uri))
            {
                ServerTypeCache.Fill(LoginSettings);
                if (ServerOfflineCache.IsServerOnline(_uri.DnsSafeHost))
                    needServerTypeRediscovery = true;
            }

            // A login server is built only for a cached type and web type; if either is empty, or
            // the type is unlisted, none is created.
            if (needServerTypeRediscovery && !string.IsNullOrEmpty(LoginSettings.ServerType) &&
                !string.IsNullOrEmpty(LoginSettings.ServerWebType))
            {
                switch (LoginSettings.ServerType)
                {
                    case "XPCO":
                        if (LoginSettings.ServerWebType == "SVC")
                            _loginServer = new LoginServerSvc(_userContext, this);
                        else _loginServer = new LoginServer(_userContext, this, _loginSettings.CredentialCache);
                        break;
                    case "XPE":
                        _loginServer = new LoginServer(_userContext, this, _loginSettings.CredentialCache);
                        break;
                    case "ARCUS":
                        _loginServer = new LoginServerMobile(_userContext, this, _loginSettings.CredentialCache);
                        break;
                }

                if (_loginServer != null)
                    _loginServer.CoordinateServertype(_uri, false);

                // An "XP" type leaves no login server, so the else branch below marks the host
                // offline.
                if (LoginSettings.ServerType == "XP")
                    _loginServer = null; // we dont have a login server for the commercial XP systems
            }

            if (_loginServer != null)
                ServerTypeCache.ServerIdentified(_loginSettings);
            else
            {
                ServerTypeCache.ServerNotFound(_loginSettings);
                System.Diagnostics.Trace.WriteLine("ConstructLoginServer:Unable to identify server type:" +
                                                   _uri.DnsSafeHost);
                ServerOfflineCache.SetServerOffline(_uri.DnsSafeHost);
            }
        }

        /// <summary>
        /// If this property is set to true - the browsing the tree in SubSites shortcut will load the Enterprise subservers/slaves independently - not based on config push from master site.
        /// </summary>
        public bool LoadEnterpriseSlavesSeperately { get; set; }

        /// <summary>
        /// When this property is set to true the loading of slave sites will start after the master site has been loaded.
        /// </summary>
        public bool LoadSubSitesAfterwards { get; set; }

        /// <summary>
        /// Version of the product, as the server reported it at login.
        /// </summary>
        public Version ProductVersion
        {
            get
            {
                string version;
                Version result;
                return Properties.TryGetValue("ProductVersion", out version) && Version.TryParse(version, out result) ? result : null;
            }
        }

        /// <summary>
        /// Overall Slave status flags.
        /// </summary>
        public bool AtLeastOneSlaveReVerificationError { get; set; }
        /// <summary>Overall Slave status flag.</summary>
        public bool AtLeastOneSlaveReVerificationInProgress { get; set; }
        /// <summary>Overall Slave status flag.</summary>
        public bool AtLeastOneSlaveReVerificationSuccess { get; set; }


        /// <summary>
        /// Exceptions are caught and logged here, so the result rests only on IsConnected and a
        /// partial fill can still count as success.
        /// </summary>
        private bool PopulateFillConfiguration()
        {
            try
            {
                if (_loginServer != null)
                    if (_loginServer.GetSystemInfoAndLogin())
                    {
                        // A fresh system info clears the invalidated flag before the collections
                        // are rebuilt, so IsConnected can report true again.
                        if (Invalidated)
                            Invalidated = false;
                        FillConfiguration();
                    }
            }
            catch (Exception ex)
            {
                LastException = ex;
                System.Diagnostics.Trace.WriteLine(ex.GetType() + ": " + ex.Message + "\n" + ex.StackTrace);
            }
            return IsConnected;
        }

        /// <summary>
        /// Is the connection to the system alive
        /// </summary>
        /// <returns>True if connected to ESV</returns>
        public bool IsLoggedIn()
        {
            if (_loginServer == null)
                return false;
            return _loginServer.IsLoggedIn();
        }


        /// <summary>
        /// Is the server currently availble - if the server has been initialized.
        /// - If the login server has not been initialized (or construction of the loginserver did not succeed) it will always assume server is unavailable.
        /// </summary>
        /// <returns></returns>
        public bool ServerConnectionCheck()
        {
            // Passes true for the ignoreAdBasic flag; a failed construction means the server is
            // reported as unavailable.
            if (_loginServer == null)
                ConstructLoginServer(true);
            if (_loginServer == null)
                return false;

            return _loginServer.IsServerAvailable(_uri);
        }

        /// <summary>
        /// Log out from the system and reset the system info.
        /// </summary>
        /// <returns></returns>
        public bool Logout()
        {
            // Disconnect comes first so the retry timer and token handler are gone before the
            // collections are emptied.
            Disconnect(); 

            InitializeConfiguration();

            return true;
        }

        /// <summary>
        /// Disconnect/logout from the remote system.
        /// Communication resources that are added via TakeOwnership will be disposed when this object removed from SystemInfoCollection.
        /// </summary>
        public void Disconnect()
        {
            // The timer is disposed first so a retry callback cannot rebuild the login server
            // during teardown.
            if (_connectRetryTimer != null)
                _connectRetryTimer.Dispose();
            _connectRetryTimer = null;

            // Unsubscribes from the login settings event; a later Login builds a new login server
            // but does not subscribe again.
            if (_loginSettings != null)
                _loginSettings.RequestNewTokenEvent -= _loginSettings_RequestNewTokenEvent;
            if (_loginServer != null)
            {
                // Bookmark sessions on this login server are closed before its logout.
                var bs = VideoOS.Platform.Data.BookmarkService.Instance as SDKBookmarkService;
                if (bs != null)
                {
                    bs.Close(_loginServer);
                }
                _loginServer.Logout();
                _loginServer = null;
            }

            // Owned objects are disposed and the list is cleared, so a second Disconnect disposes
            // nothing twice.
            lock (_toBeDisposed)
            {
                foreach (IDisposable obj in _toBeDisposed)
                {
                    obj.Dispose();
                }
                _toBeDisposed.Clear();
            }
        }

        private Collection<IDisposable> _toBeDisposed = new Collection<IDisposable>();

        /// <summary>
        /// Add a disposable object - this will take ownership of this object - and have the lifetime of this object
        /// directly linked to the SystemInfo object.
        /// </summary>
        /// <param name="obj">IDispose object to be disposed when the SystemInfo object is disposed.</param>
        public void AddToDisposableObjects(IDisposable obj)
        {
            lock (_toBeDisposed)
            {
                _toBeDisposed.Add(obj);
            }
        }

        /// <summary>
        /// Access to lists of disposable objects.
        /// </summary>
        /// <returns></returns>
        public Collection<IDisposable> DisposableObjects()
        {
            // Returns the live list without the lock; callers who change it bypass the locking in
            // AddToDisposableObjects.
            return _toBeDisposed;
        }

 #region SystemInfo Private Methods
        /// <summary>
        /// Rebuilds the collections for the current server type. ARCUS and ENTERPRISE read the
        /// enterprise XML; CORPORATE and MOBILE take the corporate configuration. Any other type
        /// leaves the device lists empty and keeps the previous recorders.
        /// </summary>
        private void FillConfiguration()
        {
            _cameras = new CameraCollection();
            _audioDevices = new MicrophoneCollection();
            _speakerDevices = new SpeakerCollection();
            _outputDevices = new OutputDeviceCollection();
            if (_loginServer.ServerType == ServerTypes.ARCUS)
            {
                _recorders = new RecorderCollection(this, _loginServer.EnterpriseSystemInfo.DocumentElement);
                foreach (IRecorder recorder in _recorders)
                {
                    _cameras.AddRange(recorder.Cameras);
                    _audioDevices.AddRange(recorder.Microphones);
                    _speakerDevices.AddRange(recorder.Speakers);
                    _outputDevices.AddRange(recorder.OutputDevices);
                }
                _events = new XpeEventCollection(this, _loginServer.EnterpriseSystemInfo.DocumentElement);
                _matrixMonitors = new MatrixMonitorCollection(this, _loginServer.EnterpriseSystemInfo.DocumentElement);
                // Returns at once for ARCUS, so _configurationInfo keeps its earlier value on that
                // platform.
                CreateConfigurationInfoFromEnterpriseinfo();
                _alerts = new AlertCollection(this);
                MetadataNotSupportedOnPlatform();
            }
            else if (_loginServer.ServerType == ServerTypes.ENTERPRISE)
            {
                _recorders = new RecorderCollection(this, _loginServer.EnterpriseSystemInfo.DocumentElement);
                foreach (IRecorder recorder in _recorders)
                {
                    _cameras.AddRange(recorder.Cameras);
                    _audioDevices.AddRange(recorder.Microphones);
                    _speakerDevices.AddRange(recorder.Speakers);
                    _outputDevices.AddRange(recorder.OutputDevices);
                }
                _events = new XpeEventCollection(this, _loginServer.EnterpriseSystemInfo.DocumentElement);
                _matrixMonitors = new MatrixMonitorCollection(this, _loginServer.EnterpriseSystemInfo.DocumentElement);
                CreateConfigurationInfoFromEnterpriseinfo();
                _alerts = new AlertCollection(this);
                MetadataNotSupportedOnPlatform();
            }
            else if (_loginServer.ServerType == ServerTypes.CORPORATE)
            {
                // The configuration must be set before the recorder collection is built.
                _configurationInfo = _loginServer.CorporateSystemInfo;
                _recorders = new RecorderCollection(this);
                foreach (IRecorder recorder in _recorders)
                {
                    _cameras.AddRange(recorder.Cameras);
                    _audioDevices.AddRange(recorder.Microphones);
                    _speakerDevices.AddRange(recorder.Speakers);
                    _outputDevices.AddRange(recorder.OutputDevices);
                }
                _events = new XpeEventCollection(this);
                _matrixMonitors = new MatrixMonitorCollection(this);
                _alerts = new AlertCollection(this);
                PopulateMetadataDevices();
            }
            else if (_loginServer.ServerType == ServerTypes.MOBILE)
            {
                _configurationInfo = _loginServer.CorporateSystemInfo;
                _recorders = new RecorderCollection(this);
                foreach (IRecorder recorder in _recorders)
                {
                    _cameras.AddRange(recorder.Cameras);
                    _audioDevices.AddRange(recorder.Microphones);
                    _speakerDevices.AddRange(recorder.Speakers);
                    _outputDevices.AddRange(recorder.OutputDevices);
                }
                _events = new XpeEventCollection(this);
                _matrixMonitors = new MatrixMonitorCollection(this);
                _alerts = new AlertCollection(this);
                MetadataNotSupportedOnPlatform();
            }
        }

        /// <summary>
        /// Keys must be unique: a GUID found on two recorders makes ToDictionary throw, and the
        /// callers' catch blocks handle it.
        /// </summary>
        private void PopulateMetadataDevices()
        {
            if (_recorders == null)
            {
                _metadataDevices = new Dictionary<Guid, IMetadataDevice>();
                return;
            }

            // Get all metadata devices from all cameras and add them to this system info. Store with GUID as key
            // for easy access.
            // Works on XProtect Corporate configurations, not on XProtect Enterprise.
            _metadataDevices = _recorders
                .Where(recorder => recorder != null && recorder.MetadataDevices != null)
                .SelectMany(recorder => recorder.MetadataDevices.Values)
                .ToDictionary(device => device.Guid, device => device);
        }

        /// <summary>
        /// Rebuild the camera, microphone, speaker, output device and metadata device collections. Useful when one or more cameras have been disabled or enabled.
        /// </summary>
        public void RebuildDeviceCollections()
        {
            var cameras = new CameraCollection();
            var microphones = new MicrophoneCollection();
            var speakers = new SpeakerCollection();
            var outputDevices = new OutputDeviceCollection();

            foreach (IRecorder recorder in _recorders)
            {
                cameras.AddRange(recorder.Cameras);
                microphones.AddRange(recorder.Microphones);
                speakers.AddRange(recorder.Speakers);
                outputDevices.AddRange(recorder.OutputDevices);
            }

            _cameras = cameras;
            _audioDevices = microphones;
            _speakerDevices = speakers;
            _outputDevices = outputDevices;

            PopulateMetadataDevices();
            _events = new XpeEventCollection(this);
            _matrixMonitors = new MatrixMonitorCollection(this);
            _alerts = new AlertCollection(this);
        }

        /// <summary>
        /// Builds a corporate-style configuration from enterprise events so the same consumers work
        /// on both. Every event becomes an alert type; "Manual" events become event types and
        /// "Generic" ones system event types.
        /// </summary>
        private void CreateConfigurationInfoFromEnterpriseinfo()
        {
            if (_loginServer.ServerType != ServerTypes.ENTERPRISE)
                return;
            _configurationInfo = new ConfigurationInfo();

            _configurationInfo.AlertTypeGroups = new AlertTypeGroupInfo[0];
            // Sized to the event count, so the pre-increment index fills slots 0 to Count-1 with
            // no gaps.
            _configurationInfo.AlertTypes = new AlertTypeInfo[_events.Count];

            int i = -1;
            foreach (XpeEvent evt in _events)
            {
                AlertTypeInfo info = new AlertTypeInfo();

                info.AlertTypeId = evt.Guid;
                info.Name = evt.Name;
                info.Description = evt.FullName;

                _configurationInfo.AlertTypes[++i] = info;
            }
            _configurationInfo.ApplicationAccess = new ApplicationSecurityInfo();
            _configurationInfo.CameraGroups = new CameraGroupInfo[0];
            _configurationInfo.DeviceMappings = new DeviceMappingInfo[0];
            _configurationInfo.EventTypeGroups = new EventTypeGroupInfo[0];

            // The first pass counts each type so both arrays are sized exactly before the second
            // pass fills them.
            int eventTypeCount = 0;
            int systemEventTypeCount = 0;

            foreach (XpeEvent evt in _events)
            {
                if (evt.EventType == "Manual")
                    eventTypeCount++;
                if (evt.EventType == "Generic")
                    systemEventTypeCount++;
            }
            _configurationInfo.EventTypes = new EventTypeInfo[eventTypeCount];
            _configurationInfo.SystemEventTypes = new SystemEventTypeInfo[systemEventTypeCount];

            i = -1;
            int j = -1;

            foreach (XpeEvent evt in _events)
            {
                if (evt.EventType == "Manual")
                {
                    EventTypeInfo info = new EventTypeInfo();

                    info.EventTypeId = evt.Guid;
                    info.Name = evt.Name;
                    info.Description = evt.FullName;

                    _configurationInfo.EventTypes[++i] = info;
                }
                if (evt.EventType == "Generic")
                {
                    SystemEventTypeInfo info = new SystemEventTypeInfo();

                    info.EventTypeId = evt.Guid;
                    info.Name = evt.Name;
                    info.EventSource = EventSource.External;
                    info.Description = evt.FullName;

                    _configurationInfo.SystemEventTypes[++j] = info;
                }
            }
            _configurationInfo.FailoverCheckInterval = 0;
            _configurationInfo.InputGroups = new InputGroupInfo[0];
            _configurationInfo.Licenses = new LicenseInfo[0];
            _configurationInfo.MatrixMonitors = new MatrixMonitorInfo[0];
            _configurationInfo.MicrophoneGroups = new MicrophoneGroupInfo[0];
            _configurationInfo.OutputGroups = new OutputGroupInfo[0];
            _configurationInfo.Recorders = new RecorderInfo[0];
            _configurationInfo.SpeakerGroups = new SpeakerGroupInfo[0];
        }

        private void MetadataNotSupportedOnPlatform()
        {
            // This is expected to happen on XProtect Enterprise cameras. Don't log this.
            _metadataDevices = new Dictionary<Guid, IMetadataDevice>();
        }

        /// <summary>
        /// Refresh a recorder configuration (only for XpCorporateSystem).
        /// Will automaticallly replace the corresponding recorder info object in the corresponding ISystemInfo object.
        /// </summary>
        /// <param name="recorderFqid">Recorder FQID</param>
        public void RefreshRecorder(FQID recorderFqid)
        {
            try
            {
                // Enterprise has no single-recorder query, so the whole configuration is
                // refetched. Types other than ENTERPRISE and CORPORATE do nothing.
                if (this.LoginServer.ServerType == ServerTypes.ENTERPRISE)
                    PopulateFillAndSetPopulated();
                else if (this.LoginServer.ServerType == ServerTypes.CORPORATE)
                {
                    var recorders = this.LoginServer.GetRecorderInfos(new Guid[]{recorderFqid.ServerId.Id});
                    // The request names one recorder, so any other count means it was not found;
                    // nothing is changed and no message is sent.
                    if (recorders.Length!=1)
                    {
                        EnvironmentManager.Instance.Log(true, "RefreshRecorder", "Recorder identified by FQID could not be reloaded from server - ignored.  ServerType="+recorderFqid.ServerId.ServerType);
                        return;
                    }
                    if (Recorders.ContainsKey(recorderFqid.ServerId.Id))
                    {
                        // A recorder that is not of the concrete Recorder type is left as is, but
                        // collections are still rebuilt and the message is still posted.
                        var recorder = Recorders[recorderFqid.ServerId.Id] as Recorder;
                        if (recorder != null)
                        {
                            recorder.UpdateRecorder(recorders[0]);
                            EnvironmentManager.Instance.Log(false, "RefreshRecorder", "Recorder configuration reloaded: " + recorder.HostName);
                        }
                    }
                    else
                    {
                        var recorder = new Recorder(this, recorders[0]);
                        Recorders.Add(recorder);
                        EnvironmentManager.Instance.Log(false, "RefreshRecorder", "Recorder configuration added: " + recorder.HostName);
                    }
                    RebuildDeviceCollections();
                    EnvironmentManager.Instance.PostMessage(new Message(MessageId.System.LocalConfigurationChangedIndication, this.FQID));
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("SystemInfo", "RefreshRecorder", ex);
            }
        }

        /// <summary>
        /// Re-reads the configuration the login server already holds, with no new login, then
        /// rebuilds the device lists and posts a change message. Failures go to the exception
        /// handler.
        /// </summary>
        internal void RebuildConfiguration()
        {
            try
            {
                if (_loginServer.ServerType == ServerTypes.ENTERPRISE)
                    FillConfiguration();
                if (_loginServer.ServerType == ServerTypes.CORPORATE)
                {
                    _configurationInfo = LoginServer.CorporateSystemInfo;
                    foreach (VideoOS.Platform.SDK.Interface.IRecorderInfo recinfo in _configurationInfo.Recorders)
                    {
                        // Recorders missing from the collection are added; recorders no longer in
                        // the configuration are kept.
                        var recorder = _recorders[recinfo.RecorderId] as Recorder;
                        if (recorder != null)
                            recorder.UpdateRecorder(recinfo);
                        else
                             _recorders.Add(new Recorder(this, recinfo));
                    }
                }
                RebuildDeviceCollections();
                EnvironmentManager.Instance.PostMessage(new Message(MessageId.System.LocalConfigurationChangedIndication, FQID));
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("SystemInfo", "RebuildConfiguration", ex);
            }
        }
 #endregion

        /// <summary>
        /// Login Server - handling serverto server communication
        /// </summary>
        public ILoginServer LoginServer
        {
            get { return _loginServer; }
        }

        /// <summary>
        /// Retrieve changes to the current configuration since the specified date. Only that has affected the configuration shoult be returned. Note that UTC time must be used.
        /// </summary>
        /// <param name="changesFrom">Date to retrieve changes from.</param>
        /// <returns>Array of changes. An empty array (not null) is returned if there are no changest.</returns>
        public VideoOS.Platform.SDK.Interface.IChange[] QueryChanges(DateTime changesFrom)
        {
            // Only CORPORATE supports change queries; other types get null, not an empty array.
            if (_loginServer.ServerType == ServerTypes.CORPORATE)
                return _loginServer.QueryChanges(changesFrom);
            else
                return null;
        }

        /// <summary>
        /// Retrieve full recorder configuration data.
        /// </summary>
        /// <param name="recorderId">Recorder ID - key.</param>
        /// <returns>recorder configuration data.</returns>
        public VideoOS.Platform.SDK.Interface.IRecorderInfo QueryRecorderInfo(Guid recorderId)
        {
            return _loginServer.QueryRecorderInfo(recorderId);
        }
    }
}
#pragma warning restore CA1416
