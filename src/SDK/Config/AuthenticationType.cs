namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Authentication types
    /// </summary>
    public enum AuthenticationType
    {
        /// <summary>
        /// Basic authentication
        /// </summary>
        Basic,

        /// <summary>
        /// Windows authentication
        /// </summary>
        Windows,

        /// <summary>
        /// Windows authentication with the current user
        /// </summary>
        WindowsDefault,
    }
}
