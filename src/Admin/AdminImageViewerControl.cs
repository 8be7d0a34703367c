using System;
using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// AdminImageViewerControl is a user control for displaying live video, which can be integraded to the 3rd party application using UserControl object
    /// </summary>    
    public class AdminImageViewerControl : UserControl
    {
        /// <summary>
        /// AdminImageViewerControl constructor
        /// </summary>
        public AdminImageViewerControl()
        {
        }

        /// <summary>
        /// Opens the specified camera video stream and shows it in the control.
        /// </summary>
        /// <param name="cameraId">The guid with CameraId.</param>
        /// <returns>Returns true if live stream is opened OK.</returns>
        public virtual bool OpenVideo(Guid cameraId)
        {
            // The base class cannot play video; real instances come from the client control
            // factory, which overrides this method.
            throw new MIPException("Please use the ClientControl.Instance.GenerateAdminImageViewerControl(); method to create an instance of this class.");
        }
       
        /// <summary>
        /// Closes the currently open camera video stream.
        /// </summary>
        public virtual void CloseVideo()
        {
        }

        /// <summary>
        /// The current state of the control.
        /// </summary>
        public virtual AdminImageState State
        {
            get => _state;
            set
            {
                // The event fires only when the value actually changes, so setting the same state
                // twice raises nothing.
                if (_state != value)
                {
                    _state = value;
                    FireStateChangedEvent();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the control is showing paused frames.
        /// </summary>
        public virtual bool Pause { get; set; }

        /// <summary>
        /// Gets or sets the image shown.
        /// </summary>
        public virtual System.Drawing.Image Image { get; set; }

        /// <summary>
        /// A new control starts Closed until a subclass changes State.
        /// </summary>
        private AdminImageState _state = AdminImageState.Closed;

        #region FrameReceivedEvent

        /// <summary>
        /// FrameReceivedEvent can be listened to for each frame received from the live stream. Used when knowledge of the number of frames received
        /// is needed. Only MJPEG and RAW (no image manipulation) video is guaranteed to be 100% correct on the number of frames reported.
        /// Arguments describes information about the live frame bitmap and the count since control was opened.
        /// </summary>
        public virtual event FrameReceivedHandler FrameReceivedEvent
        {
            // The explicit accessors let derived classes override the event while invocation still
            // goes through the private backing field.
            add { _frameReceivedEvent += value; }
            remove { _frameReceivedEvent -= value; }
        }

        private event FrameReceivedHandler _frameReceivedEvent;

        /// <summary>
        /// Internal use only
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="size"></param>
        /// <param name="count"></param>
        public void FireFrameReceivedEvent(int width, int height, int size, int count)
        {
            // The null-conditional invoke means a frame with no subscribers costs only the check.
            _frameReceivedEvent?.Invoke(this, new VideoInfoArgs { Width = width, Height = height, DataSize = size, Count = count });
        }
        
        #endregion

        #region StateChangedEvent

        /// <summary>
        /// The StateChangedEvent can be listed to for when the state of the control changes.
        /// </summary>
        public virtual event EventHandler StateChangedEvent
        {
            add { _stateChangedEvent += value; }
            remove { _stateChangedEvent -= value; }
        }

        private event EventHandler _stateChangedEvent;

        /// <summary>
        /// Internal use only
        /// </summary>
        public void FireStateChangedEvent()
        {
            _stateChangedEvent?.Invoke(this, new EventArgs());
        }
        
        #endregion

        /// <summary>
        /// The GUI control used when embedding this control in a layout with MIP SDK control.
        /// This is used by the Layout Plugin to access the actual GUI control. Internal use only.
        /// </summary>
        public virtual UserControl ImageUserControl { get; private set; }
    }

    /// <summary>
    /// VideoInfoArgs is used as EventArgs for ImageViewerControl.FrameReceivedEvent.
    /// </summary>
    public class VideoInfoArgs : EventArgs
    {
        /// <summary>
        /// Width of the currently displayed video
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Height of the currently displayed video
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Size of the byte array used to hold the video
        /// </summary>
        public int DataSize { get; set; }

        /// <summary>
        /// Number of the current frame
        /// </summary>
        public int Count { get; set; }
    }
}
