using System;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;

namespace VideoOS.Platform
{
    /// <summary>
    /// A fully qualified ID, FQID, is an unambiguous ID of an object
    /// (Camera, Server, Microphone, Input, Output, etc.)
    /// It describes the unique identification of this Server, this Folder and this object id.
    /// E.g. ServerId = [me], ParentId = Guid.Empty(==> top level item), Objectid = [the recording server id], Kind = Kind.Server 
    /// E.g. ServerId = [me], ParentId = [the recording server id], Objectid = [camera id], Kind = Kind.Device :  the unique id of a camera
    /// </summary>
    [Serializable]
    [DataContract]
    public class FQID
    {
        /// <summary>
        /// A unique ServerId which can be used to connect to a unique installation of Calbevia XProtect.
        /// </summary>
        /// <value>The locator.</value>
        [DataMember(Name = "ServerId", Order = 1, EmitDefaultValue = false)]
        public ServerId ServerId { get; set; }

        /// <summary>
        /// Gets or sets the parent id.
        /// </summary>
        /// <value>The parent id.</value>
        [DataMember(Name = "ParentId", Order = 2, EmitDefaultValue = false)]
        public Guid ParentId { get; set; }

        /// <summary>
        /// Gets or sets the object id.
        /// </summary>
        /// <value>The object id.</value>
        [DataMember(Name = "ObjectId", Order = 3, EmitDefaultValue = false)]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets the object id.
        /// </summary>
        /// <value>The object id string.</value>
        [DataMember(Name = "ObjectIdString", Order = 4, EmitDefaultValue = false)]
        public string ObjectIdString { get; set; }

        /// <summary>
        /// The kind of object (see all 'Kind.xxx' constants - like Kind.Server or Kind.Microphone)
        /// </summary>
        /// <value>The kind of the item.</value>
        [DataMember(Name = "Kind", Order = 6)]
        public Guid Kind { get; set; }

