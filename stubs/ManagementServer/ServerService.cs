// Stand-in of the management server (stubs/ManagementServer): ServerService.svc, the library's own
// IServerService, which the login reads the server's id and name from.
using System;
using System.ServiceModel;
using VideoOS.Platform.SDK.Proxy;
using VideoOS.Platform.SDK.Proxy.Server;

namespace StandIn.ManagementServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ServerService : IServerService
    {
        private readonly Store _store;

        internal ServerService(Store store)
        {
            _store = store;
        }

        public string CheckAuthentication()
        {
            Security.Demand(_store);
            return "ok";
        }

        public Version GetServerVersion()
        {
            Security.Demand(_store);
            return new Version(_store.Version);
        }

        public ServerInformation GetServerInformation()
        {
            Security.Demand(_store);
            return new ServerInformation
            {
                Id = _store.ServerId.ToString(),
                InstanceId = _store.ServerId.ToString(),
                Name = _store.ServerName,
                Description = "",
                ComputerName = System.Environment.MachineName,
                Version = new Version(_store.Version),
                LastModified = DateTime.UtcNow,
                MasterSite = "",
                Platform = "",
                ServiceAccount = "",
            };
        }
    }
}
