// Stand-in of the management server (stubs/ManagementServer), for running GarvaNia on loopback.
// It hosts ManagementServer/ServerCommandService.svc, ManagementServer/ConfigurationApiService.svc and
// ManagementServer/ServerService.svc
// with System.ServiceModel: Basic users over https (BasicHttpBinding, transport security), Windows
// users over http (WSHttpBinding, Windows message security), and on http ConfigurationApiService.svc
// without security for GarvaNia's menu 3 (BasicHttpBinding). Items come from data.xml; changes stay in memory.
// Usage: ManagementServerStandIn.exe --address ADDRESS --https-port PORT [--http-port PORT] [--data FILE]
// The address must be a loopback one (for example localhost); start.sh sets up the https certificate.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Threading;

namespace StandIn.ManagementServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-')] = args[i + 1];
            string address = Option(options, "address", "STANDIN_ADDRESS") ?? "localhost";
            string httpsPort = Option(options, "https-port", "STANDIN_HTTPS_PORT");
            string httpPort = Option(options, "http-port", "STANDIN_HTTP_PORT");
            string dataFile = Option(options, "data", "STANDIN_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            if (httpsPort == null)
            {
                Console.Error.WriteLine("Usage: ManagementServerStandIn.exe --address ADDRESS --https-port PORT [--http-port PORT] [--data FILE]");
                return 2;
            }
            if (!Dns.GetHostAddresses(address).All(IPAddress.IsLoopback))
            {
                Console.Error.WriteLine("The stand-in serves loopback only; " + address + " is not a loopback address.");
                return 2;
            }

            var store = new Store(dataFile);
            var hosts = new List<ServiceHost>();
            hosts.Add(Host(new ServerCommandService(store), typeof(IServerCommandLogin), "ServerCommandService.svc", store, "https", address, httpsPort));
            hosts.Add(Host(new ConfigurationApiService(store), typeof(VideoOS.ConfigurationApi.ClientService.IConfigurationService), "ConfigurationApiService.svc", store, "https", address, httpsPort));
            hosts.Add(Host(new ServerService(store), typeof(VideoOS.Platform.SDK.Proxy.IServerService), "ServerService.svc", store, "https", address, httpsPort));
            if (httpPort != null)
            {
                hosts.Add(Host(new ServerCommandService(store), typeof(IServerCommandLogin), "ServerCommandService.svc", store, "http", address, httpPort));
                hosts.Add(Host(new ConfigurationApiService(store), typeof(VideoOS.ConfigurationApi.ClientService.IConfigurationService), "ConfigurationApiService.svc", store, "http", address, httpPort));
            }
            if (hosts.Any(h => h == null))
                return 1;
            Console.WriteLine("Stand-in management server '" + store.ServerName + "' is ready.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static string Option(Dictionary<string, string> options, string name, string environment)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : System.Environment.GetEnvironmentVariable(environment);
        }

        private static ServiceHost Host(object service, Type contract, string name, Store store, string scheme, string address, string port)
        {
            // One base address per service: Mono's HttpListener takes a whole base address as its prefix.
            var baseAddress = new Uri(scheme + "://" + address + ":" + port + "/ManagementServer/" + name);
            var host = new ServiceHost(service, baseAddress);
            ServiceEndpoint endpoint;
            if (scheme == "https")
            {
                var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                endpoint = host.AddServiceEndpoint(contract, binding, "");
                host.Credentials.UserNameAuthentication.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;
                host.Credentials.UserNameAuthentication.CustomUserNamePasswordValidator = new BasicUserValidator(store);
                endpoint.Behaviors.Add(new TransportCredentials(host.Credentials));
            }
            else if (contract == typeof(VideoOS.ConfigurationApi.ClientService.IConfigurationService))
            {
                // GarvaNia's menu 3 (ConfigApiClient) asks for no credentials: plain BasicHttpBinding.
                endpoint = host.AddServiceEndpoint(contract, new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue }, "");
            }
            else
            {
                var binding = new WSHttpBinding(SecurityMode.Message) { MaxReceivedMessageSize = int.MaxValue };
                binding.Security.Message.ClientCredentialType = MessageCredentialType.Windows;
                endpoint = host.AddServiceEndpoint(contract, binding, "");
            }
            try
            {
                host.Open();
                Console.WriteLine("Listening: " + endpoint.Address.Uri);
                return host;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot serve " + endpoint.Address.Uri + ": " + ex.GetType().Name + ": " + ex.Message);
                return scheme == "http" ? host : null;
            }
        }
    }
}
