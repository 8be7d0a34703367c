#define CODE_ANALYSIS

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Samples for use only
    /// </summary>
    public sealed partial class ImageViewerWpfControl : UserControl, IDisposable
    {
        /// <summary>
        /// Every member below dereferences this field without a check. It stays null when the
        /// factory returns no control, and it is set to null by Dispose, so any later call throws
        /// NullReferenceException.
        /// </summary>
        private ImageViewerWpfControlInternal _internalControl;
        private bool _disposed;

        /// <summary>
        /// Instantiates a new ImageViewerWpfControl.
        /// </summary>
        public ImageViewerWpfControl() : this(null)
        {
        }

        /// <summary>
        /// Instantiates a new ImageViewerWpfControl.
        /// </summary>
        /// <param name="windowInformation">WindowInformation</param>
        public ImageViewerWpfControl(WindowInformation windowInformation)
        {
            // The window information may be null (the parameterless constructor passes null).
            // Whether it is used is up to the factory.
            _internalControl = ClientControl.Instance.CreateImageViewerWpfControlInternal(windowInformation);
            // When the factory yields nothing, the user control is left empty and no events are
            // wired, so none of the public events will ever fire.
            if (_internalControl != null)
            {
                // Stretch alignment makes the hosted control fill the whole area of this user
                // control instead of sizing to its content.
                _internalControl.HorizontalAlignment = HorizontalAlignment.Stretch;
                _internalControl.VerticalAlignment = VerticalAlignment.Stretch;
                Content = _internalControl;
                // Forward the internal event
                _internalControl.ConnectResponseReceived += _internalControl_ConnectResponseReceived;
                // Each handler re-raises the internal event with this wrapper as sender, so
                // subscribers never see the internal control as the sender.
                _internalControl.ImageOrPaintInfoChanged += _internalControl_ImageOrPaintInfoChanged;
                _internalControl.ImageDisplayed += _internalControl_ImageDisplayed;
                _internalControl.RecordedImageReceived += _internalControl_RecordedImageReceived;
                _internalControl.LiveStreamInformationReceived += _internalControl_LiveStreamInformationReceived;
            }
        }

        /// <summary>
        /// Forwards the event unchanged except for the sender. The same event args instance is
        /// handed on.
        /// </summary>
        private void _internalControl_LiveStreamInformationReceived(object sender, LiveStreamInformationReceivedEventArgs e)
        {
            // The event starts with an empty delegate, so the check passes even with no
            // subscribers and the invocation is a no-op.
            if (LiveStreamInformationReceived != null)
                LiveStreamInformationReceived(this, e);
        }

        /// <summary>
        /// Same forwarding pattern as the other handlers: the args object is passed through as
        /// received.
        /// </summary>
        private void _internalControl_RecordedImageReceived(object sender, RecordedImageReceivedEventArgs e)
        {
            if (RecordedImageReceived != null)
                RecordedImageReceived(this, e);
        }

        /// <summary>
        /// Raised per image displayed; subscribers run on whatever thread the internal control
        /// raises it on.
        /// </summary>
        private void _internalControl_ImageDisplayed(object sender, ImageDisplayedEventArgs e)
        {
            if (ImageDisplayed != null)
                ImageDisplayed(this, e);
        }

        /// <summary>
        /// Forwarded so hosts can track ImageSize, PaintSize and PaintLocation changes without
        /// polling the properties.
        /// </summary>
        private void _internalControl_ImageOrPaintInfoChanged(object sender, ImageOrPaintInfoChangedEventArgs e)
        {
            if (ImageOrPaintInfoChanged != null)
                ImageOrPaintInfoChanged(this, e);
        }

        /// <summary>
        /// The ConnectionGranted flag in the args tells whether the server accepted the connection.
        /// </summary>
        private void _internalControl_ConnectResponseReceived(object sender, ConnectResponseEventArgs e)
        {
            if (ConnectResponseReceived != null)
                ConnectResponseReceived(this, e);
        }

        /// <summary>
        /// Gets/Sets whether the user is allowed to enter in browse mode. In the default installation browse mode corresponds with playing recorded material.
        /// </summary>
        /// <value><c>true</c> if [enable browse mode]; otherwise, <c>false</c>.</value>
        public bool EnableBrowseMode
        {
            // Pure pass-through property; all state lives in the internal control.
            get { return _internalControl.EnableBrowseMode; }
            set { _internalControl.EnableBrowseMode = value; }
        }

        /// <summary>
        /// Gets/Sets whether the user is allowed to enter in setup mode. With no additional plugins installed, setup mode is not supported.
        /// </summary>
        /// <value><c>true</c> if [enable setup mode]; otherwise, <c>false</c>.</value>
        public bool EnableSetupMode
        {
            get { return _internalControl.EnableSetupMode; }
            set { _internalControl.EnableSetupMode = value; }
        }

        /// <summary>
        /// Gets/Sets whether the camera is automatically pan, tilt and zoom controlled by the mouse.
        /// A horizontal move of the mouse will pan the image horizontally.
        /// A vertical move of the mouse will tilt the image vertically.
        /// The mouse wheel will control the zoom.
        /// </summary>
        public bool EnableMouseControlledPtz
        {
            get { return _internalControl.EnableMouseControlledPtz; }
            set { _internalControl.EnableMouseControlledPtz = value; }
        }

        /// <summary>
        /// Gets/Sets whether the control should also handle the mouse events and do any automatic handling.
        /// If this is set to True the control will handle the mouse events for you so that PTZ works and also that regions are drawn when in setup mode.
        ///
        /// Expert users can choose to turn this off and instead override the mouse event handlers in the controls and then do the calls to the control based on the passed on mouse information.
        /// This way you can do extension work and perfect adapt the solution to your needs.
        /// </summary>
        public bool EnableMousePtzEmbeddedHandler
        {
            get { return _internalControl.EnableMousePtzEmbeddedHandler; }
            set { _internalControl.EnableMousePtzEmbeddedHandler = value; }
        }

        /// <summary>
        /// Gets/Sets whether the camera can perform a DigitalZoom when in live mode.
        /// </summary>
        public bool EnableDigitalZoom
        {
            get { return _internalControl.EnableDigitalZoom; }
            set { _internalControl.EnableDigitalZoom = value; }
        }

        /// <summary>
        /// Gets/Sets whether the image aspect ratio is maintained, or whether it is adjusted to fit the size of the control.
        /// Setting the value of this variable also take effect when images are not being decoded, for example when the playback time is between recorded frames. 
        /// Note that the size returned by the ImageSize and ImagePaintSize properties differs from the images actual size. 
        /// In the first case size difference will be cropping and in the second it will be filling.
        /// </summary>
        public bool MaintainImageAspectRatio
        {
            // Changing this also affects the values later reported by ImageSize and PaintSize.
            get { return _internalControl.MaintainImageAspectRatio; }
            set { _internalControl.MaintainImageAspectRatio = value; }
        }

        /// <summary>
        /// Gets the size of the image being displayed.
        /// If MaintainImageAspectRatio is true, the value is also affected by EnableDigitalZooming and Region(get only).
        /// </summary>
        /// <value>The size of the image.</value>
        public Size ImageSize
        {
            // The setter is forwarded as is, even though the property is described as reporting
            // the displayed size.
            get { return _internalControl.ImageSize; }
            set { _internalControl.ImageSize = value; }
        }

        /// <summary>
        /// Gets the size of the image and black background image painting area.
        /// If this is bigger than ImageSize it indicates a black background painting area besides the image.
        /// Note that size difference will be cropping when compared to the image original size.
        /// </summary>
        /// <value>The size of the image paint area.</value>
        public Size PaintSize
        {
            // A PaintSize larger than ImageSize means a black area is painted beside the image.
            get { return _internalControl.PaintSize; }
            set { _internalControl.PaintSize = value; }
        }

        /// <summary>
        /// Gets the location of the top left corner in the image and black background image painting area.
        /// If PaintLocation.X and/or PaintLocation.Y is not 0 it indicates a black background painting area on top and/or to the left of the image.
        /// </summary>
        /// <value>The top left corner location of the image paint area.</value>
        public Point PaintLocation
        {
            // A non-zero X or Y means black area is painted above or to the left of the image.
            get { return _internalControl.PaintLocation; }
            set { _internalControl.PaintLocation = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable visible header.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if visible header is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool EnableVisibleHeader
        {
            get { return _internalControl.EnableVisibleHeader; }
            set { _internalControl.EnableVisibleHeader = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable the visible camera name.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if visible camera name  is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool EnableVisibleCameraName
        {
            get { return _internalControl.EnableVisibleCameraName; }
            set { _internalControl.EnableVisibleCameraName = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable the visible live indicator.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if visible live indicator  is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool EnableVisibleLiveIndicator
        {
            get { return _internalControl.EnableVisibleLiveIndicator; }
            set { _internalControl.EnableVisibleLiveIndicator = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable visible timestamp.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if visible timestamp is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool EnableVisibleTimestamp
        {
            get { return _internalControl.EnableVisibleTimestamp; }
            set { _internalControl.EnableVisibleTimestamp = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to suppress update on motion only.
        /// </summary>
        /// <value>
        /// <c>true</c> if update on motion is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool SuppressUpdateOnMotionOnly
        {
            get { return _internalControl.SuppressUpdateOnMotionOnly; }
            set { _internalControl.SuppressUpdateOnMotionOnly = value; }
        }

        /// <summary>
        /// Sets the rendering options.
        /// </summary>
        /// <param name="xmlParameters">The XML parameters.
        /// Refer to ImageViewer.RenderingOptions in SDK documentation for a list of parameters.</param>
        /// <returns>True if the options were set. False if any of the options failed.</returns>
        public bool SetRenderingOptions(string xmlParameters)
        {
            // Returns false if any single option in the XML fails, even when others were applied.
            return _internalControl.SetRenderingOptions(xmlParameters);
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ImageViewerWpfControl"/> is selected.
        /// </summary>
        /// <value><c>true</c> if is selected; otherwise, <c>false</c>.</value>
        public bool Selected
        {
            get { return _internalControl.Selected; }
            set { _internalControl.Selected = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ImageViewerWpfControl"/> is hidden.
        /// Only a few functions are allowed on an hidden image viewer control. SetRenderingOptions and UpdateStates.
        /// </summary>
        /// <value><c>true</c> if is hidden; otherwise, <c>false</c>.</value>
        public bool Hidden
        {
            // While hidden, only SetRenderingOptions and UpdateStates are meant to be called.
            get { return _internalControl.Hidden; }
            set { _internalControl.Hidden = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ImageViewerWpfControl"/> is maximized.
        /// Only a few functions are allowed on a maximized image viewer control. SetRenderingOptions and UpdateStates.
        /// </summary>
        /// <value><c>true</c> if is maximized; otherwise, <c>false</c>.</value>
        public bool Maximized
        {
            // While maximized, the same restriction as Hidden applies: only SetRenderingOptions
            // and UpdateStates.
            get { return _internalControl.Maximized; }
            set { _internalControl.Maximized = value; }
        }

        /// <summary>
        /// Gets/Sets the camera of the <see cref="ImageViewerWpfControl"/>.
        /// </summary>
        public FQID CameraFQID
        {
            get { return _internalControl.CameraFQID; }
            set { _internalControl.CameraFQID = value; }
        }

        /// <summary>
        /// Gets/Sets the streamId of the stream. If the stream is inside a MBCompound it is the StreamId as specified in the compound view definition item.
        /// </summary>
        public Guid StreamId
        {
            get { return _internalControl.StreamId; }
            set { _internalControl.StreamId = value; }
        }

        /// <summary>
        /// Gets/Sets the playback controller of the <see cref="ImageViewerWpfControl"/>.
        /// If this is set to null it will be an new PlaybackController in the same status as an existing PlaybackController.
        /// </summary>
        public FQID PlaybackControllerFQID
        {
            // Assigning null makes the internal control use a new playback controller in the same
            // state as an existing one.
            get { return _internalControl.PlaybackControllerFQID; }
            set { _internalControl.PlaybackControllerFQID = value; }
        }

        /// <summary>
        /// Gets/Sets whether the <see cref="ImageViewerWpfControl"/> allows multicasting using the camera multicast ip addresses.
        /// Default is not to allow multicast.
        /// </summary>
        public bool UsingMulticast
        {
            get { return _internalControl.UsingMulticast; }
            set { _internalControl.UsingMulticast = value; }
        }

        /// <summary>
        /// Gets/Sets whether the <see cref="ImageViewerWpfControl"/> is to show images or not.
        /// </summary>
        public bool ShowImageViewer
        {
            get { return _internalControl.ShowImageViewer; }
            set { _internalControl.ShowImageViewer = value; }
        }

        /// <summary>
        /// Gets/Sets the text to be overlayed on live and playback video images in the image viewer.
        /// </summary>
        public string InfoText
        {
            get { return _internalControl.InfoText; }
            set { _internalControl.InfoText = value; }
        }

        /// <summary>
        /// Sets the image to be overlayed on the video images.
        /// 
        /// If the overlay image itself does not have an alpha channel, you can use the keepAspectRatio, scaleWithDigitalZoom and scaleFactor parameters to specify how the video relative overlay image should be scaled.
        /// 
        /// If the overlay image does contain an alpha channel it will be used as transparency.
        /// and in that case you can use the verticalAlignment parameter to specify how the video relative overlay image should be aligned vertically if it is smaller than the video vertically.
        /// Similarly you can use the horizontalAlignment to specify horizontal alignment in the similar case horizontally.
        /// 
        /// The absolutePositionX and absolutePositionY can be used to specify how the overlay image itself should be moved.
        /// </summary>
        /// <param name="bitmap">An image file as a Bitmap.</param>
        /// <param name="id">An id as a key to be able to remove a specific overlay on multiple times added overlays.</param>
        /// <param name="keepAspectRatio">If true the image will be shown as an uniformly scaled version of the overlay image relative to the video.</param>
        /// <param name="scaleWithDigitalZoom">If true the image will be zoomed together with the video using the current digital zoom.</param>
        /// <param name="scaleOverlay">Whether the overlay image is scaled relative to the video.</param>
        /// <param name="scaleFactor">Factor to scale the overlay image relative to the video image.</param>
        /// <param name="verticalAlignment">Image vertical alignment.</param>
        /// <param name="horizontalAlignment">Image horizontal alignment.</param>
        /// <param name="absolutePositionX">The movement horizontally of the overlay image.</param>
        /// <param name="absolutePositionY">The movement vertically of the overlay image.</param>
        public void SetOverlay(Bitmap bitmap,
                               int id,
                               bool keepAspectRatio,
                               bool scaleWithDigitalZoom,
                               bool scaleOverlay,
                               double scaleFactor,
                               VerticalAlignment verticalAlignment,
                               HorizontalAlignment horizontalAlignment,
                               double absolutePositionX,
                               double absolutePositionY)
        {
            // The id is the key later passed to ClearOverlay. Reusing an id lets a caller target
            // one overlay among several added ones.
            _internalControl.SetOverlay(bitmap, id, keepAspectRatio, scaleWithDigitalZoom, scaleOverlay, scaleFactor,verticalAlignment,horizontalAlignment,absolutePositionX,absolutePositionY);
        }

        /// <summary>
        /// Clears the overlay.
        /// </summary>
        /// <param name="id">The id of the overlay to clear.</param>
        public void ClearOverlay(int id)
        {
            // Only the overlay added with this id is cleared.
            _internalControl.ClearOverlay(id);
        }

        /// <summary>
        /// Sets the video quality.
        /// </summary>
        /// <param name="smoothBufferSize">Size of smooth buffer used in live mode. This enables skipping frame situations without visual artifacts.</param>
        /// <param name="cpusToUtilize">The number of cpus/cores to utilize in the decoding.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "cpus")]
        public void SetVideoQuality(int smoothBufferSize, int cpusToUtilize)
        {
            _internalControl.SetVideoQuality(smoothBufferSize, cpusToUtilize);
        }

        /// <summary>
        /// Sets the fps rate.
        /// A fps quite above the actual fps rate of the camera will allow the live stream to smoothly adapt if the actual fps rate slows down in some periods, causing fewer images per second.
        /// A fps quite below the actual fps rate of the camera will utilize less bandwidth.
        /// </summary>
        /// <param name="resolution">The resolution. Use 0,0 for max out.</param>
        /// <param name="fps">The fps. Use 0.0 for max out.</param>
        public void SetVideoResolutionAndFps(Size resolution, int fps)
        {
            // A resolution of 0,0 and an fps of 0 request the maximum.
            _internalControl.SetVideoResolutionAndFps(resolution, fps);
        }

        /// <summary>
        /// Sets the resolution and fps rate.
        /// </summary>
        /// <param name="resolution">The resolution. Use 0,0 for max out.</param>
        /// <param name="fpsRate">The fps rate.</param>
        public void SetVideoResolutionAndFps(Size resolution, FpsRate fpsRate)
        {
            _internalControl.SetVideoResolutionAndFps(resolution, fpsRate);
        }

        /// <summary>
        /// Configure all/none/specific text overlays on live and playback video images in the image viewer.
        /// 
        /// A text only overlay will be enabled while an overlay image is potentially shown unless the blank parameter is enabled.
        /// 
        /// A text only overlay will only be enabled while the playback mode is Forward/Reverse/Stop
        /// if TextOverlayId.Timestamp, TextOverlayId.Info(SetText) or TextOverlayId.InactivityTimer param is true.
        /// 
        /// If you are configuring an overlay on a specific TextOverlayId, general and other TextOverlayIds will still be enabled/disabled according to the rule above.
        /// </summary>
        /// <param name="textId">The text id. All (-1) none (0) or if &gt;0 specific text ids are simple logical or of the (TextOverlayId enum).</param>
        /// <param name="enable">If true enable the specified text id(s). If false, disable the text id(s).</param>
        /// <param name="blank">If true, no overlay image will be displayed while a text only overlay is enabled.</param>
        /// <returns>True if the options were set. False if any of the options failed.</returns>
        public bool ConfigureOverlayTextAndImage(OverlayTextId textId, bool enable, bool blank)
        {
            // textId is a bit combination: -1 means all, 0 means none, and positive values are
            // ORed OverlayTextId flags.
            return _internalControl.ConfigureOverlayTextAndImage(textId, enable, blank);
        }

        /// <summary>
        /// Configures all text overlays like setting ConfigureOverlayTextAndImage(OverlayTextId.All, enable, blank).
        /// </summary>
        /// <param name="enable">If enabled text overlays will be shown. If false, disable all text overlays.</param>
        /// <param name="blank">If true, no overlay image will be displayed while a text only overlay is enabled.</param>
        /// <returns>True if the options were set. False if any of the options failed.</returns>
        public bool ConfigureOverlayTextAndImage(bool enable, bool blank)
        {
            // Equivalent to calling the three-argument overload with OverlayTextId.All.
            return _internalControl.ConfigureOverlayTextAndImage(enable, blank);
        }
        
        /// <summary>
        /// Configure all/none/specific text overlays on live and playback video images in the image viewer.
        ///
        /// A text only overlay will only be enabled while the playback mode is Forward/Reverse/Stop
        /// if TextOverlayId.Timestamp, TextOverlayId.Info(SetText) or TextOverlayId.InactivityTimer param is true.
        /// </summary>
        /// <param name="textId">The text id. All (-1) none (0) or if &gt;0 specific text ids are simple logical or of the (TextOverlayId enum).</param>
        /// <param name="enable">If true enable the specified text id(s). If false, disable the text id(s).</param>
        /// <returns>True if the options were set. False if any of the options failed.</returns>
        public bool ConfigureOverlayText(OverlayTextId textId, bool enable)
        {
            return _internalControl.ConfigureOverlayText(textId, enable);
        }

        /// <summary>
        /// Configures all text overlays like setting
        /// ConfigureOverlayTextAndImage(OverlayTextId.All, enable, blank).
        /// </summary>
        /// <param name="enable">If enabled text overlays will be shown.
        /// If false, disable all text overlays.</param>
        /// <returns>True if the options were set. False if any of
        /// the options failed.</returns>
        public bool ConfigureOverlayText(bool enable)
        {
            // Equivalent to ConfigureOverlayText with OverlayTextId.All.
            return _internalControl.ConfigureOverlayText(enable);
        }

        /// <summary>
        /// Sets the image quality (the number of times per second a new frame is decoded from the live video.
        /// </summary>
        /// <param name="percent">
        /// Percent of total live frames that the system should try to use for the composition
        /// </param>
        public void SetImageQuality(int percent)
        {
            // The percent is the share of live frames to decode, e.g. 50 means try to use about
            // half of them.
            _internalControl.SetImageQuality(percent);
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public void Initialize()
        {
            // Initialize, Connect, StartLive or StartBrowse, then Disconnect and Close are
            // forwarded in the order the caller invokes them. This wrapper enforces no sequencing.
            _internalControl.Initialize();
        }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        public void Connect()
        {
            _internalControl.Connect();
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        public void Disconnect()
        {
            _internalControl.Disconnect();
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public void Close()
        {
            _internalControl.Close();
        }

        /// <summary>
        /// Starts the live mode.
        /// </summary>
        public void StartLive()
        {
            _internalControl.StartLive();
        }

        /// <summary>
        /// Starts the playback mode.
        /// </summary>
        public void StartBrowse()
        {
            _internalControl.StartBrowse();
        }

        /// <summary>
        /// Starts the setup mode.
        /// Check EnableSetupMode for True before going into Setup Mode.
        /// </summary>
        public void StartSetup()
        {
            // Check EnableSetupMode first; setup mode is not supported without extra plugins.
            _internalControl.StartSetup();
        }

        /// <summary>
        /// Updates all settings in the image viewer.
        /// UpdateStates should be called when privacy or technical settings are changed in order to guarantee that settings take effect as soon as any new image is shown.
        /// </summary>
        public void UpdateStates()
        {
            // Call after privacy or technical settings change, so new images reflect them.
            _internalControl.UpdateStates();
        }

        /// <summary>
        /// Occurs when image or paint information changed event.
        /// </summary>
        public event EventHandler<ImageOrPaintInfoChangedEventArgs> ImageOrPaintInfoChanged = delegate { };

        /// <summary>
        /// Occurs when MIP Client Server connect response is received.
        /// </summary>
        public event EventHandler<ConnectResponseEventArgs> ConnectResponseReceived = delegate { };

        /// <summary>
        /// Occurs when an image is displayed as a result of a server request.
        /// </summary>
        public event EventHandler<ImageDisplayedEventArgs> ImageDisplayed = delegate { };

        /// <summary>
        /// Occurs when a recorded image is received.
        /// </summary>
        public event EventHandler<RecordedImageReceivedEventArgs> RecordedImageReceived = delegate { };

        /// <summary>
        /// Occurs when live stream information is received.
        /// </summary>
        public event EventHandler<LiveStreamInformationReceivedEventArgs> LiveStreamInformationReceived = delegate { };

        #region VideoOS.Platform.Client.ImageViewerControl special APIs

        /// <summary>
        /// Gets the current image being displayed.
        /// </summary>
        /// <returns>Bitmap</returns>
        public Bitmap GetCurrentDisplayedImageAsBitmap()
        {
            // Returns a Bitmap produced by the internal control; the caller decides its lifetime.
            return _internalControl.GetCurrentDisplayedImageAsBitmap();
        }

        /// <summary>
        /// Gets the current image being displayed.
        /// </summary>
        /// <param name="digitalZoomOnly">if true, only supply the video part of the current image excluding overlays. If false, supply the current image as it is being displayed with all overlays</param>
        /// <returns>Bitmap</returns>
        public Bitmap GetCurrentDisplayedImageAsBitmap(bool digitalZoomOnly)
        {
            // With true, only the digitally zoomed video is returned, without overlays.
            return _internalControl.GetCurrentDisplayedImageAsBitmap(digitalZoomOnly);
        }
        #endregion VideoOS.Platform.Client.ImageViewerControl

        #region PTZ center command

        /// <summary>
        /// Moves the ptz (Pan/tilt/zoom) camera, if this one supports it, so that the given point of a
        /// <paramref name="refWidth"/> x <paramref name="refHeight"/> reference area becomes the center of the image.
        /// </summary>
        /// <param name="refWidth">The width of the reference area</param>
        /// <param name="refHeight">The height of the reference area</param>
        /// <param name="centerX">Center X coordinate</param>
        /// <param name="centerY">Center Y coordinate</param>
        /// <param name="zoom">Zoom</param>
        public void PtzCenter(int refWidth, int refHeight, int centerX, int centerY, int zoom)
        {
            // The centre point is given in a refWidth by refHeight reference area. For example,
            // 50,50 in a 100 by 100 area is the current image centre.
            _internalControl.PtzCenter(refWidth, refHeight, centerX, centerY, zoom);
        }
        #endregion PTZ center command

        #region ShapesOverlayXXXX routines


        /// <summary>
        /// Adds a ShapesOverlay as a list of Shapes with specified render parameters.
        /// </summary>
        /// <param name="overlayShapes">The overlay shapes to draw.</param>
        /// <param name="renderParameters">The render parameters to use when drawing.</param>
        /// <returns>Id of overlay to use for update or remove</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public Guid ShapesOverlayAdd(System.Collections.Generic.List<Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            // The returned Guid is the only handle for later ShapesOverlayUpdate and
            // ShapesOverlayRemove calls.
            return _internalControl.ShapesOverlayAdd(overlayShapes, renderParameters);
        }

        /// <summary>
        /// Updates an existing Shape overlay only with new shapes.
        /// </summary>
        /// <param name="id">The unique id of the overlay given back in the ShapesOverlayAdd method.</param>
        /// <param name="overlayShapes">The overlay shapes to draw.</param>
        /// <returns>True if successful</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public bool ShapesOverlayUpdate(Guid id, System.Collections.Generic.List<Shape> overlayShapes)
        {
            // Replaces the shapes and keeps the existing render parameters. Returns false when the
            // id is not accepted.
            return _internalControl.ShapesOverlayUpdate(id, overlayShapes);
        }

        /// <summary>
        /// Updates an existing Shape overlay but only apply new render parameters.
        /// </summary>
        /// <param name="id">The unique id of the overlay given back in the ShapesOverlayAdd method.</param>
        /// <param name="renderParameters">The render parameters to use when drawing.</param>
        /// <returns>True if successful</returns>
        public bool ShapesOverlayUpdate(Guid id, ShapesOverlayRenderParameters renderParameters)
        {
            // Keeps the shapes and replaces only the render parameters.
            return _internalControl.ShapesOverlayUpdate(id, renderParameters);
        }

        /// <summary>
        /// Updates an existing Shape overlay with new Shapes and new render parameters.
        /// </summary>
        /// <param name="id">The unique id of the overlay given back in the ShapesOverlayAdd method.</param>
        /// <param name="overlayShapes">The overlay shapes to draw.</param>
        /// <param name="renderParameters">The render parameters to use when drawing.</param>
        /// <returns>True if successful</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public bool ShapesOverlayUpdate(Guid id, System.Collections.Generic.List<Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            return _internalControl.ShapesOverlayUpdate(id, overlayShapes, renderParameters);
        }

        /// <summary>
        /// Remove an already added Shape overlay.
        /// </summary>
        /// <param name="id">The unique id of the overlay given back in the ShapesOverlayAdd method.</param>
        public void ShapesOverlayRemove(Guid id)
        {
            // Removes the overlay with the Guid returned by ShapesOverlayAdd.
            _internalControl.ShapesOverlayRemove(id);
        }

        #endregion ShapesOverlayXXXX routines

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops.
            if (!_disposed)
            {
                // Handlers are detached before the internal control is disposed, so it keeps no
                // references back to this wrapper.
                if (disposing && _internalControl != null)
                {
                    _internalControl.ConnectResponseReceived -= _internalControl_ConnectResponseReceived;
                    _internalControl.ImageOrPaintInfoChanged -= _internalControl_ImageOrPaintInfoChanged;
                    _internalControl.ImageDisplayed -= _internalControl_ImageDisplayed;
                    _internalControl.RecordedImageReceived -= _internalControl_RecordedImageReceived;
                    _internalControl.LiveStreamInformationReceived -= _internalControl_LiveStreamInformationReceived;
                    // The wrapper owns the internal control it created, so it disposes it here.
                    _internalControl.Dispose();
                    // Clearing the field means every later property or method call throws instead
                    // of touching a disposed control.
                    _internalControl = null;
                }
                // Set even when nothing was released, so the path runs at most once.
                _disposed = true;
            }
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void Dispose()
        {
            // There is no finalizer, so only this explicit call releases the internal control.
            Dispose(true);
        }

        /// <summary>
        /// The fps rate of the video.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The build server incorrectly gives an error")]
        public enum FpsRate
        {
            /// <summary>
            /// High fps rate.
            /// </summary>
            High = 1,
            /// <summary>
            /// Medium fps rate.
            /// </summary>
            Medium = 2,
            /// <summary>
            /// Low fps rate.
            /// </summary>
            Low = 3
        }
    }

    #region ImageViewer helper classes

    /// <summary>
    /// ConnectResponseEventArgs contains information about client-server connection.
    /// </summary>
    public class ConnectResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Gets a value indicating whether the connection to the client-server is granted.
        /// The connection to the Server is not granted because of for example missing configuration information or insufficient user privileges.
        /// </summary>
        public Boolean ConnectionGranted { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectResponseEventArgs"/> class.
        /// </summary>
        /// <param name="connected">If set to <c>true</c> the connection to the Server is granted.</param>
        public ConnectResponseEventArgs(Boolean connected)
        {
            // Settable after construction, so a subscriber can change the value seen by later
            // subscribers.
            ConnectionGranted = connected;
        }
    }

    /// <summary>
    /// Information about streams
    /// </summary>
    public class LiveStreamInformationReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Information about streams
        /// </summary>
        public string Information { get; private set; }

        /// <summary>
        /// Information about streams
        /// </summary>
        public LiveStreamInformationReceivedEventArgs(string information) { Information = information; }
    }

    /// <summary>
    /// ImageOrPaintInfoChangedEventArgs contains information about image and image painting size and location.
    /// </summary>
    public class ImageOrPaintInfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ImageOrPaintInfoChangedEventArgs class.
        /// Image size does not include eventual cropping caused by aspect ratio of the image and aspect ratio of the image area.
        /// Paint size and location does not include eventual cropping caused by aspect ratio of the image and aspect ratio of the image area.
        /// </summary>
        /// <param name="imageSize">Size of the image being displayed.</param>
        /// <param name="paintSize">Size of the image and black background image painting area.
        /// If this is bigger than ImageSize it indicates the size of a black background painting area which might include the image.</param>
        /// <param name="paintLocation">The location of the top left corner in the image and black background image painting area.
        /// If PaintLocation is not (0,0) it indicates the position of a black background painting area which might include the image.</param>
        public ImageOrPaintInfoChangedEventArgs(Size imageSize, Size paintSize, Point paintLocation)
        {
            // All three values are captured at construction; the properties have private setters.
            ImageSize = imageSize;
            PaintSize = paintSize;
            PaintLocation = paintLocation;
        }

        /// <summary>
        /// Gets the size of the image being displayed.
        /// If MaintainImageAspectRatio is true, the value is also affected by EnableDigitalZooming and Region(get only).
        /// </summary>
        /// <value>The size of the image.</value>
        public Size ImageSize { get; private set; }

        /// <summary>
        /// Gets the size of the image and black background image painting area.
        /// If this is bigger than ImageSize it indicates a black background painting area besides the image.
        /// Note that size difference will be cropping when compared to the image original size.
        /// </summary>
        /// <value>The size of the image paint area.</value>
        public Size PaintSize { get; private set; }

        /// <summary>
        /// Gets the location of the top left corner in the image and black background image painting area.
        /// If PaintLocation.X and/or PaintLocation.Y is not 0 it indicates a black background painting area which might include the image.
        /// </summary>
        /// <value>The top left corner location of the image paint area.</value>
        public Point PaintLocation { get; private set; }
    }

    #endregion ImageViewer helper classes
}
