/*
 * Loads a string-to-string dictionary stored for one plugin id in the custom properties of a VMS
 * configuration item, and writes it back on request. The constructor resolves the item's
 * configuration path and server, finds the item's "CustomPropertiesFolder" child, wraps that
 * folder's first child in CustomProperties, and unpacks the XML string stored under the plugin id
 * into _properties. Callers edit Properties and then call Save, which packs the dictionary into
 * XML again and stores it under the same id. The stored format is a Top element holding p
 * elements, each with a Name and a Value child.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.ConfigurationApi.ClientService;

// Platform namespace is a subset of MIP functionality that should work for any VMS configuration

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Reads and saves a dictionary containing <see cref="string"/> pairs from/to the VMS configuration for the associated property id (typically plugin id).
    /// </summary>
    public class AssociatedProperties
    {
        private Dictionary<string, string> _properties = new Dictionary<string, string>();

        /// <summary>
        /// Create or Open a set of associated properties for the specific associated property id.
        /// </summary>
        /// <param name="item">Configuration owner (done as such because all objects can have CustomProperties)</param>
        /// <param name="pluginId">Property id (probably a <see cref="TabPlugin"/>)</param>
        public AssociatedProperties(Item item, Guid pluginId)
        {
            // An item whose FQID is null is rejected with the same ArgumentNullException as a null
            // item.
            if (item == null || item.FQID == null)
                throw new ArgumentNullException("item");

            _propertyId = pluginId.ToString();

            string path = Factory.CreatePath(item.FQID);
            // For an item whose server type is "XPCORS", the configuration is read from the server
            // of the FQID's grandparent rather than from the item's own server.
            ServerId serverId = (item.FQID.ServerId.ServerType == "XPCORS") ?
                item.FQID.GetParent().GetParent().ServerId : item.FQID.ServerId;
            ConfigurationApi.ClientService.ConfigurationItem Ci = ConfigurationItems.ConfigurationService.GetItem(serverId, path);
            ConfigurationApi.ClientService.ConfigurationItem customPropfolder = null;
            // Find sub item ChildFilled for this object
            if (!Ci.ChildrenFilled)
                Ci.Children = ConfigurationItems.ConfigurationService.GetChildren(serverId, Ci.Path);

            // Only the first child of type "CustomPropertiesFolder" is used; later ones are
            // ignored.
            foreach (ConfigurationApi.ClientService.ConfigurationItem child in Ci.Children)
            {
                if (child.ItemType == "CustomPropertiesFolder")
                {
                    customPropfolder = child;
                    break;
                }
            }
            bool ownerHasAssociatedProperties = false;
            if (customPropfolder != null)
            {
                if (!customPropfolder.ChildrenFilled)
                    customPropfolder.Children = ConfigurationItems.ConfigurationService.GetChildren(serverId, customPropfolder.Path);

                if (customPropfolder.Children != null && customPropfolder.Children.Length > 0)
                {
                    // Only Children[0] of the folder is wrapped, so any further children are never
                    // read or saved.
                    _customProperties = new CustomProperties(serverId, customPropfolder.Children[0]); // It should only exist one item
                    if (_customProperties != null)
                    {
                        string associatedPropertiesString = _customProperties.GetProperty(_propertyId);
                        // A missing value for this id leaves the dictionary empty but still counts
                        // as support; the exception below is thrown only when there is no folder
                        // or the folder has no children.
                        if (associatedPropertiesString != null)
                            UnpackProperties(associatedPropertiesString);
                        ownerHasAssociatedProperties = true;
                    }
                }
            }
            if (!ownerHasAssociatedProperties)
                throw new MIPException("Server does not support custom properties");
        }

        /// <summary>
        /// Node-order parsing: a p node lacking Name or Value is skipped. A duplicate Name makes
        /// Dictionary.Add throw ArgumentException, which the catch does not handle. Malformed XML
        /// fails in doc.Load before any entry is added, so it leaves the dictionary empty and is
        /// only logged.
        /// </summary>
        private void UnpackProperties(string xml)
        {
            MemoryStream strIn = null;
            try
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(xml);
                strIn = new MemoryStream(data);
                strIn.Flush();
                strIn.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(strIn);
                XmlNodeList nodes = doc.SelectNodes(@"Top/p");
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        var nameNode = node.SelectSingleNode("Name");
                        var valueNode = node.SelectSingleNode("Value");
                        if (nameNode != null && valueNode != null)
                            _properties.Add(nameNode.InnerText, valueNode.InnerText);
                    }
                }
            }
            catch (XmlException exc)
            {
                EnvironmentManager.Instance.Log(true, "UserControlMIPTab", exc.Message);
            }
            finally
            {
                if (strIn != null)
                    strIn.Dispose();
            }
        }

        /// <summary>
        /// Gets the key value pairs.
        /// </summary>
        public Dictionary<string, string> Properties
        {
            // This is the live dictionary, so edits made through it are stored only when Save is
            // called.
            get { return _properties; }
        }

        /// <summary>
        /// Gets the time when the configuration was last modified.
        /// </summary>
        public DateTime LastModified
        {
            get
            {
                // A missing or unparsable value yields DateTime.MinValue instead of throwing.
                var lastModifiedString = _customProperties.Wrapper.GetPropertyValue("LastModified");
                DateTime dt;
                if (DateTime.TryParse(lastModifiedString, out dt))
                    return dt;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Save the current set of associated properties into the VMS configuration for this object id.
        /// </summary>
        public void Save()
        {
            // The whole stored string for this id is replaced by the packed dictionary, so keys
            // removed from Properties disappear from the configuration.
            _customProperties.SetProperty(_propertyId, PackProperties());
            _customProperties.Save();
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times",
            Justification = "It is OK to dispose streams multiple times")]
        private string PackProperties()
        {
            var xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Encoding = System.Text.Encoding.UTF8;
            string filterString = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlWriterSettings))
                {
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Top");
                    foreach (var key in _properties.Keys)
                    {
                        xmlWriter.WriteStartElement("p");
                        xmlWriter.WriteElementString("Name", key);
                        xmlWriter.WriteElementString("Value", _properties[key]);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                }
                // The bytes are read only after the inner using block has closed the writer, which
                // flushes any buffered output into memoryStream first.
                filterString = System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            return filterString;
        }

        /// <summary>
        /// This is assigned only when the folder has a child, and in every other case the
        /// constructor throws. After construction it is therefore non-null for Save and
        /// LastModified.
        /// </summary>
        private CustomProperties _customProperties;
        private string _propertyId;
    }
}
