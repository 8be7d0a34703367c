namespace VideoOS.Platform.Util.VideoWall
{
    /// <summary>
    /// Looks up single layout groups through the Configuration API, as MonitorPresetItemManager does for presets.
    /// </summary>
    internal class LayoutGroupItemManager : MonitorPresetItemManager
    {
    }

    /// <summary>
    /// Looks up single layouts through the Configuration API, as MonitorPresetItemManager does for presets.
    /// </summary>
    internal class LayoutItemManager : MonitorPresetItemManager
    {
    }
}
