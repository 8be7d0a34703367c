/*
 * A Windows Forms playback scrub bar that wraps a TimeLineUserControl and drives a playback
 * controller by messages. Button clicks, track bar moves and timeline clicks become
 * "SmartClient.PlaybackCommand" messages posted to the controller's FQID. Time and play-mode
 * indications come back through receivers registered in Init, are filtered by IsForMe, and are
 * moved onto the UI thread before they change the timeline or the buttons. Init must run after the
 * control is on a form and Close must pair with it. A tall 100-pixel layout shows panelCenter with
 * the track bars, and a short 50-pixel layout shows four side buttons that call the same handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Client;
using System.Globalization;
using Message = VideoOS.Platform.Messaging.Message;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// UserControl for scrub bar with time line that can be used in Smart Client for playback.
    /// </summary>
    public class PlaybackUserControlMini : PlaybackUserControl
    {
		// used to display labels
		private IFormatProvider format = CultureInfo.CurrentCulture;

        #region Speed/TimeSpan UI to Value maps
        /// <summary>
        /// Maps trackBarSpeed positions 0..8, which matches its Maximum of 8, to speed text parsed
        /// with the invariant culture; position 3 gives "1", the default 1x speed.
        /// </summary>
        private static Dictionary<int, string> PositionToSpeed = new Dictionary<int, string>
        {
            {0, "0.1"},
            {1, "0.25"},
            {2, "0.5"},
            {3, "1"},
            {4, "2"},
            {5, "4"},
            {6, "8"},
            {7, "16"},
            {8, "32"}
        };

        /// <summary>
        /// Inverse of PositionToSpeed, used by UpdatePlayUI; lookup is by exact double equality, so
        /// a reported speed such as 0.3 finds no key and is only logged.
        /// </summary>
        private static Dictionary<double, int> SpeedToPosition = new Dictionary<double, int>
        {
            {0.1, 0},
            {0.25, 1},
            {0.5, 2},
            {1, 3},
            {2, 4},
            {4, 5},
            {8, 6},
            {16, 7},
            {32, 8}
        };

        /// <summary>
        /// Fixed label text for trackBarTimeSpan_Scroll; every value in
        /// PositionToTimeSpanTotalMinutes must be a key here or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, string> TimeSpanTotalMinutesToText = new Dictionary<int, string>
        {
            {1, "1 minute"},
            {2, "2 minutes"},
            {5, "5 minutes"},
            {10, "10 minutes"},
            {20, "20 minutes"},
            {60, "1 hour"},
            {120, "2 hours"},
            {240, "4 hours"},
            {480, "8 hours"},
            {720, "12 hours"},
            {960, "16 hours"},
            {1200, "20 hours"},
            {1440, "1 day"},
            {2880, "2 days"},
            {5760, "4 days"},
            {10080, "1 week"},
            {20160, "2 weeks"},
            {40320, "4 weeks"}
        };

        /// <summary>
        /// The index is the trackBarTimeSpan position 0..17, matching its Maximum of 17; position 5
        /// gives 60 minutes, which agrees with the designer's Value 5 and TimeSpan of 01:00:00.
        /// </summary>
        internal static int[] PositionToTimeSpanTotalMinutes = new int[] { 1, 2, 5, 10, 20, 60, 120, 240, 480, 720, 960, 1200, 1440, 2880, 5760, 10080, 20160, 40320 };
        /// <summary>
        /// Inverse of PositionToTimeSpanTotalMinutes; both must be edited together so each minute
        /// count maps back to its own index.
        /// </summary>
        internal static Dictionary<int, int> TimeSpanTotalMinutesToPosition = new Dictionary<int, int>
        {
            {1, 0},
            {2, 1},
            {5, 2},
            {10, 3},
            {20, 4},
            {60, 5},
            {120, 6},
            {240, 7},
            {480, 8},
            {720, 9},
            {960, 10},
            {1200, 11},
            {1440, 12},
            {2880, 13},
            {5760, 14},
            {10080, 15},
            {20160, 16},
            {40320, 17}
        };
        #endregion

        /// <summary>
        /// Last mode reported by the controller through PlaybackIndication, not what was clicked;
        /// the play buttons toggle on it, so a click only flips state once the controller echoes
        /// the new mode.
        /// </summary>
        private string _playmode = "PlayStop";
        /// <summary>
        /// Speed attached to PlayForward, PlayReverse and Speed commands; only the speed track bar
        /// changes it, and 1 matches the starting position 3.
        /// </summary>
        private double _speed = 1;

		private const int DefaultDistanceBetweenButton = 3;
		private const int DefaultControlWidth = 460;
		private const int DefaultControlCenter = 230;
		private const int DefaultButtonWidth = 26;
		private const int DefaultSpaceOfTimeLabelFromCenter = 105;
		private const int ExtraScaling = 3;

		// UI Constants
		private const int DefaultButtonTop = 17;
		/// <summary>
		/// Vertical position shared by labelSpeed and labelTimeSpan when OnResize recentres them.
		/// </summary>
		private const int DefaultLabelTop = 34;
		private const int DefaultTrackBarWidth = 75;
		/// <summary>
		/// Horizontal offsets used by OnResize to place the speed and time span labels outside the
		/// central button row.
		/// </summary>
		private const int DefaultSpeedLabelOffset = 66;
		private const int DefaultTimeSpaneLableOffset = 37;

		// end of UI constants

		private FQID _playbackControllerFQID;
        /// <summary>
        /// Obtained in Init; until then it is null and SetSequence does nothing.
        /// </summary>
        private PlaybackController _playbackController;
		/// <summary>
		/// Registration handles returned by RegisterReceiver in Init and handed back in Close.
		/// </summary>
		private object _msg1;
		private object _msg2;
		/// <summary>
		/// Kept so SetEnabled(true) can reload the timeline item after SetEnabled(false) has
		/// cleared it.
		/// </summary>
		private List<FQID> _sources;

        private bool _showTallUserControl;
        /// <summary>
        /// Track bar position of the last speed change, starting at 3 (1x), so a Scroll event that
        /// leaves the position unchanged sends no command.
        /// </summary>
        private int _speedLastPosition;
        private bool _showSpeedControl;
        private bool _showTimeSpanControl;

        /// <summary>
        /// Last command this control sent, as opposed to _playmode which holds what the controller
        /// reported; a speed change resends it when it was a play direction.
        /// </summary>
        private string _currentCommand;

        #region private methods
        /// <summary>
        /// Constructor
        /// </summary>
        public PlaybackUserControlMini()
        {
            // Designer setup runs first, so the assignments below replace the designer's layout
            // and selection values.
            InitializeComponent();
            _speedLastPosition = 3;
            // Keeps the 2-pixel centre marker drawn above the timeline and the panel.
            pictureBoxCenter.BringToFront();
            // The field is still false here, so the control starts in the short 50-pixel layout
            // with the side buttons shown.
            MakeLowerUserControlVisiable(_showTallUserControl);
            // A MinValue..MaxValue default selection spans every time.
            SelectionFromTime = DateTime.MinValue;
            SelectionToTime = DateTime.MaxValue;
        }

        /// <summary>
        /// Initialize the UserControl - must be called after the FQID has been set and after the user control has been added to a form.
        /// </summary>
        /// <param name="playbackControllerFQID">The FQID of the PlaybackController object.</param>
        public override void Init(FQID playbackControllerFQID)
        {
            _playbackControllerFQID = playbackControllerFQID;
            // Needs the FQID to be valid already; a null result leaves SetSequence as a no-op.
            _playbackController = ClientControl.Instance.GetPlaybackController(_playbackControllerFQID);

			// The timeline is initialised before its events are hooked.
			timeLineUserControl1.Init();
			timeLineUserControl1.MouseSetTimeEvent += timeLineUserControl1_MouseSetTimeEvent;
			timeLineUserControl1.TimeSpanInMinutesChanged += TimeLineUserControl1_TimeSpanInMinutesChanged;

			// Shows the current time, converted to local time by UpdateTime, before the first time
			// indication arrives.
			UpdateTime(DateTime.UtcNow);

			//subscribe to messages
			_msg1 = EnvironmentManager.Instance.RegisterReceiver(TimeChangedHandler, new MessageIdFilter("SmartClient.PlaybackCurrentTimeIndication"));
			// Receivers can be called off the UI thread, which is why both handlers check
			// InvokeRequired.
			_msg2 = EnvironmentManager.Instance.RegisterReceiver(PlaybackModeHandler, new MessageIdFilter("SmartClient.PlaybackIndication"));
		}

        /// <summary>
        /// Must be called when the UserControl is being closed.
        /// </summary>
        public override void Close()
        {
            // unsubscribe to messages
            EnvironmentManager.Instance.UnRegisterReceiver(_msg1);
            // Uses the handles from Init, so Close must come after Init.
            EnvironmentManager.Instance.UnRegisterReceiver(_msg2);

			// unhook from time line controls
			timeLineUserControl1.MouseSetTimeEvent -= timeLineUserControl1_MouseSetTimeEvent;
			// Removing the handlers stops the timeline from raising events into a closed control
			// and from holding a reference to it.
			timeLineUserControl1.TimeSpanInMinutesChanged -= TimeLineUserControl1_TimeSpanInMinutesChanged;

			// pass on event to TimeLineUserControl.Close
			timeLineUserControl1.Close();
        }

		/// <summary>
		/// Configure which UI pieces to show - high version (100 pixels) shows the full set of UI elements in a larger format.
		/// Low version (50 pixels) shows the buttons on either side of the timeline.
		/// Use SpeedControl and TimeSpanControl below to configure the additional time line controls.
		/// </summary>
		/// <param name="value">If true, high version of UI is shown.</param>
		public override bool ShowTallUserControl
        {
            get
            {
                return _showTallUserControl;
            }
            set
            {
                // The field is set before the updates because they read the property getters.
                _showTallUserControl = value;
                UpdateShowSpeedControl();
                UpdateTimeSpanControl();
                MakeLowerUserControlVisiable(value);
            }
        }

        /// <summary>
        /// Tall mode shows panelCenter and hides the four duplicate side buttons; short mode does
        /// the reverse, and panelCenter sits at y 50 so it falls below a 50-pixel height.
        /// </summary>
        private void MakeLowerUserControlVisiable(bool value)
        {
            buttonFrameNext2.Visible = !value;
            buttonFramePrev2.Visible = !value;
            buttonPlayBackward2.Visible = !value;
            buttonPlayForward2.Visible = !value;
            panelCenter.Visible = value;
            buttonFrameNext2.BringToFront();
            buttonFramePrev2.BringToFront();
            buttonPlayBackward2.BringToFront();
            buttonPlayForward2.BringToFront();

			this.Height = value ? 100 : 50;
        }

        /// <summary>
        /// The property controls if the speed control is shown at the high UI version.
        /// </summary>
        public override bool ShowSpeedControl
        {
            get { return _showSpeedControl; }
            set
            {
                _showSpeedControl = value;
                UpdateShowSpeedControl();
            }
        }

        private void UpdateShowSpeedControl()
        {
            // Both flags are needed; ShowSpeedControl true in the short layout still hides the
            // speed track bar and label.
            trackBarSpeed.Visible = labelSpeed.Visible = ShowSpeedControl && ShowTallUserControl;
        }

        /// <summary>
        /// The property controls if the time span control is shown at the high UI version.
        /// </summary>
        public override bool ShowTimeSpanControl
        {
            get { return _showTimeSpanControl; }
            set
            {
                _showTimeSpanControl = value;
                UpdateTimeSpanControl();
            }
        }

        private void UpdateTimeSpanControl()
        {
            // Same rule as the speed control: visible only when the flag is set and the tall
            // layout is on.
            trackBarTimeSpan.Visible = labelTimeSpan.Visible = ShowTimeSpanControl && ShowTallUserControl;
        }

        /// <summary>
        /// Get or set the selection from time within the time line.
        /// </summary>
        public override DateTime SelectionFromTime { get; set; }

        /// <summary>
        /// Get or set the selectioin end time within the time line.
        /// </summary>
        public override DateTime SelectionToTime { get; set; }

		/// <summary>
		/// Call this method when the system should prepare for playing back the selection in SelectionFromTime - SelectionToTime.
		/// </summary>
		public override void SetSequence(DateTime startTime, DateTime endTime)
		{
			// Ignored before Init has fetched the controller.
			if (_playbackController != null)
				_playbackController.SetSequence(startTime, endTime);
		}

        /// <summary>
        /// Get or set the time span to be used for this control.
        /// </summary>
        public override TimeSpan TimeSpan
        {
            get
            {
                return timeLineUserControl1.TimeSpan;
            }
            set
            {
                timeLineUserControl1.TimeSpan = value;
                // Snaps the track bar and label to the nearest supported step for the new span.
                UpdateTrackBarTimeSpan(value);
            }
        }

        /// <summary>
        /// Call this method to let the UserControl access the live/playback settings for a specific list of cameras.
        /// </summary>
        /// <param name="sources">List of cameras</param>
        public override void SetCameras(List<FQID> sources)
        {
            _sources = sources;
			// Only the first camera drives the timeline; a null or empty list clears its item.
			if (sources != null && sources.Count > 0)
			{
				var fqid = sources[0];
				// A camera with its own server user context is looked up in that context's
				// configuration, otherwise in the global Configuration.
				if (fqid.ServerId.UserContext != null) 
				{
					timeLineUserControl1.Item = fqid.ServerId.UserContext.Configuration.GetItem(fqid);
				}
				else 
				{
					timeLineUserControl1.Item = Configuration.Instance.GetItem(fqid);
				}
			}
			else
			{
				timeLineUserControl1.Item = null;
			}
		}

        /// <summary>
        /// Call this method to configure if the control should has it's UI enabled (interactive)
        /// or only show what setup is in place for cameras.
        /// </summary>
        /// <param name="enable"></param>
        public override void SetEnabled(bool enable)
        {
            // Enabling repeats the SetCameras lookup because disabling set the item to null.
            if (enable)
            {
				if (_sources != null && _sources.Count > 0)
				{
					var fqid = _sources[0];
					if (fqid.ServerId.UserContext != null)
					{
						timeLineUserControl1.Item = fqid.ServerId.UserContext.Configuration.GetItem(fqid);
					}
					else
					{
						timeLineUserControl1.Item = Configuration.Instance.GetItem(fqid);
					}
				}
                // Refresh runs in both branches so the timeline redraws with its new item before
                // Enabled changes.
                timeLineUserControl1.RefreshAll();
                Enabled = true;
            }
            else
            {
                timeLineUserControl1.Item = null;
                timeLineUserControl1.RefreshAll();
                Enabled = false;
            }
        }

		/// <summary>
		/// Refresh - calls RefreshAll in TimeLineUserControl.
		/// </summary>
		public void RefreshAll()
		{
			timeLineUserControl1.RefreshAll();
		}
		#endregion

		#region UI events
		/// <summary>
		/// A click on the timeline becomes a Goto command for the clicked time.
		/// </summary>
		private void timeLineUserControl1_MouseSetTimeEvent(object sender, TimeEventArgs e)
        {
            OnGoToCommand(e.Time);
        }
        
        private void TimeLineUserControl1_TimeSpanInMinutesChanged(object sender, EventArgs e)
        {
            // The timeline changed its own span, so the track bar and label are resynced from the
            // TimeSpan property, which reads the timeline.
            UpdateTrackBarTimeSpan(TimeSpan);
        }

		//HandleMessage: PlaybackCurrentTimeIndication
		private object TimeChangedHandler(Message message, FQID dest, FQID sender)
		{
			DateTime time = (DateTime)message.Data;

			if (IsForMe(sender))
			{
				// A MaxValue time is logged and not shown.
				if (time == DateTime.MaxValue)
				{
					EnvironmentManager.Instance.Log(true, "PlaybackUserControlMini.TimeChangedHandler", "The datetime is set as max value");
					return null;
				}
				// BeginInvoke posts the update to the UI thread without blocking the sender; the
				// lambda captures the time value.
				if (InvokeRequired)
					this.BeginInvoke(new MethodInvoker(() => UpdateTime(time)));
				else
					UpdateTime(time);
			}
			return null;
		}

		//HandleMessage: PlaybackIndication
		private object PlaybackModeHandler(Message message, FQID dest, FQID sender)
		{
			// The as-cast yields null for any other payload type, and such messages are ignored.
			PlaybackCommandData command = message.Data as PlaybackCommandData;
			if (IsForMe(sender) && command != null)
			{
				if (InvokeRequired)
					BeginInvoke(new MethodInvoker(() => UpdatePlayUI(command.Command, command.Speed)));
				else
					UpdatePlayUI(command.Command, command.Speed);
			}

			return null;
		}

		/// <summary>
		/// Update the UI to reflect the fact that playback mode was changed.
		/// </summary>
		/// <param name="playback"></param>
		/// <param name="speed">speed shown in the speed label and trackbar while playing</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "speed")]
		private void UpdatePlayUI(string playback, double speed)
		{

			// Only these three modes update _playmode and the images; each play button shows a
			// pause icon while playing in its own direction, and the short-layout buttons copy the
			// images.
			if (playback == "PlayForward" || playback == "PlayReverse" || playback == "PlayStop")
			{
				_playmode = playback;
				buttonPlayForward.Image = playback == "PlayForward"
					? Properties.Resources.icn16x16_light_pause_default
					: Properties.Resources.icn16x16_light_play_default;
				buttonPlayBackward.Image = playback == "PlayReverse"
					? Properties.Resources.icn16x16_light_pause_default
					: Properties.Resources.icn16x16_light_playpausebackward_default;
                buttonPlayBackward2.Image = buttonPlayBackward.Image;
                buttonPlayForward2.Image = buttonPlayForward.Image;
			}

            // The speed label changes only while playing; a speed of 0 returns early and leaves
            // the label as it was.
            if (playback == "PlayForward" || playback == "PlayReverse")
            {
                string speedText = null;
                if (speed == 0)
                    return;

                // Quarter and half speed appear as fractions, other speeds as invariant text; 0.1
                // gives "0.1x" and 16 gives "16x".
                if (speed == 0.25)
                    speedText = "1/4x";
                else if (speed == 0.5)
                    speedText = "1/2x";
                else
                    speedText = speed.ToString(CultureInfo.InvariantCulture) + "x";
                labelSpeed.Text = speedText;

                // Checked first because indexing a missing key would throw.
                if (SpeedToPosition.ContainsKey(speed))
                {
                    trackBarSpeed.Value = SpeedToPosition[speed];
                }
                else
                {
                    EnvironmentManager.Instance.Log(true, "PlaybackUserControlMini.UpdatePlayUI", "The speed: " + speed + " is not supported");
                }
            }
		}

        private void UpdateTime(DateTime dateTime)
		{
            // Converts to local time for display; Init passes DateTime.UtcNow.
            timeLineUserControl1.SetShowTime(dateTime.ToLocalTime());
        }

		/// <summary>
		/// Check if a message is for this playback controller.
		/// Some classes has multiple playback controllers, so all messages go to
		/// all controllers, this method is used to find the right destination.
		/// </summary>
		/// <param name="sender">FQID of sender</param>
		/// <returns>True of the message is for this instance.</returns>
		private bool IsForMe(FQID sender)
		{
			// A null sender or an unset controller FQID means every message is accepted.
			if (sender == null)
				return true;

			if (_playbackControllerFQID == null)
				return true;

			// When several playback controllers exist, only messages whose sender has this
			// controller's GUIDs pass.
			return _playbackControllerFQID.EqualGuids(sender);
		}

		/// <summary>
		/// Event fires when the user control is resized.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnResize(object sender, EventArgs e)
		{
			// Skips layout when the width is zero or less.
			if (Width <= 0)
				return;

			// Centres the 2-pixel marker; at a width of 460 it lands at x 229, the designer
			// position.
			pictureBoxCenter.Location = new System.Drawing.Point(Width / 2 - 1, 1);

            int center = Width / 2;
            // At a width of 460 (centre 230) the speed label goes to 230-15-104-66 = 45 and the
            // time span label to 230+15+104+37 = 386.
            labelSpeed.Location = new System.Drawing.Point(center - 15 - (2*52) - DefaultSpeedLabelOffset, DefaultLabelTop);
            labelTimeSpan.Location = new System.Drawing.Point(center + 15 + (2 * 52) + DefaultTimeSpaneLableOffset, DefaultLabelTop);

            // At centre 230 the short-layout buttons land at 67, 96, 338 and 367, symmetric pairs
            // that leave room around the centre.
            buttonPlayBackward2.Location = new System.Drawing.Point(center - DefaultSpaceOfTimeLabelFromCenter - 3 - (DefaultButtonWidth), DefaultButtonTop);
            buttonPlayForward2.Location = new System.Drawing.Point(center + DefaultSpaceOfTimeLabelFromCenter + 3, DefaultButtonTop);
            buttonFramePrev2.Location = new System.Drawing.Point((center - DefaultSpaceOfTimeLabelFromCenter - 6 - 52), DefaultButtonTop);
            buttonFrameNext2.Location = new System.Drawing.Point(center + DefaultSpaceOfTimeLabelFromCenter + 6 + (DefaultButtonWidth), DefaultButtonTop);
		}

		private void OnStartDbClick(object sender, EventArgs e)
		{
            SendPlayCommand("Begin");
		}

		private void OnEndDbClick(object sender, EventArgs e)
		{
            SendPlayCommand("End");
		}

		private void OnPrevSeqClick(object sender, EventArgs e)
		{
            SendPlayCommand("PreviousSequence");
		}

		private void OnNextSeqClick(object sender, EventArgs e)
		{
            SendPlayCommand("NextSequence");
		}

		private void OnPlayBackwardClick(object sender, EventArgs e)
		{
			// Toggles against the reported mode: reverse starts unless reverse is already playing,
			// in which case it stops.
			if (_playmode != "PlayReverse")
			{
                SendPlayCommand("PlayReverse");
			}
			else
			{
                SendPlayCommand("PlayStop");
            }
		}

		private void OnPlayForwardClick(object sender, EventArgs e)
		{
			// Forward works like reverse: it starts unless forward is already playing.
			if (_playmode != "PlayForward")
			{
                SendPlayCommand("PlayForward");
			}
			else
			{
                SendPlayCommand("PlayStop");
            }
		}

		private void OnPrevFrameClick(object sender, EventArgs e)
		{
            SendPlayCommand("Previous");
		}

		private void OnNextFrameClick(object sender, EventArgs e)
		{
            SendPlayCommand("Next");
		}

		/// <summary>
		/// Send GoTo message to PlaybackController.
		/// </summary>
		/// <param name="dateTime"></param>
		private void OnGoToCommand(DateTime dateTime)
		{
            // Setting "Goto" means a later speed change sends a Speed command instead of
            // restarting playback.
            _currentCommand = "Goto";
            EnvironmentManager.Instance.PostMessage(new Message("SmartClient.PlaybackCommand", new PlaybackCommandData { Command = _currentCommand, DateTime = dateTime }), _playbackControllerFQID);
		}

		/// <summary>
		/// Scroll event from trackbar with user change to speed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trackBarSpeed_Scroll(object sender, EventArgs e)
		{
            bool isSpeedDifferent = false;
            // Reads the new position before comparing it with the stored one.
            var positionSpeed = trackBarSpeed.Value;
            if (_speedLastPosition != positionSpeed)
            {
                isSpeedDifferent = true;
                _speedLastPosition = positionSpeed;
            }
            // Position 2 parses to 0.5 and shows "1/2x"; position 6 parses to 8 and shows "8x".
            _speed = double.Parse(PositionToSpeed[positionSpeed], CultureInfo.InvariantCulture);
            if (_speed == 0.25)
                labelSpeed.Text = "1/4x";
            else if (_speed == 0.5)
                labelSpeed.Text = "1/2x";
            else
                labelSpeed.Text = PositionToSpeed[positionSpeed] + "x";

            // A command goes out only when the position actually moved.
            if (isSpeedDifferent)
            {
                // During play the same direction is resent carrying the new _speed; otherwise a
                // Speed command carries it.
                if (_currentCommand == "PlayForward" || _currentCommand == "PlayReverse")
                {
                    SendPlayCommand(_currentCommand);
                }
                else
                {
                    SendPlayCommand("Speed");
                }
            }

		}

        /// <summary>
        /// Rounds any span to the nearest track bar step using midpoint-like thresholds; 90 minutes
        /// gives TotalHours 1.5, position 6 and "2 hours"; 3 days gives position 13 and 2 days; 10
        /// days is 1.43 weeks, giving position 15 and one week; a zero or negative span matches no
        /// branch and leaves both unchanged.
        /// </summary>
        private void UpdateTrackBarTimeSpan(TimeSpan timeSpan)
        {
            if (timeSpan.TotalDays >= 7)
            {
                var weeks = timeSpan.TotalDays / 7.0;
                // 3 weeks or more snaps to 4 weeks (position 17), 1.5 up to 3 weeks to 2 weeks,
                // and below that to 1 week.
                if (weeks >= 3)
                {
                    trackBarTimeSpan.Value = 17;
                    weeks = 4.0;
                }
                else if (weeks >= 1.5)
                {
                    trackBarTimeSpan.Value = 16;
                    weeks = 2.0;
                }
                else
                {
                    trackBarTimeSpan.Value = 15;
                    weeks = 1.0;
                }
                // One unit uses the singular resource; other counts fill the plural format string
                // with the current culture.
                if (weeks == 1.0)
                    labelTimeSpan.Text = Resources.Strings.PlaybackUserControlMini_SingleWeek;
                else
                    labelTimeSpan.Text =  String.Format(format, Resources.Strings.PlaybackUserControlMini_MultiWeeks, weeks);
            }
            else if (timeSpan.TotalDays >= 1)
            {
                var days = timeSpan.TotalDays;
                if (days >= 3.5)
                {
                    trackBarTimeSpan.Value = 14;
                    days = 4.0;
                }
                else if (days >= 1.5)
                {
                    trackBarTimeSpan.Value = 13;
                    days = 2.0;
                }
                else
                {
                    trackBarTimeSpan.Value = 12;
                    days = 1.0;
                }
                if (days == 1.0)
                    labelTimeSpan.Text = Resources.Strings.PlaybackUserControlMini_SingleDay;
                else
                    labelTimeSpan.Text = String.Format(format, Resources.Strings.PlaybackUserControlMini_MultiDays, days);
            }
            else if (timeSpan.TotalHours >= 1)
            {
                var hours = timeSpan.TotalHours;
                // From 1 up to 24 hours, each threshold is the halfway point between neighbouring
                // steps; 7 hours is at least 6, so it snaps to 8 hours at position 8.
                if (hours >= 18)
                {
                    trackBarTimeSpan.Value = 11;
                    hours = 20;
                }
                else if (hours >= 14)
                {
                    trackBarTimeSpan.Value = 10;
                    hours = 16;
                }
                else if (hours >= 10)
                {
                    trackBarTimeSpan.Value = 9;
                    hours = 12;
                }
                else if (hours >= 6)
                {
                    trackBarTimeSpan.Value = 8;
                    hours = 8;
                }
                else if (hours >= 3)
                {
                    trackBarTimeSpan.Value = 7;
                    hours = 4;
                }
                else if (hours >= 1.5)
                {
                    trackBarTimeSpan.Value = 6;
                    hours = 2;
                }
                else
                {
                    trackBarTimeSpan.Value = 5;
                    hours = 1;
                }
                if (hours == 1.0)
                    labelTimeSpan.Text = Resources.Strings.PlaybackUserControlMini_SingleHour;
                else
                    labelTimeSpan.Text = String.Format(format, Resources.Strings.PlaybackUserControlMini_MultiHours, hours);
            }
            else if (timeSpan.TotalMinutes > 0)
            {
                // Spans under one hour but above zero snap to 1, 2, 5, 10 or 20 minutes; 4 minutes
                // reaches 2.5 and gives position 2 and 5 minutes.
                var minutes = timeSpan.TotalMinutes;
                if (minutes >= 15)
                {
                    trackBarTimeSpan.Value = 4;
                    minutes = 20;
                }
                else if (minutes >= 7.5)
                {
                    trackBarTimeSpan.Value = 3;
                    minutes = 10;
                }
                else if (minutes >= 2.5)
                {
                    trackBarTimeSpan.Value = 2;
                    minutes = 5;
                }
                else if (minutes >= 1.5)
                {
                    trackBarTimeSpan.Value = 1;
                    minutes = 2;
                }
                else
                {
                    trackBarTimeSpan.Value = 0;
                    minutes = 1;
                }
                if (minutes == 1.0)
                    labelTimeSpan.Text = Resources.Strings.PlaybackUserControlMini_SingleMinute;
                else
                    labelTimeSpan.Text = String.Format(format, Resources.Strings.PlaybackUserControlMini_MultiMinutes, minutes);
            }
        }

        private void trackBarTimeSpan_Scroll(object sender, EventArgs e)
        {
            var positionTimeSpan = trackBarTimeSpan.Value;
            // Guards the array index before it is used.
            if (positionTimeSpan < PositionToTimeSpanTotalMinutes.Length)
            {
                var n = PositionToTimeSpanTotalMinutes[positionTimeSpan];
                // Setting the property also runs UpdateTrackBarTimeSpan, which sets the same
                // position and a resource label; the next line then replaces that label with the
                // fixed table text, so position 6 ends as "2 hours".
                TimeSpan = new TimeSpan(0, n, 0);
                labelTimeSpan.Text = TimeSpanTotalMinutesToText[n];
            }
            else
            {
                EnvironmentManager.Instance.Log(true, "PlaybackUserControlMini.trackBarTimeSpan_Scroll", "The trackbar value: " + positionTimeSpan + " is not supported");
            }
            // Refreshes only after the timeline has a current time.
            if (timeLineUserControl1.CurrentTime != DateTime.MinValue)
                RefreshAll();
        }

        private void SendPlayCommand(string command)
        {
            // Recorded before posting so a later speed change knows which command to repeat.
            _currentCommand = command;
            PlaybackCommandData playbackCommandData = null;
            // Only play directions and Speed carry _speed; every other command is sent without a
            // speed.
            if (command == "PlayForward" ||
                    command == "PlayReverse" ||
                    command == "Speed")
            {
                playbackCommandData = new PlaybackCommandData { Command = command, Speed = _speed };
            }
            else
            {
                playbackCommandData = new PlaybackCommandData { Command = command };
            }
            // Posted to the controller's FQID, so only that controller receives it.
            EnvironmentManager.Instance.PostMessage(new Message("SmartClient.PlaybackCommand", playbackCommandData), _playbackControllerFQID);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, then lets the base class
            // finish.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxCenter = new System.Windows.Forms.PictureBox();
            this.buttonDbEnd = new System.Windows.Forms.Button();
            this.buttonDbStart = new System.Windows.Forms.Button();
            this.buttonNextSeq = new System.Windows.Forms.Button();
            this.buttonPlayForward = new System.Windows.Forms.Button();
            this.buttonPlayBackward = new System.Windows.Forms.Button();
            this.buttonPrevSeq = new System.Windows.Forms.Button();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.trackBarTimeSpan = new System.Windows.Forms.TrackBar();
            this.trackBarSpeed = new System.Windows.Forms.TrackBar();
            this.labelTimeSpan = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.buttonFrameNext = new System.Windows.Forms.Button();
            this.buttonFramePrev = new System.Windows.Forms.Button();
            this.timeLineUserControl1 = new VideoOS.Platform.Client.TimeLineUserControl();
            this.buttonFrameNext2 = new System.Windows.Forms.Button();
            this.buttonFramePrev2 = new System.Windows.Forms.Button();
            this.buttonPlayBackward2 = new System.Windows.Forms.Button();
            this.buttonPlayForward2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCenter)).BeginInit();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCenter
            // 
            this.pictureBoxCenter.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxCenter.Location = new System.Drawing.Point(229, 1);
            this.pictureBoxCenter.Name = "pictureBoxCenter";
            this.pictureBoxCenter.Size = new System.Drawing.Size(2, 102);
            this.pictureBoxCenter.TabIndex = 7;
            this.pictureBoxCenter.TabStop = false;
            // 
            // buttonDbEnd
            // 
            this.buttonDbEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDbEnd.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_lastsequence_default;
            this.buttonDbEnd.Location = new System.Drawing.Point(320, 14);
            this.buttonDbEnd.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDbEnd.Name = "buttonDbEnd";
            this.buttonDbEnd.Size = new System.Drawing.Size(26, 23);
            this.buttonDbEnd.TabIndex = 6;
            this.buttonDbEnd.UseVisualStyleBackColor = true;
            this.buttonDbEnd.Click += new System.EventHandler(this.OnEndDbClick);
            // 
            // buttonDbStart
            // 
            this.buttonDbStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDbStart.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_firstsequence_default;
            this.buttonDbStart.Location = new System.Drawing.Point(114, 14);
            this.buttonDbStart.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDbStart.Name = "buttonDbStart";
            this.buttonDbStart.Size = new System.Drawing.Size(26, 23);
            this.buttonDbStart.TabIndex = 5;
            this.buttonDbStart.TabStop = false;
            this.buttonDbStart.UseVisualStyleBackColor = true;
            this.buttonDbStart.Click += new System.EventHandler(this.OnStartDbClick);
            // 
            // buttonNextSeq
            // 
            this.buttonNextSeq.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonNextSeq.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_nextsequence_default;
            this.buttonNextSeq.Location = new System.Drawing.Point(291, 14);
            this.buttonNextSeq.Margin = new System.Windows.Forms.Padding(0);
            this.buttonNextSeq.Name = "buttonNextSeq";
            this.buttonNextSeq.Size = new System.Drawing.Size(26, 23);
            this.buttonNextSeq.TabIndex = 4;
            this.buttonNextSeq.UseVisualStyleBackColor = true;
            this.buttonNextSeq.Click += new System.EventHandler(this.OnNextSeqClick);
            // 
            // buttonPlayForward
            // 
            this.buttonPlayForward.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPlayForward.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_play_default;
            this.buttonPlayForward.Location = new System.Drawing.Point(262, 14);
            this.buttonPlayForward.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlayForward.Name = "buttonPlayForward";
            this.buttonPlayForward.Size = new System.Drawing.Size(26, 23);
            this.buttonPlayForward.TabIndex = 3;
            this.buttonPlayForward.UseVisualStyleBackColor = true;
            this.buttonPlayForward.Click += new System.EventHandler(this.OnPlayForwardClick);
            // 
            // buttonPlayBackward
            // 
            this.buttonPlayBackward.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPlayBackward.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_playpausebackward_default;
            this.buttonPlayBackward.Location = new System.Drawing.Point(172, 14);
            this.buttonPlayBackward.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlayBackward.Name = "buttonPlayBackward";
            this.buttonPlayBackward.Size = new System.Drawing.Size(26, 23);
            this.buttonPlayBackward.TabIndex = 1;
            this.buttonPlayBackward.UseVisualStyleBackColor = true;
            this.buttonPlayBackward.Click += new System.EventHandler(this.OnPlayBackwardClick);
            // 
            // buttonPrevSeq
            // 
            this.buttonPrevSeq.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPrevSeq.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_previoussequence_default;
            this.buttonPrevSeq.Location = new System.Drawing.Point(143, 14);
            this.buttonPrevSeq.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrevSeq.Name = "buttonPrevSeq";
            this.buttonPrevSeq.Size = new System.Drawing.Size(26, 23);
            this.buttonPrevSeq.TabIndex = 0;
            this.buttonPrevSeq.UseVisualStyleBackColor = true;
            this.buttonPrevSeq.Click += new System.EventHandler(this.OnPrevSeqClick);
            // 
            // panelCenter
            // 
            this.panelCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCenter.Controls.Add(this.trackBarTimeSpan);
            this.panelCenter.Controls.Add(this.trackBarSpeed);
            this.panelCenter.Controls.Add(this.labelTimeSpan);
            this.panelCenter.Controls.Add(this.labelSpeed);
            this.panelCenter.Controls.Add(this.buttonFrameNext);
            this.panelCenter.Controls.Add(this.buttonFramePrev);
            this.panelCenter.Controls.Add(this.buttonPrevSeq);
            this.panelCenter.Controls.Add(this.buttonPlayBackward);
            this.panelCenter.Controls.Add(this.buttonPlayForward);
            this.panelCenter.Controls.Add(this.buttonDbEnd);
            this.panelCenter.Controls.Add(this.buttonNextSeq);
            this.panelCenter.Controls.Add(this.buttonDbStart);
            this.panelCenter.Location = new System.Drawing.Point(0, 50);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(460, 50);
            this.panelCenter.TabIndex = 10;
            this.panelCenter.Visible = false;
            // 
            // trackBarTimeSpan
            // 
            this.trackBarTimeSpan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.trackBarTimeSpan.AutoSize = false;
            this.trackBarTimeSpan.LargeChange = 1;
            this.trackBarTimeSpan.Location = new System.Drawing.Point(349, 14);
            this.trackBarTimeSpan.Maximum = 17;
            this.trackBarTimeSpan.Name = "trackBarTimeSpan";
            this.trackBarTimeSpan.Size = new System.Drawing.Size(108, 20);
            this.trackBarTimeSpan.TabIndex = 19;
            this.trackBarTimeSpan.Value = 5;
            this.trackBarTimeSpan.Scroll += new System.EventHandler(this.trackBarTimeSpan_Scroll);
            // 
            // trackBarSpeed
            // 
            this.trackBarSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.trackBarSpeed.AutoSize = false;
            this.trackBarSpeed.LargeChange = 1;
            this.trackBarSpeed.Location = new System.Drawing.Point(3, 14);
            this.trackBarSpeed.Maximum = 8;
            this.trackBarSpeed.Name = "trackBarSpeed";
            this.trackBarSpeed.Size = new System.Drawing.Size(108, 20);
            this.trackBarSpeed.TabIndex = 18;
            this.trackBarSpeed.Value = 3;
            this.trackBarSpeed.Scroll += new System.EventHandler(this.trackBarSpeed_Scroll);
            // 
            // labelTimeSpan
            // 
            this.labelTimeSpan.AutoSize = true;
            this.labelTimeSpan.Location = new System.Drawing.Point(386, 34);
            this.labelTimeSpan.Name = "labelTimeSpan";
            this.labelTimeSpan.Size = new System.Drawing.Size(37, 13);
            this.labelTimeSpan.TabIndex = 15;
            this.labelTimeSpan.Text = "1 hour";
            // 
            // labelSpeed
            // 
            this.labelSpeed.Location = new System.Drawing.Point(37, 34);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(37, 13);
            this.labelSpeed.TabIndex = 13;
            this.labelSpeed.Text = "1x";
            // 
            // buttonFrameNext
            // 
            this.buttonFrameNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonFrameNext.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_stepforward_default;
            this.buttonFrameNext.Location = new System.Drawing.Point(233, 14);
            this.buttonFrameNext.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFrameNext.Name = "buttonFrameNext";
            this.buttonFrameNext.Size = new System.Drawing.Size(26, 23);
            this.buttonFrameNext.TabIndex = 11;
            this.buttonFrameNext.UseVisualStyleBackColor = true;
            this.buttonFrameNext.Click += new System.EventHandler(this.OnNextFrameClick);
            // 
            // buttonFramePrev
            // 
            this.buttonFramePrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonFramePrev.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_stepbackward_default;
            this.buttonFramePrev.Location = new System.Drawing.Point(201, 14);
            this.buttonFramePrev.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFramePrev.Name = "buttonFramePrev";
            this.buttonFramePrev.Size = new System.Drawing.Size(26, 23);
            this.buttonFramePrev.TabIndex = 10;
            this.buttonFramePrev.UseVisualStyleBackColor = true;
            this.buttonFramePrev.Click += new System.EventHandler(this.OnPrevFrameClick);
            // 
            // timeLineUserControl1
            // 
            this.timeLineUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLineUserControl1.Item = null;
            this.timeLineUserControl1.Location = new System.Drawing.Point(0, 0);
            this.timeLineUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.timeLineUserControl1.Name = "timeLineUserControl1";
            this.timeLineUserControl1.Size = new System.Drawing.Size(460, 50);
            this.timeLineUserControl1.TabIndex = 11;
            this.timeLineUserControl1.TimeSpan = System.TimeSpan.Parse("01:00:00");
            // 
            // buttonFrameNext2
            // 
            this.buttonFrameNext2.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_stepforward_default;
            this.buttonFrameNext2.Location = new System.Drawing.Point(366, 17);
            this.buttonFrameNext2.Name = "buttonFrameNext2";
            this.buttonFrameNext2.Size = new System.Drawing.Size(26, 23);
            this.buttonFrameNext2.TabIndex = 22;
            this.buttonFrameNext2.UseVisualStyleBackColor = true;
            this.buttonFrameNext2.Visible = false;
            this.buttonFrameNext2.Click += new System.EventHandler(this.OnNextFrameClick);
            // 
            // buttonFramePrev2
            // 
            this.buttonFramePrev2.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_stepbackward_default;
            this.buttonFramePrev2.Location = new System.Drawing.Point(94, 17);
            this.buttonFramePrev2.Name = "buttonFramePrev2";
            this.buttonFramePrev2.Size = new System.Drawing.Size(26, 23);
            this.buttonFramePrev2.TabIndex = 21;
            this.buttonFramePrev2.UseVisualStyleBackColor = true;
            this.buttonFramePrev2.Visible = false;
            this.buttonFramePrev2.Click += new System.EventHandler(this.OnPrevFrameClick);
            // 
            // buttonPlayBackward2
            // 
            this.buttonPlayBackward2.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_playpausebackward_default;
            this.buttonPlayBackward2.Location = new System.Drawing.Point(123, 17);
            this.buttonPlayBackward2.Name = "buttonPlayBackward2";
            this.buttonPlayBackward2.Size = new System.Drawing.Size(26, 23);
            this.buttonPlayBackward2.TabIndex = 19;
            this.buttonPlayBackward2.UseVisualStyleBackColor = true;
            this.buttonPlayBackward2.Visible = false;
            this.buttonPlayBackward2.Click += new System.EventHandler(this.OnPlayBackwardClick);
            // 
            // buttonPlayForward2
            // 
            this.buttonPlayForward2.Image = global::VideoOS.Platform.Properties.Resources.icn16x16_light_play_default;
            this.buttonPlayForward2.Location = new System.Drawing.Point(337, 17);
            this.buttonPlayForward2.Name = "buttonPlayForward2";
            this.buttonPlayForward2.Size = new System.Drawing.Size(26, 23);
            this.buttonPlayForward2.TabIndex = 20;
            this.buttonPlayForward2.UseVisualStyleBackColor = true;
            this.buttonPlayForward2.Visible = false;
            this.buttonPlayForward2.Click += new System.EventHandler(this.OnPlayForwardClick);
            // 
            // PlaybackUserControlMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timeLineUserControl1);
            this.Controls.Add(this.buttonFrameNext2);
            this.Controls.Add(this.buttonFramePrev2);
            this.Controls.Add(this.buttonPlayBackward2);
            this.Controls.Add(this.buttonPlayForward2);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.pictureBoxCenter);
            this.DoubleBuffered = true;
            this.Name = "PlaybackUserControlMini";
            this.SelectionFromTime = new System.DateTime(2017, 4, 12, 9, 11, 0, 517);
            this.SelectionToTime = new System.DateTime(2017, 4, 12, 9, 11, 0, 517);
            this.Size = new System.Drawing.Size(460, 100);
            this.Resize += new System.EventHandler(this.OnResize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCenter)).EndInit();
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Holds designer components and may be null, which Dispose checks.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonPrevSeq;
        private System.Windows.Forms.Button buttonPlayBackward;
        private System.Windows.Forms.Button buttonPlayForward;
        private System.Windows.Forms.Button buttonNextSeq;
        private System.Windows.Forms.Button buttonDbStart;
        private System.Windows.Forms.Button buttonDbEnd;
        private System.Windows.Forms.PictureBox pictureBoxCenter;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Button buttonFrameNext;
        private System.Windows.Forms.Button buttonFramePrev;
        private TimeLineUserControl timeLineUserControl1;
        private System.Windows.Forms.Button buttonFrameNext2;
        private System.Windows.Forms.Button buttonFramePrev2;
        private System.Windows.Forms.Button buttonPlayBackward2;
        private System.Windows.Forms.Button buttonPlayForward2;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.Label labelTimeSpan;
        private System.Windows.Forms.TrackBar trackBarSpeed;
        private System.Windows.Forms.TrackBar trackBarTimeSpan;
        #endregion
    }
}
