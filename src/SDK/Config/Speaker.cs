using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Web; // for HttpUtility
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Utility;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Speaker built from an XML node, from an ISpeakerInfo, or from explicit values. Which
    /// constructor ran decides what ConnectionXml and SpeakerAccess can return.
    /// </summary>
    public class Speaker : ISpeaker, IDevice
    {
        protected ISystemInfo _systemInfo;
        ///<summary>
        ///This exposes the new instance of SDK based Speaker info
        ///</summary>
        protected ISpeakerInfo _speakerInfo;

        private XmlElement _node;
        private PositioningInformation _posInfo;
        protected SpeakerSecurity _speakerSecurity;

        /// <summary>
        /// Requires "guid" and "displayname" child elements; a missing one throws a
        /// NullReferenceException and a malformed guid throws a FormatException. Positioning
        /// information stays null on this path.
        /// </summary>
        internal Speaker(ISystemInfo systemInfo, IRecorder recorder, XmlElement node)
        {
            _systemInfo = systemInfo;

            _node = node;
            Recorder = recorder;
            Guid = new Guid(node["guid"].InnerText);
            Name = node["displayname"].InnerText;
            DBExportName = null;
        }

        /// <summary>
        /// Only this constructor fills positioning information from the GIS point and coverage
        /// values of the info object.
        /// </summary>
        internal Speaker(ISystemInfo systemInfo, IRecorder recorder, ISpeakerInfo speakerInfo)
        {
            _systemInfo = systemInfo;

            _speakerInfo = speakerInfo;
            Recorder = recorder;
            Guid = speakerInfo.DeviceId;
            Name = speakerInfo.Name;
            DBExportName = null;

            _posInfo = new PositioningInformation(speakerInfo.GisPoint, speakerInfo.CoverageDirection, speakerInfo.CoverageDepth, speakerInfo.CoverageFieldOfView);
        }

        ///<summary>
        /// This constructor should be used by all other implementations of the IRecorder interface
        /// </summary>
        /// <param name="systemInfo">Reference to the system information interface. For such an implementation of the IRecorder interface, this parameter cannot be null</param>
        /// <param name="recorder">Reference to the IRecorder interface instance. This parameter cannot be null, since its specified in the constructor.</param>
        /// <param name="guid">Globally unique id of the device, which will be same across all the VMSes</param> 
        /// <param name="name">Unique name of the device</param>
        ///<param name="dbExportName">For such devices, this parameter can be the path name of the device.</param>
        protected Speaker(ISystemInfo systemInfo, IRecorder recorder, Guid guid, string name, string dbExportName)
        {
            // Neither a node nor an info object is kept here, so ConnectionXml returns null for
            // speakers made this way.
            _systemInfo = systemInfo;
            Recorder = recorder;
            Guid = guid;
            Name = name;
            DBExportName = dbExportName;
        }

        /// <summary>
        /// An instance with all information about the system this speaker belongs to
        /// </summary>
        public ISystemInfo SystemInfo
        {
            get { return _systemInfo; }
        }

        public Guid Guid { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Returns True if the speaker is disabled.
        /// </summary>
        public bool Disabled { get; set; }

        public IRecorder Recorder { get; set; }

        /// <summary>
        /// Not for general use.  For directly accessing database files.
        /// </summary>
        public string DBExportName { get; private set; }

        /// <summary>
        /// Gets the GIS point if one exists in the configuration, otherwise it returns NaN in PositioningInfo.Position.
        /// </summary>
        //GIS  
        public PositioningInformation PositioningInformation
        {
            get { return _posInfo; }
        }

        ///<summary>
        /// Ask the Recorder/VMS if this speaker supports the different types of sequences of data (like video sequences).
        /// Note that actual data may not be available in this sequence. 
        ///</summary>
        ///<returns>The sequence types for which this speaker supports channels of data.</returns>
        public Proxy.RecorderServices.SequenceType[] GetSequenceTypes()
        {
            return Recorder.GetSequenceTypes(Guid);
        }

        ///<summary>
        ///Find the sequences that surrounds the specified DateTime.
        ///The operation may take some time and should be considered a search after a sequence that match the criterias.
        ///The request does not specify anything about the method to search. An alternative could be to send the request to the Recorder and look in the Sequence Index database.
        ///In the second scenario the method should be almost immediate for a seldom played back speaker.
        ///Whether this speaker contain sequences depends on the retention policies of the Archive Storage the Recorder uses.
        ///If this speaker does have sequences, the call should return at least one.
        ///No more than maxTimeBefore time and maxCountBefore sequences before centerTime is included, and no more 
        ///than maxTimeAfter time and maxCountAfter sequences after centerTime is included.
        ///If the select speaker has any sequences during the interval the method should always return at least one sequence.
        ///</summary>
        ///<param name="centerTime">Most sequences in the result should be near this DateTime. If there is a sequence in the specified DateTime that will definetly be one in the result.</param>
        ///<param name="maxTimeBefore">The duration before centerTime to look for sequences.</param>
        ///<param name="maxCountBefore">The maximum number of sequences to send before centerTime.</param>
        ///<param name="maxTimeAfter">The duration after centerTime to look for sequences.</param>
        ///<param name="maxCountAfter">The maximum number of sequences to send after centerTime.</param>
        ///<param name="sequenceType">The type of sequences. The valid types for speaker can be found in RecorderServices.SequenceType namespace.</param>
        ///<returns>The sequences that make up the time interval. The resulting sequences will be ordered from start time, 
        ///but the start time of one sequence is not necessarily the same as the end time of the previous sequence.
        ///</returns>
        public SequenceCollection GetSequenceAtTimeMinutes(DateTime centerTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid sequenceType)
        {
            return Recorder.GetSequenceAtTimeMinutes(Guid, centerTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, sequenceType);
        }

        /// <summary>
        /// A connection string that can be used when setting up the database audio layer. 
        /// Internal use! Not intended as a public part of any API. Subject to change in any release without notice, breaking any usage.
        /// </summary>
        public virtual string ConnectionXml
        {
            get
            {
                // The node branch wins over the info branch. A connect parameter is written into
                // the existing "connectparam" child on every read, so the returned XML always
                // carries the current token.
                if (_node != null)
                {
                    // When the element is absent, the one created here is never attached to the
                    // node, so the returned OuterXml has no connect parameter in that case.
                    XmlElement cp = _node["connectparam"];
                    if (cp == null)
                        cp = _node.OwnerDocument.CreateElement("connectparam");
                    // The token is URL-encoded so that '&' or '=' inside it cannot split the
                    // query-style "id=...&connectiontoken=..." pair.
                    cp.InnerText = string.Format("id={0}&connectiontoken={1}", this.Guid.ToString(),
                        HttpUtility.UrlEncode(_systemInfo.Token));
                    return _node.OuterXml;
                }
                
                
                // Built fresh on every read, because the token can change between calls.
                if (_speakerInfo != null)
                {
                    XmlDocument xmldoc = BuildSpeakerConfigurationXml(_systemInfo.Token);
                    return xmldoc.OuterXml;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the configuration for this speaker. This has the exact same content as the property ConnectionXml, but in a XmlDocument form.
        /// </summary>
        public virtual XmlDocument ConfigurationXml()
        {
            // Unlike ConnectionXml, this ignores the node and always builds from the properties.
            // With no info object the user rights fall back to "yes" for both.
            return BuildSpeakerConfigurationXml(_systemInfo.Token);
        }

        ///<summary>
        ///Defines which user role and which security settings the user has for this speaker.
        ///</summary>
        public SpeakerSecurity SpeakerAccess
        {
            get
            {
                // Built lazily once and cached; later reads return the same instance even if the
                // node or the info object changes.
                if (_speakerSecurity != null)
                    return _speakerSecurity;
                
                // With neither a node nor an info object, the info branch dereferences null and
                // throws.
                if (_node != null)
                    _speakerSecurity = new SpeakerSecurity(_node);
                else
                    _speakerSecurity = new SpeakerSecurity(_speakerInfo.SpeakerSecurity);
                
                return _speakerSecurity;
            }
        }

        #region Speaker private methods

        /// <summary>
        /// Writes an "audiodevice" document into memory, then reloads it as an XmlDocument. The
        /// Flush and the reset to position 0 must both happen before Load, or Load reads a
        /// truncated or empty stream.
        /// </summary>
        private XmlDocument BuildSpeakerConfigurationXml(string securityToken)
        {
            // Create memory stream for building up content
            MemoryStream memoryStream = new MemoryStream();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
            xmlTextWriter.WriteStartDocument(true);

            // Write start element
            xmlTextWriter.WriteStartElement("audiodevice");

            // Write all elements with content
            xmlTextWriter.WriteElementString("guid", Guid.ToString());
            xmlTextWriter.WriteElementString("displayname", Name);
            // Requires a Recorder with a ServerId; a null one throws here.
            xmlTextWriter.WriteElementString("hostname", this.Recorder.ServerId.ServerHostname);
            xmlTextWriter.WriteElementString("port", this.Recorder.ServerId.Serverport.ToString());
            xmlTextWriter.WriteElementString("connectparam", string.Format("id={0}&connectiontoken={1}", this.Guid.ToString(),
                HttpUtility.UrlEncode(securityToken)));

            xmlTextWriter.WriteStartElement("userrights");
            // The explicit permissions are used only when the info object has security data;
            // otherwise both rights default to "yes".
            if (_speakerInfo != null && _speakerInfo.SpeakerSecurity != null)
            {
                xmlTextWriter.WriteElementString("live", _speakerInfo.SpeakerSecurity.Live ? "yes" : "no");
                xmlTextWriter.WriteElementString("browse", _speakerInfo.SpeakerSecurity.Browse ? "yes" : "no");
            }
            else
            {
                // default value
                xmlTextWriter.WriteElementString("live", "yes");
                xmlTextWriter.WriteElementString("browse", "yes");
            }
            xmlTextWriter.WriteEndElement();

            // Write end element
            xmlTextWriter.WriteEndElement();

            // End the document
            xmlTextWriter.WriteEndDocument();

            // Flush, to empty memorystream buffer (to make sure stream misses nothing) 
            xmlTextWriter.Flush();

            // Reset position to start of stream
            memoryStream.Position = 0;

            // Initialize xml document with content from memory stream
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(memoryStream);
            return xmlDoc;
        }
        #endregion
    }

    /// <summary>
    /// Keeps insertion order in a list and lookup by guid in a dictionary. Both must be updated
    /// together.
    /// </summary>
    public class SpeakerCollection
    {
        private ISystemInfo _systemInfo;
        private readonly System.Collections.Generic.List<Speaker> _list = new System.Collections.Generic.List<Speaker>();

        readonly System.Collections.Generic.Dictionary<Guid, Speaker> _speakers = new System.Collections.Generic.Dictionary<Guid, Speaker>();

        internal SpeakerCollection()
        {
        }

        internal SpeakerCollection(ISystemInfo systemInfo, IRecorder recorder,
                                XmlElement node)
        {
            _systemInfo = systemInfo;

            // Searches all descendant speakerdevice elements, not only direct children. A repeated
            // guid keeps the first occurrence.
            XmlNodeList audiodevList = node.SelectNodes(".//speakerdevice");
            foreach (XmlElement cam in audiodevList)
            {
                Speaker adev = new Speaker(_systemInfo, recorder, cam);
                // Keeps the first speaker seen for a guid. Later duplicates are dropped from both
                // the list and the map.
                if (!_speakers.ContainsKey(adev.Guid))
                {
                    _list.Add(adev);
                    _speakers[adev.Guid] = adev;
                }
            }
        }

        internal SpeakerCollection(ISystemInfo systemInfo, IRecorder recorder, IRecorderInfo recorderInfo)
        {
            _systemInfo = systemInfo;

            foreach (ISpeakerInfo speaker in recorderInfo.Speakers)
            {
                Speaker adev = new Speaker(_systemInfo, recorder, speaker);
                if (!_speakers.ContainsKey(adev.Guid))
                {
                    _list.Add(adev);
                    _speakers[adev.Guid] = adev;
                }
            }
        }

        /// <summary>
        /// Removes by reference from the list but by guid from the map.
        /// </summary>
        internal void Remove(Speaker item)
        {
            _list.Remove(item);
            _speakers.Remove(item.Guid);
        }

        ///<summary>
        ///Find the speaker with the specified guid
        ///</summary>
        ///<returns>The speaker object if found in the collection, otherwise null is returned.</returns>
        public Speaker this[Guid id]
        {
            get
            {
                // Returns null rather than throwing for an unknown guid.
                if (_speakers.ContainsKey(id))
                    return _speakers[id];
                return null;
            }
        }

        internal bool ContainsKey(Guid id)
        {
            return _speakers.ContainsKey(id);
        }

        /// <summary>
        /// Does not check for duplicates. Adding an existing guid appends a second list entry and
        /// replaces the dictionary entry, so enumeration and lookup can disagree.
        /// </summary>
        internal void Add(Speaker obj)
        {
            _list.Add(obj);
            _speakers[obj.Guid] = obj;
        }

        /// <summary>
        /// Same duplicate behaviour as Add; a null collection is ignored.
        /// </summary>
        internal void AddRange(SpeakerCollection collection)
        {
            if (collection == null)
                return;
            foreach (Speaker spkr in collection)
            {
                _list.Add(spkr);
                _speakers[spkr.Guid] = spkr;
            }
        }

        /// <summary>
        /// Enumerates in insertion order, including any duplicate added through Add or AddRange.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Speaker> GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
