namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// How many items of a kind may be created below an ItemNode.
    /// </summary>
    public enum ItemsAllowed
    {
        /// <summary>No items can be created.</summary>
        None,
        /// <summary>A single item.</summary>
        One,
        /// <summary>Any number of items.</summary>
        Many
    }
}
