namespace VideoOS.Platform.SDK.Interface
{
    /// <summary>
    /// Represents an endpoint fo communications with a service
    /// </summary>
    public interface IServiceEndpoint
    {
        /// <summary>
        /// Authentication scheme to use when talking to this endpoint.
        /// </summary>
        string authentication { get; set; }

        string description { get; set; }

        string name { get; set; }

        /// <summary>
        /// Address at which this endpoint is reached.
        /// </summary>
        string uri { get; set; }
    }
}
