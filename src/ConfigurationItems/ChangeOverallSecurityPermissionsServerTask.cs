/*
 * Holds the SecurityNamespace parameter for changing a role's overall security permissions and
 * runs that change. SecurityNamespaceValues lists the choices the wrapper offers, the
 * SecurityNamespace property stores the chosen one and marks the wrapper dirty, and Execute runs
 * ChangeOverallSecurityPermissions and returns the result as a new ServerTask.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    [ExcludeFromCodeCoverage]
    public class ChangeOverallSecurityPermissionsServerTask : ServerTask
    {
        internal ChangeOverallSecurityPermissionsServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("ChangeOverallSecurityPermissions"));
        }

        public Dictionary<string, string> SecurityNamespaceValues
        {
            get
            {
                // Calls GetEnumValues again on every read; nothing is cached in this class.
                return Wrapper.GetEnumValues("SecurityNamespace");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string SecurityNamespace
        {
            get
            {
                return Wrapper.GetPropertyValue("SecurityNamespace");
            }
            set
            {
                Wrapper.SetPropertyValue("SecurityNamespace", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
