using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using VideoOS.Platform.SDK.Proxy.RecorderServices;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Device representation of a camera read from an exported database (a local file backup).
    /// It serves playback only: PTZ commands do nothing, and there is no live, preset or event data.
    /// </summary>
    public class CameraInFile : ICamera
    {
        private readonly ISystemInfo _systemInfo;
        private readonly CameraSecurity _cameraSecurity;

        internal CameraInFile(ISystemInfo systemInfo, IRecorder recorder, Guid guid, string name, string dbExportName, bool isEncrypted)
        {
            _systemInfo = systemInfo;
            Recorder = recorder;
            Guid = guid;
            Name = name;
            DBExportName = dbExportName;
            IsEncrypted = isEncrypted;
            // A file source has no server-side user rights: playback and export only.
            _cameraSecurity = new CameraSecurity(new VideoOS.Platform.SDK.Proxy.Server.CameraSecurityInfo() { Browse = true, ExportDatabase = true, GetSequences = true });
        }

        /// <summary>Folder path of the database.</summary>
        public string DatabasePath { get; set; }
        /// <summary>Folder path of the archive database.</summary>
        public string ArchivePath { get; set; }
        /// <summary>Sub path of this camera in the database and archive folders.</summary>
        public string CameraPath { get; set; }
        /// <summary>Is the database file encrypted?</summary>
        public bool IsEncrypted { get; set; }

        public bool Disabled { get; set; }
        public IRecorder Recorder { get; set; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        public string DBExportName { get; private set; }
        public PositioningInformation PositioningInformation => null;
        public ISystemInfo SystemInfo => _systemInfo;
        public string Id => Guid.ToString();
        public XpeEventCollection Events => new XpeEventCollection();
        public Ptz PtzSettings => null;
        public string Shortcut => "";
        public string HostName => _systemInfo.ServerId.ServerHostname;
        public int Channel => 0;
        public IMicrophone Microphone { get; set; }
        public Speaker Speaker => null;
        public IEnumerable<IMetadataDevice> RelatedMetadataDevices => new IMetadataDevice[0];
        public OutputDeviceCollection Outputs => new OutputDeviceCollection();
        public PresetCollection Presets => null;
        public CameraSecurity CameraAccess => _cameraSecurity;
        public bool MulticastEnabled => false;
        public bool Browsable => true;
        public bool IpixEnabled => false;
        public bool EdgeSupported => false;
        public PanoramicLens PanoramicLens => null;
        public string GetIpixData() { return ""; }
        public string GetPanoramicLensData() { return ""; }
        public string GetPanoramicLensDataForXpco() { return ""; }
        public SequenceType[] GetSequenceTypes() { return null; }
        public StreamType[] GetStreamTypes() { return new StreamType[0]; }
        public SequenceCollection GetSequenceAtTimeMinutes(DateTime Time, TimeSpan minutesBefore, int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter, Guid seqType) { return new SequenceCollection(); }

        public void MoveToPreset(string presetName) { }
        public void PtzMoveRelative(PtzMoveRelativeTypes moveRelative) { }
        public void PtzMoveRelative(PtzMoveRelativeTypes moveRelative, double speed, double step) { }
        public void PtzMoveAbsolute(double pan, double tilt, double zoom) { }
        public void PtzMoveAbsolute(PTZArgs ptzArgs) { }
        public PTZArgs PtzGetAbsolutePosition() { return null; }
        public void PtzMoveHome() { }
        public void PtzMoveStart(PTZArgs ptzArgs) { }
        public void PtzAuxOn(int auxNumber) { }
        public void PtzAuxOff(int auxNumber) { }
        public void PtzMoveStop() { }
        public void PtzCenter(double refWidth, double refHeight, double centerX, double centerY, double zoom) { }
        public void PtzRectangle(double refWidth, double refHeight, double left, double top, double bottom, double right) { }

        /// <summary>
        /// The connect document that points the media toolkit at this camera's database.
        /// </summary>
        public XmlDocument ConfigurationXml(Guid streamId)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter tw = new XmlTextWriter(ms, Encoding.UTF8);
                tw.WriteStartDocument(true);
                tw.WriteStartElement("camera");
                tw.WriteAttributeString("cameraid", Name);
                if (_systemInfo.ServerId.ServerType == "PQZ")
                {
                    tw.WriteStartElement("toolkit");
                    tw.WriteAttributeString("type", "source");
                    tw.WriteElementString("provider", "mm025");
                    tw.WriteStartElement("config");
                    tw.WriteElementString("media_type", "Video");
                    tw.WriteStartElement("spanning_database");
                    tw.WriteAttributeString("guid", Guid.ToString());
                    if (!string.IsNullOrEmpty(CameraPath))
                    {
                        tw.WriteElementString("single_database", Path.Combine(DatabasePath, CameraPath).Replace('\\', '/'));
                        if (!string.IsNullOrEmpty(ArchivePath))
                            tw.WriteElementString("single_database", Path.Combine(ArchivePath, CameraPath).Replace('\\', '/'));
                    }
                    else
                        tw.WriteElementString("single_database", (DatabasePath ?? _systemInfo.ServerId.ServerHostname).Replace('\\', '/'));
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
                    tw.WriteElementString("name", string.IsNullOrEmpty(DBExportName) ? Guid.ToString() : DBExportName);
                    tw.WriteStartElement("bank");
                    tw.WriteElementString("path", _systemInfo.ServerId.ServerHostname);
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
                tw.WriteElementString("port", "80");
                tw.WriteElementString("connectparam", string.Format("id={0}&connectiontoken={1}", Guid, _systemInfo.Token));
                tw.WriteStartElement("userrights");
                tw.WriteElementString("aviexport", "yes");
                tw.WriteElementString("jpegexport", "yes");
                tw.WriteElementString("live", "no");
                tw.WriteElementString("browse", "yes");
                tw.WriteEndElement(); // userrights
                tw.WriteEndElement(); // camera
                tw.WriteEndDocument();
                tw.Flush();
                ms.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(ms);
                return doc;
            }
        }
    }
}
