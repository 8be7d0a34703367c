namespace VideoOS.Platform.SDK.Multicast
{
    /// <summary>
    /// Wrapper class for logging used by the multicast functionality
    /// </summary>
    public static class MulticastLogger
    {
        /// <summary>
        /// Log debug messages
        /// </summary>
        /// <param name="where">a string indicating where the logging message is created</param>
        /// <param name="tx">the logging message</param>
        public static void LogDebug(string where, string tx)
        {
            // Debug output is written only when the MULTICASTLOG environment option is present.
            // Its value is not read.
            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("MULTICASTLOG"))
                EnvironmentManager.Instance.Log(false, where, tx);
        }

        /// <summary>
        /// Log error messages. These messages are
        /// always logged.
        /// </summary>
        /// <param name="where">a string indicating where the logging message is created</param>
        /// <param name="tx">the logging message</param>
        public static void LogError(string where, string tx)
        {
            EnvironmentManager.Instance.Log(true, where, tx);
        }
    }
}
