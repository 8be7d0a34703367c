namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// State of an AdminImageViewerControl.
    /// </summary>
    public enum AdminImageState
    {
        /// <summary>Not connected.</summary>
        Closed,
        /// <summary>Connecting to the video source.</summary>
        Connecting,
        /// <summary>Showing video.</summary>
        Connected
    }

    /// <summary>
    /// Handler of AdminImageViewerControl.FrameReceivedEvent.
    /// </summary>
    /// <param name="sender">The control that received the frame</param>
    /// <param name="e">The size and count of the frame</param>
    public delegate void FrameReceivedHandler(object sender, VideoInfoArgs e);
}
