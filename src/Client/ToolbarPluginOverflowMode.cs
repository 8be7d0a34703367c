namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Whether a toolbar plug-in's button may move into the toolbar's overflow menu.
    /// </summary>
    public enum ToolbarPluginOverflowMode
    {
        /// <summary>Moved to the overflow menu when there is no room.</summary>
        AsNeeded,
        /// <summary>Always in the overflow menu.</summary>
        Always,
        /// <summary>Never in the overflow menu.</summary>
        Never
    }
}
