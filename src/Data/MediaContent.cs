namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The kind of content of media data.
    /// </summary>
    public enum MediaContent
    {
        /// <summary>No content.</summary>
        None,
        /// <summary>JPEG images.</summary>
        Jpeg,
        /// <summary>MPEG-4 video.</summary>
        Mpeg,
        /// <summary>H.264 video.</summary>
        H264,
        /// <summary>H.265 video.</summary>
        H265,
        /// <summary>Audio.</summary>
        Audio,
        /// <summary>Metadata.</summary>
        MetaData
    }
}
