using System;
using System.Xml;
using VideoOS.Platform.SDK.Interface;
using ms = VideoOS.Platform.SDK.Proxy.Server;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Configuration object - Microphone; do not mix this up to be MediaElement.
    /// </summary>
    public class Microphone : IMicrophone, IDevice
    {
        XmlElement _node;
        private ISystemInfo _systemInfo = null;
        private IMicrophoneInfo _microphoneInfo = null;
        private IRecorderInfo _recorderInfo = null;
        private PositioningInformation _posInfo = null;
        private MicrophoneSecurity _micSecurity;
        /// <summary>
        /// Constructor
        /// </summary>
        internal Microphone(ISystemInfo systemInfo, IRecorder recorder, XmlElement node)
        {
            _systemInfo = systemInfo;
            _node = node;

            Recorder = recorder;
            // Throws if the node lacks a guid element or its text is not a valid Guid.
            Guid= new Guid(node["guid"].InnerText);
            Name = node["displayname"].InnerText;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        internal Microphone(ISystemInfo systemInfo, IRecorder recorder, IMicrophoneInfo microphoneInfo, IRecorderInfo recorderInfo)
        {
            _systemInfo = systemInfo;
            Recorder = recorder;
            _microphoneInfo = microphoneInfo;
            _recorderInfo = recorderInfo;
            Guid = microphoneInfo.DeviceId;
            Name = microphoneInfo.Name;
            // Positioning information exists only for microphones built from IMicrophoneInfo; for
            // XML-built ones it stays null.
            _posInfo = new PositioningInformation(microphoneInfo.GisPoint, microphoneInfo.CoverageDirection, microphoneInfo.CoverageDepth, microphoneInfo.CoverageFieldOfView);
        }
        ///<inheritdoc cref="IMicrophone"/>
        public ISystemInfo SystemInfo { get => _systemInfo; }
        ///<summary>Unique identifier</summary> 
        public Guid Guid { get; set; }
        ///<summary>Used in log entries and other places e.g.: Mic083 corner east</summary>
        public string Name { get; set; }
        ///<inheritdoc cref="ICameraOrMicrophone"/> 
        public bool Disabled { get; set; }

        /// <summary>
        /// Recorder owning this microphone 
        /// </summary>
        public IRecorder Recorder { get; set; }
        ///<summary>
        ///Field used when microphone is exported to database.
        ///</summary>
        public string DBExportName => null;
        /// <summary>
        /// Positioning information for the microphone
        /// </summary>
        public PositioningInformation PositioningInformation => _posInfo;

        /// <summary>
        /// URL for connecting to Recorder Server
        /// </summary>
        public string HostName => Recorder.ServerId.ServerHostname;

        /// <summary>
        /// Port for connecting to Recorder Server
        /// </summary>
        public int Port => Recorder.ServerId.Serverport;

        /// <summary>
        /// Microphone connection XML including Guid, Name, HostName and Port
        /// </summary>
        public string ConnectionXml
        {
            get
            {
                // The XML node takes precedence; its connectparam element is created if absent and
                // overwritten on every read, which changes the stored node itself.
                if (_node != null)
                {
                    XmlElement element = _node["connectparam"];
                    if (element == null)
                    {
                        element = _node.OwnerDocument.CreateElement("connectparam");
                        _node.AppendChild(element);
                    }
                    // The token is URL-encoded because it is embedded as a query-style parameter
                    // value.
                    element.InnerText = $"id={Guid}&connectiontoken={System.Web.HttpUtility.UrlEncode(_systemInfo.Token)}";
                    return _node.OuterXml;
                }
                else if (_microphoneInfo != null)
                {
                    XmlDocument doc = BuildMicrophoneConfigurationXml(_systemInfo.Token);
                    return doc.OuterXml;
                }
                // Null only when neither a node nor microphone info was supplied.
                return null;
            }
        }
        /// <summary>
        /// Get the microphone configuration XML including Guid, Name, HostName and Port
        /// </summary>
        /// <returns>XML as described above.</returns>
        public XmlDocument ConfigurationXml() => BuildMicrophoneConfigurationXml(_systemInfo.Token);
        ///<inheritdoc cref="IMicrophone"/>
        public MicrophoneSecurity MicrophoneAccess
        {
            get
            {
                // Security is computed once and cached for the object's lifetime.
                if (_micSecurity != null) return _micSecurity;
                if (_node != null)
                    _micSecurity = new MicrophoneSecurity(_node);
                else _micSecurity = new MicrophoneSecurity(_microphoneInfo.MicrophoneSecurity);
                return _micSecurity;
            }
        }

        ///<summary>
        /// Get the sequences types available for the microphone.
        /// </summary>
        ///<returns>List of sequence activities available for the microphone</returns>

        public Proxy.RecorderServices.SequenceType[] GetSequenceTypes()
        {
            return Recorder.GetSequenceTypes(Guid);
        }
        /// <summary>
        /// Gets sequences around a center time based on sequence type and maxTime, maxCount limitations. Sequence types must be supported for microphone.
        /// </summary>
        /// <param name="centerTime">the center time to calculate sequences around.</param>
        /// <param name="maxTimeBefore">max time for sequences before centerTime; reported in local time (which is usually UTC)</param>
        /// <param name="maxCountBefore">max count for sequences before centerTime</param>
        /// <param name="maxTimeAfter">max time for sequences after centerTime; reported in local time (which is usually UTC) </param>
        /// <param name="maxCountAfter">max count for sequences after centerTime </param>
        /// <param name="sequenceType">the sequencetype to search for. This can be created by the RecorderServices.SequenceType constructor</param>
        /// <returns>A collection of sequences</returns>
        public SequenceCollection GetSequenceAtTimeMinutes(DateTime centerTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid sequenceType)
        {
            return Recorder.GetSequenceAtTimeMinutes(Guid, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, sequenceType);
        }

        private XmlDocument BuildMicrophoneConfigurationXml(string securityToken)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
            // Standalone is written as true in the XML declaration.
            writer.WriteStartDocument(true);
            writer.WriteStartElement("audiodevice");

            writer.WriteElementString("guid", Guid.ToString());
            writer.WriteElementString("displayname", Name);
            writer.WriteElementString("hostname", HostName);
            writer.WriteElementString("port", Port.ToString());
            writer.WriteElementString("connectparam", $"id={Guid}&connectiontoken={System.Web.HttpUtility.UrlEncode(securityToken)}");
            writer.WriteStartElement("userrights");
            // Without security information both rights default to "yes".
            if (_microphoneInfo != null && _microphoneInfo.MicrophoneSecurity != null)
            {
                writer.WriteElementString("live", _microphoneInfo.MicrophoneSecurity.Live ? "yes" : "no");
                writer.WriteElementString("browse", _microphoneInfo.MicrophoneSecurity.Browse ? "yes" : "no");
            }
            else
            {
                writer.WriteElementString("live", "yes");
                writer.WriteElementString("browse", "yes");
            }

            writer.WriteEndElement(); // userrights

            writer.WriteEndElement(); // audiodevice
            writer.WriteEndDocument();
            writer.Flush();
            // The stream is rewound after flushing so the document loads from the start.
            ms.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(ms);
            return doc;

        }
    }
}
