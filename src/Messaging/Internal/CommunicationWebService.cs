/*
 * Builds and owns a WCF ServiceHost for CommunicationService on a net.tcp address taken from this
 * server's registered service URI. All configuration happens in the constructor, which throws if
 * no URI is registered. Open starts the host and waits briefly while it is still opening. IsOpen
 * reports whether the host is in the Opened state, which the background manager polls to decide
 * whether to rebuild. Close aborts a faulted host and closes any other. FlushInactiveEndPoints
 * forwards to a static method, so it does not depend on this host.
 */
using System;
using System.Web.Services;
using System.ServiceModel;
using System.Threading;
using System.ServiceModel.Channels;

namespace VideoOS.Platform.Messaging.Internal
{
    #region Internal class

    internal class CommunicationWebService
    {
        private ServiceHost _serviceHost;
        /// <summary>
        /// Used when the registered URI reports port 0.
        /// </summary>
        private int _port = 22333;

        internal CommunicationWebService()
        {
            // only "servers" support this service (implement the Messaging.Communication.CommunicationService)
            var infos = Configuration.Instance.GetRegisteredServiceUriInfo(Configuration.MAPServiceId, Configuration.Instance.ServerFQID.ServerId);
            // An empty list or a first entry without URIs throws MIPException, so no host is
            // built.
            if (infos.Count == 0 || infos[0].UriArray.Count == 0)
                throw new MIPException("Event server not found in registered services");

            var info = infos[0];
            if (info.UriArray.Count > 0)
            {
                // The port is the registered port plus 2; for example, 9000 gives 9002.
                _port = new Uri(info.UriArray[0]).Port;
                if (_port == 0)
                    _port = 22333;
                else
                    _port += 2;
            }

            string _URIString = "net.tcp://" + Environment.MachineName + String.Format(":{0}/CommunicationService", _port);

            EnvironmentManager.Instance.Log(false, "CommunicationService:URL", _URIString);

            Uri baseAddress = new Uri(_URIString);

            _serviceHost = new ServiceHost(typeof(CommunicationService), new Uri[] { baseAddress });

            NetTcpBinding _netTcpBinding = new NetTcpBinding();
            _netTcpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            _netTcpBinding.TransactionFlow = false;
            _netTcpBinding.TransactionProtocol = TransactionProtocol.Default;
            // Streamed transfer with Int32.MaxValue limits lifts the binding's default
            // message-size caps.
            _netTcpBinding.TransferMode = TransferMode.Streamed;
            _netTcpBinding.MaxReceivedMessageSize = Int32.MaxValue;
            _netTcpBinding.MaxBufferSize = Int32.MaxValue;
            _netTcpBinding.MaxBufferPoolSize = Int32.MaxValue;
            _netTcpBinding.Security.Mode = SecurityMode.None;
            _netTcpBinding.MaxConnections = 1010;

            _serviceHost.AddServiceEndpoint(typeof(ICommunicationService), _netTcpBinding, baseAddress);

            ServiceBehaviorAttribute sb = _serviceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            if (sb == null)
                sb = new ServiceBehaviorAttribute();
            // Single instance with multiple concurrency means one service object handles calls at
            // the same time.
            sb.InstanceContextMode = InstanceContextMode.Single;
            sb.ConcurrencyMode = ConcurrencyMode.Multiple;
        }

        internal void Open()
        {
            if (_serviceHost != null)
            {
                _serviceHost.Open();

                DateTime dt = DateTime.Now;
                long time = dt.Ticks + 1000000;
                // A tick is 100 ns, so this waits at most 100 ms while the state is Opening,
                // polling every 5 ms.
                while ((DateTime.Now.Ticks < time) && (_serviceHost.State == CommunicationState.Opening))
                    Thread.Sleep(5);
            }
        }

        internal bool IsOpen
        {
            get
            {
                if (_serviceHost != null)
                    return (_serviceHost.State == CommunicationState.Opened);
                return false;
            }
        }

        internal void FlushInactiveEndPoints()
        {
            CommunicationService.FlushInactiveEndPoints();
        }
        internal ICommunicationService Instance
        {
            get
            {
                return _serviceHost.SingletonInstance as ICommunicationService;
            }
        }
        internal void Close()
        {
            try
            {
                // A faulted host cannot close gracefully, so it is aborted. Exceptions are logged
                // and not rethrown, so the caller can still drop its reference.
                if (_serviceHost != null)
                    if (_serviceHost.State == CommunicationState.Faulted)
                        _serviceHost.Abort();
                    else
                        _serviceHost.Close();
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("WebService: Error stopping service: ", e);
            }
        }
    }

    #endregion
}
