using System;
using System.Xml.Serialization;
using VideoOS.Platform.Mobile.Utilities;
using VideoOS.Platform.Mobile.Common;

namespace VideoOS.Platform.SDK.Mobile.MetaChannel
{
    /// <summary>
    /// XML-serialised item of a view tree. Type is carried as the enum's Description text.
    /// </summary>
    public class ViewItem
    {
        // The XmlAttribute for the type of configuration item
        public const string TypeAttribute = "Type";
        // The XmlAttribute for the name of a configuration item
        public const string NameAttribute = "Name";
        // The XmlAttribute for the id of the configuration item
        public const string IdAttribute = "Id";
        // The XmlAttribute for the number of subelements in the configuration item
        public const string SubsCountAttribute = "SubsCount";
        // Is item valid
        public const string IsValidName = "IsValid";

		public enum ItemType
        {
            [Description("Folder")]
            Folder,
            [Description("View")]
            View,
            [Description("Camera")]
            Camera
        }
        private ItemType _type;

        [XmlAttribute(AttributeName = TypeAttribute)]
        public string Type
        {
            get
            {
                // Type goes out as the Description text, which must match what EnumConverter
                // accepts on read, or the value will not round-trip.
                return EnumsHelper.GetDescription(_type);
            }
            set
            {
                _type = EnumsHelper.EnumConverter<ItemType>(value);
            }
        }
        /// <summary>
        /// Ignored by the serializer, because Type already carries the same value as text.
        /// </summary>
        [XmlIgnore]
        public ItemType TypeItem
        {
            get
            {
                return _type;
            }
        }

        [XmlAttribute(AttributeName = NameAttribute)]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = IdAttribute)]
        public Guid ID { get; set; }

        /// <summary>
        /// The counts and sizes are kept as raw strings, exactly as they appear in the XML
        /// attributes.
        /// </summary>
        [XmlAttribute(AttributeName = SubsCountAttribute)]
        public string SubElementsCount { get; set; }

        [XmlAttribute(AttributeName = "SrcWidth")]
        public string SrcWidth { get; set; }

        [XmlAttribute(AttributeName = "SrcHeight")]
        public string SrcHeight { get; set; }

        [XmlAttribute(AttributeName = IsValidName)]
        public string IsValid { get; set; }

        public ViewItem()
        { 
        }
    }
}
