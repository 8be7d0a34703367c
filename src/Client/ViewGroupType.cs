namespace VideoOS.Platform
{
    /// <summary>
    /// The type of a view group.
    /// </summary>
    public enum ViewGroupType
    {
        /// <summary>A normal view group.</summary>
        Normal
    }
}
