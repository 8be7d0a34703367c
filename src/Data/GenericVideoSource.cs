using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Source providing images from a camera.
    /// </summary>
    public abstract class GenericVideoSource<TDataType> : VideoSource
        where TDataType : class
    {
        private readonly object _syncObject = new object();
        /// <summary>Object that you can lock on for multithread sync</summary>
        protected object SyncObject { get { return _syncObject; } }

        private object _sessionId;
        private DateTime _lastReceived;
        private LoginSettings _loginSettings;
        private readonly Guid[] _supportedKinds;

        private readonly IInternalCommandServiceImplementer<TDataType> _implementer;

        /// <summary>
        /// Create a data producer for simple image data.
        /// </summary>
        /// <param name="item">Item containing a video source.</param>
        /// <param name="supportedKinds">Supported item kind</param>
        /// <param name="implementer">Implementer</param>
        protected GenericVideoSource(Item item, Guid[] supportedKinds, IInternalCommandServiceImplementer<TDataType> implementer) : base(item)
        {
            _lastReceived = DateTime.UtcNow;
            _supportedKinds = supportedKinds;
            _implementer = implementer;
        }

        /// <summary>
        /// Concrete creator
        /// </summary>
        /// <param name="imageExporterConnect">Delegate for calling ExportImage.Connect in specific image source</param>
        /// <param name="onConnected">When connect is established ok</param>
        protected void InitInternal(Func<object> imageExporterConnect, Action onConnected)
        {
            // An open session is closed first, so calling Init again replaces the session instead
            // of leaking it.
            lock (_syncObject)
            {
                if (_sessionId != null)
                    Close();
            }

            // Must be done outstide critical section
            base.Init();
            if (Item == null)
                throw new ImplementationMIPException("Your need to initialize Item property before calling Init()");

            // Kinds outside the list passed to the constructor are rejected before any connection
            // attempt.
            if (_supportedKinds.Contains(Item.FQID.Kind) == false)
                throw new ImplementationMIPException("Item of this Kind is not supported: " + Util.ToolkitXmlProviders.ToMediaConverter.ToMedia(Item.FQID.Kind));

            if (imageExporterConnect == null)
                throw new InvalidParameterMIPException("imageExporterConnect delegate is null");

            lock (_syncObject)
            {
                // A null session from the connect delegate is treated as an access refusal and
                // reported with the camera name.
                _sessionId = imageExporterConnect();
                if (_sessionId == null)
                {
                    throw new NotAuthorizedMIPException("Unable to connect to requested camera:" + (Item.Name ?? string.Empty));
                }
                // The token-change handler keeps the session's login token current; Close detaches
                // it again.
                _loginSettings = LoginSettingsCache.GetLoginSettings(Item.FQID);
                if (_loginSettings != null)
                    _loginSettings.TokenChangedEvent += TokenChangedEvent;
                if (onConnected != null)
                {
                    // Runs inside the lock so that settings stored before the connection are sent
                    // before any image request.
                    onConnected();
                }
            }
        }

        /// <summary>MediaType as presented from a ToMediaConverter based on the related Item.</summary>
        public string ItemMediaType { get { return Util.ToolkitXmlProviders.ToMediaConverter.ToMedia(Item.FQID.Kind); } }

        /// <summary>
        /// Close connection for camera
        /// </summary>
        public override void Close()
        {
            base.Close();

            // A source that was never initialized or is already closed only unregisters; the
            // export service is not contacted.
            if (_sessionId == null)
                return;

            lock (_syncObject)
            {
                InternalCommandService.Instance.ImageExporterDisconnect(_sessionId);
                _sessionId = null;

                // Detaching here stops token renewals from being sent for a session that no longer
                // exists.
                if (_loginSettings != null)
                    _loginSettings.TokenChangedEvent -= TokenChangedEvent;
            }
        }

        /// <summary>
        /// Retrieve related session identifier.
        /// </summary>
        /// <value>The session id.</value>
        public object SessionId { get { return _sessionId; } }


        /// <summary>
        /// Retrieve a single image. If none is found, no image is returned.
        /// </summary>
        /// <paramref name="dateTime">DateTime to use for search. If no data is found, no image.</paramref>
        /// <returns>Image for the device</returns>
        public override object Get(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BaseVideoSource:Get() - State error, must call Init() first. ");

            // A single image is a one-item search up to one day ahead; if nothing exists within
            // that day, the result is null.
            List<object> l = Get(dateTime, TimeSpan.FromDays(1), 1);
            if (l != null && l.Count > 0)
            {
                // Updates the position used by GetNext.
                FillLastDateTime((TDataType)l[0]);
                return l[0];
            }
            return null;
        }

        /// <summary>Get a list of images based on a dateTime and timespan from the camera.</summary>
        /// <paramref name="dateTime">DateTime value for the image to search</paramref>
        /// <param name="maxTimeAfter">Specifies how long after the requested start, images is collected.</param>
        /// <param name="maxCountAfter">if maxCountAfter is zero or negative 1 is returned else the first image is returned and the number og additional specified</param>
        public override List<object> Get(DateTime dateTime, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            // Collects images from dateTime forward until there is no more data, the count is
            // reached, or the time window is passed.
            bool terminate = false;

            List<object> result = new List<object>();

            DateTime fetchTime = dateTime;
            while (terminate == false)
            {
                lock (_syncObject)
                {
                    TDataType data = FireCommandInternal(_implementer.GetAt, fetchTime);
                    ISourceData sourceData = _implementer.Convertor(data);
                    if (sourceData != null)
                    {
                        result.Add(data);
                        // Moving 1 ms past the returned frame prevents GetAt from returning the
                        // same frame again and looping forever.
                        fetchTime = sourceData.DateTime + TimeSpan.FromMilliseconds(1);
                    }
                    else
                    {
                        terminate = true;
                        // No more data, so a later GetNext will not try to continue from a time.
                        _lastReceived = DateTime.MaxValue;
                    }
                    // With maxCountAfter at or below 0 the loop stops after the first image. For
                    // example, with a 10 s window and frames 4 s apart, fetching stops when
                    // fetchTime is 12.001 s past the start, after three images.
                    if (result.Count >= maxCountAfter || fetchTime - dateTime > maxTimeAfter)
                        terminate = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Retrieve a single image. If none is found at this exact date/time, next frame afterwards is retrieved.
        /// </summary>
        /// <paramref name="dateTime">If timstamp of image found is not exact to this parameter, the next image following will be returned.</paramref>
        /// <returns>Image for the device</returns>
        public override object GetNearest(DateTime dateTime) { return FireCommandInternal(_implementer.GetNearest, dateTime); }

        /// <summary>
        /// Retrieve a single image. If none is found at this exact date/time, next frame prior will be retrieved.
        /// </summary>
        /// <paramref name="dateTime">If timstamp of image found is not exact to this parameter, the previous image will be returned.</paramref>
        /// <returns>Image for the device</returns>
        public override object GetAtOrBefore(DateTime dateTime) { return FireCommandInternal(_implementer.GetAtOrBefore, dateTime); }

        /// <summary>
        /// This method advance the camera to the specific date/time, when data is available for export.
        /// </summary>
        /// <paramref name="timestamp">Time to move to</paramref>
        /// <paramref name="playbackPlayModeData">Xml data for setting play mode when doing go to. Can be null.</paramref>
        /// <returns>True if successful, False otherwise</returns>
        public bool GoToWithResult(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BaseVideoSource:GoToWithResult() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                return InternalCommandService.Instance.ImageExporterGoTo2(_sessionId, timestamp, playbackPlayModeData);
            }
        }

        /// <summary>
        /// This method advance the camera to the specific date/time, when data is available for export.
        /// </summary>
        /// <paramref name="timestamp">Time to move to, must be found</paramref>
        /// <paramref name="playbackPlayModeData"></paramref>
        public void GoTo(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BaseVideoSource:GoTo() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                InternalCommandService.Instance.ImageExporterGoTo(_sessionId, timestamp, playbackPlayModeData);
            }
        }

        /// <summary>
        /// Calculate next date time and get that image/jpeg.
        /// </summary>
        /// <returns>Image retrieved, based on current date time</returns>
        /// <remarks>An exact time is specified, based on current date time state.</remarks>
        public override object GetNext()
        {
            // The server-side "Next" command is tried first; the time-based fallback is used only
            // when it returns nothing.
            object dataType = GetNextViaLowerLevel();
            if (dataType != null)
                return dataType;

            if (_lastReceived != DateTime.MaxValue)
            {
                // Asks for the first image at least 1 ms after the last one received, so the same
                // frame is not returned again.
                DateTime fetchTime = _lastReceived + TimeSpan.FromMilliseconds(1);
                return Get(fetchTime);
            }

            return null;
        }

        /// <summary>
        /// The last received time comes from the converter's timestamp; a null result sets it to
        /// MaxValue, which ends time-based GetNext.
        /// </summary>
        private void FillLastDateTime(TDataType dataType)
        {
            if (dataType != null)
                _lastReceived = _implementer.Convertor(dataType).DateTime;
            else
                _lastReceived = DateTime.MaxValue;
        }

        /// <summary>
        /// Fire command and fill in last values, etc.
        /// </summary>
        /// <param name="command">Command to fire</param>
        /// <param name="dateTime">DateTime for command.</param>
        /// <returns></returns>
        protected TDataType FireCommandInternal(Func<object, FQID, DateTime, TDataType> command, DateTime dateTime)
        {
            // Null commands pass through as null so that the common overload throws
            // NotImplementedException for unsupported operations.
            return FireCommandInternal(
                command == null ? (Func<TDataType>)null :
                    () => command(_sessionId, Item.FQID, dateTime));
        }
        /// <summary>
        /// Fire command and fill in last values, etc.
        /// </summary>
        /// <param name="command">Command to fire</param>
        /// <param name="commandName">'Next', 'NextSequence', 'Begin', 'End' - byte image is returned, name is case sentitive</param>
        /// <returns></returns>
        protected TDataType FireCommandInternal(Func<object, string, TDataType> command, string commandName)
        {
            // Command names are case sensitive and are passed unchanged to the implementer.
            return FireCommandInternal(
                command == null ? (Func<TDataType>)null :
                    () => command(_sessionId, commandName));
        }
        /// <summary>
        /// Fire command and fill in last values, etc.
        /// </summary>
        /// <param name="command">Command to fire</param>
        /// <returns></returns>
        protected TDataType FireCommandInternal(Func<TDataType> command)
        {
            // The error text names GetNext for every command that goes through here, not only
            // GetNext.
            if (_sessionId == null)
                throw new ImplementationMIPException("BaseVideoSource:GetNext() - State error, must call Init() first. ");
            if (command == null)
                throw new NotImplementedException();

            // The command, the update of the last received time and the OnData callback run under
            // one lock, so concurrent callers cannot interleave.
            lock (_syncObject)
            {
                var retval = command();
                FillLastDateTime(retval);
                _implementer.OnData(retval);
                return retval;
            }
        }

        /// <summary>
        /// Calculate next date time and get that image/jpeg.
        /// </summary>
        /// <paramref name="dateTime">Timestamp for requested image/jpeg</paramref>
        /// <returns>Image retrieved, based on current date time</returns>
        /// <remarks>An exact time is specified, based on current date time state and requested date time.</remarks>
        public TDataType GetNext(DateTime dateTime)
        {
            return FireCommandInternal(_implementer.GetAfter, dateTime);
        }


        /// <summary>
        /// Calculate previous date time and get that image/jpeg.
        /// </summary>
        /// <returns>Image retrieved, based on current date time</returns>
        /// <remarks>An exact time is specified, based on current date time state.</remarks>
        public TDataType GetPrevious()
        {
            return FireCommandInternal(_implementer.Command, "Previous");
        }

        /// <summary>
        /// Calculate previous date time and get that image/jpeg.
        /// </summary>
        /// <paramref name="dateTime">Timestamp for requested image/jpeg</paramref>
        /// <returns>Image retrieved, based on current date time</returns>
        /// <remarks>An exact time is specified, based on current date time state and requested date time.</remarks>
        public TDataType GetPrevious(DateTime dateTime)
        {
            return FireCommandInternal(_implementer.GetBefore, dateTime);
        }

        private TDataType GetNextViaLowerLevel()
        {
            return FireCommandInternal(_implementer.Command, "Next");
        }


        /// <summary>
        /// Same as Get(_dateTime) but with the current sequence time
        /// if no sequences present returns null
        /// </summary>
        /// <returns>the first image of the previous sequence or null if no sequences or date is not set</returns>
        public TDataType GetPreviousSequence()
        {
            return FireCommandInternal(_implementer.Command, "PreviousSequence");
        }


        /// <summary>
        /// Same as Get(_dateTime) but with the current sequence time
        /// if no sequences present or non beyond last image return null
        /// </summary>
        /// <returns>the first image of the next sequence or null if no sequences or date is not set</returns>
        public TDataType GetNextSequence()
        {
            return FireCommandInternal(_implementer.Command, "NextSequence");
        }


        /// <summary>
        /// First image in firstSequence or first image in Device
        /// </summary>
        /// <returns>First image in current tape</returns>
        public TDataType GetBegin()
        {
            return FireCommandInternal(_implementer.Command, "Begin");
        }

        /// <summary>
        /// Last image in current current sequence or last image in device
        /// </summary>
        /// <returns>Last image in current tape</returns>
        public TDataType GetEnd()
        {
            return FireCommandInternal(_implementer.Command, "End");
        }
        private void TokenChangedEvent(object sender, EventArgs e)
        {
            if (_sessionId == null)
                return;
            lock (_syncObject)
            {
                // Tries up to 3 times; each failure is reported, and after the third attempt the
                // old token is left on the session.
                int retryCount = 3;
                bool success = false;
                while (!success && retryCount-- > 0)
                {
                    try
                    {
                        // The sender is expected to be the LoginSettings the handler was attached
                        // to in InitInternal.
                        InternalCommandService.Instance.SetNewToken(_sessionId, ((LoginSettings) sender).Token);
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        EnvironmentManager.Instance.ExceptionHandler(GetType().Name, ex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Support crop and size
    /// </summary>
    public abstract class GenericTranscodedVideoSource<TDataType> : GenericVideoSource<TDataType>
        where TDataType : class
    {
        private readonly SizeAndCropInfo _sizeAndCropInfo;

        private object _customData;
        private bool _setCustomData;

        /// <summary>
        /// Create a data producer for simple image data.
        /// </summary>
        /// <param name="item">Item containing a video source</param>
        /// <param name="implementer">Implementer</param>
        /// <param name="sizeAndCropInfo">Size and crop information</param>
        protected GenericTranscodedVideoSource(Item item, IInternalCommandServiceImplementer<TDataType> implementer,
            SizeAndCropInfo sizeAndCropInfo)
            : base(item, new[] {Kind.Camera}, implementer)
        {
            _sizeAndCropInfo = sizeAndCropInfo;
        }

        /// <summary>Desired height to return image in.</summary>
        /// Changes effect on next  GetXXXX call
        /// None of the GetXXX methods are call specific so if doing second call with different size then first an new image is retrieved
        public virtual int Height
        {
            get { return _sizeAndCropInfo._height; }
            set { _sizeAndCropInfo._height = value; }
        }

        /// <summary>Desired width to return image in.</summary>
        /// Changes effect on next  GetXXXX call
        /// None of the GetXXX methods are call specific so if doing second call with different size then first an new image is retrieved
        public virtual int Width
        {
            get { return _sizeAndCropInfo._width; }
            set { _sizeAndCropInfo._width = value; }
        }

        /// <summary>Specify if upscaling of video is allowed</summary>
        public bool AllowUpscaling
        {
            get { return _sizeAndCropInfo._allowUpscaling; }
            set { _sizeAndCropInfo._allowUpscaling = value; }
        }

        /// <summary>Specify if aspect ratio is kept when cropping. This overrides Width and Height properties</summary>
        public bool KeepAspectRatio { get { return _sizeAndCropInfo._keepAspectRatio; } }

        /// <summary>Specify if black filling is used</summary>
        public bool FillWithBlack { get { return _sizeAndCropInfo._fillWithBlack; } }

        /// <summary>
        /// Set aspect ration related values
        /// </summary>
        /// <paramref name="keepAspectRatio">Specify if aspect ratio is transferred to camera</paramref>
        /// <paramref name="fillSpace">Specify if black filling is used</paramref>
        public virtual void SetKeepAspectRatio(bool keepAspectRatio, bool fillSpace)
        {
            _sizeAndCropInfo._keepAspectRatio = keepAspectRatio;
            _sizeAndCropInfo._fillWithBlack = fillSpace;
        }

        /// <summary>
        /// Initialize the connect to the camera.
        /// </summary>
        public override void Init()
        {
            // Uses the stored size, so Width and Height set before Init take effect when the
            // connection opens.
            Init(_sizeAndCropInfo._width, _sizeAndCropInfo._height);
        }

        /// <summary>
        /// Support for InitInternal
        /// </summary>
        /// <paramref name="width">Image width</paramref>
        /// <paramref name="height">Image height</paramref>
        /// <paramref name="imageExporterConnect">Delegate for calling ExportImage.Connect in specific image source</paramref>
        protected void InitInternal(int width, int height, Func<object> imageExporterConnect)
        {
            _sizeAndCropInfo._width = width;
            _sizeAndCropInfo._height = height;
            // The size is cleared as pending here; it is presumably given to the connect delegate,
            // and only later SetWidthHeight calls send it separately.
            _sizeAndCropInfo._setWidthHeight = false;
            // Crop, compression and custom data requested before the connection are sent once the
            // session is up.
            InitInternal(imageExporterConnect, () =>
            {
                CheckSetCrop();
                CheckSetCompression();
                CheckSetCustomData();
            });
        }

        /// <summary>
        /// The pending flag is cleared only after the send returns, so if the send throws, the
        /// change stays pending.
        /// </summary>
        private void CheckSetWidthHeight()
        {
            if (_sizeAndCropInfo._setWidthHeight)
            {
                InternalCommandService.Instance.SetWidthHeight(SessionId, _sizeAndCropInfo._width, _sizeAndCropInfo._height, _sizeAndCropInfo._allowUpscaling);
                _sizeAndCropInfo._setWidthHeight = false;
            }
        }

        private void CheckSetCrop()
        {
            if (_sizeAndCropInfo._setCrop)
            {
                InternalCommandService.Instance.SetCropRectangle(SessionId,
                    _sizeAndCropInfo._cropX, _sizeAndCropInfo._cropY, 
                    _sizeAndCropInfo._cropWidth, _sizeAndCropInfo._cropHeight);
                
                // Records the crop the session accepted, which FillCropInfo later reports.
                _sizeAndCropInfo._cropXSet = _sizeAndCropInfo._cropX;
                _sizeAndCropInfo._cropYSet = _sizeAndCropInfo._cropY;
                _sizeAndCropInfo._cropWidthSet = _sizeAndCropInfo._cropWidth;
                _sizeAndCropInfo._cropHeightSet = _sizeAndCropInfo._cropHeight;
                _sizeAndCropInfo._setCrop = false;
            }
        }

        private void CheckSetCompression()
        {
            if (_sizeAndCropInfo._changeCompression)
            {
                InternalCommandService.Instance.SetCompression(SessionId, _sizeAndCropInfo._compression);
                _sizeAndCropInfo._changeCompression = false;
            }
        }

        private void CheckSetCustomData()
        {
            if (_setCustomData)
            {
                InternalCommandService.Instance.SetCustomData(SessionId, _customData);
                _setCustomData = false;
            }
        }

       

        /// <summary>
        /// Suspend effect of Width, Height, Keep Aspect Ratio, Crop Rectangle and Compression changes until a ResumeSettingsUpdate() 
        /// call is made.
        /// </summary>
        public void SuspendSettingsUpdate()
        {
            // Without a session there is nothing to hold back; changes are stored and sent at
            // connect time anyway.
            if (this.SessionId == null)
                return;

            lock (SyncObject)
            {
                _sizeAndCropInfo._suspendSettingsUpdate = true;
            }
        }

        /// <summary>
        /// Specified value of  Width, Height, Keep Aspect Ratio, Crop Rectangle and Compression changes are enabled.
        /// </summary>
        public void ResumeSettingsUpdate()
        {
            if (this.SessionId == null)
                return;
            lock (SyncObject)
            {
                // Pending changes are sent in this order: size, crop, compression, custom data.
                _sizeAndCropInfo._suspendSettingsUpdate = false;
                CheckSetWidthHeight();
                CheckSetCrop();
                CheckSetCompression();
                CheckSetCustomData();
            }
        }

        /// <summary>
        ///  Call to be ensure that changing the WidthHeight is passed on to camera
        /// </summary>
        public void SetWidthHeight()
        {
            lock (SyncObject)
            {
                // Setting the Width or Height properties only stores values; nothing reaches the
                // session until this is called.
                _sizeAndCropInfo._setWidthHeight = true;
                if (SessionId != null && !_sizeAndCropInfo._suspendSettingsUpdate)
                    CheckSetWidthHeight();
            }
        }

        /// <summary>Set crop in the camera</summary>
        /// <param name="x">left X coordinate of cropping rectangle (normalized 0-1)</param>
        /// <param name="y">upper Y coordinate of cropping rectangle (normalized 0-1)</param>
        /// <param name="width">width of cropping rectangle (normalized 0-1)</param>
        /// <param name="height">height of cropping rectangle (normalized 0-1)</param>
        public void SetCropRectangle(double x, double y, double width, double height)
        {
            lock (SyncObject)
            {
                // No range check is made here; values are sent as given, in the 0-1 fractional
                // form.
                _sizeAndCropInfo._cropX = x; _sizeAndCropInfo._cropY = y;
                _sizeAndCropInfo._cropWidth = width; _sizeAndCropInfo._cropHeight = height;
                _sizeAndCropInfo._setCrop = true;
                if (SessionId != null && !_sizeAndCropInfo._suspendSettingsUpdate)
                    CheckSetCrop();
            }
        }

        /// <summary>Specifiy the compression level for the JPEG images 0-255, Default is 87.</summary>
        /// Changes effect on next GetXXXX call
        /// None of the GetXXX methods are call specific so if doing second call with different size then first an new image is retrieved
        public int Compression
        {
            get { return _sizeAndCropInfo._compression; }
            set
            {
                lock (SyncObject)
                {
                    // The value is sent as given; any 0-255 limit is left to the server.
                    _sizeAndCropInfo._compression = value;
                    _sizeAndCropInfo._changeCompression = true;
                    if (SessionId != null && !_sizeAndCropInfo._suspendSettingsUpdate)
                        CheckSetCompression();
                }
            }
        }

        /// <summary>The CustomData to use for creation of PTZ session. It is specific for each driver what is used for</summary>
        public object CustomData
        {
            get { return _customData; }
            set
            {
                lock (SyncObject)
                {
                    _customData = value;
                    // Stored until a session exists, then applied at connect or on resume.
                    _setCustomData = true;
                    if (SessionId != null && !_sizeAndCropInfo._suspendSettingsUpdate)
                        CheckSetCustomData();
                }
            }
        }
    }
}
