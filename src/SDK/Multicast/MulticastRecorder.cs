/*
 * Tracks the multicast devices requested under one recorder id, together with each IRecorder
 * instance that registered them and which device ids each instance asked for. RegisterDevice
 * creates a MulticastDevice on first use and calls its Register to hand back stream address, SSRC
 * and privacy mask values, while SetDeviceInfo overwrites those values on an existing device.
 * StartDevices, KeepAliveDevices and StopDevices each walk every device under the shared lock and
 * return only the devices whose own call returned true. StopDevices removes stopped devices and
 * drops a recorder instance once its device list is empty, which is what IsEmpty and Recorder
 * reflect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.SDK.Config;

namespace VideoOS.Platform.SDK.Multicast
{
    internal class MulticastRecorder
    {
        private Guid _guid;

        private Dictionary<Guid, MulticastDevice> _multicastDeviceCollection = new Dictionary<Guid, MulticastDevice>();

        /// <summary>
        /// Keyed by recorder.Instance; an entry stays here until StopDevices empties that
        /// instance's list in _allRecorderDevices.
        /// </summary>
        private Dictionary<Guid, IRecorder> _allRecorderInstances = new Dictionary<Guid, IRecorder>();
        /// <summary>
        /// Each list holds no duplicates, because RegisterDevice checks Contains before adding.
        /// </summary>
        private Dictionary<Guid, List<Guid>> _allRecorderDevices = new Dictionary<Guid, List<Guid>>(); 


        private object _lockObject = new object();


        public MulticastRecorder(Guid recorderId)
        {
            _guid = recorderId;
        }

        public Guid Guid
        {
            get
            {
                return _guid;
            }
        }

        /// <summary>
        /// Returns whichever instance the dictionary yields first, as Dictionary enumeration order
        /// is unspecified, or null when no instance is registered.
        /// </summary>
        public IRecorder Recorder => _allRecorderInstances.Values.FirstOrDefault();

        /// <summary>
        /// Looks only at recorder instances, so it can be true while devices remain in
        /// _multicastDeviceCollection.
        /// </summary>
        public bool IsEmpty
        {
            get { return (_allRecorderInstances.Count == 0); }
        }

        /// <summary>
        /// The collection and list steps only add missing entries, so registering the same device
        /// from the same recorder twice adds nothing new, but the device's Register is still called
        /// on every call.
        /// </summary>
        public void RegisterDevice(IRecorder recorder, Guid deviceId, out string ipAddress, out int port, out int ssrc, out string privacyMask, out int privacyMaskVersion)
        {
            lock (_lockObject)
            {
                if (!_multicastDeviceCollection.ContainsKey(deviceId))
                {
                    MulticastDevice multicastDevice = new MulticastDevice(deviceId);
                    _multicastDeviceCollection[deviceId] = multicastDevice;
                }

                if (!_allRecorderInstances.ContainsKey(recorder.Instance))
                    _allRecorderInstances[recorder.Instance] = recorder;
                if (!_allRecorderDevices.ContainsKey(recorder.Instance))
                    _allRecorderDevices[recorder.Instance] = new List<Guid>();

                if (!_allRecorderDevices[recorder.Instance].Contains(deviceId))
                    _allRecorderDevices[recorder.Instance].Add(deviceId);

                _multicastDeviceCollection[deviceId].Register(out ipAddress, out port, out ssrc, out privacyMask, out privacyMaskVersion);
            }
        }

        /// <summary>
        /// Unknown ids are ignored; the device stays in the collection and in its recorder's list
        /// until StopDevices removes it.
        /// </summary>
        public void UnregisterDevice(Guid deviceId)
        {
            lock (_lockObject)
            {
                if (_multicastDeviceCollection.ContainsKey(deviceId))
                    _multicastDeviceCollection[deviceId].Unregister();
            }
        }

        /// <summary>
        /// Devices whose Start returns false are left out; the array is built after the lock is
        /// released, from the list filled inside it.
        /// </summary>
        public MulticastDevice[] StartDevices()
        {
            ArrayList startedDeviceCollection = new ArrayList();

            lock (_lockObject)
            {
                foreach (MulticastDevice device in _multicastDeviceCollection.Values)
                    if (device.Start())
                        startedDeviceCollection.Add(device);
            }

            return (MulticastDevice[])startedDeviceCollection.ToArray(typeof(MulticastDevice));
        }

        /// <summary>
        /// Stops every device in the collection, not just those of recorder, but prunes only
        /// recorder's list. Example: A registered device 1 and B device 2; if StopDevices(A) stops
        /// both, both leave the collection and A is dropped, while B's list still holds device 2.
        /// </summary>
        public MulticastDevice[] StopDevices(IRecorder recorder)
        {
            ArrayList stoppedDeviceCollection = new ArrayList();

            lock (_lockObject)
            {
                foreach (MulticastDevice device in _multicastDeviceCollection.Values)
                    if (device.Stop())
                        stoppedDeviceCollection.Add(device);

                // Removal runs in a second loop because removing from the dictionary while
                // enumerating its Values would throw.
                foreach (MulticastDevice device in stoppedDeviceCollection)
                {
                    _multicastDeviceCollection.Remove(device.DeviceID);
                    if (_allRecorderDevices.ContainsKey(recorder.Instance))
                        if (_allRecorderDevices[recorder.Instance].Contains(device.DeviceID))
                            _allRecorderDevices[recorder.Instance].Remove(device.DeviceID);
                }

                // The instance is dropped only when its list became empty, which lets IsEmpty turn
                // true.
                if (_allRecorderDevices.ContainsKey(recorder.Instance) &&
                   (_allRecorderDevices[recorder.Instance].Count == 0))
                {
                    _allRecorderDevices.Remove(recorder.Instance);
                    if (_allRecorderInstances.ContainsKey(recorder.Instance))
                        _allRecorderInstances.Remove(recorder.Instance);
                }
            }

            return (MulticastDevice[])stoppedDeviceCollection.ToArray(typeof(MulticastDevice));
        }

        /// <summary>
        /// Reads without taking _lockObject.
        /// </summary>
        public MulticastDevice GetDevice(Guid deviceId)
        {
            if (_multicastDeviceCollection.TryGetValue(deviceId, out MulticastDevice md))
                return md;
            return null;
        }

        /// <summary>
        /// Refresh registration on all devices.
        /// </summary>
        public Guid[] KeepAliveDevices(bool forceAll, out Guid[] sessionIds)
        {
            // Both lists are filled together, so index i of the returned array and of sessionIds
            // belong to the same device; forceAll is passed on to each device's KeepAlive.
            ArrayList keepAliveDeviceCollection = new ArrayList();
            ArrayList keepAliveSessionCollection = new ArrayList();

            lock (_lockObject)
            {
                foreach (MulticastDevice device in _multicastDeviceCollection.Values)
                    if (device.KeepAlive(forceAll))
                    {
                        keepAliveDeviceCollection.Add(device.DeviceID);
                        keepAliveSessionCollection.Add(device.SessionID);
                    }
            }
            sessionIds = (Guid[])keepAliveSessionCollection.ToArray(typeof(Guid));
            return (Guid[])keepAliveDeviceCollection.ToArray(typeof(Guid));
        }

        /// <summary>
        /// Returns on the first device reporting InError; false for an empty collection.
        /// </summary>
        public bool HasDevicesToRestart()
        {
            lock (_lockObject)
            {
                foreach (MulticastDevice device in _multicastDeviceCollection.Values)
                    if (device.InError())
                        return true;
            }
            return false;
        }

        public bool HasPendingDevices()
        {
            lock (_lockObject)
            {
                foreach (MulticastDevice device in _multicastDeviceCollection.Values)
                    if (device.HasPendingDevices())
                        return true;
            }
            return false;
        }

        public class SetDeviceInfoResult
        {
            public bool InUse;
            public Guid ExistingSessionId = Guid.Empty;
        }
        /// <summary>
        /// Only existing devices are updated; an unknown id returns InUse false and
        /// ExistingSessionId Guid.Empty. ExistingSessionId is set only when the session differs,
        /// holding the old value before it is overwritten below.
        /// </summary>
        public SetDeviceInfoResult SetDeviceInfo(Guid deviceId, Guid sessionId, string ipAddress, int port, int ssrc, string privacyMask, int privacyMaskVersion, TimeSpan keepAliveInterval, bool encrypted, TimeSpan keepAliveTimerInterval)
        {
            SetDeviceInfoResult result = new SetDeviceInfoResult();
            lock (_lockObject)
            {
                if (_multicastDeviceCollection.ContainsKey(deviceId))
                {
                    MulticastDevice md = _multicastDeviceCollection[deviceId];
                    if (sessionId != md.SessionID)
                        result.ExistingSessionId = md.SessionID;

                    MulticastLogger.LogDebug("MulticastRecorder.SetDeviceInfo", "deviceId=" + deviceId +
                                                    " existingSessionID=" + md.SessionID + " newSessionID=" + sessionId);

                    md.SessionID = sessionId;
                    md.IPAddress = ipAddress;
                    md.Port = port;
                    md.SSRC = ssrc;
                    md.PrivacyMask = privacyMask;
                    md.PrivacyMaskVersion = privacyMaskVersion;

                    md.KeepAliveInterval = keepAliveInterval;

                    md.Encrypted = encrypted;
                    md.KeepAliveTimerInterval = keepAliveTimerInterval;

                    // InUse reports that the device already has users, measured after the new
                    // values were written.
                    if (md.NumUsers > 0)
                        result.InUse = true;
                }
            }
            return result;
        }
        public void SetDeviceInError(Guid deviceId)
        {
            lock (_lockObject)
            {
                if (_multicastDeviceCollection.ContainsKey(deviceId))
                    _multicastDeviceCollection[deviceId].SetError();
            }
        }

        /// <summary>
        /// Leaves recorder instances and their lists in place, so IsEmpty and Recorder are
        /// unaffected.
        /// </summary>
        public void Clear()
        {
            lock (_lockObject)
            {
                _multicastDeviceCollection.Clear();
            }
        }

        /// <summary>
        /// Counts devices only, without taking _lockObject.
        /// </summary>
        public int Counter()
        {
            return (_multicastDeviceCollection.Count);
        }
    }
}
