/*
 * Reads and writes item configurations stored as XML under a Configurations element, one child
 * element per item named "GUID" followed by the item kind. Saving writes Id, Name, the serialized
 * FQID and a properties list of name/value pairs; deserializing reads back Name, FQID and those
 * properties, so both sides must use the same element names. Lookup by kind selects those child
 * elements and can filter them by parent item, deletion removes one such child, and a separate
 * helper searches an item-node tree for a kind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.XPath;
using VideoOS.Platform.Admin;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Utility class to help serialize and deserialize configuration items.
    /// </summary>
    public class ConfigurationUtil
    {
        /// <summary>
        /// Standard item configuration serialize. To be used if the something else then "ConfiguationItemPropertyValues" is to be saved.
        /// </summary>
        /// <param name="topNode">Top xml node in the configuration document</param>
        /// <param name="item">The item to be saved</param>
        /// <param name="currentItemNode">if not null, this is an existing node to update - will be updated with the values of the item.</param>
        /// <returns>True of the node(s) have been modified</returns>
        [SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes", MessageId = "System.Xml.XmlNode")]
        public static bool SaveItemConfiguration(XmlNode topNode, XmlNode currentItemNode, Item item)
        {
            // Null arguments throw ArgumentException rather than ArgumentNullException.
            if (topNode == null)
                throw new System.ArgumentException("topNode cannot be null", "topNode");
            if (item == null)
                throw new System.ArgumentException("item cannot be null", "item");

            string oldInnerXml = "";
            bool ret = false;
            try
            {
                // An item without an FQID or ServerId is skipped and the method returns false.
                if (item != null && item.FQID != null && item.FQID.ServerId != null)
                {
                    // The node is keyed by ObjectId, or by the server id when ObjectId is empty.
                    Guid id = (item.FQID.ObjectId == Guid.Empty) ? item.FQID.ServerId.Id : item.FQID.ObjectId;
                    if (currentItemNode != null)
                    {
                        // The old content is kept for the change check below and the rollback in
                        // the catch block; clearing InnerXml removes only the children, so the
                        // element keeps its name and itemID attribute.
                        oldInnerXml = currentItemNode.InnerXml;
                        currentItemNode.InnerXml = "";
                        XPathNavigator nav = currentItemNode.CreateNavigator();
                        XmlWriter tw = nav.AppendChild();
                        WriteItemToXmlWriter(tw, item, id);
                        tw.Flush();
                        tw.Close();
                    }
                    else
                    {
                        // A new item is appended under the Configurations child of topNode; if
                        // that child is missing, the null navigator causes an exception that the
                        // catch block logs.
                        XPathNavigator nav = topNode.CreateNavigator();
                        nav = nav.SelectSingleNode("Configurations");
                        XmlWriter tw = nav.AppendChild();
                        tw.WriteStartElement("GUID" + item.FQID.Kind);
                        tw.WriteAttributeString("itemID", id.ToString());
                        WriteItemToXmlWriter(tw, item, id);
                        tw.Flush();
                        tw.Close();
                    }
                    // A new node always counts as modified; an existing node counts only when the
                    // rewritten XML text differs, so saving unchanged values returns false.
                    ret = (currentItemNode == null || currentItemNode.InnerXml != oldInnerXml);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("PluginConfiguration: XmlInvalid - ", ex);
                // Rollback happens only when the old content was non-empty; a node that was empty
                // before keeps whatever was written before the failure.
                if (currentItemNode != null && !String.IsNullOrEmpty(oldInnerXml))
                    currentItemNode.InnerXml = oldInnerXml;
            }
            return ret;
        }

        /// <summary>
        /// Writes the item's children in the order Id, Name, FQID, properties, leaving out the
        /// properties element when there are none; DeserializeItem does not read Id back.
        /// </summary>
        private static void WriteItemToXmlWriter(XmlWriter tw, Item item, Guid id)
        {
            tw.WriteElementString("Id", id.ToString());
            tw.WriteElementString("Name", item.Name);
            item.FQID.Serialize(tw);
            if (item.Properties != null && item.Properties.Count > 0)
            {
                tw.WriteStartElement("properties");
                foreach (string s in item.Properties.Keys)
                {
                    tw.WriteStartElement("property");
                    tw.WriteAttributeString("name", s);
                    tw.WriteAttributeString("value", item.Properties[s]);
                    tw.WriteEndElement();
                }
                tw.WriteEndElement();
            }

        }
        /// <summary>
        /// Get all configuration items for a given Item Kind from the XML
        /// </summary>
        /// <param name="node">Parent Xml node in which to find the item configurations</param>
        /// <param name="parentItem">Parent item</param>
        /// <param name="kind">Item kind</param>
        /// <returns>A list of MIP SDK Item - possibly empty list.</returns>
        public static List<Item> GetItemsForItemKind(XmlNode node, Item parentItem, Guid kind)
        {
            try
            {
                List<Item> itemList = new List<Item>();
                if (kind == Guid.Empty || node == null)
                    return itemList;

                // The XPath uses the kind's default Guid string form, which has to match the
                // element name written by SaveItemConfiguration.
                XmlNodeList itemNodes = node.SelectNodes("Configurations/GUID" + kind.ToString());
                if (itemNodes != null)
                {
                    foreach (XmlNode itemNode in itemNodes)
                    {
                        Item item = DeserializeItem(itemNode);
                        // Without a parent every matching item is returned; with a parent an item
                        // is kept when its ParentId equals either the parent's ObjectId or the
                        // parent's server id.
                        if (parentItem == null)
                            itemList.Add(item);
                        else if (item.FQID.ParentId == parentItem.FQID.ObjectId || item.FQID.ParentId == parentItem.FQID.ServerId.Id)
                            itemList.Add(item);
                    }
                }

                return itemList;
            }
            catch (Exception ex)
            {
                // Errors return null rather than an empty list, so callers have to handle both.
                EnvironmentManager.Instance.ExceptionHandler("GetItemForItemType", ex);
                return null;
            }
        }

        internal static void DeleteItemConfiguration(XmlNode topNode, XmlNode itemNode)
        {
            try
            {
                if (itemNode != null)
                {
                    // Only a direct child of the Configurations element can be removed; any other
                    // node makes RemoveChild throw, and that is logged rather than passed on.
                    XmlNode rootNode = topNode.SelectSingleNode("Configurations");
                    rootNode.RemoveChild(itemNode);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("DeleteItemConfiguration - ", ex);
            }
        }

        /// <summary>
        /// Deserialize item from node
        /// </summary>
        /// <param name="xmlNode">Node to deserialize an Item</param>
        /// <returns>Deserialized Item</returns>
        public static Item DeserializeItem(XmlNode xmlNode)
        {
            if (xmlNode == null)
                return null;
            try
            {
                string name = "";

                XmlNode nameNode = xmlNode.SelectSingleNode("Name");
                XmlNode FQIDNode = xmlNode.SelectSingleNode("FQID");
                // An item node without Name or FQID yields null rather than an exception.
                if (nameNode == null || FQIDNode == null)
                {
                    return null;
                }
                name = nameNode.InnerText;
                var vItem = new Item(new FQID(FQIDNode), name);

                XmlNode propertiesNode = xmlNode.SelectSingleNode("properties");
                if (propertiesNode != null)
                {
                    XmlNodeList propertyNodes = propertiesNode.SelectNodes("property");
                    if (propertyNodes != null)
                    {
                        foreach (XmlNode node in propertyNodes)
                        {
                            // A property missing either attribute throws here, and the catch block
                            // turns the whole item into null; a repeated name keeps the last
                            // value.
                            string key = node.Attributes["name"].Value;
                            string value = node.Attributes["value"].Value;
                            vItem.Properties[key] = value;
                        }
                    }
                }
                return vItem;
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("DeserializeItem", ex);
            }
            return null;
        }

        /// <summary>
        /// Get parent from item node
        /// </summary>
        /// <param name="itemNodes">The ItemNodes</param>
        /// <param name="parentKind">Parent item kind</param>
        /// <returns>ItemNode of parent or null</returns>
        public static ItemNode GetParentForItemNode(List<ItemNode> itemNodes, Guid parentKind)
        {
            // Depth-first search: each node is checked before its children, and the first node
            // with the given kind is returned, or null if none matches.
            foreach (ItemNode itemNode in itemNodes)
            {
                if (itemNode.ItemKind == parentKind)
                    return itemNode;
                if (itemNode.ItemNodes != null)
                {
                    ItemNode retval = GetParentForItemNode(itemNode.ItemNodes, parentKind);
                    if (retval != null)
                        return retval;
                }
            }
            return null;
        }
    }
}
