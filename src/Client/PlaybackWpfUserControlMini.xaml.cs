/*
 * Draws a playback timeline for one camera: a ruler, a centre marker, labels, and a strip of
 * recording sequences (pink) and motion sequences (red) in a window centred on the current
 * playback time. Sequences are fetched asynchronously from a SequenceDataSource for the first
 * camera passed to SetCameras. The results go into two caches, each tracked by its own requested
 * range, and are redrawn on the UI thread. Dragging, the mouse wheel and the buttons post
 * "SmartClient.PlaybackCommand" messages to the playback controller. Time and mode indications
 * received through the receivers registered in Init move the window and update the buttons. Init
 * must run before messages flow, and Close unregisters both receivers and closes the data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The user control for the PlaybackTimeline
    /// </summary>
    internal partial class PlaybackWpfUserControlMini : PlaybackWpfUserControlInternal
    {
        /// <summary>
        /// Set only by OnMouseDown, so move and release events take effect only for a drag that
        /// began in this control.
        /// </summary>
        private bool _mouseDownStartedInControl = false;
        #region Private fields
        // Playback Server connection
        private FQID _playbackControllerFQID = null;
        /// <summary>
        /// Looked up in Init and used only to forward SetSequence calls.
        /// </summary>
        private PlaybackController _playbackController = null;
        /// <summary>
        /// Receiver handles returned by RegisterReceiver for time and mode indications; Close
        /// passes them back to UnRegisterReceiver.
        /// </summary>
        object _msg1 = null;
        object _msg2 = null;

        /// <summary>
        /// Only the first entry is used to resolve the camera Item, both here and when SetEnabled
        /// re-enables the control.
        /// </summary>
        private List<FQID> _sources = null;

        /// <summary>
        /// Speed and time-span controls are shown only when their own flag and this tall-mode flag
        /// are both true.
        /// </summary>
        private bool _showTallUserControl = false;
        private bool _showSpeedControl = false;
        private bool _showTimeSpanControl = false;
        //
        private DateTime _startTime;
        /// <summary>
        /// Window bounds in local time, always rebuilt by UpdateUiDateTime as the current time plus
        /// or minus half the model's span.
        /// </summary>
        private DateTime _endTime;
        /// <summary>
        /// Ruler label format for spans of a day or more: short date followed by short time.
        /// </summary>
        private string _timePattern;
        /// <summary>
        /// Ruler label format for spans under a day.
        /// </summary>
        private string _hourPattern;
        /// <summary>
        /// Format of the centre time label: long time pattern plus milliseconds.
        /// </summary>
        private string _hourOfDayPattern;
        private readonly Pen GrayPen = new Pen(Brushes.Gray, 1);
        private double _rulerTimeFontSize = 11;
        /// <summary>
        /// Last mode reported by the playback indication; the play buttons toggle between playing
        /// and stopping based on it.
        /// </summary>
        private string _playbackMode = "PlayStop";
        /// <summary>
        /// Pointer X at mouse-down; drag distance is measured from it.
        /// </summary>
        private double _initialMouseX = 0;
        // Size calculations
        bool _isMotionSequencesSupported = false;
        bool _isRecordingSequencesSupported = false;
        /// <summary>
        /// Centre time at mouse-down; drag offsets are applied to it rather than accumulated, so
        /// each move computes the centre from the start of the drag.
        /// </summary>
        DateTime _timeBeforeMouseMove;
        DateTime _currentTime;
        bool _isBeingDragged = false;
        /// <summary>
        /// Time covered by one pixel, used to place ruler marks and sequence bars; forced to at
        /// least 1 before it is used as a divisor.
        /// </summary>
        long _ticksPerPixel;
        /// <summary>
        /// Computed the same way as _ticksPerPixel and used to turn drag distance into time.
        /// </summary>
        long _ticksPerMouseX;

        // Cache recording data
        DateTime _minRequested = DateTime.MaxValue;
        DateTime _maxRequested = DateTime.MinValue;

        // Cache recording data
        DateTime _minRequestedRecordings = DateTime.MaxValue;
        DateTime _maxRequestedRecordings = DateTime.MinValue;

        /// <summary>
        /// Motion sequences go in _cache and recording sequences in _cacheRecordings; DrawSequences
        /// reads both.
        /// </summary>
        SequenceCache _cache = new SequenceCache();
        SequenceCache _cacheRecordings = new SequenceCache();

        /// <summary>
        /// Upper limit on sequences per GetDataAsync request.
        /// </summary>
        int _numberOfSequencesToRetreive = 50000;

        //Playback speed
        private string _currentCommand;
        private double _localSpeed;
        /// <summary>
        /// Raised just before the slider is moved to match a server speed, so the slider handler
        /// does not post that speed straight back.
        /// </summary>
        private bool _isSpeedFromServer = false;
        private double _speedLastPosition = 3;
        /// <summary>
        /// One flag shared by motion and recording fetches: no new fetch starts until a handler
        /// clears it.
        /// </summary>
        private bool _isRequestInProgress = false;

        // Data
        Item _item = null;
        VideoOS.Platform.Data.SequenceDataSource _dataSource = null;

        Model _model = null;
        /// <summary>
        /// Passed to every GetDataAsync call as the state object.
        /// </summary>
        private readonly object _syncState = new object();
        #endregion

        #region Internal methods used by other classes
        #region Event handlers
        /// <summary>
        /// Captures the mouse so move and release still arrive when the pointer leaves the control,
        /// then records where and at what time the drag began.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            _mouseDownStartedInControl = true;
            Mouse.Capture(this);
            Point position1 = Mouse.GetPosition(this);
            this._initialMouseX = position1.X;
            this._timeBeforeMouseMove = this._currentTime;
            this._isBeingDragged = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The tick check skips dragging before any current time exists (a default DateTime has
            // zero ticks).
            if (_mouseDownStartedInControl && this._isBeingDragged && _timeBeforeMouseMove.Ticks > 0)
            {
                Point position1 = Mouse.GetPosition(this);
                double num = position1.X;
                double position2 = num - _initialMouseX;
                // Negated so dragging right moves back in time. Example: a 60 minute span across
                // 600 px gives 6 s per pixel, so dragging right by 50 px moves the centre 300 s
                // earlier.
                long ticks = (long)(-position2 * _ticksPerMouseX);
                DateTime _newCenter = new DateTime(_timeBeforeMouseMove.Ticks + ticks, DateTimeKind.Local);
                UpdateUiTimeLine(_newCenter);
                // UpdateUiTimeLine has just set _currentTime to the new centre, so this posts a
                // Goto to that time in UTC.
                OnGoToCommand(_currentTime.ToUniversalTime());
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {            
            if (_mouseDownStartedInControl)
            {
                _mouseDownStartedInControl = false;
                Mouse.Capture(null);
                this._isBeingDragged = false;
                Point position1 = Mouse.GetPosition(this);
                double num = position1.X;
                double position2 = num - _initialMouseX;
                // The pixel offset is truncated to whole pixels before scaling, so the final
                // position can differ slightly from the last move.
                long ticks = -((int)position2) * _ticksPerMouseX;
                _timeBeforeMouseMove = _timeBeforeMouseMove + TimeSpan.FromTicks(ticks);

                // A cache is kept if either edge of the new window still lies inside its requested
                // range, and cleared only when both edges fall outside.
                if (!(_startTime >= _minRequested && _startTime <= _maxRequested))
                {
                    if (!(_endTime >= _minRequested && _endTime <= _maxRequested))
                        ClearCache();
                }

                if (!(_startTime >= _minRequestedRecordings && _startTime <= _maxRequestedRecordings))
                {
                    if (!(_endTime >= _minRequestedRecordings && _endTime <= _maxRequestedRecordings))
                        ClearCacheRecordings();
                }
                // Runs after _isBeingDragged is cleared, so the sequence fetches suppressed during
                // the drag can start now.
                UpdateUiDateTime(this._timeBeforeMouseMove);
            }
            base.OnMouseUp(e);
        }
        #endregion

        /// <summary>
        /// The model becomes the data context, and any model property change redraws the timeline
        /// at the current time.
        /// </summary>
        public PlaybackWpfUserControlMini()
        {
            InitializeComponent();

            // Insert code required on object creation below this point.
            this.DataContext = _model = new Model();
            this.Loaded += PlaybackWpfUserControlMini_Loaded;
            this.SizeChanged += PlaybackWpfUserControlMini_SizeChanged;
            _model.PropertyChanged += _model_PropertyChanged;
        }

        private void _model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // _currentTime stays at MinValue until the control has loaded, so no redraw happens
            // before InitializeTimeline has set the patterns.
            if (_currentTime != DateTime.MinValue)
                UpdateUiTimeLine(_currentTime);
        }
        /// <summary>
        /// Sets the formats and window before the first draw around the local time now, then
        /// applies compact mode.
        /// </summary>
        private void PlaybackWpfUserControlMini_Loaded(object sender, RoutedEventArgs e)
        {
            InitializeTimeline();
            UpdateUiTimeLine(DateTime.Now);

            // The setter also hides the lower grid and sets the height to 50.
            ShowTallUserControl = false;
        }

        /// <summary>
        /// Redraws so bar and sequence positions follow the new width.
        /// </summary>
        private void PlaybackWpfUserControlMini_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (_currentTime != DateTime.MinValue)
                UpdateUiTimeLine(_currentTime);
        }
        /// <summary>
        /// Both handlers receive messages from any sender; IsForMe filters them.
        /// </summary>
        public override void Init(FQID playbackControllerFQID)
        {
            _playbackControllerFQID = playbackControllerFQID;
            _playbackController = ClientControl.Instance.GetPlaybackController(_playbackControllerFQID);

            _msg1 = EnvironmentManager.Instance.RegisterReceiver(TimeChangedHandler, new MessageIdFilter("SmartClient.PlaybackCurrentTimeIndication"));
            _msg2 = EnvironmentManager.Instance.RegisterReceiver(_playbackModeHandler, new MessageIdFilter("SmartClient.PlaybackIndication"));
        }

        public override void Close()
        {
            EnvironmentManager.Instance.UnRegisterReceiver(_msg1);
            EnvironmentManager.Instance.UnRegisterReceiver(_msg2);

            CloseTimeline();
        }

        /// <summary>
        /// Setting Item closes any previous data source and opens one for the first camera; an
        /// empty or null list leaves no data source.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public override void SetCameras(List<FQID> sources)
        {
            _sources = sources;
            if (sources != null && sources.Count > 0)
            {
                FQID source = sources[0];
                // If serverId represents a remote server (using the same credentials as the local server)
                // we need to explcit specify the corresponding UserContext to find the right item using GetItem
                if (source.ServerId.UserContext != null)
                {
                    Item = source.ServerId.UserContext.Configuration.GetItem(source);
                }
                else
                {
                    Item = Configuration.Instance.GetItem(source);
                }
            }
            else
            {
                Item = null;
            }
        }

        /// <summary>
        /// Disabling clears Item, which closes the data source and empties both caches; enabling
        /// re-resolves the first camera and opens a new data source. Both paths then redraw.
        /// </summary>
        public override void SetEnabled(bool enable)
        {
            if (enable)
            {
                if (_sources != null && _sources.Count > 0)
                {
                    FQID source = _sources[0];
                    if (source.ServerId.UserContext != null)
                        Item = source.ServerId.UserContext.Configuration.GetItem(source);
                    else
                        Item = Configuration.Instance.GetItem(source);
                }
                Refresh();
            }
            else
            {
                Item = null;
                Refresh();
            }
        }
        /// <summary>
        /// Does nothing if Init found no playback controller.
        /// </summary>
        public override void SetSequence(DateTime startTime, DateTime endTime)
        {            
            if (_playbackController != null)
                _playbackController.SetSequence(startTime, endTime);
        }
        public void Refresh()
        {
            UpdateUiTimeLine(_currentTime);
        }
        #endregion

        #region Internal properties not used
        /// <summary>
        /// The speed and time-span visibility both depend on tall mode, so the setter refreshes
        /// them as well as the layout.
        /// </summary>
        public override bool ShowTallUserControl
        {
            get
            {
                return _showTallUserControl;
            }
            set
            {
                _showTallUserControl = value;
                UpdateShowSpeedControl();
                UpdateTimeSpanControl();
                MakeLowerUserControlVisiable(value);
            }
        }
        public override bool ShowSpeedControl
        {
            get
            {
                return _showSpeedControl;
            }
            set
            {
                _showSpeedControl = value;
                UpdateShowSpeedControl();
            }
        }
        public override bool ShowTimeSpanControl
        {
            get
            {
                return _showTimeSpanControl;
            }
            set
            {
                _showTimeSpanControl = value;
                UpdateTimeSpanControl();
            }
        }
        #endregion

        #region Public properties
        public override DateTime SelectionFromTime
        {
            get;
            set;
        }

        public override DateTime SelectionToTime
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as whole minutes, at least 1: 90 seconds becomes 1 minute and 150 seconds becomes
        /// 2.
        /// </summary>
        public override TimeSpan TimeSpan
        {
            get
            {
                return TimeSpan.FromMinutes(_model.TimeSpanInMinutes);
            }
            set
            {
                _model.TimeSpanInMinutes = Math.Max((int)value.TotalMinutes, 1);
            }
        }

        #endregion

        #region Private properties
        /// <summary>
        /// Replacing the item closes the old data source and empties both caches, then opens a
        /// source for the new item and reads which sequence types it offers.
        /// </summary>
        Item Item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
                if (_dataSource != null)
                {
                    _dataSource.Close();
                    _dataSource = null;
                    ClearCache();
                    ClearCacheRecordings();
                }

                if (_item != null)
                {
                    _dataSource = new VideoOS.Platform.Data.SequenceDataSource(_item);
                    List<VideoOS.Platform.Data.DataType> dataSources = _dataSource.GetTypes();
                    // Both flags are reset before the scan, so a new camera without a sequence
                    // type does not keep the previous camera's flag.
                    _isMotionSequencesSupported = false;
                    _isRecordingSequencesSupported = false;

                    foreach (VideoOS.Platform.Data.DataType type in dataSources)
                    {
                        if (type.Id == VideoOS.Platform.Data.DataType.SequenceTypeGuids.RecordingSequence)
                            _isRecordingSequencesSupported = true;
                        if (type.Id == VideoOS.Platform.Data.DataType.SequenceTypeGuids.MotionSequence)
                            _isMotionSequencesSupported = true;
                    }

                }
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// The indicated time is treated as UTC and converted to local. MaxValue is logged and
        /// ignored, and calls from other threads are marshalled to the dispatcher with BeginInvoke.
        /// </summary>
        private object TimeChangedHandler(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender)
        {
            DateTime time = (DateTime)message.Data;
            if (IsForMe(sender))
            {
                if (time == DateTime.MaxValue)
                {
                    EnvironmentManager.Instance.Log(true, "PlaybackWpfUserControlMini.TimeChangedHandler", "The datetime is set as max value");
                    return null;
                }
                if (Dispatcher.CheckAccess())
                    UpdateUiTime(time.ToLocalTime());
                else
                    Dispatcher.BeginInvoke((System.Action)(() => UpdateUiTime(time.ToLocalTime())));
            }
            return null;
        }

        /// <summary>
        /// Data that is not PlaybackCommandData is ignored; other threads are marshalled to the
        /// dispatcher as in TimeChangedHandler.
        /// </summary>
        private object _playbackModeHandler(VideoOS.Platform.Messaging.Message message, FQID destination, FQID sender)
        {
            PlaybackCommandData command = message.Data as PlaybackCommandData;
            if (IsForMe(sender) && command != null)
            {
                if (Dispatcher.CheckAccess())
                    UpdatePlayUI(command.Command, command.Speed);
                else
                    Dispatcher.BeginInvoke((System.Action)(() => UpdatePlayUI(command.Command, command.Speed)));
            }
            return null;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Speed is attached only to the two play directions and "Speed"; other commands such as
        /// "Next" or "Begin" carry the command alone.
        /// </summary>
        private void SendPlayCommandMessage(string command)
        {
            _currentCommand = command;
            PlaybackCommandData cmdData = null;
            if (_currentCommand == "PlayForward" || _currentCommand == "PlayReverse" || _currentCommand == "Speed")
            {
                cmdData = new PlaybackCommandData { Command = _currentCommand, Speed = _localSpeed };
            }
            else
            {
                cmdData = new PlaybackCommandData { Command = _currentCommand };
            }
            EnvironmentManager.Instance.PostMessage(new VideoOS.Platform.Messaging.Message("SmartClient.PlaybackCommand", cmdData), _playbackControllerFQID);
        }

        /// <summary>
        /// Returns true if this particular instance is the target of a message
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        bool IsForMe(FQID sender)
        {
            // With no sender or no controller id, the message is accepted; otherwise the
            // controller's guids must match the sender.
            if (sender == null)
                return true; // No sender specified, so assume the messages comes from our parent
            if (_playbackControllerFQID == null)
                return true; // We don't have a source id,so just say we are the target
            return _playbackControllerFQID.EqualGuids(sender);
        }

        /// <summary>
        /// Play and stop modes swap the button images so at most one direction shows a pause image,
        /// then sync the slider. A "Speed" command only syncs the slider, and other commands are
        /// ignored.
        /// </summary>
        private void UpdatePlayUI(string playback, double speedFromServer)
        {
            if (playback == "PlayForward" || playback == "PlayReverse" || playback == "PlayStop")
            {
                _playbackMode = playback;
                if (playback == "PlayForward")
                {
                    _playForwardUp.Content = _playForwardUp.FindResource("forwardPause");
                    _playForwardDown.Content = _playForwardDown.FindResource("forwardPauseDown");
                }
                else
                {
                    _playForwardUp.Content = _playForwardUp.FindResource("forwardPlay");
                    _playForwardDown.Content = _playForwardDown.FindResource("forwardPlayDown");
                }

                if (playback == "PlayReverse")
                {
                    _playBackwardUp.Content = _playBackwardUp.FindResource("backwardPause");
                    _playBackwardDown.Content = _playBackwardDown.FindResource("backwardPauseDown");
                }
                else
                {
                    _playBackwardUp.Content = _playBackwardUp.FindResource("backwardPlay");
                    _playBackwardDown.Content = _playBackwardDown.FindResource("backwardPlayDown");
                }
                UpdateSpeedSlider(speedFromServer);
            }
            if (playback == "Speed")
            {
                UpdateSpeedSlider(speedFromServer);
            }
        }

        private void UpdateSpeedSlider(double speedFromServer)
        {
            // A zero speed is ignored. Speeds missing from the converter table are logged, and a
            // speed equal to the current local speed changes nothing.
            if (speedFromServer == 0)
                return;
            if (SpeedSliderValueConvertor.SpeedToPosition.ContainsKey(speedFromServer))
            {
                if (speedFromServer == _localSpeed)
                    return;
                // Must be set before the slider value changes, because that change raises the
                // ValueChanged handler synchronously.
                _isSpeedFromServer = true;
                _localSpeed = speedFromServer;
                _speedControlSlider.Value = SpeedSliderValueConvertor.SpeedToPosition[speedFromServer];
            }
            else
            {
                EnvironmentManager.Instance.Log(true, "PlaybackWpfUserControlMini.UpdateSpeedSlider", "Speed is not supported");
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "actualHeight")]
        private void MakeLowerUserControlVisiable(bool value)
        {
            // In tall mode the top-row buttons are hidden (keeping their space), the lower grid
            // with its own buttons appears, and the height doubles from 50 to 100.
            _previousFrameUp.Visibility = value ? Visibility.Hidden : Visibility.Visible;
            _playBackwardUp.Visibility = value ? Visibility.Hidden : Visibility.Visible;
            _playForwardUp.Visibility = value ? Visibility.Hidden : Visibility.Visible;
            _nextFrameUp.Visibility = value ? Visibility.Hidden : Visibility.Visible;
            this._lowerControlGrid.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            this.Height = value ? 100 : 50;
        }
        private void InitializeTimeline()
        {
            var timeSeparator = Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;
            string longPattern = Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;
            string shortDatePattern = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            int secondsIndex = longPattern.IndexOf(timeSeparator + "s", StringComparison.CurrentCulture);
            if (secondsIndex >= 0)
            {
                for (int i = secondsIndex + timeSeparator.Length + 1;
                     (i < longPattern.Length) && (longPattern[i] == 's');
                     i++)
                {
                    // skip seconds grabbing separator after days
                }
            }

            // Patterns come from the current thread culture; the yyyy-MM-dd fallback applies only
            // if the culture's short date pattern is null.
            _hourPattern = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            _timePattern = (shortDatePattern) ?? "yyyy-MM-dd";
            _timePattern = _timePattern + " " + _hourPattern;
            _hourOfDayPattern = Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern + ".fff";

            // Integer halving here, so a 5 minute span gives plus or minus 2 minutes;
            // UpdateUiDateTime later recomputes the bounds with exact halves.
            _currentTime = DateTime.Now;
            _startTime = _currentTime - TimeSpan.FromMinutes(_model.TimeSpanInMinutes / 2);
            _endTime = _currentTime + TimeSpan.FromMinutes(_model.TimeSpanInMinutes / 2);
            // Resetting both ranges makes the first update request sequences for the whole initial
            // window.
            ClearCache();
            ClearCacheRecordings();
        }

        /// <summary>
        /// Resetting the range to MaxValue/MinValue marks it empty, so the next update fetches
        /// again.
        /// </summary>
        private void ClearCache()
        {
            _cache.Clear();
            _minRequested = DateTime.MaxValue;
            _maxRequested = DateTime.MinValue;
        }
        private void ClearCacheRecordings()
        {
            _cacheRecordings.Clear();
            _minRequestedRecordings = DateTime.MaxValue;
            _maxRequestedRecordings = DateTime.MinValue;
        }

        private void CloseTimeline()
        {
            if (_dataSource != null)
            {
                _dataSource.Close();
                _dataSource = null;
            }
        }

        /// <summary>
        /// Indications from the controller are dropped while the user drags, so they do not pull
        /// the timeline away from the pointer.
        /// </summary>
        internal void UpdateUiTime(DateTime _newCenter)
        {
            if (_isBeingDragged)
                return;
            UpdateUiDateTime(_newCenter);
        }

        /// <summary>
        /// The ruler is redrawn here; UpdateUiTime skips this step and leaves the ruler unchanged.
        /// </summary>
        internal void UpdateUiTimeLine(DateTime _newCenter)
        {
            UpdateUiDateTime(_newCenter);
            UpdateRuler();
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void UpdateUiDateTime(DateTime _newTime)
        {
            this._currentTime = _newTime;
            //split into two DateTime

            this._startTime = this._currentTime - TimeSpan.FromMinutes(_model.TimeSpanInMinutes / 2d);
            this._endTime = this._currentTime + TimeSpan.FromMinutes(_model.TimeSpanInMinutes / 2d);


            labelDate.Text = this._currentTime.ToShortDateString();
            labelTime.Text = this._currentTime.ToString(_hourOfDayPattern, CultureInfo.CurrentCulture);
            labelStartTime.Text = this._startTime.ToShortTimeString();
            labelEndTime.Text = this._endTime.ToShortTimeString();

            {
                // A 3 px wide bar at the horizontal middle covering the top half of the control
                // marks the current time.
                var drawingGroup = new DrawingGroup();
                //Open the DrawingGroup in order to access the DrawingContext.
                using (var drawingContext = drawingGroup.Open())
                {
                    //Add a rectangle to the DrawingContext.
                    drawingContext.DrawRectangle(Brushes.Gray, null, new Rect((ActualWidth / 2) - 1, 0, 3, ActualHeight / 2));
                    //Convert the DrawingGroup into a DrawingImage
                    var drawingImage = new DrawingImage(drawingGroup);
                    _centeralBar.Source = drawingImage;
                }
            }

            {
                // Black background of the sequence strip at y 38; DrawSequences repaints it before
                // drawing the bars.
                var drawingGroup = new DrawingGroup();
                //Open the DrawingGroup in order to access the DrawingContext.
                using (var drawingContext = drawingGroup.Open())
                {
                    //Add a rectangle to the DrawingContext.
                    drawingContext.DrawRectangle(Brushes.Black, null, new Rect(0, 38, ActualWidth, _recordingSequenceLine.Height));
                    //Convert the DrawingGroup into a DrawingImage
                    var drawingImage = new DrawingImage(drawingGroup);
                    _recordingSequenceLine.Source = drawingImage;
                }
            }


            // Example: a 60 minute window is 36,000,000,000 ticks; across 600 px that is
            // 60,000,000 ticks, or 6 s, per pixel.
            _ticksPerPixel = (_endTime.Ticks - _startTime.Ticks) / (int)ActualWidth; // pixels
            if (_ticksPerPixel == 0)
                _ticksPerPixel = 1;

            _ticksPerMouseX = (_endTime.Ticks - _startTime.Ticks) / (int)ActualWidth; // pixels

            // Fetches need an item and data source, no fetch in flight, and no drag. The flag is
            // checked only here, so one pass can issue both a motion and a recording fetch.
            if (this.Item != null && this._dataSource != null && !_isRequestInProgress && !_isBeingDragged)
            {
                if (_isMotionSequencesSupported)
                {                    
                    // The window begins before the requested range. If it still overlaps that
                    // range, only the gap up to 5 s short of the cached start is fetched;
                    // otherwise the cache is cleared and one hour from the window start is
                    // fetched.
                    if (_startTime < _minRequested)
                    {
                        TimeSpan length = TimeSpan.FromHours(1);
                        if (_endTime > _minRequested)
                            length = _cache.StartCache - _startTime - TimeSpan.FromSeconds(5); // requested slightly earlier for smooth scrolling
                        else
                            ClearCache();

                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, _startTime.ToUniversalTime(), TimeSpan.FromSeconds(0), 0, length, _numberOfSequencesToRetreive, VideoOS.Platform.Data.DataType.SequenceTypeGuids.MotionSequence, SequenceHandler);
                    }
                    else
                        if (_maxRequested < _endTime)
                    {
                        if (_startTime > _cache.EndCache)
                        {
                            ClearCache();
                        }
                        DateTime from = _startTime;
                        if (_startTime < _cache.EndCache)
                            from = _cache.EndCache;
                        TimeSpan length = _endTime - from;

                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, from.ToUniversalTime(), TimeSpan.FromSeconds(0), 0, length, _numberOfSequencesToRetreive, VideoOS.Platform.Data.DataType.SequenceTypeGuids.MotionSequence, SequenceHandler);
                    }

                    // The range is widened to the window, but its end is capped at now; a window
                    // reaching into the future therefore keeps requesting its tail on later
                    // updates.
                    if (_startTime < _minRequested)
                        _minRequested = _startTime;
                    if (_endTime > _maxRequested)
                        if (_endTime < DateTime.Now)
                            _maxRequested = _endTime;
                        else
                            _maxRequested = DateTime.Now;
                }
                // Same fetch and range logic as for motion, using the recording cache, range and
                // handler.
                if (this._isRecordingSequencesSupported)
                {                    
                    if (_startTime < _minRequestedRecordings)
                    {
                        TimeSpan length = TimeSpan.FromHours(1);
                        if (_endTime > _minRequestedRecordings)
                            length = _cacheRecordings.StartCache - _startTime - TimeSpan.FromSeconds(5); // requested slightly earlier for smooth scrolling
                        else
                            ClearCacheRecordings();

                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, _startTime.ToUniversalTime(), TimeSpan.FromSeconds(0), 0, length, _numberOfSequencesToRetreive, VideoOS.Platform.Data.DataType.SequenceTypeGuids.RecordingSequence, SequenceRecordingsHandler);
                    }
                    else
                        if (_maxRequestedRecordings < _endTime)
                    {
                        if (_startTime > _cacheRecordings.EndCache)
                        {
                            ClearCacheRecordings();
                        }
                        DateTime from = _startTime;
                        if (_startTime < _cacheRecordings.EndCache)
                            from = _cacheRecordings.EndCache;
                        TimeSpan length = _endTime - from;

                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, from.ToUniversalTime(), TimeSpan.FromSeconds(0), 0, length, _numberOfSequencesToRetreive, VideoOS.Platform.Data.DataType.SequenceTypeGuids.RecordingSequence, SequenceRecordingsHandler);
                    }

                    if (_startTime < _minRequestedRecordings)
                        _minRequestedRecordings = _startTime;
                    if (_endTime > _maxRequestedRecordings)
                        if (_endTime < DateTime.Now)
                            _maxRequestedRecordings = _endTime;
                        else
                            _maxRequestedRecordings = DateTime.Now;
                }
            }

            // Runs on every update, so bars follow the window even when no fetch was needed.
            DrawSequences();
        }

        /// <summary>
        /// Draws a baseline and tick marks with time labels, and chooses the tick step from the
        /// window length.
        /// </summary>
        private void UpdateRuler()
        {
            var drawingGroup = new DrawingGroup();
            //Open the DrawingGroup in order to access the DrawingContext.
            using (var drawingContext = drawingGroup.Open())
            {
                drawingContext.DrawLine(GrayPen, new Point(0, 0), new Point(ActualWidth, 0));

                TimeSpan timeSpan = _endTime - _startTime;
                string pattern = "";
                TimeSpan step;
                // Examples: 1 to 3 days step by 1 day and 4 days by 2; 8 hours steps by 2 hours; 2
                // to 6 hours by 30 minutes; exactly 60 or 20 minutes by 10 or 5; anything else by
                // 1 minute.
                if (timeSpan.TotalDays >= 1)
                {
                    step = TimeSpan.FromDays((int)((timeSpan.Days + 4) / 4));
                    pattern = _timePattern;
                }
                else if (timeSpan.Hours > 6)
                {
                    step = TimeSpan.FromHours((int)((timeSpan.Hours + 2) / 4));
                    pattern = _hourPattern;
                }
                else if (timeSpan.Hours >= 2)
                {
                    step = TimeSpan.FromMinutes(30);
                    pattern = _hourPattern;
                }
                else if (timeSpan.TotalMinutes == 60)
                {
                    step = TimeSpan.FromMinutes(10);
                    pattern = _hourPattern;
                }
                else if (timeSpan.TotalMinutes == 20)
                {
                    step = TimeSpan.FromMinutes(5);
                    pattern = _hourPattern;
                }
                else
                {
                    step = TimeSpan.FromMinutes(1);
                    pattern = _hourPattern;
                }


                // Rounds the window start down to a multiple of the step, counted from tick zero.
                // Example: with a 10 minute step, a start of 10:07 gives a first mark at 10:00.
                long start = _startTime.Ticks - (_startTime.Ticks + step.Ticks) % step.Ticks;
                bool finished = false;
                while (!finished)
                {
                    long markPosition = (start - _startTime.Ticks) / _ticksPerPixel;
                    // Marks at or left of the window's left edge, such as a rounded-down first
                    // mark, are not drawn.
                    if (markPosition > 0)
                    {
                        drawingContext.DrawLine(GrayPen, new Point(markPosition, 2), new Point(markPosition, 5));
                        DateTime time = new DateTime(start);
                        FormattedText txt = new FormattedText(time.ToString(pattern, CultureInfo.CurrentCulture),
                                                              CultureInfo.CurrentCulture,
                                                              FlowDirection.LeftToRight,
                                                              new Typeface("Arial"),
                                                              _rulerTimeFontSize, // em size
                                                              Brushes.Gray);
                        // The label starts 14 px left of its tick, just below the tick line.
                        drawingContext.DrawText(txt, new Point(((int)markPosition) - (int)(14), 6));
                    }

                    start += step.Ticks;
                    finished = start > _endTime.Ticks;
                }
            }
            var drawingImage = new DrawingImage(drawingGroup);
            ruler.Source = drawingImage;
        }

        /// <summary>
        /// With Ctrl held, the wheel moves one preset step through the converter's span table,
        /// stopping at either end, and keeps the centre. Without Ctrl, it moves the centre 20
        /// pixels' worth of time per event, later for a positive delta, and posts a Goto.
        /// </summary>
        private void TimelineControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (System.Windows.Input.Keyboard.IsKeyDown(Key.LeftCtrl) || System.Windows.Input.Keyboard.IsKeyDown(Key.RightCtrl))
            {
                int value = _model.TimeSpanInMinutes;
                //Get the index for current time span.
                int index = TimeSpanSliderValueConvertor.TimeSpanTotalMinutesToPosition[value];
                //Update TimeSpanInMinutes based on the event
                if (e.Delta > 0 && index < (TimeSpanSliderValueConvertor.PositionToTimeSpanTotalMinutes.Length - 1))
                    _model.TimeSpanInMinutes = TimeSpanSliderValueConvertor.PositionToTimeSpanTotalMinutes[index + 1];
                else if (e.Delta < 0 && index > 0)
                    _model.TimeSpanInMinutes = TimeSpanSliderValueConvertor.PositionToTimeSpanTotalMinutes[index - 1];
                UpdateUiTimeLine(_currentTime);
                return;
            }
            // Only the sign of Delta counts. Example: at 6 s per pixel, each event moves the
            // centre 120 s.
            UpdateUiTimeLine(new DateTime(_currentTime.Ticks + _ticksPerPixel * Math.Sign(e.Delta) * 20));
            OnGoToCommand(_currentTime.ToUniversalTime());
        }
        /// <summary>
        /// The data source may call back on another thread, so the call is re-posted to the
        /// dispatcher with the same arguments before touching the cache or drawing.
        /// </summary>
        private void SequenceHandler(object objects, object syncState)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new VideoOS.Platform.Data.AsyncCallbackHandler(SequenceHandler), new object[] { objects, syncState });
                return;
            }
            SequenceData[] dataArray = objects as SequenceData[];
            foreach (SequenceData data in dataArray)
            {
                _cache.Add(data);
            }
            // Either handler clears the shared flag, so the next update may fetch again while the
            // other kind is still outstanding.
            _isRequestInProgress = false;
            if (dataArray.Length > 0)
                DrawSequences();
        }

        /// <summary>
        /// Same flow as SequenceHandler, filling the recording cache instead.
        /// </summary>
        private void SequenceRecordingsHandler(object objects, object syncState)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new VideoOS.Platform.Data.AsyncCallbackHandler(SequenceRecordingsHandler), new object[] { objects, syncState });
                return;
            }
            SequenceData[] dataArray = objects as SequenceData[];
            foreach (SequenceData data in dataArray)
            {
                _cacheRecordings.Add(data);
            }
            _isRequestInProgress = false;
            if (dataArray.Length > 0)
                DrawSequences();
        }

        /// <summary>
        /// Repaints the strip background, then draws the recording bars in light pink and the
        /// motion bars in red on top, clipped to the window.
        /// </summary>
        private void DrawSequences()
        {
            var drawingGroup = new DrawingGroup();

            //Open the DrawingGroup in order to access the DrawingContext.
            using (var drawingContext = drawingGroup.Open())
            {
                drawingContext.DrawRectangle(Brushes.Black, null, new Rect(0, 38, ActualWidth, _recordingSequenceLine.Height));
                foreach (SequenceData data in _cacheRecordings.Items)
                {
                    DateTime dt1 = data.EventSequence.StartDateTime;
                    // Sequence times are converted to local time so they compare with the local
                    // window bounds.
                    DateTime t1 = dt1.ToLocalTime(); // convert to local time

                    DateTime dt2 = data.EventSequence.EndDateTime;
                    DateTime t2 = dt2.ToLocalTime(); // convert to local time

                    if (t1 < _endTime && t2 > _startTime)
                    {
                        if (t1 < _startTime)
                            t1 = _startTime;
                        if (t2 > _endTime)
                            t2 = _endTime;
                        // Example: with the window at 10:00 to 11:00 and 6 s per pixel, a sequence
                        // from 10:30 to 10:31 gives pos1 300 and pos2 310, drawn at x 302 and 12
                        // px wide.
                        long pos1 = (t1.Ticks - _startTime.Ticks) / _ticksPerPixel;
                        long pos2 = (t2.Ticks - _startTime.Ticks) / _ticksPerPixel;

                        drawingContext.DrawRectangle(Brushes.LightPink, null, new Rect(pos1 + 2, 38, pos2 - pos1 + 2, 8));
                    }
                }
                foreach (SequenceData data in _cache.Items)
                {
                    DateTime dt1 = data.EventSequence.StartDateTime;
                    DateTime t1 = dt1.ToLocalTime(); // convert to local time

                    DateTime dt2 = data.EventSequence.EndDateTime;
                    DateTime t2 = dt2.ToLocalTime(); // convert to local time

                    if (t1 < _endTime && t2 > _startTime)
                    {
                        if (t1 < _startTime)
                            t1 = _startTime;
                        if (t2 > _endTime)
                            t2 = _endTime;
                        long pos1 = (t1.Ticks - _startTime.Ticks) / _ticksPerPixel;
                        long pos2 = (t2.Ticks - _startTime.Ticks) / _ticksPerPixel;

                        drawingContext.DrawRectangle(Brushes.Red, null, new Rect(pos1 + 2, 38, pos2 - pos1 + 2, 8));
                    }
                }
                var drawingImage = new DrawingImage(drawingGroup);
                _recordingSequenceLine.Source = drawingImage;
            }
        }

        /// <summary>
        /// Setting the command to "Goto" means a later speed change posts "Speed" instead of
        /// restarting a play direction.
        /// </summary>
        void OnGoToCommand(DateTime dateTime)
        {
            _currentCommand = "Goto";            
            EnvironmentManager.Instance.PostMessage(new VideoOS.Platform.Messaging.Message("SmartClient.PlaybackCommand",
                                                                                        new Messaging.PlaybackCommandData { Command = _currentCommand, DateTime = dateTime }), _playbackControllerFQID);
        }

        private void _previousFrameUp_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("Previous");
        }

        /// <summary>
        /// The button toggles by the mode last reported by the controller, not by what was last
        /// sent, so it follows the controller's actual state.
        /// </summary>
        private void _playBackwardUp_Click(object sender, RoutedEventArgs e)
        {
            if (_playbackMode == "PlayReverse")
                SendPlayCommandMessage("PlayStop");
            else
                SendPlayCommandMessage("PlayReverse");
        }

        private void _playForwardUp_Click(object sender, RoutedEventArgs e)
        {
            if (_playbackMode == "PlayForward")
                SendPlayCommandMessage("PlayStop");
            else
                SendPlayCommandMessage("PlayForward");
        }

        private void _nextFrameUp_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("Next");
        }
        /// <summary>
        /// The lower-row buttons, shown in tall mode, add sequence navigation to the frame and play
        /// commands of the top row.
        /// </summary>
        private void _firstSequenceDown_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("Begin");
        }

        private void _previousSequenceDown_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("PreviousSequence");
        }

        private void _previousFrameDown_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("Previous");
        }

        private void _playBackwardDown_Click(object sender, RoutedEventArgs e)
        {
            if (_playbackMode == "PlayReverse")
                SendPlayCommandMessage("PlayStop");
            else
                SendPlayCommandMessage("PlayReverse");
        }

        private void _playForwardDown_Click(object sender, RoutedEventArgs e)
        {
            if (_playbackMode == "PlayForward")
                SendPlayCommandMessage("PlayStop");
            else
                SendPlayCommandMessage("PlayForward");
        }

        private void _nextFrameDown_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("Next");
        }

        private void _nextSequenceDown_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("NextSequence");
        }

        private void _lastSequenceDown_Click(object sender, RoutedEventArgs e)
        {
            SendPlayCommandMessage("End");
        }

        /// <summary>
        /// Hidden rather than collapsed, so the slider's layout space is kept when it is not shown.
        /// </summary>
        private void UpdateShowSpeedControl()
        {
            _speedControlSlider.Visibility = _speedControlTextBlock.Visibility = ShowSpeedControl && ShowTallUserControl ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Maps the slider position to a speed. It posts only when the position actually changed
        /// and the change did not come from the server: a play direction is resent with the new
        /// speed, otherwise a "Speed" command is sent.
        /// </summary>
        private void _speedControlSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            bool isSendMessageNeeded = false;
            double pos = slider.Value;
            _localSpeed = SpeedSliderValueConvertor.PositionToSpeed[pos];
            if (_speedLastPosition != pos)
            {
                isSendMessageNeeded = true;
                _speedLastPosition = pos;
            }
            if (isSendMessageNeeded && !_isSpeedFromServer)
            {
                if (_currentCommand == "PlayForward" || _currentCommand == "PlayReverse")
                    SendPlayCommandMessage(_currentCommand);
                else
                    SendPlayCommandMessage("Speed");
            }
            // Cleared after every change, so only the one slider move made by UpdateSpeedSlider is
            // suppressed.
            _isSpeedFromServer = false;
        }

        /// <summary>
        /// Shown only when both ShowTimeSpanControl and tall mode are on, matching the speed
        /// control rule.
        /// </summary>
        private void UpdateTimeSpanControl()
        {
            _timespanControlSlider.Visibility = _timespanControlTextBlock.Visibility = ShowTimeSpanControl && ShowTallUserControl ? Visibility.Visible : Visibility.Hidden;
        }
        #endregion
    }

}
