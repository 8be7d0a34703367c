// Stand-in of the management server (stubs/ManagementServer): ServerCommandService.svc.
// The contract below is the part of the library's IServerCommandService that the login calls
// (same names, namespace and actions), answered with the library's own data contracts.
using System;
using System.Collections;
using System.Reflection;
using System.ServiceModel;
using VideoOS.Common.Proxy.Server.WCF;

namespace StandIn.ManagementServer
{
    [ServiceContract(Name = "IServerCommandService", Namespace = ServerCommandService.Ns)]
    public interface IServerCommandLogin
    {
        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/GetVersion", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/GetVersionResponse")]
        int GetVersion();

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/GetServerVersion", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/GetServerVersionResponse")]
        string GetServerVersion();

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/GetProductInfo", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/GetProductInfoResponse")]
        ProductInfo GetProductInfo();

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/IsOnline", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/IsOnlineResponse")]
        bool IsOnline();

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/Login", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/LoginResponse")]
        LoginInfo Login(Guid instanceId, string currentToken);

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/Logout", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/LogoutResponse")]
        void Logout(Guid instanceId, string currentToken);

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/GetConfiguration", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/GetConfigurationResponse")]
        ConfigurationInfo GetConfiguration(string token);

        [OperationContract(Action = ServerCommandService.Ns + "/IServerCommandService/QueryChanges", ReplyAction = ServerCommandService.Ns + "/IServerCommandService/QueryChangesResponse")]
        Change[] QueryChanges(string token, DateTime changesFrom);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ServerCommandService : IServerCommandLogin
    {
        internal const string Ns = "http://videoos.net/2/XProtectCSServerCommand";
        private const long TokenLifeMicroSeconds = 4L * 3600 * 1000 * 1000;
        private readonly Store _store;

        internal ServerCommandService(Store store)
        {
            _store = store;
        }

        public int GetVersion() { return 2; }

        public string GetServerVersion() { Security.Demand(_store); return _store.Version; }

        public bool IsOnline() { Security.Demand(_store); return true; }

        public ProductInfo GetProductInfo()
        {
            Security.Demand(_store);
            // No product code and no licence code: the stand-in grants no licence.
            return new ProductInfo { ProductName = _store.ServerName, ServiceVersion = _store.Version };
        }

        public LoginInfo Login(Guid instanceId, string currentToken)
        {
            Security.Demand(_store);
            _store.DropToken(currentToken);
            Console.WriteLine("Login " + instanceId);
            return new LoginInfo
            {
                Token = _store.NewToken(),
                RegistrationTime = DateTime.UtcNow,
                TimeToLive = new TimeDuration { MicroSeconds = TokenLifeMicroSeconds },
                TimeToLiveLimited = true,
            };
        }

        public void Logout(Guid instanceId, string currentToken)
        {
            _store.DropToken(currentToken);
        }

        public ConfigurationInfo GetConfiguration(string token)
        {
            CheckToken(token);
            var info = new ConfigurationInfo { ServerId = _store.ServerId, ServerName = _store.ServerName, ServerDescription = "" };
            lock (_store.Lock)
            {
                Node recorders = _store.Get("/RecordingServerFolder");
                var list = new RecorderInfo[recorders.Children.Count];
                for (int i = 0; i < list.Length; i++)
                {
                    Node r = recorders.Children[i];
                    string host = r.Properties["HostName"] + ":" + r.Properties["PortNumber"];
                    list[i] = Filled(new RecorderInfo
                    {
                        RecorderId = new Guid(r.Properties["Id"]), Name = r.DisplayName, HostName = r.Properties["HostName"],
                        WebServerUri = "http://" + host + "/", LastModified = DateTime.UtcNow,
                    });
                }
                info.Recorders = list;
            }
            return Filled(info);
        }

        public Change[] QueryChanges(string token, DateTime changesFrom)
        {
            CheckToken(token);
            return new Change[0];
        }

        private void CheckToken(string token)
        {
            Security.Demand(_store);
            if (!_store.IsToken(token))
                throw new FaultException(new FaultReason("Token is not valid"), new FaultCode("50000"));
        }

        /// <summary>Gives every array member left null an empty array, as the real server sends empty lists.</summary>
        private static T Filled<T>(T o)
        {
            foreach (PropertyInfo p in typeof(T).GetProperties())
                if (p.PropertyType.IsArray && p.CanWrite && p.GetValue(o) == null)
                    p.SetValue(o, Array.CreateInstance(p.PropertyType.GetElementType(), 0));
            return o;
        }
    }
}
