/*
 * Represents a speaker whose data comes from a file source, with its security rights fixed at
 * construction to browse, database export and sequence access. ConnectionXml rebuilds its XML on
 * every read: elements are streamed through an XmlTextWriter into memory and then parsed back into
 * an XmlDocument, with the current system token embedded in the connect parameters.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace VideoOS.Platform.SDK.Config
{
    public class SpeakerInFile : Speaker
    {
        internal SpeakerInFile(ISystemInfo systemInfo, IRecorder recorder, Guid guid, string name, string dbExportName, bool isEncrypted)
            : base(systemInfo, recorder, guid, name, dbExportName)
        {
            IsEncrypted = isEncrypted;
            // Rights are set in code rather than read from a server node; Speak is not set in this
            // initializer.
            _speakerSecurity = new SpeakerSecurity(new Proxy.Server.SpeakerSecurityInfo { Browse = true, ExportDatabase = true, GetSequences = true });
        }

        public string DatabasePath { get; set; }
        public string ArchivePath { get; set; }
        public string CameraPath { get; set; }
        public bool IsEncrypted { get; set; }

        public string HostName
        {
            get { return _systemInfo.ServerId.ServerHostname; }
        }

        public override string ConnectionXml
        {
            // Each read builds a new document, so a changed token or DBExportName appears on the
            // next read.
            get { return BuildConfigurationXml(_systemInfo.Token).OuterXml; }
        }

        private XmlDocument BuildConfigurationXml(string securityToken)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, Encoding.UTF8);
                xmlWriter.WriteStartDocument(true);

                xmlWriter.WriteStartElement("audiodevice");

                xmlWriter.WriteAttributeString("guid", Guid.ToString());

                // The toolkit block is written only for server type "BLK"; other types get only
                // the guid, hostname, port, connectparam and userrights elements.
                if (_systemInfo.ServerId.ServerType == "BLK")
                {
                    xmlWriter.WriteStartElement("toolkit");
                    xmlWriter.WriteAttributeString("type", "source");
                    xmlWriter.WriteElementString("provider", "mpms");

                    xmlWriter.WriteStartElement("config");
                    xmlWriter.WriteStartElement("table");
                    xmlWriter.WriteAttributeString("include_archives", "yes");

                    // Falls back to the device Guid when DBExportName is null or empty.
                    xmlWriter.WriteElementString("name", string.IsNullOrEmpty(DBExportName) ? Guid.ToString() : DBExportName);

                    xmlWriter.WriteStartElement("bank");
                    xmlWriter.WriteElementString("path", _systemInfo.ServerId.ServerHostname);
                    // The password element is written only for encrypted sources, inside an
                    // authorization element.
                    if (IsEncrypted)
                    {
                        xmlWriter.WriteStartElement("authorization");
                        xmlWriter.WriteAttributeString("method", "anonymous");
                        xmlWriter.WriteElementString("password", _systemInfo.Password);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement(); // bank

                    xmlWriter.WriteEndElement(); // table
                    xmlWriter.WriteEndElement(); // config
                    xmlWriter.WriteEndElement(); // toolkit
                }

                xmlWriter.WriteElementString("guid", Guid.ToString());
                xmlWriter.WriteElementString("hostname", HostName);
                xmlWriter.WriteElementString("port", "80");
                String connectParam = String.Format("id={0}&connectiontoken={1}", Guid.ToString(), securityToken);
                xmlWriter.WriteElementString("connectparam", connectParam);
                xmlWriter.WriteStartElement("userrights");
                xmlWriter.WriteElementString("aviexport", "yes");
                xmlWriter.WriteElementString("jpegexport", "yes");
                // Live is always reported as "no", while the export and browse rights are always
                // "yes".
                xmlWriter.WriteElementString("live", "no");
                xmlWriter.WriteElementString("browse", "yes");
                xmlWriter.WriteEndElement();

                // Closes the audiodevice root element.
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();

                // The stream must be rewound after Flush, or Load would start reading at the end
                // and find no document.
                memStream.Position = 0;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(memStream);
                return xmlDoc;
            }
        }
    }
}
