using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// This class facilitates display of a camera image (from a VideoOS System) in a wpf context.
    /// If you have the FQID of the camera you want to display, you can set this before calling the Connect method.
    /// </summary>
    public abstract class ImageViewerWpfControlInternal : System.Windows.Controls.UserControl, System.IDisposable
    {
        #region Abstract interface

        /// <summary>
        /// Enable or disable browse mode.
        /// </summary>
        public abstract bool EnableBrowseMode { get; set; }

        /// <summary>
        /// Enable or disable setup mode.
        /// </summary>
        public abstract bool EnableSetupMode { get; set; }

        /// <summary>
        /// Enable or disable PTZ controlled by the mouse.
        /// </summary>
        public abstract bool EnableMouseControlledPtz { get; set; }

        /// <summary>
        /// Whether the control is selected.
        /// </summary>
        public abstract bool Selected { get; set; }

        /// <summary>
        /// Whether the control is hidden.
        /// </summary>
        public abstract bool Hidden { get; set; }

        /// <summary>
        /// Whether the control is maximized.
        /// </summary>
        public abstract bool Maximized { get; set; }

        /// <summary>
        /// The camera to display.
        /// </summary>
        public abstract FQID CameraFQID { get; set; }

        /// <summary>
        /// Whether the image viewer is shown.
        /// </summary>
        public abstract bool ShowImageViewer { get; set; }

        /// <summary>
        /// Informational text.
        /// </summary>
        public abstract string InfoText { get; set; }

        /// <summary>
        /// Set a bitmap overlay.
        /// </summary>
        public abstract void SetOverlay(System.Drawing.Bitmap bitmap, int id, bool keepAspectRatio, bool scaleWithDigitalZoom, bool scaleOverlay, double scaleFactor, System.Windows.VerticalAlignment verticalAlignment, System.Windows.HorizontalAlignment horizontalAlignment, double absolutePositionX, double absolutePositionY);

        /// <summary>
        /// Clear a bitmap overlay.
        /// </summary>
        public abstract void ClearOverlay(int id);

        /// <summary>
        /// Prepares the control. Call it before Connect.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// Connects to CameraFQID. Set PlaybackControllerFQID and StreamId before calling this.
        /// </summary>
        public abstract void Connect();

        /// <summary>
        /// Ends the connection made by Connect, while the control can still be used afterwards.
        /// </summary>
        public abstract void Disconnect();

        /// <summary>
        /// Releases the control's resources.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Switches the display to live video.
        /// </summary>
        public abstract void StartLive();

        /// <summary>
        /// Switches the display to browse mode.
        /// </summary>
        public abstract void StartBrowse();

        /// <summary>
        /// Switches the display to setup mode.
        /// </summary>
        public abstract void StartSetup();

        /// <summary>
        /// Applies the current property values, such as Selected, Hidden and Maximized.
        /// </summary>
        public abstract void UpdateStates();

        /// <summary>
        /// Raised when the displayed image or the paint area changes.
        /// </summary>
        public abstract event System.EventHandler<ImageOrPaintInfoChangedEventArgs> ImageOrPaintInfoChanged;

        /// <summary>
        /// Raised when the server answers a Connect request.
        /// </summary>
        public abstract event System.EventHandler<ConnectResponseEventArgs> ConnectResponseReceived;

        /// <summary>
        /// Raised after an image has been shown.
        /// </summary>
        public abstract event System.EventHandler<ImageDisplayedEventArgs> ImageDisplayed;

        /// <summary>
        /// Raised when a recorded image arrives in playback.
        /// </summary>
        public abstract event System.EventHandler<RecordedImageReceivedEventArgs> RecordedImageReceived;

        /// <summary>
        /// Raised when information about the live stream arrives.
        /// </summary>
        public abstract event System.EventHandler<LiveStreamInformationReceivedEventArgs> LiveStreamInformationReceived;

        #endregion Abstract interface

        #region Constructor

        /// <summary>
        /// The base class does not use windowInformation; it is there so every derived class gets
        /// it through the constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "windowInformation", Justification = "Derived classes will use the parameter")]
        protected ImageViewerWpfControlInternal(WindowInformation windowInformation)
        {
        }

        #endregion Constructor

        #region Additional interface methods

        /// <summary>
        /// Default is true
        /// Inhibit the mouse PTZ handling if implemented (may be hard coded in implementations)
        /// </summary>
        public virtual bool EnableMousePtzEmbeddedHandler
        {
            // The base class always reports true and ignores what is set; only an override can
            // change this.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Enabling digital zoom or not
        /// 
        /// </summary>
        public virtual bool EnableDigitalZoom { get; set; }

        /// <summary>
        /// Maintain the image aspect ratio.
        /// </summary>
        public virtual bool MaintainImageAspectRatio { get; set; }

        /// <summary>The size of the actual image received.
        /// Equal to the configured video stream profile resolution.</summary>
        public System.Windows.Size ImageSize { get; set; }

        /// <summary>The size of the paint area, filled up and updated on resize.</summary>
        public System.Windows.Size PaintSize { get; set; }

        /// <summary>The paint location within the overall control.</summary>
        public System.Windows.Point PaintLocation { get; set; }

        /// <summary>
        /// Default is true
        /// Shows overall info header.
        /// </summary>
        public virtual bool EnableVisibleHeader
        {
            // The base class always reports true and ignores what is set.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Default is true
        /// Show Camera Name label in overlay
        /// </summary>
        public virtual bool EnableVisibleCameraName
        {
            // The base class always reports true and ignores what is set.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Default is true
        /// Show Live indication in overlay
        /// </summary>
        public virtual bool EnableVisibleLiveIndicator
        {
            // The base class always reports true and ignores what is set.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Default is true
        /// Show time (or date and time) in overlay (based on overlay setup)
        /// </summary>
        public virtual bool EnableVisibleTimestamp
        {
            // The base class always reports true and ignores what is set.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Default is true
        /// Suppress updates on volatile information (eg live indication, timestamps, digital zoom and motion indication)
        /// (Motion indication is not part of that)
        /// </summary>
        public virtual bool SuppressUpdateOnMotionOnly
        {
            // The base class always reports true and ignores what is set.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Send an XML String with one or more of the commands describe below. A command must only exist once.
        /// <?xml version="1.0" encoding="UTF-8"?>
        /// <Renderer_Parameters>
        ///		<EFFECT TYPE="FRAME" CAPACITY="1" CAMERANAME="EFFECT" LEFT="0" TOP="0" HEIGHT="240" WIDTH="320" DISPLAYWIDTH="1920" DISPLAYHEIGHT="1080" FILE_TYPE="BMP" FILE_NAME="C:\temp\Digital_zoom2.bmp" />
        /// USE FOR:          OverlayTextId.CameraName OverlayTextId.LiveIndication OverlayTextId.Timestamp
        /// </summary>
        /// <param name="xmlParameters"></param>
        /// <returns>True if implemented and settings was successful.</returns>
        public virtual bool SetRenderingOptions(string xmlParameters)
        {
            // The base class does not support rendering options and always returns false.
            return false;
        }

        /// <summary>
        /// Selecting a specific stream.
        /// Auto will select the highest resolution streamsprofile in the camera and start continously using that.
        /// If specified, a specific profile will be used and a switch will not occur. If the stream is not existing a SpecifiedStreamException is generated and video will not be available.
        /// </summary>
        public virtual System.Guid StreamId { get; set; }

        /// <summary>
        /// Content List ID (FQID) for a PlaybackController to operate as synchronization master. The fqid must be supplied by the using application, before Connect is called.
        /// Playback mode is either operating as a standalone against a playback server, connecting to the own recordings or can be connected to a playback controller.
        /// You normally also need a playback controller to display in playback mode, irregardless of single or multiple items. You can either implement an own, control it yourself or implement the default playback controller using PlaybackWpfUserControlHost
        /// </summary>
        public virtual FQID PlaybackControllerFQID { get { return null; } set { } }

        /// <summary>
        /// Try to use UDP Multicast for receiving video.
        /// (Default is false)
        /// </summary>
        public virtual bool UsingMulticast { get { return false; } set { } }

        /// <summary>
        /// Set video rates, can be dynamically adjusted.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "cpus")]
        public virtual void SetVideoQuality(int smoothBufferSize, int cpusToUtilize)
        { }

        /// <summary>
        /// Set video resolution and fps rate.
        /// If set, the videostream will adjust to the resolution specified (size(0,0) means adaptive/autoselect), or terminate the playback.
        /// Die to dynamic video settings, this may not always be true...
        /// You can also specify a FPS Rate where the resolution must match: Full, Half or Automatic. 
        /// Resolution does not need to be set when specifying the fps rate. 
        /// Resolutionsize is set to (0,0) and maintain aspect ratio is set to true, if the resolution is not set and a fps rate is specified.
        /// </summary>
        public virtual void SetVideoResolutionAndFps(System.Windows.Size resolution, int fps)
        { }

        /// <summary>
        /// Set video resolution and fps rate.
        /// If set, the videostream will adjust to the resolution specified (size(0,0) means adaptive/autoselect), or terminate the playback.
        /// You can also specify a FPS Rate where the resolution must match: Full, Half or Automatic. 
        /// Resolution does not need to be set when specifying the fps rate. 
        /// Resolutionsize is set to (0,0) and maintain aspect ratio is set to true, if the resolution is not set and a fps rate is specified.
        /// Die to dynamic video settings, this may not always be true...
        /// </summary>
        public virtual void SetVideoResolutionAndFps(System.Windows.Size resolution, ImageViewerWpfControl.FpsRate fpsRate)
        { }

        /// <summary>
        /// Set overlay displays.
        /// Using textId for address the right text and image.
        /// </summary>
        public virtual bool ConfigureOverlayTextAndImage(OverlayTextId textId, bool enable, bool blank)
        { return false; }

        /// <summary>
        /// Set overlay displays.
        /// Only adressing the timestamp [and motion indicator]
        /// </summary>
        public virtual bool ConfigureOverlayTextAndImage(bool enable, bool blank)
        { return false; }

        /// <summary>
        /// Set text overlay.
        /// Using textId for address the right text and image.
        /// </summary>
        public virtual bool ConfigureOverlayText(OverlayTextId textId, bool enable)
        { return false; }

        /// <summary>
        /// Set text overlay.
        /// Only adressing the timestamp.
        /// </summary>
        public virtual bool ConfigureOverlayText(bool enable)
        { return false; }

        /// <summary>
        /// Set image quality of snapshot images.
        /// </summary>
        public virtual void SetImageQuality(int percent)
        { }

        /// <summary>
        /// Get the current displayed image as a bitmap
        /// </summary>
        public virtual System.Drawing.Bitmap GetCurrentDisplayedImageAsBitmap()
        {
            // The base class returns null, so callers have to handle the case where no image is
            // available.
            return null;
        }

        /// <summary>
        /// Get the current displayed image as a bitmap
        /// </summary>
        /// <param name="digitalZoomOnly">Each digital zoom is in a separate bitmap. Only get Digital zoom layers. This information is lost when the image is re-created. </param>
        public virtual System.Drawing.Bitmap GetCurrentDisplayedImageAsBitmap(bool digitalZoomOnly)
        {
            // The base class returns null whatever value digitalZoomOnly has.
            return null;
        }

        /// <summary>
        /// Center the video with a specified widht, heigth, centerX, centerY and zoom.
        /// Requires the right to execute PTZ on the camera.
        /// The units for centerX and centerY vary by control an implementation.
        /// If PTZ is not supported, the mehtod does not do anything
        /// </summary>
        /// <param name="refWidth">If using normalized coords: refWidth=100</param>
        /// <param name="refHeight">If using normalized coords: refHeight=100</param>
        /// <param name="centerX">Relative coordinate 0-refWidth</param>
        /// <param name="centerY">Relative coordinate 0-refHeight</param>
        /// <param name="zoom">Zoom id according to PTZ preset</param>
        public virtual void PtzCenter(int refWidth, int refHeight, int centerX, int centerY, int zoom)
        { }

        /// <summary>
        /// Add an overlay
        /// </summary>
        /// <param name="overlayShapes">A ShapesOverlay.RenderParameters is recomended. Only required if not using pen altering and other overlay modificeirs.
        /// Renderparameters overrides all attributes on the timelines. All timelines and renderingdefinitions are dropped when recreated.</param>        
        /// <param name="renderParameters"></param>
        /// <returns>overlay-id for future update or remove operations, guid.Empty if failed.</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public virtual System.Guid ShapesOverlayAdd(System.Collections.Generic.List<System.Windows.Shapes.Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            // Guid.Empty means the overlay was not added, and that is always the result in the
            // base class.
            return System.Guid.Empty;
        }

        /// <summary>
        /// Update an overlay, only the visual overlay shapes.
        /// The altering preferences in the overlay are not altered.
        /// </summary>
        /// <param name="id">For the overlay to change</param>
        /// <param name="overlayShapes"></param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public virtual bool ShapesOverlayUpdate(System.Guid id, System.Collections.Generic.List<System.Windows.Shapes.Shape> overlayShapes)
        {
            // The base class always reports failure.
            return false;
        }

        /// <summary>
        /// Update an overlay, only the render paramters and not the shape definitions.
        /// The altering preferences in the overlay are not altered.
        /// </summary>
        /// <param name="id">For the overlay to change</param>
        /// <param name="renderParameters"></param>
        public virtual bool ShapesOverlayUpdate(System.Guid id, ShapesOverlayRenderParameters renderParameters)
        {
            // The base class always reports failure.
            return false;
        }

        /// <summary>
        /// Update an overlay, all shape definitions and render parameters.
        /// The altering preferences in the overlay are not altered.
        /// </summary>
        /// <param name="id">For the overlay to change</param>
        /// <param name="overlayShapes"></param>
        /// <param name="renderParameters"></param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public virtual bool ShapesOverlayUpdate(System.Guid id, System.Collections.Generic.List<System.Windows.Shapes.Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            // The base class always reports failure.
            return false;
        }

        /// <summary>
        /// Remove an overlay
        /// </summary>
        /// <param name="id"></param>
        public virtual void ShapesOverlayRemove(System.Guid id)
        { }
        #endregion Additional interface methods

        #region IDispose
        /// <summary>
        /// Standard dispose pattern. Finalization is suppressed because the object has been
        /// disposed explicitly.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the instance as disposed. Overrides should release their own resources and
        /// then call this base method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                // Set only once, so a repeated Dispose does nothing.
                this.disposedValue = true;
            }
        }

        private bool disposedValue;
        #endregion IDispose
    }
}
