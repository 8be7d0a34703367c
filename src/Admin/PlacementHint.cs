namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Where an ItemNode is shown in the Management Client's item tree.
    /// </summary>
    public enum PlacementHint
    {
        /// <summary>Shown at the place the plug-in defines.</summary>
        Default,
        /// <summary>Not shown in the tree.</summary>
        Hidden
    }
}
