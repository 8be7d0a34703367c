/*
 * Reads JPEG frames from a camera through an image-exporter session that InternalCommandService
 * opens in Init and disconnects in Close. Each setting (size, crop, compression, custom data) goes
 * straight to the session when one is open and updates are not suspended. Otherwise it is stored
 * with a pending flag, which Init or ResumeSettingsUpdate later sends. Every frame-returning call
 * takes _syncObject, queries the service, and passes the frame to FillCropInfo, which stamps it
 * with the crop actually in force and moves _lastReceived, the position GetNext falls back to.
 * Login token changes and privacy-mask lift changes are forwarded to the open session. JPEGData
 * carries the image bytes and neighbour timestamps, and the two proxy classes expose one JPEGData
 * through the ISourceData and IVideoSourceData interfaces by reading and writing its members
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util;
namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Class that contains cropping rectangle and slow motion info from JPEGDataSource
    /// </summary>
    public class JPEGVideoSource : VideoSource
    {
        /// <summary>
        /// Handle returned by ImageExporterConnect. While it is null, retrieval methods throw and
        /// setting changes are only buffered.
        /// </summary>
        private object _sessionId;
        private int _width;
        private int _height;
        /// <summary>
        /// Pending flag for a size change that could not be sent yet. ResumeSettingsUpdate sends
        /// it, and Init clears it because the connect call already carries the current width and
        /// height.
        /// </summary>
        private bool _setWidthHeight;
        private bool _changeCompression;
        /// <summary>
        /// Requested crop rectangle; the defaults 0, 0, 1.0, 1.0 are what FillCropInfo treats as no
        /// cropping.
        /// </summary>
        private double _cropX;
        private double _cropY;
        private double _cropWidth = 1.0;
        private double _cropHeight = 1.0;
        private bool _setCrop;
        private object _customData;
        private bool _setCustomData;
        /// <summary>
        /// Guards the session handle, the pending flags and every call into the session, so setting
        /// changes and frame requests from different threads are serialized.
        /// </summary>
        private readonly object _syncObject = new object();
        private bool _keepAspectRatio;
        private bool _fillWithBlack = true;
        /// <summary>
        /// Timestamp of the last frame handed out, starting at construction time in UTC. GetNext
        /// resumes 1 ms after it when the session's own "Next" returns nothing.
        /// </summary>
        private DateTime _lastReceived;
        /// <summary>
        /// Crop last actually sent to the session, kept apart from the requested crop above. Frames
        /// then report the crop they were produced with, not one still waiting while updates are
        /// suspended.
        /// </summary>
        private double _cropXSet, _cropYSet, _cropWidthSet = 1.0, _cropHeightSet = 1.0;
        /// <summary>
        /// Default quality value; it is only sent to the session if the Compression setter is used.
        /// </summary>
        private int _compression = 75;
        private LoginSettings _loginSettings;
        /// <summary>
        /// While true, setters buffer their values instead of calling the service;
        /// ResumeSettingsUpdate clears it and sends everything pending.
        /// </summary>
        private bool _suspendSettingsUpdate = false;
        /// <summary>
        /// Passed to both ImageExporterConnect and SetWidthHeight, so a change needs Init or
        /// SetWidthHeight to reach the session.
        /// </summary>
        private bool _allowUpscaling = true;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        public JPEGVideoSource(Item item) : base(item)
        {
            _lastReceived = DateTime.UtcNow;
        }

        /// <summary>
        /// 
        /// </summary>
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Is upscaling of image allowed on this video source
        /// </summary>
        public bool AllowUpscaling
        {
            get { return _allowUpscaling; }
            set { _allowUpscaling = value; }
        }

        /// <summary>
        /// Special image export mode.
        /// By default images are stretched to width and height set in Init()
        /// </summary>
        /// <param name="keepAspectRatio">Keeps the aspect radio and fills any free space with black</param>
        /// <param name="fillSpace">Crops the image so it fills the whole Width and Height space</param>
        public void SetKeepAspectRatio(bool keepAspectRatio, bool fillSpace)
        {
            // Both values are only passed to ImageExporterConnect, so they take effect at the next
            // Init. The second parameter is stored in _fillWithBlack.
            _keepAspectRatio = keepAspectRatio;
            _fillWithBlack = fillSpace;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Init()
        {
            // Uses the stored Width and Height, which are 0 on a fresh instance unless the
            // properties were set first.
            Init(_width, _height);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <exception cref="ImplementationMIPException"></exception>
        /// <exception cref="NotAuthorizedMIPException"></exception>
        public override void Init(int width, int height)
        {
            // Re-initializing closes any open session first, which disconnects it and removes its
            // event handlers, so a second Init does not stack subscriptions. The lock is
            // re-entrant, so Close taking it again here does not block.
            lock (_syncObject)
            {
                if (_sessionId != null)
                    Close();
            }

            base.Init();

            // These checks run after any previous session was closed, so a failing check leaves
            // the instance with no session.
            if (Item == null)
                throw new ImplementationMIPException("Your need to initialize Item property before calling Init()");
            if (Item.FQID.Kind != Kind.Camera)
                throw new ImplementationMIPException("Only Camera Items are supported by JPEGDataSource");
            lock (_syncObject)
            {
                _width = width;
                _height = height;
                // Opens the session with size and aspect-ratio settings in one call.
                _sessionId = InternalCommandService.Instance.ImageExporterConnect(Item.FQID, width, height, _keepAspectRatio, _fillWithBlack, _allowUpscaling);
                // The connect call already applied this size, so a size change buffered earlier is
                // dropped instead of being re-sent.
                _setWidthHeight = false;
                // On a failed connect the exception leaves before the token handler is attached
                // and before buffered settings are sent, so they stay pending.
                if (_sessionId == null)
                    throw new NotAuthorizedMIPException("Unable to connect to requested camera:" + (Item.Name ?? ""));

                // Subscribes so that a renewed login token can be pushed into the running session.
                _loginSettings = LoginSettingsCache.GetLoginSettings(Item.FQID);
                if (_loginSettings != null)
                    _loginSettings.TokenChangedEvent += TokenChangedEvent;
                // Sends settings made before Init, such as a crop set on a fresh instance, and
                // records the crop as applied so frames report it.
                if (_setCrop)
                {
                    InternalCommandService.Instance.SetCropRectangle(_sessionId, _cropX, _cropY, _cropWidth, _cropHeight);
                    _cropXSet = _cropX;
                    _cropYSet = _cropY;
                    _cropWidthSet = _cropWidth;
                    _cropHeightSet = _cropHeight;
                    _setCrop = false;
                }
                if (_changeCompression)
                {
                    InternalCommandService.Instance.SetCompression(_sessionId, _compression);
                    _changeCompression = false;
                }
                if (_setCustomData)
                {
                    InternalCommandService.Instance.SetCustomData(_sessionId, _customData);
                    _setCustomData = false;
                }
            }

            // Subscribed outside the lock; Close removes the same handler.
            if (Item.FQID.ServerId.UserContext != null)
                Item.FQID.ServerId.UserContext.PrivacyMaskLiftChanged += RemovableMasksLiftedChangedHandler;
        }

        /// <summary>
        /// Temporary suspend updates
        /// </summary>
        public void SuspendSettingsUpdate()
        {
            // Without a session there is nothing to suspend, because every setter already buffers
            // while _sessionId is null.
            if (_sessionId == null) return;
            lock (_syncObject)
            {
                _suspendSettingsUpdate = true;
            }
        }

        /// <summary>
        /// Resume updates and update all settings that are buffered
        /// </summary>
        public void ResumeSettingsUpdate()
        {
            // Sends buffered settings in a fixed order: size, crop, compression, then custom data.
            // Each flag is cleared once its value is sent.
            if (_sessionId == null) return;
            lock (_syncObject)
            {
                _suspendSettingsUpdate = false;
                if (_setWidthHeight)
                {
                    InternalCommandService.Instance.SetWidthHeight(_sessionId, _width, _height, _allowUpscaling);
                    _setWidthHeight = false;
                }
                if (_setCrop)
                {
                    InternalCommandService.Instance.SetCropRectangle(_sessionId, _cropX, _cropY, _cropWidth, _cropHeight);
                    _cropXSet = _cropX;
                    _cropYSet = _cropY;
                    _cropWidthSet = _cropWidth;
                    _cropHeightSet = _cropHeight;
                    _setCrop = false;
                }
                if (_changeCompression)
                {
                    InternalCommandService.Instance.SetCompression(_sessionId, _compression);
                    _changeCompression = false;
                }
                if (_setCustomData)
                {
                    InternalCommandService.Instance.SetCustomData(_sessionId, _customData);
                    _setCustomData = false;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void SetWidthHeight()
        {
            // Sends the current Width and Height property values, so set both first. For example,
            // Width = 640, Height = 480, then SetWidthHeight(). Without a session, or while
            // suspended, the change waits for ResumeSettingsUpdate.
            lock (_syncObject)
            {
                if (_sessionId != null && !_suspendSettingsUpdate)
                    InternalCommandService.Instance.SetWidthHeight(_sessionId, _width, _height, _allowUpscaling);
                else
                    _setWidthHeight = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetCropRectangle(double x, double y, double width, double height)
        {
            // The requested crop is always stored, but it is copied to the applied fields only
            // when actually sent. A buffered crop therefore does not show on frames until it
            // reaches the session.
            lock (_syncObject)
            {
                _cropX = x;
                _cropY = y;
                _cropWidth = width;
                _cropHeight = height;
                if (_sessionId != null && !_suspendSettingsUpdate)
                {
                    InternalCommandService.Instance.SetCropRectangle(_sessionId, x, y, width, height);
                    _cropXSet = _cropX;
                    _cropYSet = _cropY;
                    _cropWidthSet = _cropWidth;
                    _cropHeightSet = _cropHeight;
                }
                else
                    _setCrop = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Compression
        {
            // The getter reads without the lock and returns the last requested value even if it
            // has not been sent yet.
            get
            {
                return _compression;
            }
            set
            {
                lock (_syncObject)
                {
                    _compression = value;

                    if (_sessionId != null && !_suspendSettingsUpdate)
                        InternalCommandService.Instance.SetCompression(_sessionId, value);
                    else
                        _changeCompression = true;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public object CustomData
        {
            get
            {
                return _customData;
            }
            set
            {
                lock (_syncObject)
                {
                    _customData = value;
                    if (_sessionId != null && !_suspendSettingsUpdate)
                        InternalCommandService.Instance.SetCustomData(_sessionId, value);
                    else
                        _setCustomData = true;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Close()
        {
            // The session is disconnected and the token handler removed under the lock. Buffered
            // values and the applied crop fields are left as they are.
            base.Close();
            if (_sessionId != null)
            {
                lock (_syncObject)
                {
                    InternalCommandService.Instance.ImageExporterDisconnect(_sessionId);
                    _sessionId = null;
                    if (_loginSettings != null)
                        _loginSettings.TokenChangedEvent -= TokenChangedEvent;
                }
            }
            if (Item.FQID.ServerId.UserContext != null)
                Item.FQID.ServerId.UserContext.PrivacyMaskLiftChanged -= RemovableMasksLiftedChangedHandler;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public override object Get(DateTime dateTime)
        {
            // Fetches at most one frame by asking the list overload for frames within one day
            // after dateTime.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");
            List<object> jpegs = Get(dateTime, TimeSpan.FromDays(1), 1);
            if (jpegs != null && jpegs.Count > 0)
            {
                _lastReceived = ((JPEGData)jpegs[0]).DateTime;
                return jpegs[0];
            }
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="maxTimeAfter"></param>
        /// <param name="maxCountAfter"></param>
        /// <returns></returns>
        public override List<object> Get(DateTime dateTime, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            // Walks forward from dateTime. Each query starts 1 ms after the previous frame's
            // timestamp, so the same frame is not returned twice. Example: frames at 10:00:00.000
            // and 10:00:00.040 with maxCountAfter 2 give queries at .000 and .001, then the count
            // stops the loop. The limits are checked only after a frame is added, so maxCountAfter
            // 0 still returns one frame, and the frame that crosses maxTimeAfter is kept.
            bool done = false;
            List<object> result = new List<object>();
            DateTime current = dateTime;

            while (!done)
            {
                // The lock is taken per frame, so other callers can change settings between frames
                // of one batch.
                lock (_syncObject)
                {
                    JPEGData jpegData = InternalCommandService.Instance.ImageExporterJPEGGetAt(_sessionId, Item.FQID, current);
                    if (jpegData != null)
                    {
                        FillCropInfo(jpegData);
                        result.Add(jpegData);
                        _lastReceived = jpegData.DateTime;
                        current = jpegData.DateTime + TimeSpan.FromMilliseconds(1);
                    }
                    else
                        done = true;
                    // current is the last frame time plus 1 ms, so the window is measured from
                    // dateTime to just past the newest frame.
                    if (result.Count >= maxCountAfter || current - dateTime > maxTimeAfter)
                        done = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        public override object GetNearest(DateTime dateTime)
        {
            // FillCropInfo ignores null, so a missing frame is returned as null without stamping
            // anything.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:GetNearest() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterJPEGGetNearest(_sessionId, Item.FQID, dateTime);
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public override object GetAtOrBefore(DateTime dateTime)
        {
            // Same pattern as GetNearest, using the service's at-or-before lookup.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:GetAtOrBefore() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterJPEGGetAtOrBefore(_sessionId, Item.FQID, dateTime);
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="playbackPlayModeData"></param>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        public bool GoToWithResult(DateTime timestamp, string playbackPlayModeData)
        {
            // Moves the session's position and returns the service's bool result. No frame is
            // returned and _lastReceived is not changed.
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:GoToWithResult() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                return InternalCommandService.Instance.ImageExporterGoTo2(_sessionId, timestamp, playbackPlayModeData);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="playbackPlayModeData"></param>
        /// <exception cref="ImplementationMIPException"></exception>
        public void GoTo(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:GoTo() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                InternalCommandService.Instance.ImageExporterGoTo(_sessionId, timestamp, playbackPlayModeData);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override object GetNext()
        {
            // The session's own "Next" is tried first. Only if it returns null does the method
            // query by time from the last delivered frame.
            object jpegData = GetNextViaLowerLevel();
            if (jpegData != null)
                return jpegData;

            // Adding 1 ms to DateTime.MaxValue would throw ArgumentOutOfRangeException, so that
            // value ends the fallback.
            if (_lastReceived != DateTime.MaxValue)
            {
                DateTime timestamp = _lastReceived + TimeSpan.FromMilliseconds(1);

                return Get(timestamp);
            }
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public JPEGData GetPrevious()
        {
            // Steps back from the session's current position. Unlike GetNext, there is no
            // time-based fallback, so null is returned when the session has nothing earlier.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterCommand(_sessionId, "Previous");
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        private JPEGData GetNextViaLowerLevel()
        {
            // Sends the "Next" command to the session; GetNext falls back to a time query when
            // this yields null.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterCommand(_sessionId, "Next");
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        public virtual JPEGData GetPreviousSequence()
        {
            // Sequence navigation is done by the session through named commands; the result is
            // stamped like any other frame.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterCommand(_sessionId, "PreviousSequence");
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        public virtual JPEGData GetNextSequence()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterCommand(_sessionId, "NextSequence");
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        public virtual JPEGData GetBegin()
        {
            // Jumps to the first frame the session can return; GetEnd mirrors it with the "End"
            // command.
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterCommand(_sessionId, "Begin");
                FillCropInfo(jpegData);
                return jpegData;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ImplementationMIPException"></exception>
        public virtual JPEGData GetEnd()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("JPEGVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                JPEGData jpegData = InternalCommandService.Instance.ImageExporterCommand(_sessionId, "End");
                FillCropInfo(jpegData);
                return jpegData;
            }
        }


        /// <summary>
        /// Every retrieval path passes through here, which keeps _lastReceived and the crop fields
        /// on frames consistent. CroppingDefined looks only at width and height. After
        /// SetCropRectangle(0.25, 0.25, 0.5, 0.5) is sent, frames get CropWidth 0.5 and true. A
        /// crop of (0.2, 0, 1.0, 1.0) reports false.
        /// </summary>
        private void FillCropInfo(JPEGData jpegData)
        {
            if (jpegData != null)
            {
                jpegData.CropX = _cropXSet;
                jpegData.CropY = _cropYSet;
                jpegData.CropWidth = _cropWidthSet;
                jpegData.CropHeight = _cropHeightSet;
                jpegData.CroppingDefined = (_cropWidthSet != 1.0 || _cropHeightSet != 1.0);
                _lastReceived = jpegData.DateTime;
            }
        }

        /// <summary>
        /// Pushes the token on a new thread, so the code raising the event does not wait for
        /// _syncObject or the service call. The sender is cast to LoginSettings.
        /// </summary>
        private void TokenChangedEvent(object sender, EventArgs e)
        {
            if (_sessionId != null)
            {
                var t = new Thread(UpdateToolkitToken)
                {
                    Name = "VideoOS.PLatform.JPEG - Token Renew to Toolkit",
                };
                t.Start(((LoginSettings)sender).Token);
            }
        }

        /// <summary>
        /// Forwards the user context's current PrivacyMaskLifted value to the open session. Any
        /// exception from that call is swallowed, so a failed update leaves the session's mask
        /// state unchanged without notice.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void RemovableMasksLiftedChangedHandler(object sender, EventArgs e)
        {
            if (_sessionId != null)
            {
                lock (_syncObject)
                {
                    try
                    {
                        if (Item.FQID.ServerId.UserContext != null)
                            InternalCommandService.Instance.SetRemovableMasksLifted(_sessionId, Item.FQID.ServerId.UserContext.PrivacyMaskLifted);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the thread started by TokenChangedEvent. The loop makes up to three attempts,
        /// because retries-- &gt; 0 is true for 3, 2 and 1, and it stops at the first success.
        /// Failed attempts are discarded, so after three failures the token is silently not
        /// applied. Anything escaping the loop goes to EnvironmentManager's exception handler under
        /// this class's name.
        /// </summary>
        private void UpdateToolkitToken(object token)
        {
            try
            {
                int retries = 3;
                bool done = false;
                while (!done && (retries-- > 0))
                {
                    try
                    {
                        // _sessionId is read inside the lock at call time, so it reflects a Close
                        // or Init that ran after the event fired.
                        lock (_syncObject)
                            InternalCommandService.Instance.SetNewToken(_sessionId, (string)token);
                        done = true;
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler(this.GetType().Name, ex);
            }
        }
    }

    /// <summary>
    /// Class that contain jpeg byte data and time info.
    /// </summary>
    public class JPEGData
    {
        /// <summary>
        /// Timstamp information.
        /// </summary>
        public DateTime DateTime;

        /// <summary>
        /// Byte array of jpeg image
        /// </summary>
        public byte[] Bytes;

        /// <summary>
        /// 
        /// </summary>
        public bool IsNextAvailable;

        /// <summary>
        /// Timestamp of next
        /// </summary>
        public DateTime NextDateTime;

        /// <summary>
        /// Is Previous sample available
        /// </summary>
        public bool IsPreviousAvailable;

        /// <summary>
        /// Timestamp of previous.
        /// </summary>
        public DateTime PreviousDateTime;
        /// <summary>
        /// Filled lazily from the JPEG bytes on first access. A single parse sets both values, and
        /// 0 means not parsed yet.
        /// </summary>
        private int _width, _height;

        /// <summary>
        /// Status of hardware assisted JPEG decoding execution
        /// </summary>
        public virtual string HardwareDecodingStatus
        {
            // Defaults to the value assigned where _hardwareDecodingStatus is declared; the
            // property is virtual so derived frame types can supply their own.
            get { return _hardwareDecodingStatus; }
            set { _hardwareDecodingStatus = value; }
        }

        /// <summary>
        /// Width of image
        /// </summary>
        public int Width
        {
            get
            {
                // The first read of Width or Height parses Bytes once and caches both. If parsing
                // yields 0, each later read parses again.
                if (_width == 0)
                    Util.JpegUtil.FindWidthHeight(Bytes, out _width, out _height);
                return _width;
            }
        }

        /// <summary>
        /// Height of image
        /// </summary>
        public int Height
        {
            get
            {
                if (_height == 0)
                    Util.JpegUtil.FindWidthHeight(Bytes, out _width, out _height);
                return _height;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool CroppingDefined { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public double CropX { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public double CropY { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public double CropWidth { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public double CropHeight { get; set; }

        /// <summary>
        /// Custom data associated to the query
        /// </summary>
        public object CustomData { get; set; }

        private string _hardwareDecodingStatus = "ipp";

    }

    /// <summary>
    /// Implementation of ISourceData interface based on JpegData source reader class. This supports migration purposes back and forth between low and high level SDK Data classes.
    /// </summary>
    public class SourceDataOnJpegDataProxy: ISourceData
    {
        /// <summary>
        /// Wrapped frame; every proxy setter writes through to it, so changes are visible to anyone
        /// else holding the same JPEGData.
        /// </summary>
        private readonly JPEGData _jpegData;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="jpegData"></param>
        public SourceDataOnJpegDataProxy(JPEGData jpegData)
        {
            // No null check here, so a null jpegData fails only when a property is first read or
            // written.
            _jpegData = jpegData;
        }

        /// <summary>
        /// 
        /// </summary>
        protected JPEGData JpegData
        {
            get { return _jpegData; }
        }

        /// <summary>
        /// Timestamp information.
        /// </summary>
        public DateTime DateTime
        {
            get { return _jpegData.DateTime; }
            set { _jpegData.DateTime = value; }
        }

        /// <summary>
        /// It is known to exist a next sample available from this position.
        /// </summary>
        public bool IsNextAvailable
        {
            get { return _jpegData.IsNextAvailable; }
            set { _jpegData.IsNextAvailable = value; }
        }

        /// <summary>
        /// Timestamp of next.
        /// </summary>
        public DateTime NextDateTime
        {
            get { return _jpegData.NextDateTime; }
            set { _jpegData.NextDateTime = value; }
        }

        /// <summary>
        /// It is known to exist a previous sample available from this position.
        /// </summary>
        public bool IsPreviousAvailable
        {
            get { return _jpegData.IsPreviousAvailable; }
            set { _jpegData.IsPreviousAvailable = value; }
        }

        /// <summary>
        /// Timestamp of previous.
        /// </summary>
        public DateTime PreviousDateTime
        {
            get { return _jpegData.PreviousDateTime; }
            set { _jpegData.PreviousDateTime = value; }
        }
    }

    /// <summary>
    /// Implementation of IVideoSourceData interface based on JpegData source reader class. This supports migration purposes back and forth between low and high level SDK VideoSource classes.
    /// </summary>
    public class VideoSourceDataOnJpegDataProxy : SourceDataOnJpegDataProxy, IVideoSourceData
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="jpegData"></param>
        public VideoSourceDataOnJpegDataProxy(JPEGData jpegData)
            : base(jpegData)
        { }

        /// <summary>
        /// 
        /// </summary>
        public string HardwareDecodingStatus        
        {
            // Goes through JPEGData's virtual property, so an override in a derived frame type is
            // what this proxy reports and sets.
            get { return JpegData.HardwareDecodingStatus; }
            set { JpegData.HardwareDecodingStatus = value; }
        }
    }
}
