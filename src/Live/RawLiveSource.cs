using VideoOS.Platform.Util;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// RawLiveSource class to get raw live content from the VMS.
    /// </summary>
    public class RawLiveSource : BaseLiveSource<LiveSourceRawContent, LiveContentRawEventArgs>
    {
        /// <summary>
        /// Constructor. Use this to instantiate a new RawLiveSource object.
        /// </summary>
        /// <param name="item">The camera or microphone item to get live content from</param>
        public RawLiveSource(Item item) : base(item, new[] { VideoOS.Platform.Kind.Camera, VideoOS.Platform.Kind.Microphone }, true)
        {
            RequestSignatures = false;
        }

        /// <summary>
        /// Should signatures be requested for the data
        /// </summary>
        public bool RequestSignatures { get; set; }

        /// <summary>
        /// Called before OnLiveModeStart. Nothing needs to happen here.
        /// </summary>
        protected override void OnUpdateLiveStart()
        {
        }

        /// <summary>
        /// Called before OnLiveModeStart. Nothing needs to happen here.
        /// </summary>
        protected override void OnUpdateSettings()
        {
        }

        /// <summary>
        /// Receiving live content. Set references, then forward to callback using OnLiveContentEvent.
        /// </summary>
        /// <param name="data">Content</param>
        protected override void HandleLiveDataContent(LiveSourceRawContent data)
        {
            if (data == null)
                return;
            data.RawLiveSource = this;
            LiveContentRawEventArgs e = new LiveContentRawEventArgs
            {
                LiveContent = data,
            };
            if (!OnLiveContentEvent(e))
                data.Dispose();
        }

        /// <summary>
        /// Connect to service. Should be implemented by descendant class on internal base types.
        /// </summary>
        /// <param name="media"></param>
        protected override object ConnectLiveSource(string media)
        {
            return InternalMediaService.Instance.LiveVideoRawConnect(Item.FQID, StreamId, media, RequestSignatures);
        }

        internal override System.EventArgs CreateExceptionEventArgs(System.Exception ex)
        {
            return new LiveContentRawEventArgs
            {
                Exception = ex,
            };
        }
    }

    /// <summary>
    /// Raw live content by VMS.Required before decoding / demuxing video.
    /// </summary>
    public class LiveSourceRawContent : System.IDisposable
    {
        /// <summary>
        /// Byte contents of AV packet
        /// </summary>
        public virtual byte[] Content { get; set; }

        /// <summary>
        /// Privacy mask potentially associated with content (only for video)
        /// </summary>
        public virtual string PrivacyMask { get; set; }

        /// <summary>
        /// Dispose of any internal resources
        /// </summary>
        public System.IDisposable ObjectToDispose { get; set; }

        internal RawLiveSource RawLiveSource { get; set; }

        /// <summary>
        /// Dispose of any internal resources
        /// </summary>
        public void Dispose()
        {
            if (ObjectToDispose != null)
            {
                ObjectToDispose.Dispose();
                ObjectToDispose = null;
            }

            if (RawLiveSource != null)
            {
                RawLiveSource.FinishedProcessingFrame();
                RawLiveSource = null;
            }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of any internal resources.
        /// </summary>
        ~LiveSourceRawContent()
        {
            Dispose();
        }
    }
}
