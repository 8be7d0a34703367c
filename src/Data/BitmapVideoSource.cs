using System;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// This VideoSource represents bitmaps received from JPEG or JPX video.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class BitmapVideoSource : VideoSource
	{
        /// <summary>
        /// Requested output size; sent to the session on connect and again by SetWidthHeight, so
        /// changing it alone does not resize a live session.
        /// </summary>
        private int _width;
        private int _height;
        /// <summary>
        /// Only sent to the session when _changeCompression is set; nothing in this class sets that
        /// flag.
        /// </summary>
        private int _compression = 100;
        /// <summary>
        /// Non-null exactly while a session is connected; every fetch method refuses to run while
        /// it is null.
        /// </summary>
        private object _sessionId;
        private DateTime _lastReceived;
        private bool _setWidthHeight;
        private bool _changeCompression;
        /// <summary>
        /// Crop as last requested, in normalized coordinates; it can differ from the *Set fields
        /// while the request is pending.
        /// </summary>
        private double _cropX;
        private double _cropY;
        private double _cropWidth = 1.0;
        private double _cropHeight = 1.0;
        /// <summary>
        /// Crop the session actually has, copied onto every returned frame; 1.0 means no crop on
        /// that axis.
        /// </summary>
        private double _cropWidthSet = 1.0;
        private double _cropHeightSet = 1.0;
        /// <summary>
        /// A crop requested with no session or while suspended; it is sent on the next Init or
        /// ResumeSettingsUpdate.
        /// </summary>
        private bool _setCrop;
        private double _cropXSet;
        private double _cropYSet;
        /// <summary>
        /// Only read at connect time, so SetKeepAspectRatio has effect only before the next Init.
        /// </summary>
        private bool _keepAspectRatio = false;
        private bool _fillWithBlack = true;
        /// <summary>
        /// Serializes every call on the session, because one instance may be used from the fetch
        /// thread and from event handlers.
        /// </summary>
        private object _syncObject = new object();
        private LoginSettings _loginSettings;
        private bool _suspendSettingsUpdate;

        /// <summary>
        /// Initializes a new instance of the <see cref="BitmapVideoSource"/> class.
        /// </summary>
        /// <param name="item">Item should be from a camera.</param>
        public BitmapVideoSource(Item item)
            : base(item)
		{
            // Start point for GetNext's fallback search until a first frame arrives.
            _lastReceived = DateTime.UtcNow;
        }

		/// <summary>
		/// Initialize for fetching bitmaps.
		/// </summary>
		public override void Init()
        {
            Init(Width, Height, BitmapFormat.BGR24);
        }

        /// <summary>
        /// Initialize for fetching bitmaps with a specified size.
        /// </summary>
        /// <param name="width">Required width.</param>
        /// <param name="height">Required height.</param>
        public override void Init(int width, int height)
        {
            Init(width, height, BitmapFormat.BGR24);
        }

        /// <summary>
        /// Initialize for fetching bitmaps with a specified size.
        /// </summary>
        /// <param name="width">Required width.</param>
        /// <param name="height">Required height.</param>
        /// <param name="format">Bitmap format.</param>
        public virtual void Init(int width, int height, BitmapFormat format)
        {
            // make sure connection is closed
            lock (_syncObject)
            {
                // Re-Init drops the old session first, so a source never holds two sessions.
                if (_sessionId != null)
                {
                    Close();
                }
            }

            base.Init();

            if (Item == null)
                throw new ImplementationMIPException("Your need to initialize Item property before calling Init()");

            if (Item.FQID.Kind != Kind.Camera)
                throw new ImplementationMIPException("Only Camera Items are supported by bitmapDataSource");

            lock (_syncObject)
            {
                _width = width;
                _height = height;
                // Connect passes the chosen format and aspect settings; afterwards only size, crop
                // and compression can change.
                _sessionId = InternalCommandService.Instance.ImageExporterConnect(Item.FQID, width, height, _keepAspectRatio, _fillWithBlack, format);
                // The connect call already used the current size, so a pending resize would be
                // redundant.
                _setWidthHeight = false;

                if (_sessionId == null)
                    throw new NotAuthorizedMIPException("Unable to connect to requested camera:" + (Item.Name ?? string.Empty));

                // We have a connection, subscribe to changes to tokens
                _loginSettings = LoginSettingsCache.GetLoginSettings(Item.FQID);
                // Token refreshes must reach the session or it stops authorizing once the old
                // token expires.
                if (_loginSettings != null)
                    _loginSettings.TokenChangedEvent += new EventHandler(TokenChangedEvent);

                // handle crop if requested before we had a connection
                if (_setCrop)
                {
                    // Apply a crop that was stored before connecting, then record it as the active
                    // crop for frame stamping.
                    InternalCommandService.Instance.SetCropRectangle(_sessionId, _cropX, _cropY, _cropWidth, _cropHeight);
                    _cropXSet = _cropX;
                    _cropYSet = _cropY;
                    _cropWidthSet = _cropWidth;
                    _cropHeightSet = _cropHeight;
                    _setCrop = false;
                }

                // handle change compression if requested before we had a connection
                if (_changeCompression)
                {
                    // Same deferral as the crop, for compression.
                    InternalCommandService.Instance.SetCompression(_sessionId, _compression);
                    _changeCompression = false;
                }
            }

            // Subscribe to changes of the privacy masks lifted flag.
            if (Item.FQID.ServerId.UserContext != null)
                Item.FQID.ServerId.UserContext.PrivacyMaskLiftChanged += RemovableMasksLiftedChangedHandler;
        }

		/// <summary>
		/// Close when no longer needed.
		/// </summary>
		public override void Close()
        {
            // The base is closed first; the session is disconnected afterwards under the lock.
            base.Close();
            if (_sessionId != null)
            {
                lock (_syncObject)
                {
                    InternalCommandService.Instance.ImageExporterDisconnect(_sessionId);
                    _sessionId = null;
                    // The handler is removed with a new delegate to the same method, which matches
                    // the one added in Init.
                    if (_loginSettings != null)
                        _loginSettings.TokenChangedEvent -= new EventHandler(TokenChangedEvent);
                }
            }

            // Runs even when no session was open, so Close is harmless after a failed or repeated
            // Init.
            if (Item.FQID.ServerId.UserContext != null)
                Item.FQID.ServerId.UserContext.PrivacyMaskLiftChanged -= RemovableMasksLiftedChangedHandler;
        }

        /// <summary>
        /// Connection SessionId.
        /// </summary>
        public object SessionId
        {
            get { return _sessionId; }
        }

        /// <summary>
        /// Gets or sets the Height.
        /// </summary>
        /// <value>The height.</value>
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Gets or sets the Width.
        /// </summary>
        /// <value>The width.</value>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Set recorded video playback mode.
        /// </summary>
        /// <param name="keepAspectRatio">Keep aspect ratio.</param>
        /// <param name="fillSpace">Fill empty space.</param>
        public void SetKeepAspectRatio(bool keepAspectRatio, bool fillSpace)
        {
            _keepAspectRatio = keepAspectRatio;
            _fillWithBlack = fillSpace;
        }

		/// <summary>
		/// Suspend settings updates until ResumeSettingsUpdate is called.
		/// </summary>
		public void SuspendSettingsUpdate()
        {
            // With no session there is nothing to suspend; a later Init applies stored settings at
            // once anyway.
            if (_sessionId == null)
                return;
            lock (_syncObject)
            {
                _suspendSettingsUpdate = true;
            }
        }

		/// <summary>
		/// Resume settings updates.
		/// </summary>
		public void ResumeSettingsUpdate()
        {
            // Without a session nothing is flushed here; the pending flags stay set for Init.
            if (_sessionId == null)
                return;

            lock (_syncObject)
            {
                _suspendSettingsUpdate = false;
                // Changes made while suspended are sent now, in order: size, crop, compression.
                if (_setWidthHeight)
                {
                    InternalCommandService.Instance.SetWidthHeight(_sessionId, _width, _height);
                    _setWidthHeight = false;
                }

                // handle crop if requested while suspended
                if (_setCrop)
                {
                    InternalCommandService.Instance.SetCropRectangle(_sessionId, _cropX, _cropY, _cropWidth, _cropHeight);
                    _cropXSet = _cropX;
                    _cropYSet = _cropY;
                    _cropWidthSet = _cropWidth;
                    _cropHeightSet = _cropHeight;
                    _setCrop = false;
                }

                // handle change compression if requested while suspended
                if (_changeCompression)
                {
                    InternalCommandService.Instance.SetCompression(_sessionId, _compression);
                    _changeCompression = false;
                }
            }
        }

        /// <summary>
        /// Reestablishes the output width and height of the picture.
        /// </summary>
        public void SetWidthHeight()
        {
            lock (_syncObject)
            {
                // While suspended or not connected, only a flag is set and the stored size is sent
                // later.
                if (_sessionId != null && !_suspendSettingsUpdate)
                    InternalCommandService.Instance.SetWidthHeight(_sessionId, _width, _height);
                else
                    _setWidthHeight = true;
            }
        }

        /// <summary>
        /// Define a rectangle in the picture to crop before returning.
        /// </summary>
        /// <param name="x">x position in normalized coordinates.</param>
        /// <param name="y">Y position in normalized coordinates.</param>
        /// <param name="width">Width in normalized coordinates.</param>
        /// <param name="height">Height in normalized coordinates.</param>
        public void SetCropRectangle(double x, double y, double width, double height)
        {
            lock (_syncObject)
            {
                _cropX = x;
                _cropY = y;
                _cropWidth = width;
                _cropHeight = height;
                // The values are always stored first, so a deferred crop uses the latest request.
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
        /// Get a BitmapData for requested time, the closest timestamp equal to or after the requested timestamp.
        /// </summary>
        /// <param name="dateTime">Timestamp to use for request.</param>
        /// <returns>BitmapData for the requested time.</returns>
        public override object Get(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("VideoSource:Get() - State error, must call Init() first. ");

            // Searches up to one day ahead for a single frame, so a gap longer than that gives
            // null.
            List<object> list = Get(dateTime, TimeSpan.FromDays(1), 1);

            if (list != null && list.Count > 0)
            {
                _lastReceived = ((BitmapData)list[0]).DateTime;
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Try to look ahead for more frames, that can be issued later.
        /// </summary>
        /// <param name="dateTime">Timestamp to use for request.</param>
        /// <param name="maxTimeAfter">Maximum time after to search for more frames.</param>
        /// <param name="maxCountAfter">Maximum number frames to search for.</param>
        /// <returns>A list of bitmaps.</returns>
        public override List<object> Get(DateTime dateTime, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            // Collects frames forward from dateTime until maxCountAfter is reached, the time
            // window is exceeded or no frame is found. Example: maxCountAfter 3 and frames at 0,
            // 40 and 80 ms give all three.
            bool done = false;
            List<object> thelist = new List<object>();
            DateTime getDateTime = dateTime;

            while (!done)
            {
                lock (_syncObject)
                {
                    // Each pick finds the frame at the timestamp or later, then moves just past it to find more
                    BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapGetAt(_sessionId, Item.FQID, getDateTime);
                    if (bd != null)
                    {
                        FillCropInfo(bd);
                        thelist.Add(bd);
                        _lastReceived = bd.DateTime;
                        // Asking again at the same stamp would return the same frame forever; 1 ms
                        // past it moves on.
                        getDateTime = bd.DateTime + TimeSpan.FromMilliseconds(1);
                    }
                    else
                        done = true;

                    // maxCountAfter of 0 or less still returns one frame, because the check runs
                    // after the first add.
                    if (thelist.Count >= maxCountAfter || getDateTime - dateTime > maxTimeAfter)
                        done = true;
                }
            }
            return thelist;
        }

        /// <summary>
        /// Get a BitmapData for requested time, the closest timestamp either before og after the requested timestamp.
        /// </summary>
        /// <param name="dateTime">Timestamp to use for request.</param>
        /// <returns>A BitmapData for the requested timestamp.</returns>
        public override object GetNearest(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("VideoSource:GetNearest() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapGetNearest(_sessionId, Item.FQID, dateTime);
                // The fetch may return null; FillCropInfo skips null.
                FillCropInfo(bd);
                return bd;
            }
        }

        /// <summary>
        /// Get a BitmapData for requested time, the closest timestamp equal to or before the requested timestamp.
        /// </summary>
        /// <param name="dateTime">Timestamp to use for request.</param>
        /// <returns>A BitmapData for the requested timestamp.</returns>
        public override object GetAtOrBefore(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("VideoSource:GetAtOrBefore() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapGetAtOrBefore(_sessionId, Item.FQID, dateTime);
                FillCropInfo(bd);
                return bd;
            }
        }

        /// <summary>
        /// Moves internally to specified time and playbackmode but does not retrieve the image from the DB.
        /// </summary>
        /// <param name="timestamp">Timestamp to use for request.</param>
        /// <param name="playbackPlayModeData">
        /// supported playbackPlayModeData are as follows:
        /// {"Mode":"PlayThrough","Direction":"Forward","Speed":1}
        /// {"Mode":"PlayIFramesOnly","Direction":"Forward"}
        /// {"Mode":"PlayIFramesOnly","Direction":"Backward"}
        /// {"Mode":"Stop"}.
        /// </param>
        /// <returns>True if picture is available.</returns>
        public bool GoToWithResult(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:GoToWithResult() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                return InternalCommandService.Instance.ImageExporterGoTo2(_sessionId, timestamp, playbackPlayModeData);	
            }
        }

        /// <summary>
        /// Moves internally to specified  time and playbackmode but does not retrieve the image from the DB.
        /// </summary>
        /// <param name="timestamp">Timestamp to use for request.</param>
        /// <param name="playbackPlayModeData">
        /// supported playbackPlayModeData are as follows:
        /// {"Mode":"PlayThrough","Direction":"Forward","Speed":1}
        /// {"Mode":"PlayIFramesOnly","Direction":"Forward"}
        /// {"Mode":"PlayIFramesOnly","Direction":"Backward"}
        /// {"Mode":"Stop"}.
        /// </param>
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
        /// Get the next BitmapData, going forward in time.
        /// </summary>
        /// <returns>Next BitmapData.</returns>
        public override object GetNext()
        {
            object o = GetNextViaLowerLevel();
			// The session's own "Next" is tried first; a time search is the fallback.
			if (o != null)
                {
                FillCropInfo(o as BitmapData);
                return o;
                }
            // MaxValue would overflow when 1 ms is added, so no fallback search is made in that
            // case.
            if (_lastReceived != DateTime.MaxValue)
                {
                // Continues 1 ms after the last delivered frame so that frame is not returned
                // again.
                DateTime gt = _lastReceived + TimeSpan.FromMilliseconds(1);
                return Get(gt);
                }
            return null;
				}

        /// <summary>
        /// Get the previous BitmapData, going backwards in time
        /// </summary>
        /// <returns>Previous BitmapData.</returns>
        public BitmapData GetPrevious()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("VideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
                {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapCommand(_sessionId, "Previous");
                FillCropInfo(bd);
                return bd;
                }
        }

        /// <summary>
        /// Get the Next BitmapData, going forward in time.
        /// </summary>
        /// <returns>Next BitmapData.</returns>
        private BitmapData GetNextViaLowerLevel()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapCommand(_sessionId, "Next");
                FillCropInfo(bd);
                return bd;
			}
        }

        /// <summary>
        /// Get the previous key frame BitmapData, going backwards in time
        /// </summary>
        /// <returns>Previous BitmapData.</returns>
        public BitmapData GetPreviousSequence()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapCommand(_sessionId, "PreviousSequence");
                FillCropInfo(bd);
                return bd;
            }
        }

        /// <summary>
        /// Get the Next key frame BitmapData, going forward in time.
        /// </summary>
        /// <returns>Next BitmapData.</returns>
        public BitmapData GetNextSequence()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapCommand(_sessionId, "NextSequence");
                FillCropInfo(bd);
                return bd;
            }
        }

        /// <summary>
        /// Gets the extreme backwards key frame, meaning the first key frame in the video.
        /// </summary>
        /// <returns>key frame BitmapData.</returns>
        public BitmapData GetBegin()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapCommand(_sessionId, "Begin");
                FillCropInfo(bd);
                return bd;
            }
        }

        /// <summary>
        /// Gets the extreme forwards key frame, meaning the last key frame in the video.
        /// </summary>
        /// <returns>key frame BitmapData.</returns>
        public BitmapData GetEnd()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("BitmapVideoSource:Get() - State error, must call Init() first. ");

            lock (_syncObject)
            {
                BitmapData bd = InternalCommandService.Instance.ImageExporterBitmapCommand(_sessionId, "End");
                FillCropInfo(bd);
                return bd;
            }
        }

        /// <summary>
        /// Fill in last crop info to new BitmapData.
        /// </summary>
        /// <param name="bitmapData">New BitmapData that was obtained.</param>
        private void FillCropInfo(BitmapData bitmapData)
        {
            // Also advances _lastReceived, so every fetch path moves the GetNext fallback point.
            if (bitmapData != null)
            {
                bitmapData.CropX = _cropXSet;
                bitmapData.CropY = _cropYSet;
                bitmapData.CropWidth = _cropWidthSet;
                bitmapData.CropHeight = _cropHeightSet;
                // Full-frame crop (1.0 x 1.0) counts as no cropping, whatever the offsets are.
                bitmapData.CroppingDefined = (_cropWidthSet != 1.0 || _cropHeightSet != 1.0);
                _lastReceived = bitmapData.DateTime;
            }
        }

        // ********************************************** Logging in / tokens handling **********************

        private void TokenChangedEvent(object sender, EventArgs e)
        {
            if (_sessionId != null)
            {
                lock (_syncObject)
                {
                    // Up to three attempts; if all fail the session keeps the old token.
                    int retries = 3;
                    bool ok = false;
                    while (!ok && retries-- > 0)
                    {
                        try
                        {
                            // The sender is assumed to be the LoginSettings this instance
                            // subscribed to.
                            InternalCommandService.Instance.SetNewToken(_sessionId, ((LoginSettings) sender).Token);
                            ok = true;
                        }
						catch (Exception)
                        {
                            // try again - ignore if fails anyway - nothing to do
                        }
                    }
                }
            }
        }


		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void RemovableMasksLiftedChangedHandler(object sender, EventArgs a)
        {
            if (_sessionId != null)
            {
                lock (_syncObject)
                {
                    try
                    {
                        // Read at event time so the current lift state is sent, not the state seen
                        // at Init.
                        UserContext uc = Item.FQID.ServerId.UserContext;
                        if (uc != null)
                            InternalCommandService.Instance.SetRemovableMasksLifted(_sessionId, uc.PrivacyMaskLifted);
                    }
					catch (Exception)
                    {
                        // ignore if it fails - nothing to do
                    }
                }
            }
        }
    }
}
