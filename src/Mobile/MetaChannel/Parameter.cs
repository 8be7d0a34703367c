using System.Xml.Serialization;

namespace VideoOS.Platform.Mobile.MetaChannel
{
    /// <summary>
    /// Class describing parameters sent (input) or to be retirieved (output).
    /// NOTE: Private members are parameters format description
    /// </summary>
    public class Parameter
    {
        #region Data

        #region Parameter Names
        // Several private members
        private const string ParamNameXmlNode = "Name";
        /// <summary>
        /// Part of the wire format; renaming the XML attribute breaks existing peers.
        /// </summary>
        private const string ParamValueXmlNode = "Value";
        #endregion Parameter Names

        #region Serializace params
        /// <summary>
        /// Gets or sets name of the parameter
        /// </summary>
        [XmlAttribute(AttributeName = ParamNameXmlNode, DataType = "string")]
        public string ParamName { get; set; }

        /// <summary>
        /// Gets or sets value of the parameter.
        /// </summary>
        [XmlAttribute(AttributeName = ParamValueXmlNode, DataType = "string")]
        public string ParamValue { get; set; }

        /// <summary>
        /// Random data - for future extension.
        /// </summary>
        [XmlText]
        public string Optional { get; set; }
        #endregion Serializace params
        #endregion //Data

        /// <summary>
        /// Empty constructor needed do to serialization technology
        /// </summary>
        public Parameter()
        {
        }

        /// <summary>
        /// Good constructor to init parameter with name and value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public Parameter(string name, string value)
        {
            // Optional is left null, so the Param element is written with attributes and no text.
            ParamName = name;
            ParamValue = value;
        }
    }
}
