using System.IO;
using System.Text;
using System.Xml;

using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.RecorderServices;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Device representation of a VMS microphone
    /// Used for playback from a local file backup in the File Export Tool
    /// </summary>
    public class MicrophoneInFile : IMicrophone
    {
        private readonly ISystemInfo _systemInfo;

        /// <summary>
        /// Internal constructor
        /// </summary>
        internal MicrophoneInFile(ISystemInfo systemInfo, IRecorder recorder, System.Guid guid, string name, string dbExportName, bool isEncrypted)
        {
            _systemInfo = systemInfo;
            Recorder = recorder;
            Guid = guid;
            Name = name;
            DBExportName = dbExportName;
            IsEncrypted = isEncrypted;
            // assume this is only to playback recordings from backup
            _microphoneSecurity = new MicrophoneSecurity(new VideoOS.Platform.SDK.Proxy.Server.MicrophoneSecurityInfo() { Browse = true, ExportDatabase = true, GetSequences = true });
        }

        /// <summary>
        /// Internal folder path for database - only used in setup
        /// </summary>
        public string DatabasePath { get; set; }

        /// <summary>
        /// Internal folder path for archive database - only used in setup
        /// </summary>
        public string ArchivePath { get; set; }

        /// <summary>
        /// Internal folder path for camera path - only used in setup
        /// </summary>
        public string CameraPath { get; set; }

        /// <summary>
        /// Get/set the Disabled state of the device
        /// Note that Disabled status is currently not supported in backup/file manager.
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Is the database file encrypted?
        /// Currently not supported in backup/file manager.
        /// </summary>
        public bool IsEncrypted { get; set; }

        /// <summary>
        /// Access positioning information
        /// </summary>
        public PositioningInformation PositioningInformation => null;

        /// <summary>
        /// Get the SystemInfo instance
        /// </summary>
        public ISystemInfo SystemInfo
        {
            get { return _systemInfo; }
        }


        /// <summary>
        /// Get/set Guid of this microphone.
        /// </summary>
        public System.Guid Guid { get; set; }

        /// <summary>
        /// Get/set Name of microphone.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Get/Set the Recorder that serves this microphone
        /// </summary>
        public IRecorder Recorder { get; set; }

        /// <summary>
        /// Given name of DB in Export tool
        /// </summary>
        public string DBExportName { get; private set; }

        /// <summary>
        /// Not supported on this implementation of IMicrophone
        /// </summary>
        /// <returns>Not supported exception</returns>
        public XmlDocument ConfigurationXml()
        {
            // Callers wanting the connection document should use ConnectionXml instead.
            throw new System.NotSupportedException();
        }

        private MicrophoneSecurity _microphoneSecurity;
        /// <summary>
        /// Get security info for this microphone.
        /// </summary>
        public MicrophoneSecurity MicrophoneAccess { get { return _microphoneSecurity; } }


        /// <summary>
        /// Name of host (typically IP address)
        /// </summary>
        public string HostName => _systemInfo.ServerId.ServerHostname;

        /// <summary>
        /// Get the connect string as it would look in the Export Tools build rules.
        /// This DB connect string is what points to the media database holding audio recordings from this device. 
        /// </summary>
        public string ConnectionXml => BuildConfigurationXml(_systemInfo.Token).OuterXml;

        /// <summary>
        /// Gets the playback sequence sequence types for this microphone
        /// </summary>
        /// <returns>Null since this implementation of IMicrophone doesn't support it</returns>
        public SequenceType[] GetSequenceTypes()
        {
            return null;
        }

        /// <summary>
        /// Get Sequence from a point in time
        /// </summary>
        /// <param name="centerTime">point in time backwards</param>
        /// <param name="maxTimeBefore">Time before point in time</param>
        /// <param name="maxCountBefore">Maximum count before point in time</param>
        /// <param name="maxTimeAfter">Time after point in time</param>
        /// <param name="maxCountAfter">Maximum count after point in time</param>
        /// <param name="sequenceType">Optional type of sequence to get sequence of, is Emtpy Guid if all sequences are wanted.</param>
        /// <returns>Empty collection since this implementation of IMicrophone doesn't support it</returns>
        public SequenceCollection GetSequenceAtTimeMinutes(System.DateTime centerTime, System.TimeSpan maxTimeBefore, int maxCountBefore, System.TimeSpan maxTimeAfter, int maxCountAfter, System.Guid sequenceType)
        {
            return new SequenceCollection();
        }

        private XmlDocument BuildConfigurationXml(string securityToken)
        {
            // Create DB Connection XML
            using (MemoryStream ms = new MemoryStream())
            {
                // The writer is never disposed; Flush before rewinding the stream is what makes
                // the written bytes visible to the loader.
                System.Xml.XmlTextWriter tw = new XmlTextWriter(ms, Encoding.UTF8);
                tw.WriteStartDocument(true);
                tw.WriteStartElement("audiodevice");
                tw.WriteAttributeString("guid", Guid.ToString());
                // The toolkit block is chosen by server type; for any type other than these two,
                // only the common elements after it are written.
                if (_systemInfo.ServerId.ServerType == "PQZ")
                {
                    tw.WriteStartElement("toolkit");
                    tw.WriteAttributeString("type", "source");
                    tw.WriteElementString("provider", "mm025");
                    tw.WriteStartElement("config");
                    tw.WriteElementString("media_type", "Audio");
                    tw.WriteStartElement("spanning_database");
                    tw.WriteAttributeString("guid", Guid.ToString());
                    // With a camera path, the live database and optionally the archive each get a
                    // single_database entry, e.g. "D:\db" + "cam1" gives "D:/db/cam1"; without
                    // one, the hostname is used as the database.
                    if (!string.IsNullOrEmpty(CameraPath))
                    {
                        // Backslashes become forward slashes in the written path.
                        tw.WriteElementString("single_database", Path.Combine(DatabasePath, CameraPath).Replace('\\', '/'));
                        if (!string.IsNullOrEmpty(ArchivePath))
                            tw.WriteElementString("single_database", Path.Combine(ArchivePath, CameraPath).Replace('\\', '/'));
                    }
                    else
                        tw.WriteElementString("single_database", _systemInfo.ServerId.ServerHostname.Replace('\\', '/'));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                }
                if (_systemInfo.ServerId.ServerType == "BLK")
                {
                    tw.WriteStartElement("toolkit");
                    tw.WriteAttributeString("type", "source");
                    tw.WriteElementString("provider", "mpms");
                    tw.WriteStartElement("config");
                    tw.WriteStartElement("table");
                    tw.WriteAttributeString("include_archives", "yes");
                    // Falls back to the device Guid when no export name was given.
                    tw.WriteElementString("name", string.IsNullOrEmpty(DBExportName) ? Guid.ToString() : DBExportName);
                    tw.WriteStartElement("bank");
                    tw.WriteElementString("path", _systemInfo.ServerId.ServerHostname);
                    // The authorization block with the system password is written only for
                    // encrypted databases.
                    if (IsEncrypted)
                    {
                        tw.WriteStartElement("authorization");
                        tw.WriteAttributeString("method", "anonymous");
                        tw.WriteElementString("password", _systemInfo.Password);
                        tw.WriteEndElement();
                    }
                    tw.WriteEndElement(); // bank
                    tw.WriteEndElement(); // table
                    tw.WriteEndElement(); // config
                    tw.WriteEndElement(); // toolkit
                }
                tw.WriteElementString("guid", Guid.ToString());
                tw.WriteElementString("hostname", HostName);
                // Port is always written as 80 here, independent of any server setting.
                tw.WriteElementString("port", "80");
                string connecttoken = string.Format("id={0}&connectiontoken={1}", Guid.ToString(), securityToken);
                tw.WriteElementString("connectparam", connecttoken);
                tw.WriteStartElement("userrights");
                tw.WriteElementString("aviexport", "yes");
                tw.WriteElementString("jpegexport", "yes");
                tw.WriteElementString("live", "no");
                tw.WriteElementString("browse", "yes");
                tw.WriteEndElement(); // userrights
                tw.WriteEndElement(); // audiodevice
                tw.WriteEndDocument();
                tw.Flush();
                // Rewind so XmlDocument.Load reads from the start of what was written.
                ms.Position = 0;

                XmlDocument returnDoc = new XmlDocument();
                returnDoc.Load(ms);
                return returnDoc;
            }
        }
    }
}
