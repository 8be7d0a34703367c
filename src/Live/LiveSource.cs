using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Base class for Live Sources
    /// </summary>
    public abstract class LiveSource
    {
        /// <summary>
        /// Base for live streams: tracks the item, the live-mode wish, and a per-frame throttle
        /// used when SingleFrameQueue is set.
        /// </summary>
        private Item _item;
        private bool _liveModeStart;
        private bool _singleFrameQueue;
        readonly object _singleFrameLock = new object();
        /// <summary>
        /// Count of frames handed out but not yet finished; guarded by _singleFrameLock.
        /// </summary>
        private int _framesInProgress;

        private object _regObj1;

        /// <summary>
        /// The generated event when new content from the Live Source is ready for consumption
        /// </summary>
        public abstract event EventHandler LiveContentEvent;

        /// <summary>
        /// The generated event when the status regarding the Live Source changes.
        /// </summary>
        public abstract event EventHandler LiveStatusEvent;

        /// <summary>
        ///  Default constructor
        /// </summary>
        protected LiveSource()
        {
        }

        /// <summary>
        /// Initializer using derived version of item.
        /// </summary>
        /// <param name="item"></param>
        protected LiveSource(Item item)
        {
            _item = item;
        }

        /// <summary>
        /// Initializes the LiveSource, resets the camera id in case the camera id has changed 
        /// during a metadata refresh.
        /// </summary>
        public virtual void Init()
        {
            // Watches local configuration changes so Item.FQID follows a renamed or re-created
            // camera id.
            _regObj1 = EnvironmentManager.Instance.RegisterReceiver(SystemConfigChangedEvent,
                new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));
        }

        /// <summary>
        /// Cleanup resouces
        /// </summary>
        public virtual void Close()
        {
            // Close before Init passes a null registration object through.
            EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);
            _regObj1 = null;
        }

        /// <summary>
        /// Item that the live stream is for
        /// </summary>
        public virtual Item Item
        {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// Control if Live Mode should be activated
        /// In Live Mode the server will return Live frames
        /// </summary>
        public virtual bool LiveModeStart
        {
            get { return _liveModeStart; }
            set { _liveModeStart = value; }
        }

        /// <summary>
        /// Set when it is wanted to limit the number of frames being managed at any time.
        /// If not set, frames will be buffered up to 1 second - even if the decoder can not keep up.
        /// </summary>
        public bool SingleFrameQueue
        {
            get
            {
                // Monitor.Enter with the ref flag lets finally release only a lock actually taken,
                // even if Enter is interrupted.
                bool isLockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(_singleFrameLock, ref isLockTaken);
                    return _singleFrameQueue;
                }
                finally
                {
                    if (isLockTaken)
                        System.Threading.Monitor.Exit(_singleFrameLock);
                }
            }
            set
            {
                bool isLockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(_singleFrameLock, ref isLockTaken);
                    _singleFrameQueue = value;
                }
                finally
                {
                    if (isLockTaken)
                        System.Threading.Monitor.Exit(_singleFrameLock);
                }
            }
        }

        /// <summary>
        /// Called when processing a frame is completed. Allows more frames to be presented if
        /// the SingleFrameQueue property is set
        /// </summary>
        internal void FinishedProcessingFrame()
        {
            bool isLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_singleFrameLock, ref isLockTaken);
                // Each call must pair with one ProcessingNewFrame, otherwise the count drifts and
                // ProcessNextFrame may block forever or never throttle.
                _framesInProgress--;
            }
            finally
            {
                if (isLockTaken)
                    System.Threading.Monitor.Exit(_singleFrameLock);
            }
        }

        /// <summary>
        /// A new frame is activated that must be processed
        /// </summary>
        protected void ProcessingNewFrame()
        {
            bool isLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_singleFrameLock, ref isLockTaken);
                _framesInProgress++;
            }
            finally
            {
                if (isLockTaken)
                    System.Threading.Monitor.Exit(_singleFrameLock);
            }
        }

        /// <summary>
        /// Used to check if a new frame can be processed.
        /// </summary>
        /// <returns>true if another frame is allowed to be processed</returns>
        protected bool ProcessNextFrame()
        {
            bool isLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_singleFrameLock, ref isLockTaken);
                // The lock is reentrant, so reading SingleFrameQueue here is fine while holding
                // it. With the queue off, frames always pass; with it on, only when none are in
                // progress.
                return !SingleFrameQueue || _framesInProgress == 0;
            }
            finally
            {
                if (isLockTaken)
                    System.Threading.Monitor.Exit(_singleFrameLock);
            }
        }

        // ReSharper disable once UnusedParameter.Local
        private object SystemConfigChangedEvent(Message message, FQID dest, FQID sender)
        {
            List<FQID> cameraIdList = message.Data as List<FQID>;
            if (cameraIdList != null)
            {
                foreach (FQID cameraId in cameraIdList)
                {
                    if (cameraId.Kind == Kind.Camera)
                    {
                        // Matches only the same object id within the same login context; another
                        // context with the same id is left alone.
                        if (cameraId.ObjectId == Item.FQID.ObjectId &&
                            ReferenceEquals(cameraId.ServerId.UserContext, Item.FQID.ServerId.UserContext))
                        {
                            Item newItem = cameraId.ServerId.UserContext != null
                                ? cameraId.ServerId.UserContext.Configuration.GetItem(cameraId)
                                : Configuration.Instance.GetItem(cameraId);
                            // Leaves the FQID unchanged if the lookup yields nothing.
                            if (newItem == null) // Cannot happen
                                break;
                            // Only the FQID changes; the Item instance and its other properties
                            // stay as they are.
                            Item.FQID = newItem.FQID; // Only update this to make sure that new live streams are created for correct id.
                            break;
                        }
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Base class for Live Sources Connected to specific live content type, that also monitor and manager connection, status and session handling
    /// </summary>
    /// <typeparam name="TLiveContent">TLiveContent class - a class extended from LiveSourceContent</typeparam>
    /// <typeparam name="TLiveContentEventArgs">TLiveContentEventArgs - a class for LiveContentEvent with the content that is exteneded from BaseLiveContentEventArgs</typeparam>
    public abstract class BaseLiveSource<TLiveContent, TLiveContentEventArgs> : LiveSource where TLiveContent : class where TLiveContentEventArgs : BaseLiveContentEventArgs, new()
    {
        /// <summary>
        /// Each LiveGet waits up to 3 seconds; after more than 5 consecutive timeouts (about 15 s
        /// plus) the connection is treated as lost.
        /// </summary>
        private readonly TimeSpan _timeoutSpan = TimeSpan.FromSeconds(3);
        // Number of timeout checks (_timeoutSpan time)
        private const int TimeoutNoOfCheck = 5;

        /// <summary>
        /// _running means connected and polling, _errorRecovery means a (re)connect is pending; the
        /// poll loop runs while either is set and no close was asked.
        /// </summary>
        private bool _running, _applicationWishLiveStart, _errorRecovery, _closeRequest;
        private System.Threading.Thread _thread;
        private LiveStatus _liveStatus = new LiveStatus(StatusFlags.ClientLiveStopped);

        private object _sessionId;
        private LoginSettings _loginSettings;
        private bool _changeToken;
        private string _currentToken;

        private string _media;
        private IEnumerable<Guid> _supportedItemTypes;

        /// <summary> 
        /// Init all monitoring attributes
        /// </summary>
        /// <param name="item">Item that the live source is connecting to</param>
        /// <param name="supportedTypes">Linst of the item kind types that are supported by live source</param>
        /// <param name="isRawSource">Use Raw byte array in LiveContent instead og processed as image (Camera default = Processed as image)</param>
        protected BaseLiveSource(Item item, IEnumerable<Guid> supportedTypes, bool isRawSource) : base(item)
        {
            SupportedItemTypes = supportedTypes;
            SetItemInternal(item);
            IsRawSource = isRawSource;
        }

        /// <summary>
        /// Init method that starts the thread for retriving live content. Must be called before any content is retrieved
        /// </summary>
        public override void Init()
        {
            // Kind is checked again here because Item may have been replaced since construction.
            if (Item == null)
                throw new MIPException("Item has not been initialized");
            if (Item.FQID.Kind != Kind.Camera && Item.FQID.Kind != Kind.Microphone && Item.FQID.Kind != Kind.Speaker)
                throw new MIPException("Invalid Item Kind - only Camera, Microphone or Speaker");

            _media = Util.ToolkitXmlProviders.ToMediaConverter.ToMedia(Item.FQID.Kind);

            // Guards against starting a second poll thread when Init is called again.
            if (!_errorRecovery &&  _thread == null)
            {
                base.Init();

                // Starting in recovery makes the first loop pass perform the initial connect.
                _errorRecovery = true; // Get connected - retrive sessionid
                _running = false;
                StartPollingThread();
                SetupTokenRefresh();
            }
        }

        /// <summary>
        /// Without login settings the stream runs on its first token and is not refreshed.
        /// </summary>
        private void SetupTokenRefresh()
        {
            _loginSettings = LoginSettingsCache.GetLoginSettings(Item.FQID);
            if (_loginSettings == null)
            {
                EnvironmentManager.Instance.Log(true, "BaseLiveSource", "Unable to setup Token refresh - LoginSettings not found");
                return;
            }

            _loginSettings.TokenChangedEvent += TokenChangedEvent;
        }

        /// <summary>
        /// Item that the live stream is for
        /// </summary>
        public override Item Item
        {
            get { return base.Item; }
            set { SetItemInternal(value); }
        }

        // sets internal item for this live source instance
        private void SetItemInternal(Item item)
        {
            // The item must be of a supported kind; this also rejects a null item by throwing on
            // dereference.
            Guid kind = item.FQID.Kind;
            if (!SupportedItemTypes.Contains(kind))
                throw new MIPException("Not supported Item Kind. Initilize corectly supportedTypes or the item.");

            // Checks the previously set Item, not the new one; when called from the constructor
            // this is the item just passed to the base constructor.
            if (Item.FQID.Kind != Kind.Camera && Item.FQID.Kind != Kind.Microphone && Item.FQID.Kind != Kind.Speaker)
                throw new MIPException("Can only accept Camera, Microphone or Speaker kind of Item");

            base.Item = item;
        }

        /// <summary>
        /// Id's for supported items and kinds.
        /// </summary>
        public IEnumerable<Guid> SupportedItemTypes
        {
            get
            {
                return _supportedItemTypes;
            }
            set
            {
                // An empty list would make every item fail, so it is rejected up front.
                if(value == null || !value.Any())
                    throw new MIPException("List of supported item types is empty");
                _supportedItemTypes = value;
            }
        }

        /// <summary>
        /// Some Live Sources has the ability of requesting raw byte array in LiveContent
        /// Set this to true to receive the raw byte array instead of the processed one (default is processed for Image)
        /// </summary>
        public bool IsRawSource { get; set; }

        /// <summary>
        /// By setting this attribute it is possible to control which live stream be retrieved from Recording Server (some IP cameras provide multiple live streams in different formats and resolutions)
        /// </summary>
        public Guid StreamId { get; set; }

        /// <summary>
        /// Session Id that is used to control the live content stream
        /// </summary>
        public object SessionId { get { return _sessionId; } }

        /// <summary>
        /// Clear resources - 
        /// </summary>
        public override void Close()
        {
            // The flag is set first so the poll thread, retry waits and event raisers stop
            // reacting while closing.
            _closeRequest = true;
            base.Close(); // depends on being closed immedatelly
            // Nothing more to stop if neither connected nor reconnecting.
            if (!_running && !_errorRecovery)
            {
                return;
            }
            _running = false;
            _errorRecovery = false;
            if (_loginSettings != null)
                _loginSettings.TokenChangedEvent -= TokenChangedEvent;

            // The thread is not joined; it exits on its own after seeing _closeRequest and then
            // disconnects the session.
            if (_thread != null)
            {
                if (_thread.IsAlive)
                {
                    _running = false;
                    _errorRecovery = false;
                }
            }
        }

        /// <summary>
        /// Control if Live Mode should be activated
        /// In Live Mode the server will return Live frames
        /// </summary>
        public override bool LiveModeStart
        {
            get { return base.LiveModeStart; }
            set
            {
                // Only the wish is stored; the poll thread applies it to the server and to
                // base.LiveModeStart.
                _applicationWishLiveStart = value;

                if (_applicationWishLiveStart)
                    StatusFlagManager.Register(this, Item.FQID.ObjectId);

                // Restarts polling only when a session exists and no thread is running.
                if (_errorRecovery && _sessionId != null && !_running && _thread == null)
                {
                    _running = true;
                    StartPollingThread();
                }
            }
        }

        /// <summary>
        /// Event that new content is available
        /// </summary>
        public override event EventHandler LiveContentEvent;
        /// <summary>
        /// Event that live status has been changed
        /// </summary>
        public override event EventHandler LiveStatusEvent;

        /// <summary>
        /// Latest cumulative status flags
        /// </summary>
        public StatusFlags CurrentStatusFlags { get { return _liveStatus.CurrentStatus; } }

        private void TokenChangedEvent(object sender, EventArgs e)
        {
            // Stored for the poll thread, which sends it on its next pass so only that thread
            // talks to the session.
            _currentToken = ((LoginSettings)sender).Token;
            _changeToken = true;
        }

        /// <summary>
        /// Release the LiveContent
        /// Client must either consume each LiveContent event or call ReleaseObject (otherwise LiveContent will use many resources)
        /// </summary>
        [Obsolete("Deprecated. May be deleted in the future. Avoid using it")]
        public void ReleaseObject(IDisposable usedObject)
        {
        }

        /// <summary>
        /// Pushes the wished live mode to the server, resets the timeout counter and re-announces
        /// status. On failure it switches to recovery and waits up to 3 seconds.
        /// </summary>
        private int UpdateLiveStart(int timeoutCounter)
        {
            try
            {
                if (_sessionId != null)
                {
                    OnUpdateLiveStart();

                    InternalMediaService.Instance.SetLiveModeStart(_sessionId, _applicationWishLiveStart);
                    base.LiveModeStart = _applicationWishLiveStart;

                    // Empty timeout counter
                    timeoutCounter = 0;

                    // Check flags
                    StatusFlags initialFlags = StatusFlagManager.GetInitialFlags(this, Item.FQID.ObjectId);
                    // Status restarts from the stored initial flags because switching live mode
                    // resets the stream state.
                    _liveStatus = new LiveStatus(initialFlags);
                    OnLiveStatusEvent(new LiveStatusEventArgs()
                    {
                        ChangedStatusFlags = _liveStatus.CurrentStatus,
                        CurrentStatusFlags = _liveStatus.CurrentStatus
                    });
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "BaseLiveSource:PollThreadPaused", e.Message, e);
                HandleLiveContentException(e);
                _running = false;
                base.LiveModeStart = false;
                _errorRecovery = true;
                WaitForRetry();
            }
            return timeoutCounter;
        }

        /// <summary>
        /// Single worker loop: polls content while connected, reconnects while in recovery, and
        /// disconnects on exit.
        /// </summary>
        private void PollThread()
        {
            bool firstTime = true;

            int timeoutCounter = 0;
            StatusFlagManager.Register(this, Item.FQID.ObjectId);
            while ((_running || _errorRecovery) && !_closeRequest)
            {
                if (!_errorRecovery)
                {
                    // Live mode is only sent to the server when the wish differs from the applied
                    // state.
                    if (LiveModeStart != _applicationWishLiveStart)
                        timeoutCounter = UpdateLiveStart(timeoutCounter);

                    try
                    {
                        if (_sessionId != null)
                        {
                            if (_changeToken)
                            {
                                _changeToken = false;
                                InternalMediaService.Instance.SetNewToken(_sessionId, _currentToken);
                            }
                            if (LiveModeStart)
                                OnUpdateSettings();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Token or settings failures are logged and polling continues; a dead
                        // session shows up through LiveGet.
                        System.Diagnostics.Trace.WriteLine("VideoLiveSource - ignoring exception:" + ex.Message);
                    }

                    if (!LiveModeStart)
                    {
                        // Idle wait while live mode is off, so the loop does not spin.
                        System.Threading.Thread.Sleep(25);
                        continue;
                    }

                    // While a frame is still being processed in single-frame mode, polling is held
                    // back.
                    if (SingleFrameQueue && !ProcessNextFrame())
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }

                    try
                    {
                        object liveContentObject = InternalMediaService.Instance.LiveGet(_sessionId, _timeoutSpan, IsRawSource);
                        if (liveContentObject is LiveSourceTimeout)
                        {
                            // Only consecutive timeouts count; any content or status resets the
                            // counter.
                            timeoutCounter++;
                            if (timeoutCounter > TimeoutNoOfCheck)
                                throw new CommunicationMIPException("No video received within 15 seconds");
                        }
                        else if (liveContentObject is TLiveContent)
                        {
                            timeoutCounter = 0;
                            // if not set -> instance will be released immedatelly
                            ProcessingNewFrame();

                            // A new live content which is the preferred type will be processed
                            HandleLiveDataContent(liveContentObject as TLiveContent);
                        }
                        else if (liveContentObject is LiveSourceStatus)
                        {
                            timeoutCounter = 0;
                            // Status is expected every 5 seconds as heart beat - so no timeout support here
                            HandleLiveStatusContent(liveContentObject as LiveSourceStatus);
                        }
                        else if (liveContentObject != null)
                            System.Diagnostics.Trace.WriteLine("VideoLiveSource: Unhandled content:" + liveContentObject.GetType());
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.Log(true, "RawLiveSource:PollThread", ex.Message, ex);
                        HandleLiveContentException(ex);
                        _running = false;
                        base.LiveModeStart = false;
                        _errorRecovery = true;
                        WaitForRetry();
                    }
                    System.Threading.Thread.Sleep(1);
                }

                if (_errorRecovery)
                {
                    // Dispose Old session
                    if (_sessionId != null)
                    {
                        try
                        {
                            // Marked so the service does not hand the dead connection back on
                            // reconnect.
                            InternalMediaService.Instance.MarkSessionForNoReuse(_sessionId); // Since the connection "died" reconnectioon should be performed.

                            InternalMediaService.Instance.LiveDisconnect(_sessionId);
                            _sessionId = null;
                        }
                        catch
                        {
                            // Ignore - Maybe first Livedata Connection
                        }
                    }

                    try
                    {
                        // fail->reconnect
                        _informAboutAllFlags = true;
                        _sessionId = ConnectLiveSource(_media);
                        StatusFlagManager.Register(this, Item.FQID.ObjectId);
                        if (_sessionId != null)
                        {
                            InternalMediaService.Instance.SetLiveModeStart(_sessionId, LiveModeStart);

                            _running = true;
                            _errorRecovery = false;
                            timeoutCounter = 0;
                            // Continue - close request may be issued
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the first failed connect is reported; later retries fail quietly
                        // every 3 seconds.
                        if (firstTime)
                        {
                            firstTime = false;

                            HandleLiveContentException(ex);
                        }
                        WaitForRetry();
                        continue;
                    }
                }
            }

            // Runs once on loop exit, whether closing or stopping, so the server session is not
            // left open.
            if (_sessionId != null)
            {
                try
                {
                    StopAndDisconnectLiveSource();
                    _sessionId = null;
                }
                catch
                {
                }
            }
            StatusFlagManager.UnRegister(this);
            // Clearing the field allows a later Init or LiveModeStart to start a new thread.
            _thread = null;
        }

        ///<summary>
        /// Connect and Live Source and update SessionId. Use ConnectLiveSource in derived classes
        ///</summary>
        protected void ConnectAndStartLiveSource()
        {
            _sessionId = ConnectLiveSource(_media);
            InternalMediaService.Instance.SetLiveModeStart(SessionId, _applicationWishLiveStart);
        }

        ///<summary>
        /// Stop and Disconnect Live Source. Use StopLiveSource in derived classes
        ///</summary>
        protected void StopAndDisconnectLiveSource()
        {
            InternalMediaService.Instance.SetLiveModeStart(_sessionId, false);
            InternalMediaService.Instance.LiveDisconnect(_sessionId);
        }

        /// <summary>
        ///  Update Live Start
        /// </summary>
        protected abstract void OnUpdateLiveStart();

        /// <summary>
        /// Update Settings for Live Video, Audio, ...
        /// </summary>
        protected abstract void OnUpdateSettings();

        private void WaitForRetry()
        {
            // Up to 30 × 100 ms = 3 s, checking for a close every 100 ms so Close is not delayed.
            for (int i = 0; i < 30; i++)
            {
                if (_closeRequest)
                    return;
                System.Threading.Thread.Sleep(100);
            }
        }

        private bool _clientSetCameraConnectionLostFlag;
        private bool _informAboutAllFlags;

        private void HandleLiveStatusContent(LiveSourceStatus lss)
        {
            StatusFlags flags = StatusFlagManager.GetInitialFlags(this, Item.FQID.ObjectId);

            StatusFlags changedStatus = _liveStatus.UpdateStatus(lss, flags);

            // A loss flag set by an error is reported once as changed, then cleared now that
            // status flows again.
            if (_clientSetCameraConnectionLostFlag)
            {
                _clientSetCameraConnectionLostFlag = false;
                changedStatus |= StatusFlags.CameraConnectionLost;
                _liveStatus.CurrentStatus = _liveStatus.CurrentStatus & ~StatusFlags.CameraConnectionLost;
            }
            if (_informAboutAllFlags)
            {
                // Overrides the computed change set so every flag is reported at once.
                changedStatus = StatusFlags.All; // We must be sure that the dependent classes
                _informAboutAllFlags = false;    // initialize correctly.
            }

            StatusFlagManager.StoreFlags(this, Item.FQID.ObjectId, _liveStatus.CurrentStatus);
            OnLiveStatusEvent(new LiveStatusEventArgs { ChangedStatusFlags = changedStatus, CurrentStatusFlags = _liveStatus.CurrentStatus });
        }

        private void HandleLiveContentException(Exception ex)
        {
            if (_closeRequest)
                return; // Ignore exceptions if closing is in progress
            
            // Reports lost plus stopped with all flags marked changed, then hands the exception to
            // content listeners.
            StatusFlags errorStatus = StatusFlags.CameraConnectionLost | StatusFlags.ClientLiveStopped;
            _clientSetCameraConnectionLostFlag = true;
            StatusFlagManager.StoreFlags(this, Item.FQID.ObjectId, errorStatus);
            OnLiveStatusEvent(new LiveStatusEventArgs { ChangedStatusFlags = StatusFlags.All, CurrentStatusFlags = errorStatus });

            OnLiveContentEvent(CreateExceptionEventArgs(ex));
        }

        ///<summary>
        /// Create the exception eventargs
        ///</summary>
        internal virtual EventArgs CreateExceptionEventArgs(Exception ex)
        {
            var exceptionArgs = new TLiveContentEventArgs
            {
                Exception = ex
            };

            return exceptionArgs;
        }

        /// <summary>
        /// Call the LiveStatusEvent with the /stored event
        /// </summary>
        protected void OnLiveStatusEvent(EventArgs eventArgs)
        {
            var handler = LiveStatusEvent;

            // Without a listener or while closing, the event is dropped and the next status event
            // reports all flags.
            if (handler != null && !_closeRequest)
            {
                handler(this, eventArgs);
            }
            else
            {
                _informAboutAllFlags = true;
            }
        }

        /// <summary>
        /// Call the liveContentEvent with the gathered new content
        /// </summary>
        protected bool OnLiveContentEvent(EventArgs eventArgs)
        {
            // True only when a listener took the content; on false the caller disposes it.
            bool requestFrames = false;

            var handler = LiveContentEvent;
            if (handler != null && !_closeRequest)
            {
                handler(this, eventArgs);
                requestFrames = true;
            }
            return requestFrames;
        }

        private void StartPollingThread()
        {
            // Background thread, so it never keeps the process alive on shutdown.
            _thread = new System.Threading.Thread(PollThread) { Name = "RawLiveSource.PollThread", IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Handle the actual content from the Live Source
        /// Can be LiveVideo or LiveAudio
        /// </summary>
        /// <param name="data">Live data content</param>
        protected abstract void HandleLiveDataContent(TLiveContent data);

        /// <summary>
        /// Use Live Service to connect to a Live Source
        /// </summary>
        /// <param name="media">Media for connection</param>
        /// <returns></returns>
        protected abstract object ConnectLiveSource(string media);
    }
}
