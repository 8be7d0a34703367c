namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Handler of the ImageDisplayedEvent of the image viewers.
    /// </summary>
    public delegate void ImageDisplayedHandler(object sender, ImageDisplayedEventArgs e);

    /// <summary>
    /// Handler of the RecordedImageReceivedEvent of the image viewers.
    /// </summary>
    public delegate void RecordedImageReceivedHandler(object sender, RecordedImageReceivedEventArgs e);

    /// <summary>
    /// Handler of the LiveStreamInformationEvent of the image viewers.
    /// </summary>
    public delegate void LiveStreamInformationHandler(object sender, LiveStreamInformationEventArgs e);

    /// <summary>
    /// Handler of the ConnectResponseEvent of the image viewer and the audio player.
    /// </summary>
    public delegate void ConnectResponseEventHandler(object sender, ConnectResponseEventEventArgs e);

    /// <summary>
    /// Handler of the StartLiveEvent and StopLiveEvent of an ImageViewerAddOn.
    /// </summary>
    public delegate void PassRequestEventHandler(object sender, PassRequestEventArgs e);
}
