/*
 * Base class for playback controllers, made of nested event-argument types that carry a time, a
 * playback mode, a speed or a progress value, plus virtual members whose defaults are empty
 * methods or plain auto-properties for subclasses to override. SequenceProgressChanged stores its
 * handlers in a private delegate field, so subclasses raise it only through
 * OnSequenceProgressChanged, which shields the caller from exceptions thrown by handlers. The
 * CODE_ANALYSIS symbol keeps the SuppressMessage attributes in the compiled output, because that
 * attribute is conditional on this symbol.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The PlaybackController is responsible for what date and time are retrieved in browse mode.
    /// </summary>
    public abstract class PlaybackController
    {
        /// <summary>
        /// Time is settable, and the same instance goes to every handler, so a handler that changes
        /// it alters what later handlers and the raiser read afterwards.
        /// </summary>
        public class TimeEventArgs : EventArgs
        {
            protected DateTime _time;

            public TimeEventArgs(DateTime time)
            {
                _time = time;
            }

            public virtual DateTime Time
            {
                get { return _time; }
                set { _time = value; }
            }
        }

        public class PlaybackModeEventArgs : EventArgs
        {
            protected PlaybackModeType _playbackMode;

            public PlaybackModeEventArgs(PlaybackModeType playbackMode)
            {
                _playbackMode = playbackMode;
            }

            public virtual PlaybackModeType PlaybackMode
            {
                get { return _playbackMode; }
                set { _playbackMode = value; }
            }
        }

        public class PlaybackSpeedEventArgs : EventArgs
        {
            protected double _speed;

            public PlaybackSpeedEventArgs(double speed)
            {
                _speed = speed;
            }

            public virtual double Speed
            {
                get { return _speed; }
                set { _speed = value; }
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create these arguments,
        /// and Progress cannot be changed once created.
        /// </summary>
        public class ProgressChangedEventArgs : EventArgs
        {
            public float Progress { get; private set; }

            internal ProgressChangedEventArgs(float progress)
            {
                Progress = progress;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The build server incorrectly gives an error")]
        public enum PlaybackModeType
        {
            /// <summary>
            /// Playback mode which used to view recordings in a forward direction.
            /// </summary>
            Forward = 0,
            /// <summary>
            /// PlaybackMode playback is stopped. 
            /// </summary>
            Stop = 1,
            /// <summary>
            /// Mode which is shown when replay recordings in a reverse direction. 
            /// </summary>
            Reverse = 2,
            /// <summary>
            /// Custom playback mode.
            /// </summary>
            Custom = 3
        }


        public delegate void BrowseTimeChangedEventHandler(object sender, TimeEventArgs e);
        public delegate void BrowseGotoChangedEventHandler(object sender, TimeEventArgs e);
        public delegate void PlaybackModeChangedEventHandler(object sender, PlaybackModeEventArgs e);

        /// <summary>
        /// Groups a device id with the previous, current and next browse times; nothing here checks
        /// that the three times are in order.
        /// </summary>
        protected class BrowseTimeInfo
        {
            private Guid _deviceId;
            private DateTime _previousTime;
            private DateTime _currentTime;
            private DateTime _nextTime;

            public BrowseTimeInfo(Guid deviceId, DateTime previousTime, DateTime currentTime, DateTime nextTime)
            {
                _deviceId = deviceId;
                _previousTime = previousTime;
                _currentTime = currentTime;
                _nextTime = nextTime;
            }

            public Guid DeviceId
            {
                get { return _deviceId; }
                set { _deviceId = value; }
            }

            public DateTime PreviousTime
            {
                get { return _previousTime; }
                set { _previousTime = value; }
            }

            public DateTime CurrentTime
            {
                get { return _currentTime; }
                set { _currentTime = value; }
            }

            public DateTime NextTime
            {
                get { return _nextTime; }
                set { _nextTime = value; }
            }
        }

        /// <summary>
        /// No value is assigned here, so FQID is null until a subclass or caller sets it.
        /// </summary>
        public virtual FQID FQID { get; set; }

        public virtual void Init()
        {
        }

        public virtual void Close()
        {
        }

        /// <summary>
        /// With no initializer these defaults are the zero values: PlaybackMode reads Forward (enum
        /// value 0), PlaybackSpeed 0.0 and SkipGaps false.
        /// </summary>
        public virtual PlaybackModeType PlaybackMode { get; set; }

        public virtual DateTime PlaybackTime { get; set; }

        public virtual double PlaybackSpeed { get; set; }


        public virtual bool SkipGaps { get; set; }

        /// <summary>
        /// The base version ignores both arguments and does not check that startTime precedes
        /// endTime.
        /// </summary>
        public virtual void SetSequence(DateTime startTime, DateTime endTime)
        {
        }

        /// <summary>
        /// Kept private so that subclasses cannot invoke the handlers directly and must go through
        /// OnSequenceProgressChanged.
        /// </summary>
        private EventHandler<ProgressChangedEventArgs> _sequenceProgressChanged;

        /// <summary>
        /// The accessors write to the private field; an override that does not call the base
        /// accessors stores handlers elsewhere, and OnSequenceProgressChanged would then find no
        /// handlers.
        /// </summary>
        public virtual event EventHandler<ProgressChangedEventArgs> SequenceProgressChanged
        {
            add { _sequenceProgressChanged += value; }
            remove { _sequenceProgressChanged -= value; }
        }

        /// <summary>
        /// Call this function from any function which raises the SequenceProgressChanged event. 
        /// It will be run in an exception handler to ensure against any exception in the client registered event handling code
        /// </summary>
        /// <param name="e"><see cref="ProgressChangedEventArgs"/> with
        /// progress indicator value</param>
        protected void OnSequenceProgressChanged(ProgressChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            EventHandler<ProgressChangedEventArgs> sequenceProgressChangedHandler = _sequenceProgressChanged;

            if (sequenceProgressChangedHandler != null)
            {
                // If one handler throws, the handlers after it in the invocation list are not
                // called; the exception goes to the environment's exception handler with this
                // label instead of reaching the caller.
                try
                {
                    sequenceProgressChangedHandler(this, e);
                }
                catch (Exception exception)
                {
                    EnvironmentManager.Instance.ExceptionHandler("PlaybackController::SequenceProgressChanged", exception);
                }
            }
        }
    }
}
