namespace VideoOS.Web.Services
{
    /// <summary>
    /// Namespaces used by the internal service contracts
    /// </summary>
    internal class InternalNamespaces
    {
        /// <summary>
        /// Namespace of the service registration contracts
        /// </summary>
        public const string ServiceRegistrationCommandService = "http://videoos.net/2/XProtectCSServiceRegistration";
    }
}
