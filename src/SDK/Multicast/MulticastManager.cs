/*
 * Coordinates multicast sessions for one server. Callers register devices per recorder, start
 * requests go to the recorder asynchronously, and each reply is passed to that recorder's entry or
 * marks devices for retry. A 10 s keep-alive timer refreshes due sessions, prunes empty recorder
 * entries and raises NoActiveRecordersEvent once none remain. A 5 s restart timer resends start
 * requests for waiting or failed devices and stops itself when nothing is pending. All recorder
 * state sits in _multicastRecorderCollection behind _lockObject, which is shared by the timer
 * threads, the reply handling and the public calls, and outcomes reach subscribers through
 * MulticastConfigEvent.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Threading;
using VideoOS.Platform.SDK.Config;

namespace VideoOS.Platform.SDK.Multicast
{
    public class MulticastManager
    {
        internal delegate void NoActiveRecordersEventHandler(MulticastManager multicastManager);
        
        public delegate void MulticastConfigEventHandler(object sender, MulticastConfigEventArgs e);

        /// <summary>
        /// Callback method defined by the caller. Will be called on result of call to AsyncXXX().
        /// </summary>
        /// <param name="sender">Object registered as sender i.e. usually the object calling AsyncXXX().</param>
        /// <param name="args">AsyncResultEventArgs with call result and matching tag object from call to AsyncXXX.</param>
        public delegate void ResultCallbackEventHandler(object sender, VideoOS.Platform.Data.AsyncResultEventArgs args);

        ServerId _serverId;
        /// <summary>
        /// Keep-alive period in milliseconds; it is also given to each device as the timer period
        /// subtracted from its keep-alive deadline.
        /// </summary>
        int _multicastKeepAliveTimerInterval = 10000;
        /// <summary>
        /// Retry period in milliseconds for devices still Starting or in Error.
        /// </summary>
        int _multicastRestartTimerInterval = 5000;
        /// <summary>
        /// Guards _multicastRecorderCollection. Monitor locks are re-entrant, so when one locked
        /// method calls another on the same thread, the nested lock does not block.
        /// </summary>
        object _lockObject = new object();
        /// <summary>
        /// Sent with every start request; the privacy-mask version reported is 0 when ActiveX is in
        /// use and 2 otherwise.
        /// </summary>
        VideoOS.Platform.SDK.Proxy.RecorderServices.ClientCapabilities _clientCapabilities = new global::VideoOS.Platform.SDK.Proxy.RecorderServices.ClientCapabilities()
        {
            PrivacyMask = true,
            PrivacyMaskVersion = VideoOS.Platform.SDK.Util.MediaCommonUtility.UseActiveX() ? 0 : 2
        };

        /// <summary>
        /// Keyed by recorder Guid; an entry is created on first registration and removed by a
        /// keep-alive tick once it reports itself empty.
        /// </summary>
        Dictionary<Guid, MulticastRecorder> _multicastRecorderCollection = new Dictionary<Guid, MulticastRecorder>();
        /// <summary>
        /// System.Timers timers raise Elapsed on thread-pool threads, which is why the tick
        /// handlers take _lockObject.
        /// </summary>
        System.Timers.Timer _multicastKeepAliveTimer = new System.Timers.Timer();
        System.Timers.Timer _multicastRestartTimer = new System.Timers.Timer();

        internal MulticastManager(ServerId serverId)
        {
            _serverId = serverId;
        }

        internal ServerId ServerId
        {
            get { return _serverId; }
        }
                
        /// <summary>
        /// Raised with _lockObject held on every keep-alive tick that finds the collection empty.
        /// </summary>
        internal event NoActiveRecordersEventHandler NoActiveRecordersEvent;

        private void FireNoActiveRecordersEvent()
        {
            if (NoActiveRecordersEvent != null)
            {
                NoActiveRecordersEvent(this);
            }
        }

        /// <summary>
        /// Raised from SetDeviceInfo with _lockObject held. A handler calling back into this
        /// manager on the same thread re-enters the lock, while one waiting on another thread that
        /// needs the lock would block.
        /// </summary>
        public event MulticastConfigEventHandler MulticastConfigEvent;

        private void FireMulticastConfigEvent(IRecorder recorder, Guid deviceId, string ipAddress, int port, int ssrc, string privacyMask, int privacyMaskVersion, Guid existingSessionId)
        {
            if (MulticastConfigEvent != null)
            {
                MulticastConfigEvent(this, new MulticastConfigEventArgs(recorder, deviceId, ipAddress, port, ssrc, privacyMask, privacyMaskVersion, existingSessionId));
            }
        }

        private void MulticastKeepAliveTimerElapsed(object sender, ElapsedEventArgs e)
        {
            MulticastKeepAlive();
        }

        private void MulticastRestartTimerElapsed(object sender, ElapsedEventArgs e)
        {
            MulticastRestart();
        }

        /// <summary>
        /// Must run once before use. It starts the keep-alive timer, and setting Enabled to true
        /// starts the restart timer just as Start does.
        /// </summary>
        internal void Init()
        {
            _multicastKeepAliveTimer.Interval = _multicastKeepAliveTimerInterval;
            _multicastKeepAliveTimer.Elapsed += new System.Timers.ElapsedEventHandler(MulticastKeepAliveTimerElapsed);
            _multicastKeepAliveTimer.Enabled = true;
            _multicastKeepAliveTimer.Start();

            _multicastRestartTimer.Interval = _multicastRestartTimerInterval;
            _multicastRestartTimer.Elapsed += new System.Timers.ElapsedEventHandler(MulticastRestartTimerElapsed);
            _multicastRestartTimer.Enabled = true;
        }

        /// <summary>
        /// Stops and releases both timers; the null checks make a second Close do nothing.
        /// </summary>
        internal void Close()
        {
            if (_multicastKeepAliveTimer != null)
            {
                _multicastKeepAliveTimer.Stop();
                _multicastKeepAliveTimer.Dispose();
                _multicastKeepAliveTimer = null;
            }

            if (_multicastRestartTimer != null)
            {
                _multicastRestartTimer.Stop();
                _multicastRestartTimer.Dispose();
                _multicastRestartTimer = null;
            }
        }

        /// <summary>
        /// The out values default to empty and zero, so a null recorder yields no settings.
        /// Otherwise the recorder's entry is created on first use and fills them in.
        /// </summary>
        public void RegisterDevice(IRecorder recorder, Guid deviceId, out string ipAddress, out int port, out int ssrc, out string privacyMask, out int privacyMaskVersion)
        {            
            lock (_lockObject)
            {
                MulticastLogger.LogDebug("MulticastManager.RegisterDevice", "Multicast - Register device: " + deviceId.ToString());

                ipAddress = string.Empty;
                port = 0;
                ssrc = 0;
                privacyMask = string.Empty;
                privacyMaskVersion = 0;
                
                if (recorder != null)
                {
                    if (!_multicastRecorderCollection.ContainsKey(recorder.Guid))
                        _multicastRecorderCollection[recorder.Guid] = new MulticastRecorder(recorder.Guid);

                    _multicastRecorderCollection[recorder.Guid].RegisterDevice(recorder, deviceId, out ipAddress, out port, out ssrc, out privacyMask, out privacyMaskVersion);
                }
            }
        }

        /// <summary>
        /// Unknown or null recorders are ignored; the entry stays in the collection until a
        /// keep-alive tick finds it empty.
        /// </summary>
        public void UnregisterDevice(IRecorder recorder, Guid deviceId)
        {
            lock (_lockObject)
            {
                MulticastLogger.LogDebug("MulticastManager.UnregisterDevice", "Multicast - Unregister device: " + deviceId.ToString());

                if (recorder != null && _multicastRecorderCollection.ContainsKey(recorder.Guid))
                    _multicastRecorderCollection[recorder.Guid].UnregisterDevice(deviceId);
            }
        }

        /// <summary>
        /// Marks the device for retry and starts the restart timer again, which may have stopped
        /// itself when nothing was pending.
        /// </summary>
        private void SetError(IRecorder recorder, Guid deviceId)        // CC call independant
        {
            lock (_lockObject)
            {
                if (recorder != null && _multicastRecorderCollection.ContainsKey(recorder.Guid))
                {
                    _multicastRecorderCollection[recorder.Guid].SetDeviceInError(deviceId);
                    _multicastRestartTimer.Start();
                }
            }
        }

        internal MulticastDevice GetDevice(IRecorder recorder, Guid deviceId)
        {
            lock (_lockObject)
            {
                if (recorder != null && _multicastRecorderCollection.ContainsKey(recorder.Guid))
                    return _multicastRecorderCollection[recorder.Guid].GetDevice(deviceId);            
            }
            return null;
        }

        /// <summary>
        /// Applies one device's start reply. A successful unencrypted reply is stored along with
        /// the keep-alive timer period (10000 ms gives 10 s). If the entry reports the device in
        /// use, its settings and any existing session go out through MulticastConfig; otherwise an
        /// all-empty notice goes out, and its empty address triggers a stop sweep. A failed or
        /// encrypted reply unregisters the device and sends its id with an empty address, which
        /// also triggers the sweep.
        /// </summary>
        private void SetDeviceInfo(IRecorder recorder, Guid deviceId, Guid sessionId, string ipAddress, int port, int ssrc, string privacyMask, int privacyMaskVersion, TimeSpan keepAliveInterval, bool encrypted, bool success)
        {
            lock (_lockObject)
            {
                if (recorder != null && _multicastRecorderCollection.ContainsKey(recorder.Guid))
                {
                    if (encrypted == false && success)
                    {
                        TimeSpan timerInterval = new TimeSpan(0, 0, 0, 0, _multicastKeepAliveTimerInterval);
                        MulticastRecorder.SetDeviceInfoResult result = _multicastRecorderCollection[recorder.Guid].SetDeviceInfo(deviceId, sessionId, ipAddress, port, ssrc, privacyMask,
                                                                                                                             privacyMaskVersion, keepAliveInterval, encrypted, timerInterval);
                        if (result.InUse)
                            MulticastConfig(recorder, deviceId, ipAddress, port, ssrc, privacyMask, privacyMaskVersion, result.ExistingSessionId);
                        else
                            MulticastConfig(recorder, Guid.Empty, string.Empty, 0, 0, string.Empty, 0, Guid.Empty);
                        
                    }
                    else
                    {
                        _multicastRecorderCollection[recorder.Guid].UnregisterDevice(deviceId);
                        MulticastConfig(recorder, deviceId, string.Empty, 0, 0, string.Empty, 0, Guid.Empty);                        
                    }
                }
            }
        }


        /// <summary>
        /// Returns the first non-empty batch any entry hands out for starting, or null once every
        /// entry returns none; callers loop until null.
        /// </summary>
        private MulticastDevice[] ProcessStart()
        {
            lock (_lockObject)
            {
                foreach (MulticastRecorder multicastRecorder in _multicastRecorderCollection.Values)
                {
                    MulticastDevice[] multicastDevices = multicastRecorder.StartDevices();
                    
                    if (multicastDevices.Length > 0)
                    {
                        MulticastLogger.LogDebug("MulticastManager.ProcessStart", "Multicast - Starting # devices: " + multicastDevices.Length);
                        return multicastDevices;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same pattern as ProcessStart for stopping, passing the given recorder to every entry.
        /// </summary>
        private MulticastDevice[] ProcessStop(IRecorder recorder)
        {
            lock (_lockObject)
            {
                foreach (MulticastRecorder multicastRecorder in _multicastRecorderCollection.Values)
                {
                    MulticastDevice[] multicastDevices = multicastRecorder.StopDevices(recorder);
                    
                    if (multicastDevices.Length > 0)
                    {
                        MulticastLogger.LogDebug("MulticastManager.ProcessStop", "Multicast - Stopping # devices: " + multicastDevices.Length);
                        return multicastDevices;
                    }                        
                }
            }

            return null;
        }

        /// <summary>
        /// Sum over all entries, used for the debug line in ProcessDeletedMulticastDevices.
        /// </summary>
        private int Counter()
        {
            int n = 0;
            lock (_lockObject)
            {
                foreach (MulticastRecorder multicastRecorder in _multicastRecorderCollection.Values)
                    n += multicastRecorder.Counter();
            }
            return n;
        }

        /// <summary>
        /// Each entry returns the ids of devices due for a refresh, with their session ids through
        /// sId, and those sessions are continued. An entry with nothing due that reports itself
        /// empty is collected and removed after the loop, because removing while enumerating the
        /// dictionary would throw. When no entries remain, NoActiveRecordersEvent lets the owner
        /// discard this manager.
        /// </summary>
        private void MulticastKeepAlive()
        {
            lock (_lockObject)
            {
                List<MulticastRecorder> removeList = new List<MulticastRecorder>();

                foreach (MulticastRecorder r in _multicastRecorderCollection.Values)
                {
                    Guid[] sId;
                    Guid[] dIds = r.KeepAliveDevices(false, out sId);
                    if (dIds != null && dIds.Length > 0)
                    {
                        MulticastLogger.LogDebug("MulticastManager.MulticastKeepAlive", "# devices: " + dIds.Length);
                        MulticastContinue(r.Recorder, dIds, sId);
                    }
                    else if (r.IsEmpty)
                        removeList.Add(r);
                }

                foreach (MulticastRecorder r in removeList)
                    _multicastRecorderCollection.Remove(r.Guid);


                if (_multicastRecorderCollection.Count == 0)
                    FireNoActiveRecordersEvent();
            }
        }

        /// <summary>
        /// For each entry with devices to restart, start requests are sent again, and entries with
        /// devices still pending also keep the timer running. When no entry has either, the timer
        /// stops until SetError starts it again.
        /// </summary>
        private void MulticastRestart()
        {
            lock (_lockObject)
            {
                bool pendingDevices = false;

                foreach (MulticastRecorder r in _multicastRecorderCollection.Values)
                {
                    if (r.HasDevicesToRestart())
                    {
                        MulticastLogger.LogDebug("MulticastManager.MulticastRestart", "Multicast - Has devices to start");
                        ProcessNewMulticastDevices(r.Recorder);
                        pendingDevices = true;
                    }
                    else if (r.HasPendingDevices())
                        pendingDevices = true;

                }

                if (!pendingDevices)
                    _multicastRestartTimer.Stop();
            }
        }

        /// <summary>
        /// Calls ProcessStart until it returns null and sends each batch as one asynchronous start
        /// request to the given recorder, with AsyncMulticastStart_ResultCallback for the reply.
        /// </summary>
        public void ProcessNewMulticastDevices(IRecorder recorder)
        {
            MulticastDevice[] multicastDevices = ProcessStart();

            while (multicastDevices != null)
            {
                AsyncMulticastStart(multicastDevices, recorder, AsyncMulticastStart_ResultCallback);
                multicastDevices = ProcessStart();
            }
        }

        /// <summary>
        /// The device id list travels as the caller tag, so the error path in
        /// HandleCommandServiceAsyncResult can mark each device. An exception thrown while sending
        /// is only logged.
        /// </summary>
        private void AsyncMulticastStart(MulticastDevice[] multicastDevices, IRecorder recorder, ResultCallbackEventHandler resultCallbackEventHandler)
        {
            try
            {
                List<Guid> deviceIds = new List<Guid>();
                foreach (MulticastDevice multicastDevice in multicastDevices)
                    deviceIds.Add(multicastDevice.DeviceID);

                recorder.AsyncMulticastStart(deviceIds, _clientCapabilities, new AsyncObjectState(resultCallbackEventHandler, deviceIds));
            }
            catch (Exception ex)
            {
                MulticastLogger.LogError("AsyncMulticastStart", ex.Message);
            }
        }

        /// <summary>
        /// Sends stop batches until none remain, with no reply callback, then logs how many devices
        /// are left.
        /// </summary>
        public void ProcessDeletedMulticastDevices(IRecorder recorder)
        {
            MulticastDevice[] multicastDevices = ProcessStop(recorder);

            while (multicastDevices != null)
            {
                AsyncMulticastStop(recorder, multicastDevices, null);
                multicastDevices = ProcessStop(recorder);
            }

            MulticastLogger.LogDebug("MulticastManager", "Multicast - Number of devices left: " + Counter());
        }

        private void AsyncMulticastStop(IRecorder recorder, MulticastDevice[] multicastDevices, ResultCallbackEventHandler resultCallbackEventHandler)
        {
            try
            {
                List<Guid> deviceIds = new List<Guid>();

                foreach (MulticastDevice multicastDevice in multicastDevices)
                    deviceIds.Add(multicastDevice.DeviceID);

                recorder.AsyncMulticastStop(deviceIds, new AsyncObjectState(resultCallbackEventHandler, deviceIds));
            }
            catch (Exception ex)
            {
                MulticastLogger.LogError("AsyncMulticastStop", ex.Message);
            }
        }


        private void AsyncMulticastStart_ResultCallback(object sender, VideoOS.Platform.Data.AsyncResultEventArgs args)
        {
            HandleCommandServiceAsyncResult(args);
        }

        /// <summary>
        /// A reply is either an array of MulticastInfo, one per device, each applied through
        /// SetDeviceInfo, or an Exception, in which case every device in the request is marked in
        /// error for retry. A null reply or any other result type is ignored.
        /// </summary>
        private void HandleCommandServiceAsyncResult(VideoOS.Platform.Data.AsyncResultEventArgs asyncObj)
        {
            if (asyncObj != null)
            {
                VideoOS.Platform.SDK.Proxy.RecorderServices.MulticastInfo[] multicastInfoArray = asyncObj.Result as VideoOS.Platform.SDK.Proxy.RecorderServices.MulticastInfo[];

                if (multicastInfoArray != null)
                {
                    foreach (VideoOS.Platform.SDK.Proxy.RecorderServices.MulticastInfo multicastInfo in multicastInfoArray)            // Many
                    {
                        MulticastLogger.LogDebug("MulticastManager.HandleCommandServiceAsyncResult", "AsyncMulticastStart response. Id: " + multicastInfo.DeviceId.ToString() + ", SessionId: " + multicastInfo.MulticastSessionId.ToString() +
                                   " Address: " + multicastInfo.IPAddress.ToString() + ", Port: " + multicastInfo.ClientPort.ToString());

                        // The interval arrives in microseconds and a TimeSpan tick is 100 ns, so
                        // 30000000 µs times 10 gives 300000000 ticks, which is 30 s.
                        TimeSpan timeSpan = new TimeSpan(multicastInfo.KeepAliveInterval.MicroSeconds * 10);

                        // The owning recorder is looked up from the device id, not taken from the
                        // reply.
                        IRecorder recorder = FindRecorderFromDeviceId(multicastInfo.DeviceId);

                        if (recorder == null)
                            MulticastLogger.LogError("MulticastManager", "Unable to locate multicast device at HandleCommandServiceAsyncResult");
                        else
                            SetDeviceInfo(recorder, multicastInfo.DeviceId, multicastInfo.MulticastSessionId, multicastInfo.IPAddress, multicastInfo.ClientPort, (int)multicastInfo.SSRC, multicastInfo.PrivacyMask, multicastInfo.PrivacyMaskVersion, timeSpan, multicastInfo.Encrypted, multicastInfo.Success);
                    }
                }
                else
                {
                    Exception e = asyncObj.Result as Exception;
            
                    if (e != null)
                    {
                        // Reads the device id list back from AsyncState as a List<Guid>; any other
                        // type skips the marking.
                        List<Guid> deviceIds = asyncObj.AsyncState as List<Guid>;
                        if (deviceIds != null)
                        {
                            foreach (Guid deviceId in deviceIds)
                            {
                                IRecorder recorder = FindRecorderFromDeviceId(deviceId);
                                if (recorder == null)
                                    MulticastLogger.LogError("MulticastManager", "Unable to locate multicast device at HandleCommandServiceAsyncResult");
                                else
                                    SetError(recorder, deviceId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The inner call already catches its own errors, so this catch covers the log line.
        /// </summary>
        private void MulticastContinue(IRecorder recorder, Guid[] deviceIds, Guid[] sessionIds)
        {
            try
            {
                MulticastLogger.LogDebug("MulticastManagerFactory.MulticastContinue", "Multicast - AsyncMulticastContinue. No of devices: " + deviceIds.Length);
                AsyncMulticastContinue(recorder, deviceIds, sessionIds);
            }
            catch (Exception ex)
            {
                MulticastLogger.LogError("MulticastManagerFactory.MulticastContinue", ex.Message);
            }
        }

        /// <summary>
        /// An empty address first sweeps the recorder's devices for stopping. A device with an
        /// earlier session has that session stopped before subscribers are told.
        /// </summary>
        private void MulticastConfig(IRecorder recorder, Guid deviceId, string ipAddress, int port, int ssrc, string privacyMask, int privacyMaskVersion, Guid existingSessionId)
        {
            try
            {
                if (ipAddress == string.Empty)
                    ProcessDeletedMulticastDevices(recorder);

                if (deviceId != Guid.Empty && existingSessionId != Guid.Empty)
                    ProcessObsoleteMulticastDeviceSession(deviceId, existingSessionId);

                FireMulticastConfigEvent(recorder, deviceId, ipAddress, port, ssrc, privacyMask, privacyMaskVersion, existingSessionId);
            }
            catch (Exception ex)
            {
                MulticastLogger.LogError("MulticastConfig", ex.Message);
            }
        }

        private void AsyncMulticastContinue(IRecorder recorder, Guid[] deviceIds, Guid[] sessionIds)
        {
            try
            {
                // Only the session ids are sent, and with no state no reply is handled.
                recorder.AsyncMulticastContinue(sessionIds, null);
            }
            catch (Exception ex)
            {
                MulticastLogger.LogError("AsyncMulticastContinue", ex.Message);
            }
        }

        /// <summary>
        /// Sends a stop for the device that names only the old session id.
        /// </summary>
        private void ProcessObsoleteMulticastDeviceSession(Guid deviceId, Guid obsoleteSessionId)
        {
            try
            {
                IRecorder recorder = FindRecorderFromDeviceId(deviceId);

                if (recorder == null)
                {
                    MulticastLogger.LogError("ProcessObsoleteMulticastDeviceSession", "Unable to locate Recorder from DeviceId");
                    return;
                }

                MulticastDevice multicastDevice = GetDevice(recorder, deviceId);

                if (multicastDevice != null)
                {
                    recorder.AsyncMulticastStop(new List<Guid>() { multicastDevice.DeviceID }, new Guid[] { obsoleteSessionId });
                }
            }
            catch (Exception ex)
            {
                MulticastLogger.LogError("MulticastManager", ex.Message);
            }
        }

        /// <summary>
        /// Returns the recorder of the first entry, in dictionary order, that holds the device, or
        /// null when none does; callers log the null case.
        /// </summary>
        private IRecorder FindRecorderFromDeviceId(Guid deviceId)
        {
            foreach (MulticastRecorder recorder in _multicastRecorderCollection.Values)
            {
                MulticastDevice multicastDevice = recorder.GetDevice(deviceId);

                if (multicastDevice != null)
                    return recorder.Recorder;
            }

            return null;
        }

    }


    /// <summary>
    /// Carries a recorder with arrays of device ids and session ids; the properties hold the arrays
    /// themselves, not copies.
    /// </summary>
    public class MulticastCommandEventArgs : EventArgs
    {
        protected Guid[] _deviceIds;

        protected Guid[] _sessionIds;

        public IRecorder Recorder { get; set; }

        public MulticastCommandEventArgs(IRecorder recorder, Guid[] deviceIds, Guid[] sessionIds)
        {
            _deviceIds = deviceIds;
            _sessionIds = sessionIds;
            Recorder = recorder;
        }


        public virtual Guid[] DeviceIds
        {
            get { return _deviceIds; }
            set { _deviceIds = value; }
        }

        public virtual Guid[] SessionIds
        {
            get { return _sessionIds; }
            set { _sessionIds = value; }
        }
    }


    /// <summary>
    /// Payload of MulticastConfigEvent. A set address carries the device's multicast settings. A
    /// DeviceId with an empty address means its start failed or was encrypted, and all-empty values
    /// stand for a reply about a device not in use. ExistingSessionId is set when an earlier
    /// session was reported.
    /// </summary>
    public class MulticastConfigEventArgs : EventArgs
    {
        protected Guid _deviceId;

        protected string _ipAddress;

        protected int _port;

        protected int _ssrc;
        
        protected string _privacyMask;

        protected int _privacyMaskVersion;
        
        protected Guid _existingSessionId;

        public IRecorder Recorder { get; set; }

        public MulticastConfigEventArgs(IRecorder recorder, Guid deviceId, string ipAddress, int port, int ssrc, string privacyMask, int privacyMaskVersion, Guid existingSessionId)
        {
            _deviceId = deviceId;
            _ipAddress = ipAddress;
            _port = port;
            _ssrc = ssrc;
            _privacyMask = privacyMask;
            _privacyMaskVersion = privacyMaskVersion;
            _existingSessionId = existingSessionId;
            Recorder = recorder;
        }

        public virtual Guid DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        public virtual string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public virtual int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public virtual int SSRC
        {
            get { return _ssrc; }
            set { _ssrc = value; }
        }

        public virtual string PrivacyMask
        {
            get { return _privacyMask; }
            set { _privacyMask = value; }
        }

        public virtual int PrivacyMaskVersion
        {
            get { return _privacyMaskVersion; }
            set { _privacyMaskVersion = value; }
        }

        public virtual Guid ExistingSessionId
        {
            get { return _existingSessionId; }
            set { _existingSessionId = value; }
        }
    }


    /// <summary>
    /// Pairs a result callback with a caller tag for an asynchronous request. The shorter
    /// constructors leave the exception flag false, Index at 0 and Id at Guid.Empty. This manager
    /// uses the two-argument form, with the device id list as the tag.
    /// </summary>
    public class AsyncObjectState
    {
        private MulticastManager.ResultCallbackEventHandler _resultCallbackEventHandler = null;

        private object _callerTag = null;

        private bool _handleCallbackException = false;

        private ulong _index = 0;

        private Guid _id = Guid.Empty;

        public AsyncObjectState(MulticastManager.ResultCallbackEventHandler resultCallbackEventHandler, object callerTag)
        {
            _resultCallbackEventHandler = resultCallbackEventHandler;
            _callerTag = callerTag;
        }

        public AsyncObjectState(MulticastManager.ResultCallbackEventHandler resultCallbackEventHandler, object callerTag, bool handleCallbackException)
        {
            _resultCallbackEventHandler = resultCallbackEventHandler;
            _callerTag = callerTag;
            _handleCallbackException = handleCallbackException;
        }

        public AsyncObjectState(MulticastManager.ResultCallbackEventHandler resultCallbackEventHandler, object callerTag, bool handleCallbackException, ulong index, Guid id)
        {
            _resultCallbackEventHandler = resultCallbackEventHandler;
            _callerTag = callerTag;
            _handleCallbackException = handleCallbackException;
            _index = index;
            _id = id;
        }

        public MulticastManager.ResultCallbackEventHandler ResultCallbackEventHandler
        {
            get { return _resultCallbackEventHandler; }
        }

        public object CallerTag
        {
            get { return _callerTag; }
        }

        public bool HandleCallbackException
        {
            get { return _handleCallbackException; }
        }

        public ulong Index
        {
            get { return _index; }
        }

        public Guid Id
        {
            get { return _id; }
        }
    }
}
