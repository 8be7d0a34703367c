/*
 * Holds the microphones of one recorder. They are built either from audiodevice XML elements or
 * from recorder info objects. Each microphone goes into a list, which fixes the enumeration order,
 * and into a Guid-keyed dictionary used for lookup. Add, Remove and AddRange each touch both
 * containers. The indexer returns null for an unknown id instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Collection of microphones
    /// </summary>
    public class MicrophoneCollection
    {
        /// <summary>
        /// Set only by the three populating constructors and passed to every Microphone they
        /// create; the parameterless constructor leaves it null.
        /// </summary>
        private ISystemInfo _systemInfo;
        // Loosely bound collection

        private List<IMicrophone> _list = new List<IMicrophone>();
        /// <summary>
        /// A repeated Guid overwrites the earlier entry here, while _list keeps both objects.
        /// </summary>
        private Dictionary<Guid, IMicrophone> _microphones = new Dictionary<Guid, IMicrophone>();

        internal MicrophoneCollection()
        {
        }
        /// <summary>
        /// Internal constructor
        /// </summary>
        internal MicrophoneCollection(ISystemInfo systemInfo, IRecorder recorder, XmlElement node)
        {
            // The descendant search matches audiodevice elements at any depth below node, not just
            // direct children. Each match must have guid and displayname children, because the
            // Microphone constructor reads them without checks.
            XmlNodeList nodeList = node.SelectNodes(".//audiodevice");
            _systemInfo = systemInfo;

            foreach (XmlElement element in nodeList)
            {
                Microphone microphone = new Microphone(_systemInfo, recorder, element);
                _list.Add(microphone);
                _microphones[microphone.Guid] = microphone;
            }
        }
        /// <summary>
        /// Internal constructor
        /// </summary>
        internal MicrophoneCollection(ISystemInfo systemInfo, IRecorder recorder, XmlDocument node)
        {
            // Same loop as the XmlElement overload. The path is evaluated against the whole
            // document, so every audiodevice anywhere in it is included.
            XmlNodeList nodeList = node.SelectNodes(".//audiodevice");
            _systemInfo = systemInfo;

            foreach (XmlElement element in nodeList)
            {
                Microphone microphone = new Microphone(_systemInfo, recorder, element);
                _list.Add(microphone);
                _microphones[microphone.Guid] = microphone;
            }
        }
        /// <summary>
        /// Internal constructor
        /// </summary>
        internal MicrophoneCollection(ISystemInfo systemInfo, IRecorder recorder, IRecorderInfo recorderInfo)
        {
            _systemInfo = systemInfo;

            // Microphones built here keep the recorder info and get positioning data, which the
            // XML-built ones leave null.
            foreach (IMicrophoneInfo microphoneInfo in recorderInfo.Microphones)
            {
                Microphone microphone = new Microphone(_systemInfo, recorder, microphoneInfo, recorderInfo);
                _list.Add(microphone);
                _microphones[microphone.Guid] = microphone;
            }
        }
        /// <summary>
        /// Access Microphone via dictionary access
        /// </summary>
        public IMicrophone this[Guid id]
        {
            get
            {
                // The ContainsKey check turns a missing id into a null result rather than a
                // KeyNotFoundException.
                if (_microphones.ContainsKey(id))
                    return _microphones[id];
                return null;
            }
        }
        /// <summary>
        /// Adds a microphone to the collection
        /// </summary>
        public void Add(IMicrophone item)
        {
            _list.Add(item);
            _microphones[item.Guid] = item;
        }
        internal void Remove(IMicrophone item)
        {
            _list.Remove(item);
            // List.Remove drops the first equal item, while the dictionary entry is removed by
            // Guid.
            _microphones.Remove(item.Guid);
        }
        internal void AddRange(MicrophoneCollection collection)
        {
            // A null collection is ignored. Items are appended in the source's enumeration order,
            // which foreach takes from its GetEnumerator.
            if (collection == null) return;

            foreach (IMicrophone item in collection)
            {
                _list.Add(item);
                _microphones[item.Guid] = item;
            }
        }
        internal bool ContainsKey(Guid id) { return _microphones.ContainsKey(id); }
        /// <summary>
        /// Foreach support
        /// </summary>
        /// <returns>Enumerator</returns>
        public System.Collections.Generic.IEnumerator<IMicrophone> GetEnumerator() { return _list.GetEnumerator(); }
    }
}
