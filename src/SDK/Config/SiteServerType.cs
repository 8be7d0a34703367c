namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// A site is either a master site or a sub-site (slave) of a master.
    /// </summary>
    public enum SiteServerType
    {
        /// <summary>Master site</summary>
        Master,
        /// <summary>Sub-site of a master site</summary>
        Slave
    }
}
