namespace VideoOS.Platform.SDK.Proxy
{
    using Server;

    /// <summary>
    /// Service contract of the management server's ServerService.svc, as used by ServerServiceClient.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "IServerService")]
    public interface IServerService
    {
        /// <summary>
        /// Checks that the caller is authenticated; returns the user name the server sees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        string CheckAuthentication();

        /// <summary>
        /// Returns the server's version.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        System.Version GetServerVersion();

        /// <summary>
        /// Returns information about the management server.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        ServerInformation GetServerInformation();
    }
}
