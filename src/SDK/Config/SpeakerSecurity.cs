/*
 * Holds speaker user rights. The XML constructor reads the common rights through the base class,
 * adds Speak from a userrights child, and ties export and sequence access to Browse. The other
 * constructor takes an existing rights object as given.
 */
using System.Xml;

namespace VideoOS.Platform.SDK.Config
{
    public class SpeakerSecurity : DeviceSecurity<Interface.ISpeakerSecurityInfo, Proxy.Server.SpeakerSecurityInfo>
    {
        public bool Speak
        {
            get { return _deviceSecurityInfo.Speak; }
        }

        internal SpeakerSecurity(XmlElement speakerNode)
            : base(speakerNode)
        {
            XmlNode userrights = speakerNode.SelectSingleNode("userrights");
            // When there is no userrights element, Speak keeps whatever value the base constructor
            // left.
            if (userrights != null)
                _deviceSecurityInfo.Speak = IsYes(userrights["speak"]);

            _deviceSecurityInfo.ExportDatabase = Browse;
            _deviceSecurityInfo.GetSequences = Browse;
        }

        internal SpeakerSecurity(Interface.ISpeakerSecurityInfo speakerSecurity)
            : base(speakerSecurity)
        {
        }
    }
}
