/*
 * Tracks one device's multicast use: a count of registered users, the address, port, SSRC and
 * privacy-mask settings handed to them, and a state. Start moves a Stopped or Error device to
 * Starting, setting SessionID moves it to Started, SetError moves it to Error, and Stop returns it
 * to Stopped once no users remain. Register hands out the stored settings only while the device is
 * Started, and KeepAlive reports when a Started session is due for a refresh.
 */
using System;

namespace VideoOS.Platform.SDK.Multicast
{
    internal class MulticastDevice
    {
        public enum MulticastMode
        {
            Stopped,
            Starting,
            Started,
            Error
        }

        Guid _deviceId = Guid.Empty;
        Guid _sessionId = Guid.Empty;
        MulticastMode _deviceMode;
        /// <summary>
        /// Set to construction time, so the first KeepAlive check after the device reaches Started
        /// is already due.
        /// </summary>
        DateTime _nextKeepAlive = DateTime.Now;
        TimeSpan _keepAliveInterval = TimeSpan.Zero;
        TimeSpan _keepAliveTimerInterval = TimeSpan.Zero;
        string _ipAddress = String.Empty;
        int _port = 0;
        bool _encrypted = false;
        int _ssrc = 0;
        string _privacyMask = String.Empty;
        int _privacyMaskVersion = 0;
        /// <summary>
        /// Number of registered users; Start needs it above zero and Stop needs it at zero or
        /// below.
        /// </summary>
        volatile int _refCount = 0;
                                          
        public MulticastDevice(Guid deviceId)
        {
            _deviceId = deviceId;
        }

        public Guid DeviceID
        {
            get { return _deviceId; }
        }

        /// <summary>
        /// And also set the device mode to Started
        /// </summary>
        public Guid SessionID
        {
            get { return _sessionId; }
            set 
            { 
                _sessionId = value;
                _deviceMode = MulticastMode.Started;
            }
        }
        
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public int SSRC
        {
            get { return _ssrc; }
            set { _ssrc = value; }
        }

        public string PrivacyMask
        {
            get { return _privacyMask; }
            set { _privacyMask = value; }
        }

        public int PrivacyMaskVersion
        {
            get { return _privacyMaskVersion; }
            set { _privacyMaskVersion = value; }
        }

        public TimeSpan KeepAliveInterval
        {
            get { return _keepAliveInterval; }
            set { _keepAliveInterval = value; }
        }
        
        public bool Encrypted
        {
            get { return _encrypted; }
            set { _encrypted = value; }
        }

        public TimeSpan KeepAliveTimerInterval
        {
            get { return _keepAliveTimerInterval; }
            set { _keepAliveTimerInterval = value; }
        }
        
        public int NumUsers
        {
            get { return _refCount; }
        }

        /// <summary>
        /// Every out value is reset first, so a caller registering while the device is Stopped,
        /// Starting or in Error is still counted but gets an empty address and zero port, SSRC and
        /// version.
        /// </summary>
        public void Register(out string ipAddress, out int port, out int ssrc, out string privacyMask, out int privacyMaskVersion)
        {
            ipAddress = String.Empty;
            port = 0;
            ssrc = 0;
            privacyMask = String.Empty;
            privacyMaskVersion = 0;
            _refCount++;
   
            MulticastLogger.LogDebug("MulticastDevice.Register", "Multicast - New refcount: " + _refCount + "(Dev:" + _deviceId.ToString() + ")");

            if (_deviceMode == MulticastMode.Started)
            {
                ipAddress = _ipAddress;
                port = _port;
                ssrc = _ssrc;
                privacyMask = _privacyMask;
                privacyMaskVersion = _privacyMaskVersion;
            }            
        }

        public void Unregister()
        {
            _refCount--;
            MulticastLogger.LogDebug("MulticastDevice.Unregister", "Multicast - New refcount: " + _refCount + "(Dev:" + _deviceId.ToString() + ")");
        }

        /// <summary>
        /// Returns true only on the move into Starting, which needs a Stopped or Error device with
        /// at least one user; a Starting or Started device is left as it is.
        /// </summary>
        public bool Start()
        {
            if (_deviceMode != MulticastMode.Stopped && _deviceMode != MulticastMode.Error)
                return false;

            if (_refCount <= 0)
                return false;

            _deviceMode = MulticastMode.Starting;
            return true;
        }
        
        /// <summary>
        /// Returns true only when a device that is not already Stopped has no users left; while
        /// anyone is registered it keeps its state.
        /// </summary>
        public bool Stop()
        {
            if (_deviceMode == MulticastMode.Stopped)       // Possible already deleted
                return false;

            if (_refCount > 0)
                return false;

            _deviceMode = MulticastMode.Stopped;
            return true;
        }
        
        /// <summary>
        /// A device with no users is not marked, so it does not become pending through
        /// HasPendingDevices.
        /// </summary>
        public void SetError()
        {
            if (_refCount <= 0)
                return;

            _deviceMode = MulticastMode.Error;

        }

        /// <summary>
        /// Due when forceAll is set or the due time has passed. The next due time is the session
        /// interval minus the caller's timer period, so with a 60 s interval and a 10 s timer the
        /// next refresh is due 50 s later, and the first tick after that comes no later than 60 s
        /// after this refresh.
        /// </summary>
        public bool KeepAlive(bool forceAll)
        {
            if (_sessionId == Guid.Empty || _deviceMode != MulticastMode.Started)
                return false;

            if (forceAll || _nextKeepAlive < DateTime.Now)
            {
                _nextKeepAlive = DateTime.Now + _keepAliveInterval - _keepAliveTimerInterval;
                return true;
            }
            return false;
        }

        public bool InError()
        {
            if (_deviceMode == MulticastMode.Error)
                return true;

            return false;
        }

        /// <summary>
        /// A device waiting for its session or for a retry keeps this true.
        /// </summary>
        public bool HasPendingDevices()
        {
            if (_deviceMode == MulticastMode.Starting || _deviceMode == MulticastMode.Error)
                return true;

            return false;
        }

    }
}
