using System.Diagnostics;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Trace - Debug usage only
    /// </summary>
    internal static class MipTrace
    {
        /// <summary>
        /// Writes a non-error entry to the platform log.
        /// </summary>
        internal static void MgsCom(string where, string text)
        {
            EnvironmentManager.Instance.Log(false, where, text);
        }
    }
}
