/*
 * Draws a horizontal timeline strip for one Item: a ruler with tick labels sits above a black
 * band, and recording sequences are painted on the band in light pink and motion sequences in red.
 * SetShowTimePrivate is the hub: it centres a window of _timeSpanInMinutes on a time, updates the
 * labels, asynchronously requests sequences outside the range already requested, and redraws the
 * band from two SequenceCache instances. Results come back through SequenceHandler and
 * SequenceRecordingsHandler, which move to the UI thread, fill the caches and redraw. Mouse drags
 * and the plain wheel move the centre time and report it in UTC through MouseSetTimeEvent, while
 * Ctrl plus the wheel steps the window length. Init wires the paint and wheel handlers and sets
 * the starting window, and Close releases the drawing objects and the data source.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// A TimeLineUserControl.  This control displays recording sequence and/or motion sequence information
    /// for the specified Item.  It also displays the time and date for the provided current time in a convenient
    /// format consisting of a line for the date and another for the time.  The TimeLineUserControl allows for
    /// changes in the current time by dragging the TimeLine horizontallly and by using the mouse wheel.
    /// </summary>
    public partial class TimeLineUserControl : UserControl
    {
        private const int _maxCount = 2000;
        /// <summary>
        /// Initial band bitmap; SetShowTimePrivate replaces it on every call with one sized to
        /// horizontalDragLine.
        /// </summary>
        private Bitmap _timeLine = new Bitmap(_maxCount, 8);
        /// <summary>
        /// Drawing surface for _timeLine; null until SetShowTimePrivate first runs, so DisplayLine
        /// is only reached after that.
        /// </summary>
        private Graphics _graphics = null;
        private DateTime _startTime;
        private DateTime _endTime;
        private string _timePattern;
        private string _hourPattern;
        private string _hourOfDayPattern;

        private bool _isMotionSequencesSupported;
        private bool _isRecordingSequencesSupported;
        /// <summary>
        /// Width of one band pixel in ticks, recomputed with each window; DisplayLine and ShowRuler
        /// divide by it.
        /// </summary>
        private long _ticksPerPixel;
        /// <summary>
        /// Ticks per pixel of mouse movement, used to turn a drag distance into a time shift.
        /// </summary>
        private long _ticksPerMouseX;
        /// <summary>
        /// Motion range already requested, in local time; MaxValue/MinValue make it empty, so the
        /// first window always triggers a request.
        /// </summary>
        private DateTime _minRequested = DateTime.MaxValue;
        private DateTime _maxRequested = DateTime.MinValue;
        /// <summary>
        /// Same empty-range sentinels for the recording-sequence requests.
        /// </summary>
        private DateTime _minRequestedRecordings = DateTime.MaxValue;
        private DateTime _maxRequestedRecordings = DateTime.MinValue;
        /// <summary>
        /// Set when a request is issued and cleared by whichever handler answers first; while set,
        /// SetShowTimePrivate issues no new requests of either type.
        /// </summary>
        private bool _isRequestInProgress;
        private Item _item;
        private SequenceDataSource _dataSource;

        private Font _smallFont;
        /// <summary>
        /// Centre time when the drag began; the drag offset is applied to this value, not to the
        /// moving CurrentTime.
        /// </summary>
        private DateTime _timeBeforeMouseMove;

        /// <summary>
        /// Passed as the state object with every GetDataAsync call and handed back to the handlers.
        /// </summary>
        private readonly object _syncState = new object();

        private SequenceCache _cache = new SequenceCache();
        private SequenceCache _cacheRecordings = new SequenceCache();
        /// <summary>
        /// Delegate for time changes initiated by the user's interaction with the TimeLine control. 
        /// </summary>
        public delegate void TimeEventHandler(object sender, TimeEventArgs e);

        /// <summary>
        /// Pixel offsets from the control's centre used by OnResize to place labelDate and
        /// labelTime.
        /// </summary>
        private int _dateOffset = -70;
        private int _timeOffset = 10;

        public TimeLineUserControl()
        {
            InitializeComponent();
            // Reads the current culture's patterns so the ruler and labels follow the user's
            // regional settings.
            string separator = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;

            string longTimePattern = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;

            string shortDayPattern = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            int i = longTimePattern.IndexOf(separator + "s");
            if(i >= 0)
            {
                for(int j = i + separator.Length + 1; j < longTimePattern.Length; j++)
                {
                    if(longTimePattern[j] != 's')
                    {
                        break;
                    }
                }
            }
            // _hourPattern (short time) labels ruler ticks for windows under a day; _timePattern
            // adds the short date for multi-day windows.
            _hourPattern = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            _timePattern = shortDayPattern ?? "yyyy-MM-dd";//Odd that get a null error on the previous line during design-time
            _timePattern = _timePattern + " " + _hourPattern;

            // The time label shows the long time plus milliseconds, e.g. a pattern of HH:mm:ss
            // becomes HH:mm:ss.fff.
            _hourOfDayPattern = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern + ".fff";
        }

        #region Initialization
        /// <summary>
        /// Creates the small ruler font that ShowRuler needs, hooks the wheel on both the control
        /// and the band, and attaches the ruler paint handler.
        /// </summary>
        internal void Init()
        {
            labelDate.Text = DateTime.MinValue.ToShortDateString();
            _smallFont = new Font(Font.FontFamily, 7.0f);

            horizontalDragLine.MouseWheel += new MouseEventHandler(OnMouseWheel);
            MouseWheel += new MouseEventHandler(OnMouseWheel);
            
            userControlRuler.Paint += new PaintEventHandler(UserControlRulerPaint);
            CurrentTime = DateTime.Now;
            // Integer division here: for 60 minutes the window is now minus 30 to now plus 30;
            // SetShowTimePrivate later recomputes the edges with a double.
            _startTime = CurrentTime - TimeSpan.FromMinutes(_timeSpanInMinutes / 2);
            _endTime = CurrentTime + TimeSpan.FromMinutes(_timeSpanInMinutes / 2);
            ClearCache();
            ClearCacheRecordings();
        }

        /// <summary>
        /// Empties the motion cache and resets its requested range to the empty sentinels so the
        /// next window re-requests everything it shows.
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

        /// <summary>
        /// Releases the band graphics, the band bitmap and the data source; _dataSource being null
        /// afterwards also stops SetShowTimePrivate from issuing requests.
        /// </summary>
        internal void Close()
        {
            if(_graphics != null)
                _graphics.Dispose();

            _graphics = null;

            if(_timeLine != null)
                _timeLine.Dispose();

            if(_dataSource != null)
            {
                _dataSource.Close();
                _dataSource = null;
            }
        }

        #endregion
        /// <summary>
        /// Gets or sets the current time.
        /// </summary>
        /// <value>The current time.</value>
        public DateTime CurrentTime { get; set; }

        /// <summary>
        /// Gets/sets the Item used in the TimeLine.
        /// </summary>
        public Item Item
        {
            get
            {
                return _item;
            }
            // Replacing the Item closes the old data source and clears both caches, since cached
            // sequences belong to the previous Item; the caches are cleared only when an old
            // source existed.
            set
            {
				_item = value;
                if(_dataSource != null)
                {
                    _dataSource.Close();
                    _dataSource = null;
                    ClearCache();
                    ClearCacheRecordings();
                }
				if(_item != null)
				{
					// Asks the new source which sequence types it offers; each support flag then
					// decides whether SetShowTimePrivate requests that type at all.
					_dataSource = new SequenceDataSource(_item);

					List<DataType> sequenceDataTypeNames = _dataSource.GetTypes();

					// Flags are reset only when a new Item is set; with a null Item they keep old
					// values, but the null _dataSource blocks requests anyway.
					_isMotionSequencesSupported = false;
					_isRecordingSequencesSupported = false;
					foreach(DataType dataType in sequenceDataTypeNames)
					{
						if(dataType.Id == DataType.SequenceTypeGuids.RecordingSequence)
							_isRecordingSequencesSupported = true;
						if(dataType.Id == DataType.SequenceTypeGuids.MotionSequence)
							_isMotionSequencesSupported = true;
					}
				}
            }
        }

        private int _timeSpanInMinutes = 60;
        public TimeSpan TimeSpan
        {
            get
            {
                return TimeSpan.FromMinutes(_timeSpanInMinutes);
            }
            set
            {
                // Compares the stored int with the double minute count, so 90.5 minutes is seen as
                // a change and then truncated to 90.
                if(_timeSpanInMinutes != value.TotalMinutes)
                {
                    _timeSpanInMinutes = (int)value.TotalMinutes;
                    // Spans under one minute are raised to one minute.
                    if(_timeSpanInMinutes < 1)
                        _timeSpanInMinutes = 1;
                    SetShowTimePrivate(CurrentTime);
                    userControlRuler.Invalidate();
                }
            }
        }

        /// <summary>
        /// Raised with the new centre time in UTC on each drag move and each plain wheel step, but
        /// not on mouse up or when Ctrl changes the span.
        /// </summary>
        public event TimeEventHandler MouseSetTimeEvent;

        // Used internally
        internal event EventHandler TimeSpanInMinutesChanged;

        #region Public Methods

        /// <summary>
        /// Rebuilds the band and labels for the current time and redraws the ruler immediately
        /// rather than waiting for a paint.
        /// </summary>
        internal void RefreshAll()
        {
            SetShowTimePrivate(CurrentTime);
            ShowRuler();
        }

        /// <summary>
        /// Causes the TimeLineUserControl to move the TimeLine to show the time indicated.
        /// </summary>
        /// <param name="newCenter">The time to show on the TimeLineUserControl.</param>
        internal void SetShowTime(DateTime newCenter)
        {
            // External time updates are ignored while the user drags, so playback does not pull
            // the timeline away from the mouse.
            if(_isMouseDown)
                return;
            SetShowTimePrivate(newCenter);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void SetShowTimePrivate(DateTime newCenter)
        {
            // A zero-sized band can't back a Bitmap and would make the per-pixel divisions below
            // divide by zero, so nothing is drawn until the control has a size.
            if(horizontalDragLine.Width == 0 || horizontalDragLine.Height == 0)
                return;

            // The ruler is repainted only when the centre moves; callers that change the span
            // invalidate it themselves.
            if(CurrentTime != newCenter)
                userControlRuler.Invalidate();

            CurrentTime = newCenter;
            // The double division keeps odd spans exact, e.g. 1 minute around 12:00:00 gives
            // 11:59:30 to 12:00:30; 60 minutes around 12:00 gives 11:30 to 12:30.
            _startTime = CurrentTime - TimeSpan.FromMinutes((double)_timeSpanInMinutes / 2);
            _endTime = CurrentTime + TimeSpan.FromMinutes((double)_timeSpanInMinutes / 2);

            if(_graphics != null)
                _graphics.Dispose();

            _timeLine = new Bitmap(horizontalDragLine.Width, horizontalDragLine.Height);
            _graphics = Graphics.FromImage(_timeLine);
            // Example: 60 minutes is 36,000,000,000 ticks; over a 460-pixel band that is
            // 78,260,869 ticks, about 7.8 seconds, per pixel.
            _ticksPerPixel = (_endTime.Ticks - _startTime.Ticks) / _timeLine.Width;
            // Guards the divisions in DisplayLine and ShowRuler against a zero width per pixel.
            if(_ticksPerPixel == 0)
                _ticksPerPixel = 1;
            // The band bitmap has the same width as horizontalDragLine, so this equals
            // _ticksPerPixel before the clamp above.
            _ticksPerMouseX = (_endTime.Ticks - _startTime.Ticks) / horizontalDragLine.Width;
            _graphics.FillRectangle(Brushes.Black, 0, 0, _timeLine.Width, _timeLine.Height);

            // A copy of the cleared band is shown at once; DisplayLine repaints it with sequences
            // at the end of this method.
            horizontalDragLine.Image = new Bitmap(_timeLine, horizontalDragLine.Size);

            labelDate.Text = CurrentTime.ToShortDateString();
            labelTime.Text = CurrentTime.ToString(_hourOfDayPattern);
            labelStartTime.Text = _startTime.ToShortTimeString();
            labelEndTime.Text = _endTime.ToShortTimeString();
            //Should be a thread.  But if application closes, KaBoom.
            if(this.Item != null && _dataSource != null && _isRequestInProgress == false && _isMouseDown == false)
            {
                if(_isMotionSequencesSupported)
                {
                    // The window starts before anything requested: if it still overlaps the
                    // requested range, only the gap up to the cache's StartCache minus 5 seconds
                    // is fetched; otherwise the cache is cleared and one hour from the window
                    // start is fetched.
                    if(_startTime < _minRequested)
                    {
                        TimeSpan length = TimeSpan.FromHours(1);
                        if(_endTime > _minRequested)
                            length = _cache.StartCache - _startTime - TimeSpan.FromSeconds(5);
                        else
                            ClearCache();
                        _isRequestInProgress = true;
                        // Times are sent in UTC; the result arrives later in SequenceHandler,
                        // possibly on another thread.
                        _dataSource.GetDataAsync(_syncState, _startTime.ToUniversalTime(), TimeSpan.FromSeconds(0),
                                                                                           0, length, 10000,
                                                                                           DataType.SequenceTypeGuids.MotionSequence,
                                                                                           SequenceHandler);
                    }
                    else if(_maxRequested < _endTime)
                    {
                        if(_startTime > _cache.EndCache) //Will not clear because other side will clear based on startTime and rules.
                            ClearCache();
                        DateTime startTimeNotRequested = _startTime;
                        if(_startTime < _cache.EndCache)
                            startTimeNotRequested = _cache.EndCache;
                        TimeSpan length = _endTime - startTimeNotRequested;
                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, startTimeNotRequested.ToUniversalTime(), TimeSpan.FromSeconds(0), 0,
                                                                                                       length, 10000,
                                                                                                       DataType.SequenceTypeGuids.MotionSequence,
                                                                                                       SequenceHandler);
                    }

                    // The requested range is widened when the request is issued, not when data
                    // arrives, so it records what was asked for rather than what is cached.
                    if(_startTime < _minRequested)
                        _minRequested = _startTime;
                    // The upper bound is capped at the present, so a window reaching into the
                    // future keeps triggering requests for the newest part as time passes.
                    if(_endTime > _maxRequested)
                        if(_endTime < DateTime.Now)
                            _maxRequested = _endTime;
                        else
                            _maxRequested = DateTime.Now;
                }
                // Mirrors the motion logic above using the recording cache, its own requested
                // range and SequenceRecordingsHandler; since _isRequestInProgress was checked only
                // once, both requests can start in the same call.
                if(_isRecordingSequencesSupported)
                {
                    if(_startTime < _minRequestedRecordings)
                    {
                        TimeSpan length = TimeSpan.FromHours(1);
                        if(_endTime > _minRequestedRecordings)
                            length = _cacheRecordings.StartCache - _startTime - TimeSpan.FromSeconds(5);
                        else
                            ClearCacheRecordings();
                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, _startTime.ToUniversalTime(), TimeSpan.FromSeconds(0), 0, length, 10000,
                                                                                           DataType.SequenceTypeGuids.
                                                                                               RecordingSequence,
                                                                                           SequenceRecordingsHandler);
                    }
                    else if(_maxRequestedRecordings < _endTime)
                    {
                        if(_startTime > _cacheRecordings.EndCache) //Will not clear because other side will clear based on startTime and rules.
                            ClearCacheRecordings();

                        DateTime startTimeNotRequested = _startTime;
                        if(_startTime < _cacheRecordings.EndCache)
                            startTimeNotRequested = _cacheRecordings.EndCache;
                        TimeSpan length = _endTime - startTimeNotRequested;
                        _isRequestInProgress = true;
                        _dataSource.GetDataAsync(_syncState, startTimeNotRequested.ToUniversalTime(), TimeSpan.FromSeconds(0), 0, length,
                                                                                                       10000,
                                                                                                       DataType.
                                                                                                           SequenceTypeGuids.
                                                                                                           RecordingSequence,
                                                                                                       SequenceRecordingsHandler);
                    }

                    if(_startTime < _minRequestedRecordings)
                        _minRequestedRecordings = _startTime;
                    if(_endTime > _maxRequestedRecordings)
                        if(_endTime < DateTime.Now)
                            _maxRequestedRecordings = _endTime;
                        else
                            _maxRequestedRecordings = DateTime.Now;
                }
            }
            DisplayLine();
		}

        /// <summary>
        /// Callback for motion requests. Off the UI thread it re-posts itself with BeginInvoke so
        /// the cache and the band are touched only on the UI thread; it expects a SequenceData
        /// array and redraws only when the array is not empty.
        /// </summary>
        private void SequenceHandler(object objects, object syncState)
        {
            if(this.InvokeRequired)
            {
                BeginInvoke(new AsyncCallbackHandler(SequenceHandler), new object[] { objects, syncState });
                return;
            }
            SequenceData[] newSequences = objects as SequenceData[];

            foreach(SequenceData data in newSequences)
                _cache.Add(data);
            _isRequestInProgress = false;
            if(newSequences.Length > 0)
                DisplayLine();
        }

        /// <summary>
        /// Recording counterpart of SequenceHandler, filling _cacheRecordings instead of _cache.
        /// </summary>
        private void SequenceRecordingsHandler(object objects, object syncState)
        {
            if(this.InvokeRequired)
            {
                BeginInvoke(new AsyncCallbackHandler(SequenceRecordingsHandler), new object[] { objects, syncState });
                return;
            }
            SequenceData[] newSequences = objects as SequenceData[];

            foreach(SequenceData data in newSequences)
                _cacheRecordings.Add(data);
            _isRequestInProgress = false;
            if(newSequences.Length > 0)
                DisplayLine();
        }


        /// <summary>
        /// Repaints the band from both caches: recordings first in light pink, then motion in red
        /// on top, so motion stays visible where the two overlap.
        /// </summary>
        private void DisplayLine()
        {
            _graphics.FillRectangle(Brushes.Black, 0, 0, _timeLine.Width, _timeLine.Height);
            foreach(SequenceData data in _cacheRecordings.Items)
            {
                DateTime sequenceTime = data.EventSequence.StartDateTime;  /// Sequence start time needs conversion to local time.
                DateTime sequenceTimeLocal = sequenceTime.ToLocalTime();

                DateTime sequenceEnd = data.EventSequence.EndDateTime;
                DateTime sequenceEndLocal = sequenceEnd.ToLocalTime(); /// Sequence end time could be off when there is no more data - so use solution time.
                // Sequences wholly outside the window are skipped; partly visible ones are clipped
                // to the window edges before conversion to pixels.
                if(sequenceTimeLocal >= _endTime || sequenceEndLocal <= _startTime)
                    continue;
                if(sequenceTimeLocal < _startTime)
                    sequenceTimeLocal = _startTime;
                if(sequenceEndLocal > _endTime)
                    sequenceEndLocal = _endTime;

                // Example: window 11:30 to 12:30 at 78,260,869 ticks per pixel, sequence 12:00 to
                // 12:05 gives pos 230 and posEnd 268, drawn at x 232 with width 40.
                long pos = (sequenceTimeLocal.Ticks - _startTime.Ticks) / _ticksPerPixel;
                long posEnd = (sequenceEndLocal.Ticks - _startTime.Ticks) / _ticksPerPixel;
                _graphics.FillRectangle(Brushes.LightPink, (float)pos + 2, 0, (float)(posEnd - pos) + 2, 8);
            }
            foreach(SequenceData data in _cache.Items)
            {
                DateTime sequenceTime = data.EventSequence.StartDateTime;  /// Sequence start time needs conversion to local time.
                DateTime sequenceTimeLocal = sequenceTime.ToLocalTime();

                DateTime sequenceEnd = data.EventSequence.EndDateTime;
                DateTime sequenceEndLocal = sequenceEnd.ToLocalTime(); /// Sequence end time could be off when there is no more data - so use solution time.
                if(sequenceTimeLocal >= _endTime || sequenceEndLocal <= _startTime)
                    continue;
                if(sequenceTimeLocal < _startTime)
                    sequenceTimeLocal = _startTime;
                if(sequenceEndLocal > _endTime)
                    sequenceEndLocal = _endTime;

                long pos = (sequenceTimeLocal.Ticks - _startTime.Ticks) / _ticksPerPixel;
                long posEnd = (sequenceEndLocal.Ticks - _startTime.Ticks) / _ticksPerPixel;
                _graphics.FillRectangle(Brushes.Red, (float)pos + 2, 0, (float)(posEnd - pos) + 2, 8);
            }

            // The band bitmap is copied at the drag line's size and shown.
            horizontalDragLine.Image = new Bitmap(_timeLine, horizontalDragLine.Size);
        }

        /// <summary>
        /// Handles the Paint-event. Redraws the complete control on every event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void UserControlRulerPaint(object sender, PaintEventArgs e)
        {
            ShowRuler();
        }

        /// <summary>
        /// Draws the ruler into an offscreen bitmap and assigns it to pictureBox1 in one step,
        /// choosing the tick spacing and label format from the window length.
        /// </summary>
        private void ShowRuler()
        {
            Brush brushBackground = new SolidBrush(userControlRuler.BackColor); //May break as Conrol unloads during paint.
            if (userControlRuler.Width == 0)
                return;
            // render to backbuffer - otherwise flickering happens
            Bitmap backbuffer = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics graphics = Graphics.FromImage(backbuffer);

            // clear background
            graphics.FillRectangle(brushBackground, 0, 0, userControlRuler.Width, userControlRuler.Height);

            // Draw the border line
            graphics.DrawLine(Pens.Gray, 0, 0, userControlRuler.Width - 2, 0);

            // Draw time strings
            TimeSpan time = _endTime - _startTime;
            string format = "";
            TimeSpan increment;
            // Examples: 2 days gives daily ticks with date and time, 12 hours gives (12+2)/4 =
            // 3-hour ticks, 4 hours gives 30-minute ticks, and 60 minutes (Hours is 1) gives
            // 10-minute ticks.
            if (time.Days > 0)
            {
                increment = TimeSpan.FromDays((time.Days + 4) / 4);
                format = _timePattern;
            }
            else if (time.Hours > 6)
            {
                increment = TimeSpan.FromHours((time.Hours + 2) / 4);
                format = _hourPattern;
            }
            else if (time.Hours > 1)
            {
                increment = TimeSpan.FromMinutes(30);
                format = _hourPattern;
            }
            else
            {
                increment = TimeSpan.FromMinutes(10);
                format = _hourPattern;
            }
            // Rounds the window start down to a multiple of the increment, counted from the
            // DateTime origin, so ticks fall on clock boundaries; e.g. 11:34 with 10-minute steps
            // gives 11:30.
            long tickWork = _startTime.Ticks - (_startTime.Ticks + increment.Ticks) % increment.Ticks;
            bool done = false;
            while (!done)
            {
                long x = (tickWork - _startTime.Ticks) / _ticksPerPixel;
                // The rounded first tick lies at or before the left edge, so non-positive
                // positions are skipped and drawing starts with the first tick inside the window.
                if (x > 0)
                {
                    graphics.DrawLine(Pens.Gray, x, 2, x, 5);
                    DateTime timeWork = new DateTime(tickWork);
                    graphics.DrawString(timeWork.ToString(format, System.Globalization.CultureInfo.CurrentCulture), _smallFont,
                                        Brushes.Black, new Rectangle((int)x - 14, 6, (int)x + 20, 14));
                }
                tickWork = tickWork + increment.Ticks;
                // Stops once the next tick would lie beyond the window end.
                done = tickWork > _endTime.Ticks;
            }

            // copy backbuffer to front at once to reduce flickering
            graphics.Dispose();
            pictureBox1.Image = backbuffer;
        }

        #endregion

        int _initialMouseX = 0;
        bool _isMouseDown = false;

        /// <summary>
        /// Starts a drag: remembers the press position and the centre time, and the drag flag
        /// blocks external SetShowTime calls and data requests until mouse up or leave. The same
        /// handlers are wired to this control, the ruler and the band, all placed at x 0, so e.X
        /// values line up.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            this._initialMouseX = e.X;
            _timeBeforeMouseMove = CurrentTime;
            _isMouseDown = true;
        }

        /// <summary>
        /// Dragging right moves the centre earlier and left moves it later; e.g. 46 pixels right at
        /// 78,260,869 ticks per pixel shifts the view about 6 minutes back.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // A zero _timeBeforeMouseMove means no drag start has been recorded, so the move is
            // ignored.
            if(_isMouseDown && _timeBeforeMouseMove.Ticks != 0)
            {
                int nextPos = e.X;
                int mouseSpan = (nextPos - this._initialMouseX);
                long span = -mouseSpan * _ticksPerMouseX;
                DateTime tUTC = new DateTime((_timeBeforeMouseMove.Ticks + span), DateTimeKind.Local);
                SetShowTimePrivate(tUTC);
                if(MouseSetTimeEvent != null)
                    MouseSetTimeEvent(this, new TimeEventArgs { Time = CurrentTime.ToUniversalTime() });
            }
        }

        /// <summary>
        /// Keeps the date and time labels centred around the middle: for a width of 460 the date
        /// goes to x 160 and the time to x 240.
        /// </summary>
        private void OnResize(object sender, EventArgs e)
        {
            if(this.Width > 0)
            {
                int center = this.Width / 2;
                labelDate.Location = new Point(center + _dateOffset, labelDate.Top);
                labelTime.Location = new Point(center + _timeOffset, labelTime.Top);
                userControlRuler.Invalidate();
                // Redraws at once so the band matches the new width; skipped in the designer and
                // before a time has been set.
                if(!DesignMode && CurrentTime != DateTime.MinValue) //Should have previously set a value based on CurrentTime
                    SetShowTimePrivate(CurrentTime); //Redraw - so resize is immediately fixed.
            }
        }

        /// <summary>
        /// Ends a drag by applying the full drag distance to the start time, then clears any cache
        /// whose requested range holds neither edge of the last drawn window, and shows the final
        /// time with requests enabled.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if(_isMouseDown == false)
                return;
            _isMouseDown = false;
            int nextPos = e.X;
            int mouseSpan = (nextPos - this._initialMouseX);
            long span = -mouseSpan * _ticksPerMouseX;
            _timeBeforeMouseMove = _timeBeforeMouseMove + TimeSpan.FromTicks(span);
            if(!(_startTime >= _minRequested && _startTime <= _maxRequested) && !(_endTime >= _minRequested && _endTime <= _maxRequested))
            {
                ClearCache();
            }
            if(!(_startTime >= _minRequestedRecordings && _startTime <= _maxRequestedRecordings) && !(_endTime >= _minRequestedRecordings && _endTime <= _maxRequestedRecordings))
            {
                ClearCacheRecordings();
            }
            SetShowTimePrivate(_timeBeforeMouseMove);
        }

        /// <summary>
        /// Leaving the control cancels the drag without the cache checks of mouse up; the view
        /// stays where the last move put it.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            _isMouseDown = false;
            _timeBeforeMouseMove = CurrentTime;
        }

        private void OnClick(object sender, EventArgs e)
        {
            Focus(); //Required for the mouse wheel to be active.
        }

        #region MouseWheel
        /// <summary>
        /// Will move the timeline.
        /// CTRL will change timespan used in timeline.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            //change timespan
            if ((ModifierKeys & Keys.Control) != 0)
            {
                // Looks up the current span's position in PlaybackUserControlMini's table and
                // moves one entry up or down, staying within the table's ends.
                int index = PlaybackUserControlMini.TimeSpanTotalMinutesToPosition[_timeSpanInMinutes];
                if (e.Delta > 0)
                {
                    if (index < PlaybackUserControlMini.PositionToTimeSpanTotalMinutes.Length - 1)
                        _timeSpanInMinutes = PlaybackUserControlMini.PositionToTimeSpanTotalMinutes[index + 1];
                }
                else if (e.Delta < 0)
                {
                    if (index > 0)
                        _timeSpanInMinutes = PlaybackUserControlMini.PositionToTimeSpanTotalMinutes[index - 1];
                }

                // Notifies internal listeners that the span changed, with a null sender.
                if (TimeSpanInMinutesChanged != null)
                    TimeSpanInMinutesChanged(null, EventArgs.Empty);

                SetShowTimePrivate(CurrentTime);
                userControlRuler.Invalidate();
            }
            else  
            {
                
                // Moves the centre by 20 band pixels per wheel event, using only the direction of
                // Delta; at 60 minutes over 460 pixels that is about 2.6 minutes, later for a
                // positive Delta.
                SetShowTimePrivate(new DateTime(CurrentTime.Ticks + (_ticksPerPixel * Math.Sign(e.Delta) * 20)));

                if(MouseSetTimeEvent != null)
                    MouseSetTimeEvent(this, new TimeEventArgs { Time = CurrentTime.ToUniversalTime() });
            }
        }
        #endregion
    }

    /// <summary>
    /// Defines some arguments that are used in a click event.
    /// Retrieved from: TimeLineUserControl.MouseSetTimeEvent
    /// </summary>
    public class TimeEventArgs : EventArgs
    {
        /// <summary>
        /// Set to the new centre time converted to UTC by TimeLineUserControl before the event is
        /// raised.
        /// </summary>
        public DateTime Time;
    }
}
