/*
 * Keeps string-valued persistent properties and object-valued temporary properties in two sorted
 * lists. Only the persistent ones are read from and written to XML, as a "properties" element
 * holding "property" children with name and value attributes. Update replaces the persistent set
 * and reports whether anything differed. Deserialize merges values into the existing set without
 * removing any keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Copy of internal class
    /// </summary>
    public abstract class PropertyClass
    {
        /// <summary>
        /// Sorted list of properities - key/value pair.
        /// </summary>
        protected SortedList _properties = new SortedList();

        /// <summary>
        /// sorted list of transient properties.
        /// </summary>
        protected SortedList _temporaryProperties = new SortedList();

        public PropertyClass()
        {
            
        }

        /// <summary>
        /// Using xmlNode as source, update item properties.
        /// </summary>
        internal virtual bool Update(XmlNode xmlNode, List<Guid> idUpdateForChanges, bool force)
        {
            bool change = false;
            // Accepts either the properties element itself or a node that has one as a child; the
            // element must be present, because it is enumerated below without a null check.
            XmlNode propertiesXmlNode = (xmlNode.Name == "properties") ? xmlNode : xmlNode.SelectSingleNode("properties");

            int count = 0;
            // This first pass only detects differences: a change is flagged when an incoming name
            // is new or its value differs from the stored string.
            foreach(XmlNode x in propertiesXmlNode)
            {
                count ++;
                if (_properties.ContainsKey(x.Attributes["name"].InnerText))
                {
                    string o = _properties[x.Attributes["name"].InnerText] as string;
                    string s2 = x.Attributes["value"].InnerText;
                    if (o != s2)
                        change = true;
                }
                else
                {
                    change = true;
                }
            }
            // A differing count catches stored keys that are absent from the XML. For example,
            // stored a=1,b=2 against XML a=1 gives 1 against 2, so a change is reported and only
            // a=1 is kept.
            if (count != _properties.Count)
                change = true;

            // The set is rebuilt from the XML, so names must be unique, because SortedList.Add
            // rejects a duplicate key.
            _properties.Clear();
            foreach(XmlNode xmlProperity in propertiesXmlNode)
                _properties.Add(xmlProperity.Attributes["name"].InnerText, xmlProperity.Attributes["value"].InnerText);

            return change;
        }

        /// <summary>
        /// Checks only this object's keys against the other object, so the other having extra keys
        /// still returns true; for example, {a} compared with {a,b} is a match when the values of a
        /// are equal.
        /// </summary>
        internal virtual bool CompareContent(PropertyClass property)
        {
            foreach (string key in _properties.Keys)
            {
                if (property._properties.ContainsKey(key))
                {
                    if (property._properties[key].Equals(_properties[key]))
                        continue;
                    return false;
                }
               return false;    
            }
            return true;
        }

        public void ClearProperties()
        {
            // Only the persistent properties are reset; temporary properties survive.
            _properties = new SortedList();
        }

        /// <summary>
        /// Set persistent property
        /// </summary>
        public void SetProperty(string key, string value)
        {
            // A null value removes the key or is ignored, so stored values are never null and
            // Serialize can call ToString on every one.
            if (_properties.Contains(key))
            {
                if (value == null)
                    _properties.Remove(key);
                else
                    _properties[key] = value;
            }
            else
            {
                if (value != null)
                    _properties.Add(key, value);
            }
        }        
        public string GetProperty(string key)
        {
            // A missing key yields null, because the SortedList indexer returns null for absent
            // keys.
            return (string)_properties[key];
        }

        public ICollection GetPropertyKeys()
        {
            return _properties.Keys;
        }

        /// <summary>
        /// Set transient property - note that the properties values will not be saveved by call to Serialize()
        /// and will not be returned when Deserialize() is invoked.
        /// </summary>
        public void SetTemporaryProperty(string key, object value)
        {
            // Unlike SetProperty, null is stored as a value here rather than treated as a removal.
            if (_temporaryProperties.Contains(key))
                _temporaryProperties[key] = value;
            else
                _temporaryProperties.Add(key, value);
        }

        public object GetTemporaryProperty(string key)
        {
            return _temporaryProperties[key];
        }

        public virtual void Serialize(XmlTextWriter xmlTextWriter)
        {
            xmlTextWriter.WriteStartElement("properties");
            // Entries are written in sorted key order, and temporary properties are left out.
            for (int i = 0; i < _properties.Count; i++)
            {
                xmlTextWriter.WriteStartElement("property");
                xmlTextWriter.WriteAttributeString("name", _properties.GetKey(i).ToString());
                xmlTextWriter.WriteAttributeString("value", _properties.GetByIndex(i).ToString());
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement(); // end of properties
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000")]
        public virtual string SerializeToString()
        {
            // The properties are written to memory and parsed back so that the result is the
            // document's normalized outer XML.
            MemoryStream memoryStream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(memoryStream, Encoding.UTF8);
            Serialize(writer);
            writer.Flush();
            memoryStream.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);

            string v = doc.OuterXml;
            return v;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000")]
        public virtual XmlNode SerializeToXmlNode()
        {
            MemoryStream memoryStream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(memoryStream, Encoding.UTF8);
            Serialize(writer);
            writer.Flush();
            memoryStream.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);
            // Serialize writes no XML declaration, so the first child is the properties element.
            return doc.FirstChild;
        }

        public virtual void Deserialize(XmlNode xmlNode)
        {
            // Searches the node itself, then a properties child, then viewitem/properties; if none
            // is found, nothing changes.
            XmlNode xmlProperties = (xmlNode.Name == "properties") ? xmlNode : xmlNode.SelectSingleNode("properties");
            if (xmlProperties == null)
                xmlProperties = xmlNode.SelectSingleNode("viewitem/properties");
            if (xmlProperties != null)
            {
                // Existing keys are overwritten and others are added, but keys absent from the XML
                // are kept, unlike in Update.
                foreach (XmlNode x in xmlProperties)
                    _properties[x.Attributes["name"].InnerText] = x.Attributes["value"].InnerText;
            }
        }
    }
}
