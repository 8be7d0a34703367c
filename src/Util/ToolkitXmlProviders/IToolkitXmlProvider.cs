namespace VideoOS.Platform.Util.ToolkitXmlProviders
{
    /// <summary>
    /// The return value is the child, not this provider, so calls can be strung left to right to
    /// build a chain whose last call yields the tail.
    /// </summary>
    public interface IToolkitXmlProvider : IToolkitXmlProviderParams
    {
        /// <summary>
        /// Chains another IToolkitXmlProvider after this one
        /// </summary>
        /// <param name="child">The child that the message will chain to</param>
        /// <returns>The child provider that the message chains to</returns>
        IToolkitXmlProvider Chain(IToolkitXmlProvider child);
    }

    /// <summary>
    /// Every provider reports which provider category and which message type it supplies, letting
    /// callers pick providers without knowing their concrete class.
    /// </summary>
    public interface IToolkitXmlProviderParams
    {
        /// <summary>
        /// The type of providers.
        /// </summary>
        ToolkitProviders ToolkitProvider { get; }

        /// <summary>
        /// The type of providide messages
        /// </summary>
        ToolkitTypes ToolkitType { get; }

    }

    public enum ToolkitProviders
    {
        /// <summary>
        /// Unknown is the first member and so the default value of an unset field.
        /// </summary>
        Unknown,
        
        /// <summary>
        /// Providers that supplies IS sources
        /// </summary>
        IsSource,

        IsSourceArcus,

        /// <summary>
        /// Providers that feed XML for the fork
        /// </summary>
        Fork,

        /// <summary>
        /// Providers that feed messages used for media processing
        /// </summary>
        MediaProcessing,
        
        /// <summary>
        /// Providers that feed messages used for metadata
        /// </summary>
        MetaData,

        Media025,

        /// <summary>
        /// Provider that feeds commands to the media server
        /// </summary>
        MediaServer
    }

    public enum ToolkitTypes
    {
        /// <summary>
        /// Unknown is the default for an unset field, as in ToolkitProviders.
        /// </summary>
        Unknown,
        /// <summary>
        /// Source layer xml
        /// </summary>
        Source,

        /// <summary>
        /// Export xml for transcoding
        /// </summary>
        Export,

        Generic
    }
}
