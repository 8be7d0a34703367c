using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using VideoOS.Platform.Data;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Base class for live Video sources.
    /// </summary>
    public abstract class VideoLiveSource : BaseLiveSource<LiveSourceContent,LiveContentEventArgs>
    {
        /// <summary>Parameter</summary>
        private int _width = 640;
        /// <summary>Parameter</summary>
        private int _height = 480;
        /// <summary>Parameter</summary>
        private int _compression = 75;

        /// <summary>
        /// Flags marked volatile are set by property setters on caller threads and consumed by
        /// OnUpdateSettings on the update thread.
        /// </summary>
        private volatile bool _setWidthHeight = false;
        private int _fps = 0;
        private volatile bool _setFps = false;
        private bool _changeCompression;
        /// <summary>Parameter</summary>
        private double _cropX = 0d;
        /// <summary>Parameter</summary>
        private double _cropY = 0d;
        private volatile bool _setCrop = false;
        /// <summary>
        /// The applied crop values are kept apart from the requested ones, so frames are tagged
        /// with what the service was told, not with a pending request.
        /// </summary>
        private double _cropXSet = 0d;
        private double _cropYSet = 0d;
        /// <summary>Parameter</summary>
        private double _cropWidth = 1d;
        /// <summary>Parameter</summary>
        private double _cropHeight = 1d;
        /// <summary>Parameter</summary>
        private double _cropWidthSet = 1d;
        /// <summary>Parameter</summary>
        private double _cropHeightSet = 1d;
        private bool _cropDefined;
        private object _customData;
        private bool _setCustomData = false;
        private object _customDataSeen;
        private bool _fillWithBlack = true;
        private bool _keepAspectRatio = false;
        private volatile bool _suspendSettingsUpdate = false;
        /// <summary>
        /// These two record whether the session was opened with width, height or fps at 0; they
        /// decide whether a change needs a full reconnect.
        /// </summary>
        private bool _connectedWithDefaultWidthAndHeight = false;
        private bool _connectedWithDefaultFps = false;
        private bool _allowUpscaling = true;
        private volatile bool _resolutionJustChanged = false;
        /// <summary>
        /// Create an instance of <see cref="VideoLiveSource"/>
        /// </summary>
        /// <param name="item">The camera &lt;see cref="Item"/&gt; to create a livesource to</param>
        protected VideoLiveSource(Item item)
            : base(item, new Guid[] { Kind.Camera }, false)
        {
            KeyFramesOnly = false;
        }

        /// <summary>
        /// Initialize the Livesource. Is not called by the client. 
        /// Must be called in the OnInit by any animation/video source.
        /// To be called when plugins needs to communicate with the server
        /// </summary>
        public override void Init()
        {
            base.Init();
            // A server without a user context gets no privacy-mask subscription; Close checks the
            // same condition before unsubscribing.
            if (Item.FQID.ServerId.UserContext != null)
                Item.FQID.ServerId.UserContext.PrivacyMaskLiftChanged += RemovableMasksLiftedChangedHandler;
        }

        /// <summary>
        /// Close the LiveSource. Is not called by the client. 
        /// Must be called in the Close by any animation/video source.
        /// To be called when plugins needs to communicate with the server
        /// </summary>
        public override void Close()
        {
            base.Close();
            if (Item.FQID.ServerId.UserContext != null)
                Item.FQID.ServerId.UserContext.PrivacyMaskLiftChanged -= RemovableMasksLiftedChangedHandler;
        }

        /// <summary>
        /// While suspended, the current setting is retained but doesn't send anything to the server.
        /// </summary>
        public void SuspendSettingsUpdate()
        {
            _suspendSettingsUpdate = true;
        }

        /// <summary>
        /// Resume the settings update
        /// </summary>
        public void ResumeSettingsUpdate()
        {
            _suspendSettingsUpdate = false;
        }

        /// <summary>
        /// Height of image
        /// </summary>
        public int Height
        {
            get { return _height; }
            // Setting Width or Height only stores the value. SetWidthHeight must be called for the
            // change to reach the media service.
            set { _height = value; }
        }


        /// <summary>
        /// Width of image
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Ask the Mediaservice to change height (and width) and crop values on next update (synchronized to Update thread) 
        /// </summary>
        public void SetWidthHeight()
        {
            _setWidthHeight = true;
        }
        
        /// <summary>
        /// Frames per second - targeted frame rate
        /// </summary>
        public int FPS
        {
            get { return _fps; }
            set
            {
                _fps = value;
                _setFps = true;
            }
        }

        /// <summary>
        /// True if only keyframes should be returned by the MediaService
        /// </summary>
        public bool KeyFramesOnly { get; set; }

        /// <summary>
        /// True if video should keep the aspect ratio and fill with black. Set by SetKeepAspectRatio().
        /// </summary>
        public bool KeepAspectRatio
        {
            get { return _keepAspectRatio; }
        }

        /// <summary>
        /// True if black should be used to fill the asked for aspect ratio.
        /// </summary>
        public bool FillWithBlack
        {
            get { return _fillWithBlack; }
        }

        /// <summary>
        /// Change the source to keep aspect ratio. Width and Height should be adjusted to contain the needed aspect of the final image. Will take effect after the next Update(). Synchronized to Update thread.
        /// </summary>
        /// <param name="keepAspectRatio">True is good</param>
        /// <param name="fillSpace">True if black should be used to fill the image to match aspect ratio. false => use less than Height-width for the final image</param>
        public void SetKeepAspectRatio(bool keepAspectRatio, bool fillSpace)
        {
            _keepAspectRatio = keepAspectRatio;
            _fillWithBlack = fillSpace;
        }

        /// <summary>
        /// Ask the Mediaservice to crop X,Y of source to extract Width and Height on next update (synchronized to Update thread) 
        /// </summary>
        /// <param name="x">X pos in units of 0 to 65535 where 0 is left and 65535 is right (on source)</param>
        /// <param name="y">Y pos in units of 0 to 65535 where 0 is top and 65535 is bottom (on source)</param>
        /// <param name="width">Width in units of 0 to 65535 where 0 is left and 65535 is right (on source)</param>
        /// <param name="height">Height in units of 0 to 65535 where 0 is top and 65535 is bottom (on source)</param>
        public void SetCropRectangle(double x, double y, double width, double height)
        {
            _cropX = x;
            _cropY = y;
            _cropWidth = width;
            _cropHeight = height;
            _setCrop = true;
        }

        /// <summary>
        /// Image quality (jpegs) from 1 (blocky) to 100 (The best quality) WIll take effect after the next Update(). Synchronized to Update thread.
        /// </summary>
        public int Compression
        {
            get { return _compression; }
            set
            {
                _compression = value;
                _changeCompression = true;
            }
        }

        /// <summary>
        /// Can be inserted in MediaPipeline (LiveContent) for user data
        /// </summary>
        public object CustomData
        {
            get { return _customData; }
            set
            {
                _customData = value;
                _setCustomData = true;
            }
        }

        /// <summary>
        /// Defines the upscaling restriction on the width and height request.
        /// If true and if the expanded size of the original image was smaller than the 
        /// asked for image, the returned poster image will NOT be expended to the asked for size.
        /// Thus the returned image may be smaller than the asked for size.
        /// </summary>
        public bool AllowUpscaling
        {
            get { return _allowUpscaling; }
            set
            {
                _allowUpscaling = value;
                _setWidthHeight = true;
            }
        }

        /// <summary>
        /// Additional setup may be needed for some connections
        /// </summary>
        protected override void OnUpdateLiveStart()
        {
            // A width or height of 0 means no size is pushed, and the default resolution stays in
            // effect.
            if (_width != 0 && _height != 0)
                InternalMediaService.Instance.SetWidthHeight(SessionId, _width, _height);
        }

        /// <summary>
        /// Handling of received live content.
        /// Can be overridden; defaults to calling LiveContentEvent.
        /// </summary>
        /// <param name="data">The LiveSourceContent to handle</param>
        protected override void HandleLiveDataContent(LiveSourceContent data)
        {
            if (data == null) return;
            LiveContentEventArgs eventArgs = new LiveContentEventArgs();
            eventArgs.LiveContent = data;
            // Each frame is tagged with the crop and custom data last applied on the update
            // thread, not with pending values.
            eventArgs.LiveContent.CropX = _cropXSet;
            eventArgs.LiveContent.CropY = _cropYSet;
            eventArgs.LiveContent.CropWidth = _cropWidthSet;
            eventArgs.LiveContent.CropHeight = _cropHeightSet;
            eventArgs.LiveContent.CroppingDefined = _cropDefined;
            eventArgs.LiveContent.CustomData = _customDataSeen;
            eventArgs.LiveContent.Source = this;

            // Frames of the wrong size are dropped during a resolution change so subscribers never
            // see a stale size.
            bool ignore = IgnoreFrame(eventArgs, _resolutionJustChanged);

            bool hasAnybodyLookedAtAndDisposed = false;
            if (!ignore)
            {
                hasAnybodyLookedAtAndDisposed = OnLiveContentEvent(eventArgs);
            }
            // If no handler claimed the content, it is disposed here so its buffers are always
            // released.
            if (!hasAnybodyLookedAtAndDisposed)
                eventArgs.LiveContent.Dispose();
            // Only the first frame after a size change gets the grace to be dropped.
            _resolutionJustChanged = false;
        }

        #region Private methods for updating streaming parameters

        /// <summary>
        /// Updating settings
        /// </summary>
        protected override void OnUpdateSettings()
        {
            // While suspended, every pending flag is kept, and all of them are applied once
            // updates resume.
            if (_suspendSettingsUpdate)
                return;
            if (_changeCompression)
            {
                _changeCompression = false;
                InternalMediaService.Instance.SetQuality(SessionId, _compression);
            }
            // This block clears the flag before ChangeWidthHeightIfNeeded runs, so in that case
            // the method returns false and no reconnect is checked.
            if (_setWidthHeight)
            {
                _setWidthHeight = false;
                InternalMediaService.Instance.SetWidthHeight(SessionId, _width, _height);
            }

            // Do not use IF here - otherwise the wrong order on setting width/height and crop
            // will lead to incorrect final crop and size
                        
            _resolutionJustChanged = ChangeWidthHeightIfNeeded();
            // Width, height and fps are applied before the crop. A reconnect sets _setCrop again,
            // so the crop is then sent to the new session.
            ChangeFpsIfNeeded();

            if (_setCrop)
            {
                _setCrop = false;
                InternalMediaService.Instance.SetCropRectangle(SessionId, _cropX, _cropY,
                                                               _cropWidth, _cropHeight);
                _cropXSet = _cropX;
                _cropYSet = _cropY;
                _cropWidthSet = _cropWidth;
                _cropHeightSet = _cropHeight;
                // Any width or height other than the full 1.0 counts as a defined crop. An offset
                // with full size does not.
                _cropDefined = _cropHeightSet != 1d || _cropWidthSet != 1d;
            }

            if (_setCustomData)
            {
                _setCustomData = false;
                _customDataSeen = _customData;
            }
        }

        internal override EventArgs CreateExceptionEventArgs(Exception ex)
        {
            return new LiveContentEventArgs
                {
                    Exception = ex,
                };
        }
        #endregion

        private bool ChangeWidthHeightIfNeeded()
        {
            if (!_setWidthHeight)
                return false;

            _setWidthHeight = false;

            if (ToolkitMustBeReconfigured())
            {
                ReconfigureToolkit();
                // A reconnect loses the crop on the server, so it is flagged for sending again if
                // one was in effect.
                _setCrop = _cropDefined;
                _connectedWithDefaultWidthAndHeight = (Width == 0 && Height == 0);
            }
            else
                InternalMediaService.Instance.SetWidthHeight(SessionId, _width, _height, _allowUpscaling);
            return true;
        }

        private void ChangeFpsIfNeeded()
        {
            if (!_setFps)
                return;

            _setFps = false;
            if (ToolkitMustBeReconfigured())
            {
                ReconfigureToolkit();
                _connectedWithDefaultFps = _fps == 0;
            }
            else
                InternalMediaService.Instance.SetFps(SessionId, _fps);
        }

        // only reconfigure if XOR is true.
        private bool ToolkitMustBeReconfigured()
        {
            // A request of fps 0 with width and height 0 asks for the stream's native settings.
            bool thisSetWithDefaultProperties = _fps == 0 && Width == 0 && Height == 0;
            bool originallyConnectedWithDefaultProperties = _connectedWithDefaultWidthAndHeight && _connectedWithDefaultFps;

            // Switching between default and explicit settings needs a new connection. Changes
            // within the same mode are sent to the live session instead.
            return originallyConnectedWithDefaultProperties != thisSetWithDefaultProperties;
        }

        private void ReconfigureToolkit()
        {
            // The old session is stopped before connecting, so the connection uses the current
            // Width, Height and FPS.
            StopAndDisconnectLiveSource();
            // Connect with target
            ConnectAndStartLiveSource();
        }

        private bool IgnoreFrame(LiveContentEventArgs args, bool resolutionJustChanged)
        {
            int imageWidth = args.LiveContent.Width;
            int imageHeight = args.LiveContent.Height;
            // A width or height of 0 means no size was asked for, so any size is accepted.
            if (_width != 0 && _height != 0 && (imageWidth != _width || imageHeight != _height))
            {
                if (resolutionJustChanged || _setWidthHeight)
                    return true;

                // Unexpected sizes outside a resize are kept and only traced.
                Trace.WriteLine("Unexpected Image Resolution: Width x Height: " + imageWidth + " x " + imageHeight + " - asked for:" + _width + " x " + _height);
            }
            return false;
        }
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void RemovableMasksLiftedChangedHandler(object sender, EventArgs e)
        {
            // Mask changes arriving before a session exists are ignored. Failures are swallowed
            // because this runs on a user-context event.
            if (SessionId != null)
            {
                try
                {
                    UserContext uc = Item.FQID.ServerId.UserContext;
                    if (uc != null)
                        InternalMediaService.Instance.SetRemovableMasksLifted(SessionId, uc.PrivacyMaskLifted);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
