namespace VideoOS.Platform
{
    /// <summary>
    /// The pixel format of bitmap data.
    /// </summary>
    public enum BitmapFormat
    {
        /// <summary>24 bits a pixel: blue, green, red.</summary>
        BGR24,
        /// <summary>32 bits a pixel: blue, green, red, alpha.</summary>
        BGRA32,
        /// <summary>Planar YUV 4:2:0.</summary>
        YUV420
    }

    /// <summary>
    /// The colour space of bitmap data.
    /// </summary>
    public enum BitmapColorSpace
    {
        /// <summary>Not known.</summary>
        Unknown,
        /// <summary>Full range.</summary>
        FullRange,
        /// <summary>Limited (video) range.</summary>
        LimitedRange
    }
}
