using System;
using System.Collections.Generic;
using VideoOS.Platform.Login;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// <see cref="RawVideoSource"/> export raw video (encoded images and metadata) from XProtect VMS
    /// </summary>
    /// <example>
    /// <code>
    /// Item camera = Configuration.Instance.GetItem(CameraFQID);
    /// RawVideoSource rawVideoSource = new RawVideoSource(cameraItem); 
    /// rawVideoSource.Init(320, 240);
    /// for (int i = 0; i &lt; 1000; i++)
    ///   {
    ///   RawVideoSourceDataList rawVideoSourceDataList = (RawVideoSourceDataList)rawVideoSource.Get(alarmTime);
    ///   }
    /// </code>
    /// Alternate way of retrieving images using GetNext() or GetPrevious():
    /// <code>
    /// RawVideoSourceDataList rawVideoSourceDataList = rawVideoSource.GetPrevious();
    /// while ((rawVideoSourceDataList != null) &amp;&amp; (rawVideoSourceDataList.List.Count > 0))
    ///   {
    ///   for (int i = 0; i &lt; rawVideoSourceDataList.List.Count; i++)
    ///     {
    ///     Image image = Util.TranslateData(rawVideoSourceDataList.List[i].ImageFormat, rawVideoSourceDataList.List[i].Data);
    ///     if (image != null)
    ///       {
    ///       DisplayImage(image);
    ///       }
    ///     }
    ///   rawVideoSourceDataList = rawVideoSource.GetPrevious();
    ///   }
    /// </code>
    /// </example>
    public class RawVideoSource : VideoSource
    {
        private object _sessionId;
        private DateTime _lastReceived;
        private LoginSettings _loginSettings;
        private readonly object _syncObject = new object();

        /// <summary>
        /// _lastReceived starts at the current UTC time, so a GetNext fallback before any read asks
        /// for data from now on.
        /// </summary>
        public RawVideoSource(Item item)
          : base(item)
        {
            _lastReceived = DateTime.UtcNow;
        }

        /// <summary>
        /// Init for raw exporting specifies size parameter to decoder.  Use Init() for non-decoding export like raw exporting.
        /// </summary>
        /// <param name="width">Not used in raw exporting.</param>
        /// <param name="height">Not used in raw exporting.</param>
        public override void Init(int width, int height)
        {
            EnvironmentManager.Instance.Log(false, "RawVideoSource:Init", "Width and Height ignored");
            Init();
        }

        public override void Init()
        {
            // An existing session is closed first so a second Init does not leave the earlier
            // connection and its token handler behind.
            lock (_syncObject)
            {
                if (_sessionId != null)
                    Close(); // close existing connection before opening a new connection
            }

            // The base is initialized before Item is checked, so a null or unsupported Item throws
            // only after base.Init has run.
            base.Init();
            if (Item == null)
                throw new ImplementationMIPException("Your need to initialize Item property before calling Init()");
            if (Item.FQID.Kind != Kind.Camera && Item.FQID.Kind != Kind.Microphone)
                throw new ImplementationMIPException("Only Camera Items or Microphones are supported by RawDataSource");

            lock (_syncObject)
            {
                _sessionId = InternalCommandService.Instance.ImageExporterConnect(Item.FQID, GetMediaType(), false);

                if (_sessionId == null)
                    throw new NotAuthorizedMIPException("Unable to connect to requested camera:" +
                                                        (Item.Name ?? string.Empty));
                // The token handler is hooked up only while a session is open; Close removes it,
                // so each Init/Close pair adds and removes exactly one subscription.
                _loginSettings = LoginSettingsCache.GetLoginSettings(Item.FQID);
                if (_loginSettings != null)
                    _loginSettings.TokenChangedEvent += TokenChangedEvent;
            }
        }

        /// <summary>
        /// Camera maps to VIDEO and Microphone to AUDIO; any other kind falls back to VIDEO,
        /// although Init already rejects such kinds.
        /// </summary>
        private string GetMediaType()
        {
            if (Item.FQID.Kind == Kind.Camera)
                return "VIDEO";
            if (Item.FQID.Kind == Kind.Microphone)
                return "AUDIO";
            return "VIDEO";
        }

        /// <summary>
        /// Safe to call more than once: the disconnect runs only while a session id is held, and
        /// the id is cleared afterwards.
        /// </summary>
        public override void Close()
        {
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
        }

        public object SessionId
        {
            get { return _sessionId; }
        }

        public override object Get(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:Get() - State error, must call Init() first. ");
            // The window is 24 hours: 3600 * 24 * 1000 ms = 86,400,000 ms, built as ticks
            // (86,400,000 * 10,000 = 864,000,000,000), and only one list is asked for, so this
            // returns the first block at or after dateTime within a day.
            List<object> list = Get(dateTime, new TimeSpan(3600 * 24 * 1000 * TimeSpan.TicksPerMillisecond), 1);
            if ((list != null) && (list.Count > 0))
            {
                // A returned list with no frames sets _lastReceived to DateTime.MaxValue, which
                // GetNext treats as the end of data and stops falling back to Get.
                if ((list[0] is RawVideoSourceDataList) && (((RawVideoSourceDataList)list[0]).List.Count > 0))
                    _lastReceived = ((RawVideoSourceDataList)list[0]).List[((RawVideoSourceDataList)list[0]).List.Count - 1].DateTime;
                else
                    _lastReceived = DateTime.MaxValue;
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, when more video codecs and image formats are identified
        /// </summary>
        public override List<object> Get(DateTime dateTime, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            // Each pass fetches one block at or after startTime and moves startTime just past its
            // last frame; the loop ends on an empty or null block, on reaching maxCountAfter
            // blocks, or once more than maxTimeAfter has passed since dateTime.
            bool done = false;
            List<object> outputList = new List<object>();
            DateTime startTime = dateTime;
            while (!done)
            {
                lock (_syncObject)
                {
                    RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawGetAt(_sessionId, Item.FQID, startTime);
                    if ((frameData != null) && (frameData.List.Count > 0))
                    {
                        outputList.Add(frameData);
                        int last = frameData.List.Count - 1;
                        _lastReceived = frameData.List[last].DateTime;
                        // Adding 1 ms past the last frame keeps the next request from returning
                        // that same frame again; without it the loop could keep fetching one block
                        // until maxCountAfter is reached.
                        startTime = frameData.List[last].DateTime + TimeSpan.FromMilliseconds(1);
                    }
                    else
                    {
                        done = true; // no more data to retrieve.
                        _lastReceived = DateTime.MaxValue;
                    }

                    // The limit is checked after each fetch, so the result can hold one block
                    // whose frames lie beyond maxTimeAfter, and a maxCountAfter of zero or less
                    // still yields one block when data exists.
                    if ((outputList.Count >= maxCountAfter) ||
                        ((startTime - dateTime) > maxTimeAfter))
                        done = true;
                }
            }
            return outputList;
        }

        /// <summary>
        /// Does not update _lastReceived, so a following GetNext fallback still resumes from the
        /// previous read.
        /// </summary>
        public override object GetNearest(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetNearest() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawGetNearest(_sessionId, Item.FQID, dateTime);
                return frameData;
            }
        }

        /// <summary>
        /// Retrieve the first image frame  on or before dateTime, e.g. requesting 1:00:00 might return 1:00:00 or  0:59:59 if image 
        /// at 1:00:00 is not available.
        /// </summary>
        /// <param name="dateTime">requesting time</param>
        public override object GetAtOrBefore(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetAtOrBefore() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawGetAtOrBefore(_sessionId, Item.FQID, dateTime);
                return frameData;
            }
        }

        /// <summary>
        /// Internal function to position reading pointer to a particular time
        /// </summary>
        /// <param name="timestamp">requesting time</param>
        /// <param name="playbackPlayModeData">viewing mode used.</param>
        public bool GoToWithResult(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GoToWithResult() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                bool res = InternalCommandService.Instance.ImageExporterGoTo2(_sessionId, timestamp, playbackPlayModeData);
                return res;
            }
        }

        /// <summary>
        /// Internal function to position reading pointer to a particular time
        /// </summary>
        /// <param name="timestamp">requesting time</param>
        /// <param name="playbackPlayModeData">viewing mode used.</param>
        public void GoTo(DateTime timestamp, string playbackPlayModeData)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GoTo() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                InternalCommandService.Instance.ImageExporterGoTo(_sessionId, timestamp, playbackPlayModeData);
            }
        }

        /// <summary>
        /// The session's own "Next" command is tried first; when it gives nothing, reading resumes
        /// by time 1 ms after the last frame seen, unless an earlier read already hit the end
        /// (DateTime.MaxValue).
        /// </summary>
        public override object GetNext()
        {
            object ret = GetNextViaLowerLevel();
            if (ret != null)
                return ret;
            if (_lastReceived != DateTime.MaxValue)
            {
                // Adding 1 ms keeps the frame already returned from being read again.
                DateTime next = _lastReceived + TimeSpan.FromMilliseconds(1);
                return Get(next);
            }
            return null;
        }

        /// <summary>
        /// Records the time of the last frame in the block so GetNext can resume after it; a null
        /// or empty block marks the end with DateTime.MaxValue.
        /// </summary>
        private void FillLastDateTime(RawVideoSourceDataList rawVideoSourceData)
        {
            if ((rawVideoSourceData != null) && (rawVideoSourceData.List.Count > 0))
                _lastReceived = rawVideoSourceData.List[rawVideoSourceData.List.Count - 1].DateTime;
            else
                _lastReceived = DateTime.MaxValue;
        }
        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, or assimilate into Get()
        /// </summary>
        public RawVideoSourceDataList GetNext(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetNext() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawGetAfter(_sessionId, Item.FQID, dateTime);
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, as possibly part of an iterator.
        /// </summary>
        public RawVideoSourceDataList GetPrevious()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetPrevious() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId, "Previous");
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, or assimilate into Get()
        /// </summary>
        public RawVideoSourceDataList GetPrevious(DateTime dateTime)
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetPrevious() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawGetBefore(_sessionId, Item.FQID, dateTime);
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        private RawVideoSourceDataList GetNextViaLowerLevel()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetNextViaLowerLevel() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId, "Next");
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, as possibly part of an iterator.
        /// </summary>
        public RawVideoSourceDataList GetPreviousSequence()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetPreviousSequence() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId, "PreviousSequence");
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, as possibly part of an iterator.
        /// </summary>
        public RawVideoSourceDataList GetNextSequence()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawideoSource:GetNextSequence() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                // Unlike the other navigation calls, this one does not update _lastReceived, so a
                // later GetNext fallback resumes from the position before this call.
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId, "NextSequence");
                return frameData;
            }
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, as possibly part of an iterator.
        /// </summary>
        public RawVideoSourceDataList GetBegin()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetBegin() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId, "Begin");
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        /// <summary>
        /// Experimental-This interface and corresponding subclass hierarchies might change in future releases.  
        /// This interface are likely to change, as possibly part of an iterator.
        /// </summary>
        public RawVideoSourceDataList GetEnd()
        {
            if (_sessionId == null)
                throw new ImplementationMIPException("RawVideoSource:GetEnd() - State error, must call Init() first. ");
            lock (_syncObject)
            {
                RawVideoSourceDataList frameData = InternalCommandService.Instance.ImageExporterRawCommand(_sessionId, "End");
                FillLastDateTime(frameData);
                return frameData;
            }
        }

        /// <summary>
        /// Passes a renewed login token to the open session, trying up to three times and ignoring
        /// the failures; if all three fail, the session keeps its old token.
        /// </summary>
        private void TokenChangedEvent(object sender, EventArgs e)
        {
            if (_sessionId != null)
            {
                lock (_syncObject)
                {
                    int timeOut = 3;
                    bool done = false;
                    // The post-decrement allows exactly three tries, with timeOut starting at 3
                    // and going 3, 2, 1.
                    while (!done && timeOut-- > 0)
                    {
                        try
                        {
                            // sender is taken to be the LoginSettings this handler was attached to
                            // in Init.
                            InternalCommandService.Instance.SetNewToken(_sessionId, ((LoginSettings)sender).Token);
                            done = true;
                        }
                        catch (Exception)
                        {
                            // try further
                        }
                    }
                }
            }
        }
    }
}
