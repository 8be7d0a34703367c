/*
 * Represents single typed OEM resource values and their XML form. Each item keeps a name, a locked
 * flag, a description and the value as raw bytes, and each subclass decides how those bytes map to
 * an icon, image, integer, plain string or rich text. GenerateResourceItem picks the subclass from
 * the element's Type attribute, and the XmlNode constructor reads the shared fields. Serialize
 * writes the same attributes and elements back, so a written element can be read in again.
 */
using System;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace VideoOS.Platform.License.OemResources
{
    internal abstract class OemResourceItemBase
    {
        protected string _name = "";
        protected string _description = "";
        /// <summary>
        /// Raw encoded value that each subclass converts to and from; it is stored in the Value
        /// element as Base64.
        /// </summary>
        protected Byte[] _valueBytes = new Byte[0];
        protected bool _locked = false;

        internal OemResourceItemBase()
        {}

        /// <summary>
        /// Expects Name and Locked attributes and Description and Value child elements, and throws
        /// NullReferenceException if one is missing. Description is Base64 of UTF-8 text, Value is
        /// Base64 of the subclass's bytes, and Locked must be text that Convert.ToBoolean accepts,
        /// such as True or False.
        /// </summary>
        internal OemResourceItemBase(XmlNode oemResourceItemNode)
        {
            _name = oemResourceItemNode.Attributes["Name"].InnerText;

            _locked = Convert.ToBoolean(oemResourceItemNode.Attributes["Locked"].InnerText);

            XmlNode descriptionNode = oemResourceItemNode.SelectSingleNode("Description");
            _description = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(descriptionNode.InnerText));

            XmlNode valueNode = oemResourceItemNode.SelectSingleNode("Value");
            _valueBytes = Convert.FromBase64String(valueNode.InnerText);
        }

        internal string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        internal bool Locked
        {
            get { return _locked; }
            set { _locked = value; }
        }

        internal string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Writes attributes onto an element the caller has already started, so it must run after
        /// WriteStartElement and before any content. It mirrors the XmlNode constructor and adds
        /// the Type attribute that GenerateResourceItem reads.
        /// </summary>
        internal virtual void Serialize(XmlTextWriter xmlTextWriter)
        {
            xmlTextWriter.WriteAttributeString("Type", this.ResourceTypeString);
            xmlTextWriter.WriteAttributeString("Name", _name);
            xmlTextWriter.WriteAttributeString("Locked", Convert.ToString(_locked));

            xmlTextWriter.WriteElementString("Description", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(_description)));

            xmlTextWriter.WriteElementString("Value", Convert.ToBase64String(_valueBytes));
        }

        /// <summary>
        /// Compares the Type attribute with each subclass's ResourceTypeString, taken from a
        /// throwaway instance. An unrecognised type returns null, and a missing Type attribute
        /// throws NullReferenceException.
        /// </summary>
        internal static OemResourceItemBase GenerateResourceItem(XmlNode oemResourceItemNode)
        {
            OemResourceItemBase ret = null;

            String resourceTypeString = oemResourceItemNode.Attributes["Type"].InnerText;

            if (resourceTypeString == new OemResourceItemString().ResourceTypeString)
                ret = new OemResourceItemString(oemResourceItemNode);
            else if (resourceTypeString == new OemResourceItemRichText().ResourceTypeString)
                ret = new OemResourceItemRichText(oemResourceItemNode);
            else if (resourceTypeString == new OemResourceItemImage().ResourceTypeString)
                ret = new OemResourceItemImage(oemResourceItemNode);
            else if (resourceTypeString == new OemResourceItemIcon().ResourceTypeString)
                ret = new OemResourceItemIcon(oemResourceItemNode);
            else if (resourceTypeString == new OemResourceItemInteger().ResourceTypeString)
                ret = new OemResourceItemInteger(oemResourceItemNode);

            return ret;
        }

        internal abstract object ResourceValueAsObject
        {
            get;
            set;
        }

        internal abstract string ResourceTypeString
        {
            get;
        }
    }

    internal class OemResourceItemIcon : OemResourceItemBase
    {
        internal OemResourceItemIcon()
        {}


        internal OemResourceItemIcon(XmlNode oemResourceItemNode) : base(oemResourceItemNode)
        {
        }

        /// <summary>
        /// Each get decodes a new Icon from the stored bytes, and the set stores the bytes that
        /// Icon.Save writes.
        /// </summary>
        internal System.Drawing.Icon ResourceValue
        {
            get
            {
                MemoryStream stream1 = new MemoryStream(_valueBytes);
                return new Icon(stream1);
            }
            set
            {
                MemoryStream stream1 = new MemoryStream();
                value.Save(stream1);
                _valueBytes = stream1.ToArray();
            }
        }
        internal override object ResourceValueAsObject
        {
            get { return ResourceValue; }
            set { ResourceValue = (Icon)value; }
        }

        internal override string ResourceTypeString
        {
            // Type strings are framework type names such as System.Drawing.Icon, and
            // GenerateResourceItem matches the stored Type attribute against them.
            get { return typeof(System.Drawing.Icon).ToString(); }
        }
    }

    internal class OemResourceItemImage : OemResourceItemBase
    {
        public OemResourceItemImage()
        {}

        internal OemResourceItemImage(XmlNode oemResourceItemNode) : base(oemResourceItemNode)
        {}

        internal System.Drawing.Image ResourceValue
        {
            get
            {
                // The binder admits only the Bitmap type name, so a payload naming any other type
                // fails with SerializationException.
                BinaryFormatter b1 = new BinaryFormatter();
                b1.Binder = new BitmapOnlyBinder();
                MemoryStream stream1 = new MemoryStream(_valueBytes);
                return (System.Drawing.Bitmap)b1.Deserialize(stream1);
            }

            set
            {
                BinaryFormatter b1 = new BinaryFormatter();
                MemoryStream stream1 = new MemoryStream();
                // Copying into a new Bitmap stores any Image subclass as a Bitmap, which is the
                // one type the getter's binder accepts.
                Bitmap img1 = new Bitmap(value);
                b1.Serialize(stream1, img1);
                _valueBytes = stream1.ToArray();
            }
        }

        internal override object ResourceValueAsObject
        {
            get { return ResourceValue; }
            set { ResourceValue = (Image)value; }
        }

        internal override string ResourceTypeString
        {
            get { return typeof(System.Drawing.Image).ToString(); }
        }

        /// <summary>
        /// Maps only Bitmap's full type name to a type and throws for every other name.
        /// </summary>
        private sealed class BitmapOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Bitmap).FullName)
                    return typeof(Bitmap);
                throw new SerializationException("Unexpected type in image resource: " + typeName);
            }
        }
    }

    internal class OemResourceItemInteger : OemResourceItemBase
    {
        internal OemResourceItemInteger()
        {}


        internal OemResourceItemInteger(XmlNode oemResourceItemNode) : base(oemResourceItemNode)
        {}

        internal int ResourceValue
        {
            get
            {
                // The value is kept as UTF-8 decimal text, so stored bytes that do not form a
                // valid Int32 make Convert.ToInt32 throw FormatException or OverflowException.
                string str1 = System.Text.Encoding.UTF8.GetString(_valueBytes);
                return Convert.ToInt32(str1);
            }

            set
            {
                string str1 = Convert.ToString(value);
                _valueBytes = System.Text.Encoding.UTF8.GetBytes(str1);
            }
        }

        internal override object ResourceValueAsObject
        {
            get { return ResourceValue; }
            // Convert.ToInt32 accepts any convertible value, such as a numeric string or a long,
            // not only a boxed int.
            set { ResourceValue = Convert.ToInt32(value); }
        }

        internal override string ResourceTypeString
        {
            get { return typeof(int).ToString(); }
        }
   }

    internal class OemResourceItemRichText : OemResourceItemBase
    {

        internal OemResourceItemRichText()
        {}

        internal OemResourceItemRichText(XmlNode oemResourceItemNode) : base(oemResourceItemNode)
        {}

        /// <summary>
        /// Rich text is stored as UTF-16 little-endian bytes, while OemResourceItemString uses
        /// UTF-8; both surface as string and are told apart only by their type strings.
        /// </summary>
        internal string ResourceValue
        {
            get { return System.Text.Encoding.Unicode.GetString(_valueBytes); }
            set { _valueBytes = System.Text.Encoding.Unicode.GetBytes(value); }
        }

        internal override object ResourceValueAsObject
        {
            get { return ResourceValue; }
            set { ResourceValue = (string)value; }
        }

        internal override string ResourceTypeString
        {
            // A fixed label instead of a framework type name, because this value is also a string
            // and must not match OemResourceItemString's System.String.
            get { return "System.String (RTF)"; }
        }
    }
    internal class OemResourceItemString : OemResourceItemBase
    {
        public OemResourceItemString()
        {}

        internal OemResourceItemString(XmlNode oemResourceItemNode) : base(oemResourceItemNode)
        {}

        internal string ResourceValue
        {
            get { return System.Text.Encoding.UTF8.GetString(_valueBytes); }
            set { _valueBytes = System.Text.Encoding.UTF8.GetBytes(value); }
        }

        internal override object ResourceValueAsObject
        {
            get { return ResourceValue; }
            set { ResourceValue = (string)value; }
        }

        internal override string ResourceTypeString
        {
            get { return typeof(string).ToString(); }
        }
    }
}
