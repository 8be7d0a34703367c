namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Connection states
    /// </summary>
    public enum ConnectStates
    {
        /// <summary>
        /// Connected
        /// </summary>
        Connected = 0,

        /// <summary>
        /// Not connected
        /// </summary>
        NotConnected = 1,

        /// <summary>
        /// Trying to log on
        /// </summary>
        TryingToLogOn = 3,

        /// <summary>
        /// Failed to log on
        /// </summary>
        FailedToLogOn = 5,

        /// <summary>
        /// Failed to connect
        /// </summary>
        FailedToConnect = 9,
    }
}
