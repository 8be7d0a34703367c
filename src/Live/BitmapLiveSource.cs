using VideoOS.Platform.Util;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// This class is used to get freeezeFrames from one camera.
    /// </summary>
    /// <remarks>
    /// BitmapLiveSource is used to recieve Bitmap's from the surveillance environment as part of a MIP plugin
    /// This is done by calling the Init method. After that method has been called, the application calls the LiveModeStart
    /// property to turn live streaming on, and calls the LiveModeStop to stop the live stream. The LiveContentEvent should report
    /// a received bitmap, on which the plugin can perform whatever necessary, and then call 
    /// the <see cref="BaseLiveSource.RaiseIgnoredFrameReceived">RaiseIgnoredFrameReceived()</see> method on that object. 
    /// That will trigger the method <see cref="BaseLiveSource.IgnoreFrameReceived">IgnoreFrameReceived</see> which is an abstract method that the
    /// plugin must supply. The purpose of that method is to verify that the correct image was received.
    /// With each image that is handled in the LiveContentEvent, the plugin must call the
    /// <see cref="BaseLiveSource.RaiseIgnoredFrameReceived">RaiseIgnoredFrameReceived()</see> as explained above, otherwise no new images will be
    /// streamed. This is because images are streamed in a pingpong-fashion. Only one image is streamed at a time, and a new one is not streamed
    /// until the client application has verified that the image was correct. This will also limit the streaming to what the client can handle, rather than
    /// streaming more data than the client wants.
    /// To clean up resources, make sure to call the Close method when the BitmapLiveSource object is no longer needed.
    /// </remarks>
    public class BitmapLiveSource : VideoLiveSource
    {
        /// <summary>
        /// The format is fixed at construction and passed on every connect, including a reconnect.
        /// </summary>
        private readonly BitmapFormat _bitmapFormat;

        /// <summary>
        /// Instantiate an object of BitmapLiveSource with values specified.
        /// </summary>
        /// <param name="item">Camera item where the BitmapLiveSource will get images from.</param>
        /// <param name="bitmapFormat">The BitmapFormat to use when converting images.</param>
        public BitmapLiveSource(Item item, BitmapFormat bitmapFormat)
            : base(item)
        {
            _bitmapFormat = bitmapFormat;
        }

        /// <summary>
        /// Connects the implementating livesource to the MIP SDK.
        /// </summary>
        /// <param name="media">Partial URL, since this source is just one stream with no PTZ or Tele, is this hardcoded to empty.</param>
        /// <returns>A sessionID for live stream session</returns>
        protected override object ConnectLiveSource(string media)
        {
            // The session uses the current Width, Height and aspect settings, so changes made
            // before a reconnect take effect here.
            return InternalMediaService.Instance.LiveVideoConnect(
                Item.FQID, Width, Height, KeepAspectRatio, FillWithBlack, _bitmapFormat, KeyFramesOnly, StreamId);
        }
    }
}
