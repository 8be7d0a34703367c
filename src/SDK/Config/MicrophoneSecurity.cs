/*
 * Wraps microphone access rights, built either from an XML node or from an existing security info
 * object; only the XML path makes export and sequence rights follow Browse.
 */
using System.Xml;

using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.Server;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Security settings for a microphone in the VMS.
    /// </summary>
    public class MicrophoneSecurity : DeviceSecurity<IMicrophoneSecurityInfo, MicrophoneSecurityInfo>
    {
        internal MicrophoneSecurity(XmlElement microphoneNode) : base(microphoneNode)
        {
            // Export and sequence access are copied from the Browse right, so a node that grants
            // browsing also grants both.
            _deviceSecurityInfo.ExportDatabase = Browse;
            _deviceSecurityInfo.GetSequences = Browse;
        }

        internal MicrophoneSecurity(IMicrophoneSecurityInfo microphoneSecurity) : base(microphoneSecurity)
        {
            
        }
    }
}
