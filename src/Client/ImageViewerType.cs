namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The kind of image viewer an ImageViewerAddOn belongs to.
    /// </summary>
    public enum ImageViewerType
    {
        /// <summary>Not known.</summary>
        Unknown,
        /// <summary>An image viewer in a view item.</summary>
        ViewItem,
        /// <summary>An image viewer in a floating window.</summary>
        FloatingWindow
    }
}
