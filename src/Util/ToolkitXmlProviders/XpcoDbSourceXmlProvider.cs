using System;
using System.IO;
using System.Xml;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.Util.ToolkitXmlProviders
{
    /// <summary>
    /// Creates the XML input for XPCoDb toolkit. 
    /// </summary>
    public class XpcoDbSourceXmlProvider : BaseToolkitXmlProvider
    {
        /// <summary>
        /// Identifies the source. The server hostname is the local folder holding the media.
        /// </summary>
        public FQID Fqid { get; set; }

        /// <summary>
        /// Get the toolkit provider type.
        /// </summary>
        public override ToolkitProviders ToolkitProvider {
            get { return ToolkitProviders.MediaServer;  }
        }

        /// <summary>
        /// Returns toolkit type - source
        /// </summary>
        public override ToolkitTypes ToolkitType {
            get { return ToolkitTypes.Source; }
        }

        /// <summary>
        /// Writes the table element with name, bank path and optional authorization.
        /// </summary>
        /// <param name="xw">XmlWriter</param>
        protected override void WriteTransformationStart(System.Xml.XmlWriter xw) {
            // The server hostname is used as a folder path. If the folder does not exist, an
            // exception is thrown before anything is written to the writer.
            string hostname = Fqid.ServerId.ServerHostname;

            if (!Directory.Exists(hostname))
                throw new MIPException("Directory not found:" + hostname);

            // <table include_archives="yes">
            xw.WriteStartElement("table");

            // Archives are always included in the table.
            xw.WriteAttributeString("include_archives", "yes");

            // ObjectIdString is used when it is non-empty; otherwise the Guid's default string
            // form is used.
            xw.WriteElementString("name", String.IsNullOrEmpty(Fqid.ObjectIdString) ? Fqid.ObjectId.ToString() : Fqid.ObjectIdString);

            // <bank><path>...</path>
            xw.WriteStartElement("bank");
            xw.WriteElementString("path", hostname);

            // <authorization> only when a password is known
            LoginSettings loginSettings = LoginSettingsCache.GetLoginSettings(Fqid);

            // The authorization element is written only when login settings exist and the password
            // is non-empty. Otherwise the bank holds only the path. The method attribute is always
            // "anonymous".
            if (loginSettings != null && !String.IsNullOrEmpty(loginSettings.NetworkCredential.Password))
            {
                xw.WriteStartElement("authorization");
                xw.WriteAttributeString("method", "anonymous");
                xw.WriteElementString("password", loginSettings.NetworkCredential.Password);
                xw.WriteEndElement(); // authorization
            }

            // Both elements are closed here, which is why WriteTransformationEnd writes nothing.
            xw.WriteEndElement(); // bank
            xw.WriteEndElement(); // table
        }

        /// <summary>
        /// Empty method. All elements are written in WriteTransformationStart
        /// </summary>
        /// <param name="xw">XmlWriter</param>
        protected override void WriteTransformationEnd(System.Xml.XmlWriter xw) {
        }

        /// <summary>
        /// No configuration is needed
        /// </summary>
        /// <param name="configurationUpdater"></param>
        public override void UpdateConfiguration(Action<string, string> configurationUpdater)
        {
        }
    }
}
