namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// The kind of endpoint that sent a message, or that a filter accepts messages from.
    /// </summary>
    public enum EndPointType
    {
        /// <summary>Any endpoint.</summary>
        Any,
        /// <summary>A client, such as a Smart Client or a standalone application.</summary>
        Client,
        /// <summary>A server, such as the Event Server.</summary>
        Server
    }
}
