namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Where a side panel plug-in is placed.
    /// </summary>
    public enum SidePanelPluginPlace
    {
        /// <summary>No place requested.</summary>
        Undefined,
        /// <summary>On the live tab.</summary>
        LiveTab,
        /// <summary>On the playback tab.</summary>
        PlaybackTab
    }
}
