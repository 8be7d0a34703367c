namespace VideoOS.Platform.SDK.Interface
{
    using System;

    /// <summary>
    /// Describes a service and where to reach it
    /// </summary>
    public interface IServiceInfo
    {
        string description { get; set; }

        bool enabled { get; set; }

        System.Guid instance { get; set; }

        string name { get; set; }

        /// <summary>
        /// Whether the service is flagged as trusted.
        /// </summary>
        bool trusted { get; set; }

        System.Guid type { get; set; }

        /// <summary>
        /// Base addresses of the service; finer per-endpoint detail is in endpoints.
        /// </summary>
        string[] uri { get; set; }

        // Contains a list of the endpoints for the associated service.
        IServiceEndpoint[] endpoints { get; set; }
    }
}