        /// <summary>
        /// States if this is an item that represents a folder (it is considered to be a 'context item' and not a leave device).
        /// </summary>
        /// <value>The type of the folder.</value>
        [DataMember(Name = "FolderType", Order = 5)]
        public FolderType FolderType { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FQID()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FQID"/> class.
        /// </summary>
        /// <param name="serverId">The server id.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="objectId">The object id.</param>
        /// <param name="folderType">Type of the folder.</param>
        /// <param name="kind">The kind.</param>
        public FQID(ServerId serverId, Guid parentId, Guid objectId, FolderType folderType, Guid kind)
        {
            // Fields are assigned as given; ObjectIdString stays null, so an FQID built here
            // equals one built from a string only when that string is also null.
            ServerId = serverId;
            ParentId = parentId;
            ObjectId = objectId;
            FolderType = folderType;
            Kind = kind;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FQID"/> class.
        /// </summary>
        /// <param name="serverId">The server id.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="objectIdString">The object id <see cref="Guid"/> string to use for online item search.</param>
        /// <param name="folderType">Type of the folder.</param>
        /// <param name="kind">The kind.</param>
        public FQID(ServerId serverId, Guid parentId, string objectIdString, FolderType folderType, Guid kind)
        {
            ServerId = serverId;
            ParentId = parentId;
            ObjectIdString = objectIdString;
            // ObjectId is cleared so the string form alone identifies the object; Equals compares
            // both, so the two forms of the same object are never equal.
            ObjectId = Guid.Empty;
            FolderType = folderType;
            Kind = kind;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FQID"/> class.
        /// </summary>
        /// <param name="serverId">The server id.</param>
        /// <param name="folderType">Type of the folder.</param>
        /// <param name="kind">The kind.</param>
        public FQID(ServerId serverId, FolderType folderType, Guid kind)
        {
            ServerId = serverId;
            ObjectId = Guid.Empty;
            ParentId = Guid.Empty;
            FolderType = folderType;
            Kind = kind;
        }



        /// <summary>
        /// Minimal constructor - to be used like: 
        /// (Environment.CurrentServerFQID.ServerId)
        /// </summary>
        /// <param name="serverId">The server id.</param>
        public FQID(ServerId serverId)
        {
            ServerId = serverId;
            // Any FQID made from only a server id has empty ObjectId and ParentId and Kind.Server,
            // so all such FQIDs for one server compare equal.
            ObjectId = Guid.Empty; // this identifies any Server FQID - the ParentId should probably not be used!
            ParentId = Guid.Empty;
            FolderType = FolderType.No;
            Kind = VideoOS.Platform.Kind.Server;
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        /// <param name="xmlString"></param>
        public FQID(string xmlString)
        {
            // A null string leaves every property at its default, including a null ServerId,
            // unlike the XmlNode path which substitutes a placeholder server.
            if (xmlString != null)
            {
                XmlDocument document = new XmlDocument();
                // Setting InnerXml throws XmlException on malformed text before BuildFromXmlNode's
                // own catch can handle it.
                document.InnerXml = xmlString;
                BuildFromXmlNode(document);
                // The user context is not stored in the XML, so it is taken from the global
                // configuration when one is available; otherwise ServerId.UserContext stays null.
                if (Configuration.Instance != null && Configuration.Instance.ServerFQID != null && 
                    Configuration.Instance.ServerFQID.ServerId != null &&
                    Configuration.Instance.ServerFQID.ServerId.UserContext != null)
                    ServerId.UserContext = Configuration.Instance.ServerFQID.ServerId.UserContext;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FQID"/> class.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <param name="context">The context.</param>
        public FQID(string xmlString, UserContext context)
        {
            // Unlike the single-argument constructor, both arguments are required here, because
            // the caller supplies the context instead of relying on the global configuration.
            if (xmlString == null)  throw new ArgumentNullException("xmlString");
            if (context == null)  throw new ArgumentNullException("context");

            XmlDocument document = new XmlDocument();
            document.InnerXml = xmlString;
            BuildFromXmlNode(document);
            // Safe to dereference: BuildFromXmlNode always assigns a non-null ServerId when given
            // a document.
            ServerId.UserContext = context;
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        /// <param name="xmlNode"></param>
        public FQID(XmlNode xmlNode)
        {
            // A null node leaves ServerId null; BuildFromXmlNode's own placeholder branch is never
            // reached from here.
            if (xmlNode != null)
                BuildFromXmlNode(xmlNode);
        }

        #region FQID availability
        /// <summary>
        /// The FQID of the parent item - may return null if not found
        /// </summary>
        /// <returns></returns>
        public FQID GetParent()
        {
            try
            {
                // Top-level items, such as a server directly under the installation, have no
                // parent.
                if (ParentId == Guid.Empty)
                    return null;

                Item item;
                if (Kind == VideoOS.Platform.Kind.Server)
                {
                    // A server's parent is looked up as another server by ParentId.
                    item = FindItem(ServerId, ParentId, VideoOS.Platform.Kind.Server);
                    if (item != null)
                        return item.FQID;
                    return null;
                }
                if (Kind == VideoOS.Platform.Kind.Bookmark)
                {
                    // A bookmark's parent can be any recording device, so camera, microphone and
                    // speaker are tried in that order and the first hit wins.
                    item = FindItem(ServerId, ParentId, VideoOS.Platform.Kind.Camera); // Search devices with id until found
                    if (item == null)
                        item = FindItem(ServerId, ParentId, VideoOS.Platform.Kind.Microphone); // Search devices with id until found
                    if (item == null)
                        item = FindItem(ServerId, ParentId, VideoOS.Platform.Kind.Speaker); // Search devices with id until found

                    if (item != null)
                        return item.FQID;
                    return null;
                }
                Item thisItem;

                // With user contexts enabled, ServerId.UserContext must be set, or this throws and
                // is reported through the catch below as a null result.
                if (EnvironmentManager.UsingUserContext)
                    thisItem = ServerId.UserContext.Configuration.GetItem(this);
                else
                    thisItem = Configuration.Instance.GetItem(this);
                if (thisItem != null)
                {
                    item = thisItem.GetParent();
                    if (item != null)
                        return item.FQID;
                }
                return null;
            }
            catch (Exception exc)
            {
                // Lookup failures are reported and turned into a null result, so callers only ever
                // see null for "no parent".
                EnvironmentManager.Instance.ExceptionHandler("FQID:Parent", exc);
                return null;
            }
        }

        /// <summary>
        /// Searches by this instance's ParentId and ServerId; the serverId and objectId arguments
        /// are not read.
        /// </summary>
        private Item FindItem(ServerId serverId, Guid objectId, Guid kind)
        {
            if (EnvironmentManager.UsingUserContext)
                return ServerId.UserContext.Configuration.GetItem(ParentId, kind);
         return Configuration.Instance.GetItem(ParentId, kind);
        }
        #endregion

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>new  instance with correct values</returns>
        public FQID Clone()
        {
            // ServerId is cloned so the copy does not share the mutable server fields; UserContext
            // is not carried into the clone.
            return new FQID(ServerId.Clone(), ParentId, ObjectId, FolderType, Kind) { ObjectIdString = ObjectIdString };
        }

        /// <summary>
        /// Overrides default implementation to have consistent usage of 'Equals'.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
#pragma warning disable RECS0025 // Non-readonly field referenced in 'GetHashCode()'
            // Throws if ServerId is null. ObjectIdString, ParentId and FolderType are left out, so
            // FQIDs that differ only there share a hash, which is consistent with Equals. The
            // product can overflow, which is harmless in unchecked arithmetic.
            return ServerId.GetHashCode() * Kind.GetHashCode() * ObjectId.GetHashCode();
#pragma warning restore RECS0025 // Non-readonly field referenced in 'GetHashCode()'
        }

        /// <summary>
        /// Checks if two FQID's are the same.
        /// </summary>
        /// <param name="fqid">The fqid.</param>
        /// <returns>Bool value if they are equals</returns>
        public override bool Equals(object fqid)
        {
            FQID fqidLoc = fqid as FQID;

            if (fqidLoc == null)
                return false;

            // Two null ServerIds count as equal; a null and a non-null do not.
            if (ServerId != null)
            {
                if (!ServerId.Equals(fqidLoc.ServerId))
                    return false;
            }
            else
            {
                if (fqidLoc.ServerId != null)
                    return false;
            }
            if (ParentId != fqidLoc.ParentId)
                return false;
            if (ObjectId != fqidLoc.ObjectId)
                return false;
            // Ordinal string comparison; null and an empty string are different.
            if (ObjectIdString != fqidLoc.ObjectIdString)
                return false;
            if (Kind != fqidLoc.Kind)
                return false;
            if (FolderType != fqidLoc.FolderType)
                return false;
            return true;
        }

        /// <summary>
        /// Checks if two FQID's are the same, disregarding any difference in the folder type property.
        /// </summary>
        /// <param name="fqid">The fqid.</param>
        /// <returns>Bool value if they are equal ignoring the FolderType</returns>
        public bool EqualsIgnoreFolderType(object fqid)
        {
            FQID fqidLoc = fqid as FQID;

            if (fqidLoc == null)
                return false;

            if (ServerId != null)
            {
                if (!ServerId.Equals(fqidLoc.ServerId))
                    return false;
            }
            else
            {
                if (fqidLoc.ServerId != null)
                    return false;
            }
            if (ParentId != fqidLoc.ParentId)
                return false;
            if (ObjectId != fqidLoc.ObjectId)
                return false;
            if (ObjectIdString != fqidLoc.ObjectIdString)
                return false;
            if (Kind != fqidLoc.Kind)
                return false;
            return true;
        }

        /// <summary>
        /// Checks if two FQID's share the same guids, disregarding any difference in the remaining properties.
        /// </summary>
        /// <param name="fqid">The FQID object being compared</param>
        /// <returns>Bool value if they are equal ignoring any difference in remaining properties</returns>
        public bool EqualGuids(object fqid)
        {
            FQID fqidLoc = fqid as FQID;

            if (fqidLoc == null)
                return false;

            // Only the server Guid is compared here, not the host or port as in ServerId.Equals.
            if (ServerId != null && fqidLoc.ServerId != null)
            {
                if (ServerId.Id != fqidLoc.ServerId.Id)
                    return false;
            }
            else
            {
                if (ServerId != null || fqidLoc.ServerId != null)
                    return false;
            }

            if (ParentId != fqidLoc.ParentId)
                return false;
            if (ObjectId != fqidLoc.ObjectId)
                return false;
            if (Kind != fqidLoc.Kind)
                return false;
            return true;
        }

        /// <summary>
        /// Uses for filtering items by kind
        /// </summary>
        /// <param name="match">The matching parameters.</param>
        /// <returns>True if FQID item contains match string</returns>
        public bool Contains(string match)
        {
            if (match == null) return false;
            // An FQID without a server never matches, even when its kind or object id would.
            if (ServerId == null) return false;
            // Kind and ObjectId match when their Guid text occurs inside match, the reverse
            // direction of the ServerId host and type checks.
            if (match.Contains(Kind.ToString())) return true;
            if (match.Contains(ObjectId.ToString())) return true;
            return ServerId.Contains(match);
        }

        private void BuildFromXmlNode(XmlNode xmlNode)
        {
            // Defaults used when an element is absent: port 80, an empty server Guid, and empty
            // parent and object ids.
            string type = "";
            string hostname = "";
            string port = "80";
            string sid = Guid.Empty.ToString();
            string parentId = "";
            string objectId = "";
            int folderType = 0;
            if (xmlNode != null)
            {
                try
                {
                    // Accepts either the FQID element itself or a node or document that contains
                    // it.
                    XmlNode nodeLoc = xmlNode.SelectSingleNode("FQID");
                    if (nodeLoc != null)
                        xmlNode = nodeLoc;
                    nodeLoc = xmlNode.SelectSingleNode("ServerId/Type");
                    if (nodeLoc != null)
                        type = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("ServerId/Hostname");
                    if (nodeLoc != null)
                        hostname = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("ServerId/Port");
                    if (nodeLoc != null)
                        port = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("ServerId/Id");
                    if (nodeLoc != null)
                        sid = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("ParentId");
                    if (nodeLoc != null)
                        parentId = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("ObjectId");
                    if (nodeLoc != null)
                        objectId = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("ObjectIdString");
                    if (nodeLoc != null)
                        ObjectIdString = nodeLoc.InnerText;
                    nodeLoc = xmlNode.SelectSingleNode("FolderType");
                    // A non-numeric FolderType leaves folderType at 0 rather than failing.
                    if (nodeLoc != null)
                        int.TryParse(nodeLoc.InnerText, out folderType);
                    nodeLoc = xmlNode.SelectSingleNode("Kind");
                    // Kind is parsed straight away, so a malformed Kind throws into the catch
                    // before ServerId is assigned.
                    if (nodeLoc != null)
                        Kind = new Guid(nodeLoc.InnerText);

                    // The string port overload is used, so a non-numeric Port becomes 0 instead of
                    // throwing.
                    ServerId = new ServerId(type, hostname, port, new Guid(sid));
                    if (parentId != "")
                        ParentId = new Guid(parentId);
                    else
                        ParentId = Guid.Empty;
                    if (objectId != "")
                        ObjectId = new Guid(objectId);
                    else
                        ObjectId = Guid.Empty;
                    FolderType = (FolderType)folderType;
                }
                catch (Exception e)
                {
                    // On any parse error the server becomes a placeholder with an empty Guid;
                    // properties already assigned keep their parsed values.
                    EnvironmentManager.Instance.ExceptionHandler("FQID.InstantiateFromXml:" + xmlNode.InnerXml, e);
                    ServerId = new ServerId("NA", "nourl", 80, Guid.Empty);
                }
            }
            else
                ServerId = new ServerId("NA", "nourl", 80, Guid.Empty);
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("FQID");
            xmlWriter.WriteStartElement("ServerId");
            // The ServerId element is always written, empty when there is no server, and reads
            // back as type "", host "", port 80.
            if (ServerId != null)
            {
                xmlWriter.WriteElementString("Type", ServerId.ServerType);
                xmlWriter.WriteElementString("Hostname", ServerId.ServerHostname);
                xmlWriter.WriteElementString("Port", "" + ServerId.Serverport);
                xmlWriter.WriteElementString("Id", ServerId.Id.ToString());
            }
            xmlWriter.WriteEndElement();
            // Empty Guids are omitted; the reader maps a missing element back to Guid.Empty, so
            // the round trip keeps the value.
            if (ParentId != Guid.Empty)
                xmlWriter.WriteElementString("ParentId", ParentId.ToString());
            if (ObjectId != Guid.Empty)
                xmlWriter.WriteElementString("ObjectId", ObjectId.ToString());
            if (ObjectIdString != null)
                xmlWriter.WriteElementString("ObjectIdString", ObjectIdString);
            // FolderType is written as its integer value, matching the int.TryParse on read.
            xmlWriter.WriteElementString("FolderType", "" + (int)FolderType);
            xmlWriter.WriteElementString("Kind", Kind.ToString());
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        /// <returns></returns>
        public XmlNode ToXmlNode()
        {
            StringBuilder xmlString = new StringBuilder();
            // The invariant culture keeps the port and other numeric text independent of the
            // current locale.
            StringWriter sw = new StringWriter(xmlString, CultureInfo.InvariantCulture);
            
            using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
            {
                Serialize(xmlWriter);
                XmlDocument document = new XmlDocument();
                // The whole string is built before parsing; this relies on Serialize closing every
                // element it opens.
                document.InnerXml = xmlString.ToString();
                return document;
            }
        }

        /// <summary>
        /// For internal use, describing FQID as string.
        /// </summary>
        /// <returns>string</returns>
        public string ToString()
        {
            string result = "";
            // The server part is left out when any server field is missing, so the text then
            // begins with ", ObjectId:".
            if (ServerId != null && ServerId.ServerType != null && ServerId.ServerHostname != null)
                result = "Server:" + ServerId.ServerType + ":" + ServerId.ServerHostname + "  Id:" + ServerId.Id;
            result += ", ObjectId:" + ObjectId + ", Type:" + Kind;
            return result;
        }
    }
}
