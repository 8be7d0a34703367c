/*
 * Defines the XML shape of one meta-channel message: a Communication root holding a ConnectionId
 * element and one flat Command element per list entry, with no wrapper element around them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VideoOS.Platform.Mobile.MetaChannel
{
    [XmlRoot(ElementName="Communication")]
    public class CommunicationEntry
    {
        public const string ConnectionIdXmlNode = "ConnectionId";         
        public const string CommandsXmlNode = "Command";

        [XmlElement(ElementName = ConnectionIdXmlNode, DataType = "string")]
        public string ConnectionID { get; set; }

        [XmlElement(ElementName = CommandsXmlNode)]
        public List<Command> Commands { get; set; }

        public CommunicationEntry()
        {
            // Starting with an empty list means a new entry, or one deserialized with no Command
            // elements, has an empty Commands list rather than null.
            Commands = new List<Command>();
        }
    }
}
