using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Recorder collection
    /// </summary>
    public class RecorderCollection : IList<IRecorder>
    {
        /// <summary>
        /// Recorders are kept twice: _list keeps order for index access and enumeration, and
        /// _recorders gives lookup by Guid. Both must always be updated together.
        /// </summary>
        private ISystemInfo _systemInfo;
        private List<IRecorder> _list = new List<IRecorder>();
        private Dictionary<Guid, IRecorder> _recorders = new Dictionary<Guid, IRecorder>();

        internal RecorderCollection()
        {
        }
        internal RecorderCollection(ISystemInfo systemInfo)
        {
            _systemInfo = systemInfo;
            // Without configuration info, the collection starts empty.
            if (_systemInfo.ConfigurationInfo != null)
                CreateRecorderCollection();
        }

        /// <summary>
        /// Recorders from the XML are added after those from the configuration info. A recorder
        /// whose Guid is already present replaces the earlier one, which is removed from the list
        /// and added again at the end.
        /// </summary>
        internal RecorderCollection(ISystemInfo systemInfo, XmlElement node)
            : this(systemInfo)
        {
            XmlNodeList recorderNodes = node.SelectNodes("engines/engine");
            foreach (XmlElement e in recorderNodes)
            {
                IRecorder recorder = new Recorder(_systemInfo, e);
                // Remove matches by reference, so only the stored instance is taken out of _list.
                // This keeps _list free of duplicate Guids.
                if (_recorders.ContainsKey(recorder.Guid))
                    _list.Remove(_recorders[recorder.Guid]);
                _list.Add(recorder);
                _recorders[recorder.Guid] = recorder;
            }
        }

        internal void CreateRecorderCollection()
        {
            foreach (IRecorderInfo set in _systemInfo.ConfigurationInfo.Recorders)
            {
                IRecorder recorder = new Recorder(_systemInfo, set);
                if (_recorders.ContainsKey(recorder.Guid))
                    _list.Remove(_recorders[recorder.Guid]);
                _list.Add(recorder);
                _recorders[recorder.Guid] = recorder;
            }
        }

        /// <summary>
        /// Determines the index of a specific item in the System.Collections.Generic.IList&lt;T&gt;.
        /// </summary>
        /// <param name="item">The object to locate in the System.Collections.Generic.IList&lt;T&gt;.</param>
        /// <returns>The index of item if found in the list; otherwise, -1.</returns>
        public int IndexOf(IRecorder item) { return _list.IndexOf(item); }
        /// <summary>
        /// Inserts an item to the System.Collections.Generic.IList&lt;T&gt; at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="item">The object to insert into the System.Collections.Generic.IList&lt;T&gt;.</param>
        void IList<IRecorder>.Insert(int index, IRecorder item) { throw new NotSupportedException(); }
        /// <summary>
        /// Removes the System.Collections.Generic.IList&lt;T&gt; item at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        void IList<IRecorder>.RemoveAt(int index) { throw new NotSupportedException(); }

        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the element to get or set.</param>
        public IRecorder this[int index]
        {
            get { return _list[index]; }
            // The collection can only change through Add and the internal builders, so setting by
            // index is rejected.
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="guid">The identifier of the element to get</param>
        public IRecorder this[Guid guid]
        {
            get
            {
                if (_recorders.ContainsKey(guid))
                    return _recorders[guid];
                // An unknown Guid is logged and returns null instead of throwing, so callers must
                // check for null.
                EnvironmentManager.Instance.Log(true, "RecorderCollection", "Unknown recorder Guid: " + guid);
                return null;
            }
        }

        internal bool ContainsKey(Guid guid)
        {
            return _recorders.ContainsKey(guid);
        }

        /// <summary>
        /// Adds a recorder to the collection.
        /// </summary>
        /// <param name="recorder">The recorder to add.</param>
        public void Add(IRecorder recorder)
        {
            // Unlike the builders, Add does not remove an earlier recorder with the same Guid. The
            // old one stays in _list while the dictionary points to the new one, so Count and
            // lookup by Guid can disagree.
            _list.Add(recorder);
            _recorders[recorder.Guid] = recorder;
        }

        /// <summary>
        /// Removes all items from the System.Collections.Generic.ICollection&lt;T&gt;.
        /// </summary>
        void ICollection<IRecorder>.Clear() { throw new NotSupportedException(); }
        /// <summary>
        /// Determines whether the System.Collections.Generic.ICollection&lt;T&gt; contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the System.Collections.Generic.ICollection&lt;T&gt;.</param>
        /// <returns>true if item is found in the System.Collections.Generic.ICollection&lt;T&gt;; otherwise, false.</returns>
        public bool Contains(IRecorder item) { return _list.Contains(item); }
        /// <summary>
        /// Copies the elements of the System.Collections.Generic.ICollection&lt;T&gt; to an System.Array, 
        /// starting at a particular index.
        /// </summary>
        /// <param name="array">The one-dimensional System.Array that is the destination of the elements copied 
        /// from System.Collections.Generic.ICollection&lt;T&gt;. The System.Array must have zero-based indexing.</param>
        /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
        void ICollection<IRecorder>.CopyTo(IRecorder[] array, int arrayIndex) { _list.CopyTo(array, arrayIndex);  }
        /// <summary>
        /// Gets the number of elements contained in the System.Collections.Generic.ICollection&lt;T&gt;.
        /// </summary>
        public int Count { get { return _list.Count; } }
        /// <summary>
        /// Gets a value indicating whether the System.Collections.Generic.ICollection&lt;T&gt; 
        /// is read-only.
        /// </summary>
        bool ICollection<IRecorder>.IsReadOnly { get { return true; } }
        /// <summary>
        /// Removes the first occurrence of a specific object from the System.Collections.Generic.ICollection&lt;T&gt;.
        /// </summary>
        /// <param name="item">The object to remove from the System.Collections.Generic.ICollection&lt;T&gt;.</param>
        /// <returns>true if item was successfully removed from the System.Collections.Generic.ICollection&lt;T&gt;; 
        /// otherwise, false. This method also returns false if item is not found in the original System.Collections.Generic.ICollection&lt;T&gt;.</returns>
        bool ICollection<IRecorder>.Remove(IRecorder item) { throw new NotSupportedException(); }
        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IRecorder> GetEnumerator() { return _list.GetEnumerator(); }
        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }
}
