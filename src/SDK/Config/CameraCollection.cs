/*
 * Holds cameras keyed by their Guid, built from camera elements in an XML element or document,
 * from recorder info, or added one at a time. Each builder wraps its input in a CameraOnServer and
 * stores it under that camera's Guid, so a later camera with the same Guid replaces an earlier
 * one. AddRange merges another collection by the same rule.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A dictionary of the cameras on the Recording Server.
    /// </summary>
    public class CameraCollection
    {
        private Dictionary<Guid, ICamera> _cameras = new Dictionary<Guid, ICamera>();

        internal CameraCollection() { }

        internal CameraCollection(ISystemInfo systemInfo, IRecorder recorder, XmlElement node)
        {
            // The XPath matches camera elements at any depth below the given node, not only its
            // direct children.
            var nodes = node.SelectNodes(".//camera");
            if (nodes != null)
            {
                foreach (XmlElement item in nodes)
                {
                    ICamera camera = new CameraOnServer(systemInfo, recorder, item);
                    _cameras[camera.Guid] = camera;
                }
            }
        }

        internal CameraCollection(ISystemInfo systemInfo, IRecorder recorder, XmlDocument doc)
        {
            // Same search as the element constructor, but across the whole document.
            var nodes = doc.SelectNodes(".//camera");
            if (nodes != null)
            {
                foreach (XmlElement item in nodes)
                {
                    ICamera camera = new CameraOnServer(systemInfo, recorder, item);
                    _cameras[camera.Guid] = camera;
                }
            }
        }

        internal CameraCollection(ISystemInfo systemInfo, IRecorder recorder, VideoOS.Platform.SDK.Interface.IRecorderInfo recorderInfo)
        {
            foreach (VideoOS.Platform.SDK.Interface.ICameraInfo cameraInfo in recorderInfo.Cameras)
            {
                ICamera camera = new CameraOnServer(systemInfo, recorder, cameraInfo);
                _cameras[camera.Guid] = camera;
            }
        }

        internal void Remove(ICamera item)
        {
            // Removing a Guid that is not present leaves the collection unchanged.
            _cameras.Remove(item.Guid);
        }

        /// <summary>
        /// Gets the <see cref="ICamera"/> with the specified id.
        /// </summary>
        public ICamera this[Guid id] => _cameras[id];

        /// <summary>
        /// Adds the specified camera to the collection.
        /// </summary>
        public void Add(ICamera camera)
        {
            // Assigning through the indexer rather than calling Dictionary.Add means a duplicate
            // Guid overwrites the stored camera instead of throwing.
            _cameras[camera.Guid] = camera;
        }

        internal void AddRange(CameraCollection collection)
        {
            if (collection == null)
                return;
            // This foreach compiles against the public GetEnumerator method, because the class
            // implements no enumerable interface.
            foreach (ICamera camera in collection)
                _cameras[camera.Guid] = camera;
        }

        internal bool ContainsKey(Guid guid)
        {
            return _cameras.ContainsKey(guid);
        }

        /// <summary>
        /// Gets an IEnumerator of ICameras
        /// </summary>
        public IEnumerator<ICamera> GetEnumerator()
        {
            // Yields only the stored cameras; the Guid keys are not exposed.
            return _cameras.Values.GetEnumerator();
        }
    }
}
