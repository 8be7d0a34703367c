using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.SDK.Proxy
{
    /// <summary>
    /// This class is the base class for all ClientServiceProxyClients.
    /// </summary>
    /// <typeparam name="TClient">the type of client to wrap</typeparam>
    internal abstract class ProxyClientServiceBase<TClient> : ProxyClientBase, IDisposable where TClient : class, new()
    {
        private TClient _serviceClient;

        protected TClient ServiceClient { [System.Diagnostics.DebuggerStepThrough] get { return _serviceClient; } [System.Diagnostics.DebuggerStepThrough] set { _serviceClient = value; } }

        internal ProxyClientServiceBase(LoginSettings loginSettings, Binding binding)
            : base(loginSettings, binding)
        {
        }

        /// <summary>
        /// Initializes the system for a specific server version
        /// </summary>
        /// <param name="serviceClient">the client to wrap</param>
        internal void Initialize(TClient serviceClient)
        {
            _serviceClient = serviceClient;
        }

        /// <summary>
        /// call the delegate function and retry 
        /// in the event of a failure due to a closed connection.
        /// </summary>
        /// <param name="call">the call to wrap</param>
        protected void CallWithRetry(Action call)
        {
            try
            {
                call();
            }
            catch (FaultException<ExceptionDetail>)
            {
                // A fault carrying ExceptionDetail is a service error returned by the server, not
                // a broken connection, so retrying would not help. This catch has to come before
                // CommunicationException, because that type derives from it.
                throw;
            }
            catch (CommunicationException)
            {
                // Initialize rebuilds the client so the retry runs on a fresh channel.
                Initialize();
                call();
            }
        }

        /// <summary>
        /// call the delegate function and retry 
        /// in the event of a failure due to a closed connection.
        /// </summary>
        /// <typeparam name="TResult">the type of the result</typeparam>
        /// <param name="call">the call to wrap</param>
        /// <returns>the result to return</returns>
        protected TResult CallWithRetry<TResult>(Func<TResult> call)
        {
            try
            {
                return call();
            }
            catch (FaultException<ExceptionDetail>)
            {
                throw;
            }
            catch (CommunicationException)
            {
                Initialize();
                return call();
            }
            catch (ObjectDisposedException)
            {
                Initialize();
                return call();
            }
        }
    }
}
