namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The overlay texts of an image viewer that can be configured one by one.
    /// </summary>
    public enum OverlayTextId
    {
        /// <summary>All overlay texts.</summary>
        All,
        /// <summary>The camera name.</summary>
        CameraName,
        /// <summary>The time stamp of the image.</summary>
        Timestamp,
        /// <summary>The live indication.</summary>
        LiveIndication
    }
}
