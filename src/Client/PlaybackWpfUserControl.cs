using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// UserControl that can be used to playback sequences, setup speed. Can be used only in Smart Client.
    /// </summary>
    public sealed partial class PlaybackWpfUserControl : UserControl
    {
        /// <summary>
        /// Every public member below forwards to this instance; the wrapper keeps no state of its
        /// own, so whatever the host's implementation does is what callers get.
        /// </summary>
        private PlaybackWpfUserControlInternal _internalControl;

        /// <summary>
        /// Create a new instance and initialize it
        /// </summary>
        public PlaybackWpfUserControl() : this(null)
        {
        }
        /// <summary>
        /// Create a new instance and initialize it
        /// </summary>
        /// <param name="windowInformation">Information about the window that this control is placed in.  Pass null to fetch the information based on the HWND in the process.</param>
        public PlaybackWpfUserControl(WindowInformation windowInformation)
        {
            // A null windowInformation is passed through unchanged; the host is expected to work
            // out the window from the process HWND in that case.
            _internalControl = ClientControl.Instance.CreatePlaybackWpfUserControlInternal(windowInformation);
            // The factory may return null, which leaves the control with no content. Only the
            // constructor checks for this, so every later call on the field would then throw a
            // NullReferenceException.
            if (_internalControl != null)
            {
                // Stretching lets the host implementation fill whatever space the wrapper gets
                // from its parent layout, because it becomes the wrapper's whole content.
                _internalControl.HorizontalAlignment = HorizontalAlignment.Stretch;
                _internalControl.VerticalAlignment = VerticalAlignment.Stretch;
                Content = _internalControl;
            }
        }
        /// <summary>
        /// Initializes the user control and set the FQID we are to connect to. We will receive event from this controller.
        /// </summary>
        /// <param name="playbackControllerFQID"><see cref="FQID"/> of a controller we are connecting to.<br/>
        ///  Must be valid <see cref="VideoOS.Platform.ServerId"/> in the <see cref="VideoOS.Platform.FQID"/>.<br/>
        ///  Related methods are: <see cref="VideoOS.Platform.SDK.Environment.Initialize()"/> or <see cref="VideoOS.Platform.SDK.Environment.Initialize(System.String)"/>, as well as <see cref="VideoOS.Platform.SDK.Environment.Login()"/>.</param>
        public void Init(FQID playbackControllerFQID)
        {
            // The ShowTallUserControl and ShowSpeedControl settings take effect only when set
            // before this call.
            _internalControl.Init(playbackControllerFQID);
        }

        /// <summary>
        /// Closes this user control. If initialized again, will not show last displayed image, but blank.
        /// </summary>
        public void Close()
        {
            // After Close, a later Init starts from a blank display rather than the last image.
            _internalControl.Close();
        }

        /// <summary>
        /// Filter the information shown on the user control to window based on the sources. 
        /// </summary>
        /// <param name="sources">A list of <see cref="FQID"/> of different cameras (Communcation path references). Used by the client to inform that the list of cameras will be updated.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public void SetCameras(List<FQID> sources)
        {
            // The list reference is handed over as is, so how null or an empty list is treated is
            // up to the host implementation.
            _internalControl.SetCameras(sources);
        }
        /// <summary>
        /// Enable/disable user control, but with correct image still.
        /// </summary>
        /// <param name="enable">false to disable the control</param>
        public void SetEnabled(bool enable)
        {
            _internalControl.SetEnabled(enable);
        }

        /// <summary>
        /// Two position layout, but taller. Default is MIP decide what is suitable. If false is wanted, this should be set before init.
        /// </summary>
        public bool ShowTallUserControl { get { return _internalControl.ShowTallUserControl; } set { _internalControl.ShowTallUserControl = value; } }
        /// <summary>
        /// Is it ok to show speed control? Default is MIP decide what is suitable. If false is wanted, this should be set before init. 
        /// </summary>
        public bool ShowSpeedControl { get { return _internalControl.ShowSpeedControl; } set { _internalControl.ShowSpeedControl = value; } }

        /// <summary>
        /// Show TimeSpan control during playback, default = false. TimeSpanMode should be 'fixed', set from server configuration UI
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ShowTime")]
        public bool ShowTimeSpanControl { get { return _internalControl.ShowTimeSpanControl; } set { _internalControl.ShowTimeSpanControl = value; } }
        /// <summary>
        /// Timeline selection Start time
        /// </summary>
        public DateTime SelectionFromTime { get { return _internalControl.SelectionFromTime; } set { _internalControl.SelectionFromTime = value; } }
        /// <summary>
        /// Timeline selection End time
        /// </summary>
        public DateTime SelectionToTime { get { return _internalControl.SelectionToTime; } set { _internalControl.SelectionToTime = value; } }
        /// <summary>
        /// Timeline selection Forces the sequence explorer to fit into the begin and end time supplied
        /// </summary>
        /// <param name="startTime">Start time</param>
        /// <param name="endTime">End time</param>
        public void SetSequence (DateTime startTime, DateTime endTime)
        {
            // No order check happens here; an end time before the start time reaches the
            // implementation unchanged.
            _internalControl.SetSequence (startTime, endTime);
        }
        /// <summary>
        /// Gets or sets the time span for timeline
        /// </summary>
        /// <value>
        /// The Time span. Valid time spans are between 1 second and 24 hours
        /// </value>
        public TimeSpan TimeSpan
        {
            get
            {
                return _internalControl.TimeSpan;
            }

            set
            {
                // The documented range is 1 second to 24 hours, but the wrapper does not enforce
                // it, so any value reaches the implementation.
                _internalControl.TimeSpan = value;

            }
        }
    }
}
