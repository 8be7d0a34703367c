namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// The operational state of an item, returned by ItemManager.GetOperationalState.
    /// </summary>
    public enum OperationalState
    {
        /// <summary>The item works.</summary>
        Ok,
        /// <summary>The item works, with a warning.</summary>
        Warning,
        /// <summary>The item is in error.</summary>
        Error,
        /// <summary>The item is disabled.</summary>
        Disabled
    }
}
