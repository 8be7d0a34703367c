/*
 * Turns camera video from the VMS into System.Drawing bitmaps and hands them out through
 * NewBitmapEvent, in either live or playback mode. Live frames arrive as events from a
 * BitmapLiveSource and are wrapped and forwarded on the thread that raised the event. Playback is
 * driven by messages from a playback controller: time indications and navigation commands are
 * stored in fields. A background fetch thread checks those fields every 10 ms, pulls frames from a
 * BitmapVideoSource and reports the shown time back to the controller. A new playback source
 * reaches that thread through a locked field, and errors are drawn as text images while the failed
 * source is retried.
 */
using System;
using System.Drawing;
using System.Threading;
using VideoOS.Platform.Data;
using VideoOS.Platform.Live;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Item, PlaybackFQID and Size are read when sessions open and when Init registers receivers,
    /// so set them first. Init starts playback, LiveStart and LiveStop switch modes, and Close ends
    /// the fetch thread.
    /// </summary>
    public class BitmapSource
    {
        /// <summary>
        /// Navigation asked for by PlaybackCommandHandler. Only one step is held at a time, so a
        /// newer command replaces one the fetch thread has not yet run; None means nothing is
        /// pending.
        /// </summary>
        private enum MyPlayCommand
        {
            None,
            Start,
            End,
            NextSequence,
            PrevSequence,
            NextFrame,
            PrevFrame
        }
        /// <summary>
        /// Holds "Stop", "Forward" or "Reverse". The fetch thread only tests for "Stop", and in
        /// that case first positions the source in reverse before fetching a time.
        /// </summary>
        private string _mode = "Stop";
        private Item _selectedItem;
        /// <summary>
        /// Guards the handoff of _bitmapVideoSourceNext between the thread that opens a session and
        /// the fetch thread that adopts it.
        /// </summary>
        private readonly object _bitmapVideoSourceNextLock = new object();
        private BitmapVideoSource _bitmapVideoSource;
        /// <summary>
        /// A playback source waiting to be adopted: the fetch thread closes the old source, takes
        /// this one, clears the field and calls Init on it. Error paths also put the failed source
        /// back here so it is initialized again.
        /// </summary>
        private BitmapVideoSource _bitmapVideoSourceNext;
        private BitmapLiveSource _bitmapLiveSource;
        /// <summary>
        /// Identifies this instance as the sender of the messages it posts and sends to the
        /// playback controller.
        /// </summary>
        private readonly FQID _fqid = new FQID(new ServerId("UI", "local", 0, Guid.Empty), Guid.Empty, Guid.Empty, FolderType.No, Kind.ViewItemInstance);
        private bool _selected = true;
        private bool _redisplay;
        private Guid _streamId;
        /// <summary>
        /// A one-pixel black image. Copies of it are fired as a blank frame whenever a session
        /// closes.
        /// </summary>
        private readonly Bitmap _blackImage = new Bitmap(1, 1);
        /// <summary>
        /// Polled by the fetch thread, which then closes the current playback source and drops any
        /// pending command and time.
        /// </summary>
        private bool _stopPlayback;
        /// <summary>
        /// While this is set, live frames that still arrive are disposed without being shown.
        /// </summary>
        private bool _stopLive;
        private object _objRef1;
        private object _objRef2;
        /// <summary>
        /// For playback, size changes are parked here together with _setResolution so that the
        /// fetch thread, not the caller, applies them to the source.
        /// </summary>
        private int _newWidth;
        private int _newHeight;
        private bool _setResolution;
        private Size _size = new Size(0, 0);
        private MyPlayCommand _nextCommand;
        private bool _initialized;
        private bool _stop;
        private Thread _fetchThread;
        /// <summary>
        /// The time the fetch thread should show next; DateTime.MinValue means there is no request.
        /// </summary>
        private DateTime _nextToFetchTime;
        private DateTime _currentShownTime = DateTime.MinValue;
        /// <summary>
        /// Holds the shown frame's time along with its previous and next frame times. A request
        /// that falls strictly between previous and next is served by the frame already on screen.
        /// </summary>
        private PlaybackTimeInformationData _currentTimeInformation;
        /// <summary>
        /// Set while ShowBitmap hands a frame to ShowBitmap2. The fetch thread issues no command or
        /// time request while it is set.
        /// </summary>
        private bool _requestInProgress;
        public BitmapSource()
        {
            // Fills the single pixel black once, so every copy made of _blackImage is black.
            Graphics g = Graphics.FromImage(_blackImage);
            g.FillRectangle(Brushes.Black, 0, 0, 1, 1);
            g.Dispose();
        }
        public void Init()
        {
            // Init may run only once, until Close has reset the flag.
            if (_initialized)
                throw new MIPException("Already initialized");
            SetUpApplicationEventListeners();
            _stop = false;
            _stopLive = false;
            _stopPlayback = false;
            _bitmapVideoSourceNext = null;
            // The thread is a background thread, so it does not keep the process alive if Close is
            // never called.
            _fetchThread = new Thread(BitmapFetchThread) {IsBackground = true, Name = "BitmapSource.BitmapFetchThread"};
            _fetchThread.Start();
            _initialized = true;
            // A new instance starts in playback mode, which opens a playback session for Item if
            // Item is set.
            ModeHandler(Mode.ClientPlayback);
        }
        public void Close(bool wait = false)
        {
            // Raising _stop makes the fetch thread leave its loop on its next pass, close its
            // playback source and clear _fetchThread.
            _stop = true;
            _stopLive = true;
            _stopPlayback = true;
            if (!_initialized)
                return;
            CloseLiveSession();
            ClosePlaybackSession();
            RemoveApplicationEventListeners();
            if (wait)
            {
                // With wait set, this polls up to 100 times at 50 ms intervals, about five
                // seconds, for the fetch thread to clear _fetchThread. It returns as soon as the
                // field is cleared.
                for (int i = 100; i > 0; i--)
                {
                    if (_fetchThread == null)
                        return;
                    Thread.Sleep(50);
                }
            }
            _initialized = false;
        }
        public bool IsInitialized => _initialized;
        public FQID InstanceFQID => _fqid;
        public Item Item
        {
            get => _selectedItem;
            set => _selectedItem = value;
        }
        public Guid StreamId
        {
            get => _streamId;
            set
            {
                // Only a changed value is passed on, and only to an open live source.
                if (_streamId != value)
                {
                    _streamId = value;
                    if (_bitmapLiveSource != null)
                        _bitmapLiveSource.StreamId = value;
                }
            }
        }
        public bool Selected
        {
            get => _selected;
            set => _selected = value;
        }
        public Size Size
        {
            get => _size;
            // A live source is resized at once, while a playback source is resized later by the
            // fetch thread via _setResolution. The size is also kept for sessions opened later and
            // for error images.
            set
            {
                _size = value;
                if (_bitmapVideoSource != null)
                {
                    _newWidth = _size.Width;
                    _newHeight = _size.Height;
                    _setResolution = true;
                }
                if (_bitmapLiveSource != null)
                {
                    _bitmapLiveSource.Width = _size.Width;
                    _bitmapLiveSource.Height = _size.Height;
                    _bitmapLiveSource.SetWidthHeight();
                }
            }
        }
        public FQID PlaybackFQID { get; set; }
        public void LiveStart() => ModeHandler(Mode.ClientLive);
        public void LiveStop() => ModeHandler(Mode.ClientPlayback);
        private void SetUpApplicationEventListeners()
        {
            // Both receivers filter on the PlaybackFQID value held at registration, so that value
            // must be set before Init. One receiver gets current-time indications; the other gets
            // navigation and play commands.
            _objRef1 = EnvironmentManager.Instance.RegisterReceiver(PlaybackTimeChangedHandler, new PlaybackControllerFilter("SmartClient.PlaybackCurrentTimeIndication", PlaybackFQID));
            _objRef2 = EnvironmentManager.Instance.RegisterReceiver(PlaybackCommandHandler, new PlaybackControllerFilter("SmartClient.PlaybackIndication", PlaybackFQID));
        }
        private void RemoveApplicationEventListeners()
        {
            if (_objRef1 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_objRef1);
            _objRef1 = null;
            if (_objRef2 != null)
                EnvironmentManager.Instance.UnRegisterReceiver(_objRef2);
            _objRef2 = null;
        }
        private object PlaybackTimeChangedHandler(Message message, FQID dest, FQID sender)
        {
            // Expects the data to be a DateTime. Each indication overwrites the last, so the fetch
            // thread only fetches the newest time.
            DateTime messageDateTime = (DateTime) message.Data;
            _nextToFetchTime = messageDateTime;
            return null;
        }
        private object PlaybackCommandHandler(Message message, FQID dest, FQID sender)
        {
            // Messages without PlaybackCommandData and commands not listed are ignored. Play
            // commands only change _mode; the others queue one navigation step.
            PlaybackCommandData commandData = message.Data as PlaybackCommandData;
            if (commandData != null)
            {
                switch (commandData.Command)
                {
                    case "Begin":
                        _nextCommand = MyPlayCommand.Start;
                        break;
                    case "End":
                        _nextCommand = MyPlayCommand.End;
                        break;
                    case "Previous":
                        _nextCommand = MyPlayCommand.PrevFrame;
                        break;
                    case "Next":
                        _nextCommand = MyPlayCommand.NextFrame;
                        break;
                    case "PreviousSequence":
                        _nextCommand = MyPlayCommand.PrevSequence;
                        break;
                    case "NextSequence":
                        _nextCommand = MyPlayCommand.NextSequence;
                        break;
                    case "PlayForward":
                    case "Play":
                        _mode = "Forward";
                        break;
                    case "PlayReverse":
                        _mode = "Reverse";
                        break;
                    case "PlayStop":
                        _mode = "Stop";
                        break;
                }
            }
            return null;
        }
        /// <summary>
        /// Both sessions are closed before the requested one opens, so at most one of live and
        /// playback is active. A mode other than live or playback leaves both closed.
        /// </summary>
        private void ModeHandler(Mode newMode)
        {
            if (_bitmapVideoSource != null)
                ClosePlaybackSession();
            if (_bitmapLiveSource != null)
                CloseLiveSession();
            _mode = "Stop";
            switch (newMode)
            {
                case Mode.ClientLive:
                    OpenLiveSession();
                    break;
                case Mode.ClientPlayback:
                    // Playback starts in Forward, so the fetch thread does not reposition the
                    // source in reverse before each time fetch.
                    _mode = "Forward";
                    OpenPlaybackSession();
                    break;
            }
        }
        private void OpenPlaybackSession()
        {
            if (Item != null)
            {
                // Item is looked up again through the configuration of its user context, or
                // through the global configuration when it has none. A lookup that returns null
                // opens nothing.
                if (Item.FQID.ServerId.UserContext != null)
                    _selectedItem = Item.FQID.ServerId.UserContext.Configuration.GetItem(Item.FQID);
                else
                    _selectedItem = Configuration.Instance.GetItem(Item.FQID);
                if (_selectedItem != null)
                {
                    // Only the pending field is set here; the fetch thread runs Init and closes
                    // any earlier source.
                    lock (_bitmapVideoSourceNextLock)
                    {
                        _bitmapVideoSourceNext = new BitmapVideoSource(_selectedItem);
                        _bitmapVideoSourceNext.Width = _size.Width;
                        _bitmapVideoSourceNext.Height = _size.Height;
                        _bitmapVideoSourceNext.SetKeepAspectRatio(true, true);
                    }
                    // Requesting the current UTC time makes the fetch thread show a frame as soon
                    // as it adopts the source, without waiting for a time indication.
                    _nextToFetchTime = DateTime.UtcNow;
                    _stopPlayback = false;
                }
            }
        }
        private void ClosePlaybackSession()
        {
            // Only flags the fetch thread, which closes the source itself; the blank frame is
            // fired at once.
            _stopPlayback = true;
            FireNewBitmapEvent(new Bitmap(_blackImage, new Size(1,1)));
        }
        private void OpenLiveSession()
        {
            if (Item != null)
            {
                if (Item.FQID.ServerId.UserContext != null)
                    _selectedItem = Item.FQID.ServerId.UserContext.Configuration.GetItem(Item.FQID);
                else
                    _selectedItem = Configuration.Instance.GetItem(Item.FQID);

                if (_selectedItem != null)
                {
                    // The live source delivers BGR24, the byte layout that Format24bppRgb reads in
                    // BitmapLiveSourceLiveContentEvent.
                    _bitmapLiveSource = new BitmapLiveSource(_selectedItem, BitmapFormat.BGR24);
                    _bitmapLiveSource.LiveContentEvent += BitmapLiveSourceLiveContentEvent;
                    _bitmapLiveSource.LiveStatusEvent += BitmapLiveSourceLiveStatusEvent;
                    _bitmapLiveSource.Width = _size.Width;
                    _bitmapLiveSource.Height = _size.Height;
                    _bitmapLiveSource.SetKeepAspectRatio(true, true);
                    _bitmapLiveSource.StreamId = _streamId;
                    _bitmapLiveSource.Init();

                    //Behavior hardcoded to assume that the consumer of this class (BitmapSource) always wants to show an updated image
                    _bitmapLiveSource.LiveModeStart = true;
                    _bitmapLiveSource.SingleFrameQueue = true;
                    _stopLive = false;
                }
            }
        }
        private void CloseLiveSession()
        {
            // The flag is set first, so any frame delivered while unsubscribing is disposed rather
            // than shown. The blank frame is fired only when a live source was open.
            _stopLive = true;
            if (_bitmapLiveSource != null)
            {
                _bitmapLiveSource.LiveContentEvent -= BitmapLiveSourceLiveContentEvent;
                _bitmapLiveSource.LiveStatusEvent -= BitmapLiveSourceLiveStatusEvent;
                _bitmapLiveSource.LiveModeStart = false;
                _bitmapLiveSource.Close();
                _bitmapLiveSource = null;
                FireNewBitmapEvent(new Bitmap(_blackImage, new Size(1,1)));
            }
        }
        /// <summary>
        /// Runs until Close or logout. Each pass applies session changes, runs a pending navigation
        /// command, fetches the requested time, then sleeps 10 ms.
        /// </summary>
        private void BitmapFetchThread()
        {
            bool errorDisplayed = false;
            try
            {
                while (!_stop && EnvironmentManager.Instance.ApplicationLoggedOn)
                {
                    try
                    {
                        //--------- Playback stuff
                        if (_stopPlayback)
                        {
                            // The pending command and time are cleared as well, so nothing stale
                            // reaches the next source.
                            if (_bitmapVideoSource != null)
                                _bitmapVideoSource.Close();
                            _bitmapVideoSource = null;
                            _nextCommand = MyPlayCommand.None;
                            _nextToFetchTime = DateTime.MinValue;
                        }
                        if (_bitmapVideoSourceNext != null)
                        {
                            lock (_bitmapVideoSourceNextLock)
                            {
                                if (_bitmapVideoSource != null)
                                    _bitmapVideoSource.Close();
                                _bitmapVideoSource = _bitmapVideoSourceNext;
                                _bitmapVideoSourceNext = null;
                            }
                            // If Close ran during the swap, the new source is not initialized; the
                            // loop ends and the cleanup after it closes the source.
                            if (_stop)
                                continue;
                            _bitmapVideoSource.Init();
                            // An empty message draws an all-black image at the current size,
                            // replacing any earlier error text once the source has initialized.
                            ShowError("");
                            errorDisplayed = false;
                        }
                        if (_bitmapVideoSource != null)
                        {
                            // Applies a size parked by the Size setter.
                            if (_setResolution)
                            {
                                _bitmapVideoSource.Width = _newWidth;
                                _bitmapVideoSource.Height = _newHeight;
                                _bitmapVideoSource.SetWidthHeight();
                                _setResolution = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is CommunicationMIPException)
                            ShowError("Connection lost to server ...");
                        else
                            ShowError(ex.Message);
                        errorDisplayed = true;
                        // The failed source moves back to the pending slot, so on the next pass
                        // nothing is closed, the same source is taken again and Init is retried.
                        // errorDisplayed stays set until an Init succeeds.
                        _bitmapVideoSourceNext = _bitmapVideoSource;
                        _bitmapVideoSource = null;
                        _nextCommand = MyPlayCommand.None;
                        _nextToFetchTime = DateTime.MinValue;
                    }

                    // While an error is shown, the pass ends with a 3 s sleep instead of handling
                    // commands or times.
                    if (errorDisplayed && !_stop)
                    {
                        Thread.Sleep(3000);
                        continue;
                    }

                    // Navigation runs only for a selected instance with an adopted source and no
                    // frame being handed over; time fetches below do not need Selected.
                    if (Selected && _nextCommand != MyPlayCommand.None && _bitmapVideoSource != null && !_requestInProgress)
                    {
                        try
                        {
                            BitmapData bitmapData = null;
                            switch (_nextCommand)
                            {
                                case MyPlayCommand.Start:
                                    bitmapData = _bitmapVideoSource.GetBegin();
                                    break;
                                case MyPlayCommand.End:
                                    bitmapData = _bitmapVideoSource.GetEnd();
                                    break;
                                case MyPlayCommand.PrevSequence:
                                    bitmapData = _bitmapVideoSource.GetPreviousSequence();
                                    break;
                                case MyPlayCommand.NextSequence:
                                    bitmapData = _bitmapVideoSource.GetNextSequence();
                                    break;
                                case MyPlayCommand.PrevFrame:
                                    bitmapData = _bitmapVideoSource.GetPrevious();
                                    break;
                                case MyPlayCommand.NextFrame:
                                    bitmapData = _bitmapVideoSource.GetNext() as BitmapData;
                                    break;
                            }
                            if (bitmapData != null)
                            {
                                ShowBitmap(bitmapData);
                                // The frame's time is posted to the playback controller as a Goto,
                                // so the controller's time follows the step taken here.
                                EnvironmentManager.Instance.PostMessage(new Message("SmartClient.PlaybackCommand", new PlaybackCommandData{Command = "Goto", DateTime = bitmapData.DateTime}), PlaybackFQID, InstanceFQID);
                                bitmapData.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex is CommunicationMIPException)
                                ShowError("Connection lost to server ...");
                            else
                                ShowError(ex.Message);
                            errorDisplayed = true;
                            // Same retry handoff as the first catch; the pause is taken here, and
                            // the next pass initializes the source again.
                            _bitmapVideoSourceNext = _bitmapVideoSource;
                            _bitmapVideoSource = null;
                            _nextCommand = MyPlayCommand.None;
                            Thread.Sleep(3000);
                            continue;
                        }
                        // Cleared after the attempt whether or not a frame came back, so each
                        // command runs once.
                        _nextCommand = MyPlayCommand.None;
                    }

                    // A time is fetched only when it differs from the time already shown, unless a
                    // redisplay is asked for.
                    if (_nextToFetchTime != DateTime.MinValue && (_nextToFetchTime != _currentShownTime || _redisplay))
                    {
                        if (_bitmapVideoSource != null && !_requestInProgress)
                        {
                            DateTime requestDateTime = _nextToFetchTime;
                            // Local times are converted so that comparisons and requests use UTC,
                            // matching the UTC time set by OpenPlaybackSession.
                            if (requestDateTime.Kind == DateTimeKind.Local)
                                requestDateTime = requestDateTime.ToUniversalTime();
                            // Example: the shown frame is at 10:00:00.100, with previous
                            // 10:00:00.000 and next 10:00:00.200. A request for 10:00:00.150 lies
                            // strictly between previous and next, so no request is made and the
                            // frame stays.
                            bool stayWithPreviousImage = _currentTimeInformation != null && _currentTimeInformation.NextTime > requestDateTime &&
                                                         _currentTimeInformation.PreviousTime < requestDateTime;
                            // Cleared before the request, so a time that arrives during the
                            // request is kept for the next pass.
                            _nextToFetchTime = DateTime.MinValue;
                            if (!stayWithPreviousImage)
                            {
                                try
                                {
                                    // When stopped, the source is first positioned at the time in
                                    // reverse, and only then is the at-or-before fetch made.
                                    if (_mode == "Stop")
                                        _bitmapVideoSource.GoTo(requestDateTime, "Reverse");
                                    BitmapData bitmapData = _bitmapVideoSource.GetAtOrBefore(requestDateTime) as BitmapData;
                                    // With no previous frame there is no lower bound, so one is
                                    // made up. Example: a request for 12:00:00.000 returns a frame
                                    // at 11:59:59.995; 11:59:59.990 is earlier than the frame, so
                                    // it becomes the previous time. For a frame at 11:59:59.500,
                                    // 11:59:59.990 is not earlier, so the frame's own time is
                                    // used.
                                    if (bitmapData != null && !bitmapData.IsPreviousAvailable)
                                    {
                                        if(requestDateTime - TimeSpan.FromMilliseconds(10) < bitmapData.DateTime)
                                            bitmapData.PreviousDateTime = requestDateTime - TimeSpan.FromMilliseconds(10);
                                        else
                                            bitmapData.PreviousDateTime = bitmapData.DateTime;
                                    }
                                    if (bitmapData != null)
                                    {
                                        ShowBitmap(bitmapData);
                                        bitmapData.Dispose();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (ex is CommunicationMIPException)
                                        ShowError("Connection lost to server ...");
                                    else
                                        ShowError(ex.Message);
                                    errorDisplayed = true;
                                    // No pause is taken on this path; the next pass, about 10 ms
                                    // later, retries Init on the same source.
                                    _bitmapVideoSourceNext = _bitmapVideoSource;
                                    _bitmapVideoSource = null;
                                    _nextCommand = MyPlayCommand.None;
                                }
                            }
                        }
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("RGBVideoEnhancement.PlaybackThread", ex);
            }
            // On exit, whether by Close, by logout or by an exception outside the inner handlers,
            // the adopted source is closed.
            if (_bitmapVideoSource != null)
            {
                _bitmapVideoSource.Close();
                _bitmapVideoSource = null;
            }
            // Clearing this field is what Close(wait) polls for.
            _fetchThread = null;
        }
        private void ShowError(string errorText)
        {
            Bitmap errorImage;
            // Falls back to 640 by 420 when no size with both sides nonzero is known yet. The text
            // is drawn in white at 20,100 on black.
            if (_size.Width == 0 || _size.Height == 0)
                errorImage = new Bitmap(640, 420);
            else
                errorImage = new Bitmap(_size.Width, _size.Height);
            Graphics g = Graphics.FromImage(errorImage);
            g.FillRectangle(Brushes.Black, 0, 0, errorImage.Width, errorImage.Height);
            g.DrawString(errorText, new Font(FontFamily.GenericMonospace, 12), Brushes.White, 20, 100);
            g.Dispose();
            FireNewBitmapEvent(errorImage);
        }

        public delegate void NewBitmapEventHandler(Bitmap bitmap);
        public event NewBitmapEventHandler NewBitmapEvent;
        /// <summary>
        /// The handler is copied first, so an unsubscribe on another thread between the check and
        /// the call cannot leave it null. Handlers run on the calling thread: the fetch thread for
        /// playback, the live event's thread for live.
        /// </summary>
        private void FireNewBitmapEvent(Bitmap bitmap)
        {
            NewBitmapEventHandler handler = NewBitmapEvent;
            if (handler != null)
                handler(bitmap);
        }

        private void ShowBitmap(BitmapData bitmapData)
        {
            // A frame whose time lies strictly inside the current interval counts as the one
            // already shown: only the stored time information is sent again, and nothing is drawn.
            if (_currentTimeInformation != null && _currentTimeInformation.PreviousTime < bitmapData.DateTime && _currentTimeInformation.NextTime > bitmapData.DateTime)
            {
                if (Selected)
                    EnvironmentManager.Instance.SendMessage(new Message("SmartClient.PlaybackDeviceInformation", _currentTimeInformation), PlaybackFQID, InstanceFQID);
                return;
            }
            // ShowBitmap2 then records this same time as shown, so the loop does not fetch again
            // until a new time arrives or a redisplay is asked for.
            _nextToFetchTime = bitmapData.DateTime;
            _currentTimeInformation = new PlaybackTimeInformationData
                                          {
                                                  Item = _selectedItem.FQID,
                                                  CurrentTime = bitmapData.DateTime,
                                                  NextTime = bitmapData.NextDateTime,
                                                  PreviousTime = bitmapData.PreviousDateTime
                                          };
            if (Selected)
                EnvironmentManager.Instance.SendMessage(new Message("SmartClient.PlaybackDeviceInformation", _currentTimeInformation), PlaybackFQID, InstanceFQID);
            // ShowBitmap2 clears this flag again; the early return above leaves it untouched.
            _requestInProgress = true;
            ShowBitmap2(bitmapData);
        }

        private void ShowBitmap2(BitmapData bitmapData)
        {
            // Drawing is skipped when the frame time equals the shown time, unless _redisplay
            // forces it. The shown time and the request flag are updated either way.
            if (bitmapData.DateTime != _currentShownTime || _redisplay)
            {
                _redisplay = false;
                int width = bitmapData.GetPlaneWidth(0);
                int height = bitmapData.GetPlaneHeight(0);
                int stride = bitmapData.GetPlaneStride(0);
                IntPtr destination = bitmapData.GetPlanePointer(0);
                // Wraps plane 0 as 24-bit pixels using the frame's own stride, so any row padding
                // in the frame is respected.
                Bitmap bitmap = new Bitmap(width, height, stride, System.Drawing.Imaging.PixelFormat.Format24bppRgb, destination);
                FireNewBitmapEvent(bitmap);
            }
            _currentShownTime = bitmapData.DateTime;
            _requestInProgress = false;
        }

        private void BitmapLiveSourceLiveContentEvent(object sender, EventArgs e)
        {
            try
            {
                LiveContentEventArgs liveContentEventArgs = e as LiveContentEventArgs;
                if (liveContentEventArgs != null)
                {
                    if (liveContentEventArgs.LiveContent != null)
                    {
                        LiveSourceBitmapContent liveBitmapContent = liveContentEventArgs.LiveContent as LiveSourceBitmapContent;
                        if (liveBitmapContent != null)
                        {
                            // Frames arriving after CloseLiveSession are disposed without being
                            // shown.
                            if(_stopLive)
                                liveBitmapContent.Dispose();
                            else
                            {
                                int width = liveBitmapContent.GetPlaneWidth(0);
                                int height = liveBitmapContent.GetPlaneHeight(0);
                                int stride = liveBitmapContent.GetPlaneStride(0);
                                IntPtr destination = liveBitmapContent.GetPlanePointer(0);
                                Bitmap bitmap = new Bitmap(width, height, stride, System.Drawing.Imaging.PixelFormat.Format24bppRgb, destination);
                                FireNewBitmapEvent(bitmap);
                                liveBitmapContent.Dispose();
                            }
                        }
                    }
                    else if (liveContentEventArgs.Exception != null)
                    {
                        // An exception from the live source is shown as a 320 by 240 black image
                        // carrying its message; a communication failure gets a fixed text instead.
                        Bitmap bitmap = new Bitmap(320, 240);
                        Graphics g = Graphics.FromImage(bitmap);
                        g.FillRectangle(Brushes.Black, 0, 0, bitmap.Width, bitmap.Height);
                        if (liveContentEventArgs.Exception is CommunicationMIPException)
                            g.DrawString("Connection lost to server ...", new Font(FontFamily.GenericMonospace, 12), Brushes.White, 20, 100);
                        else
                            g.DrawString(liveContentEventArgs.Exception.Message, new Font(FontFamily.GenericMonospace, 12), Brushes.White, 20, 100);
                        g.Dispose();
                        FireNewBitmapEvent(bitmap);
                    }
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionDialog("BitmapLiveSourceLiveContentEvent", ex);
            }
        }
        private void BitmapLiveSourceLiveStatusEvent(object sender, EventArgs e)
        {
            LiveStatusEventArgs liveStatusEventArgs = e as LiveStatusEventArgs;
            if (liveStatusEventArgs != null)
            {
                // Only the camera-connection-lost flag produces an image. Other status changes are
                // ignored, and no image is sent when the connection returns.
                if (liveStatusEventArgs.CurrentStatusFlags.HasFlag(StatusFlags.CameraConnectionLost))
                {
                    Bitmap bitmap = new Bitmap(320, 240);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.FillRectangle(Brushes.Black, 0, 0, bitmap.Width, bitmap.Height);
                    g.DrawString("Connection lost to camera ...", new Font(FontFamily.GenericMonospace, 12), Brushes.White, 20, 100);
                    g.Dispose();
                    FireNewBitmapEvent(bitmap);
                }
            }
        }
    }
}
