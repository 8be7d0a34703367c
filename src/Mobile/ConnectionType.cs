namespace VideoOS.Platform.Mobile
{
    /// <summary>
    /// The transport a MobileConnection uses.
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>HTTP requests.</summary>
        ctHttp,
        /// <summary>A TCP connection.</summary>
        ctTcp
    }
}
