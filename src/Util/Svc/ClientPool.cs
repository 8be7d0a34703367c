/*
 * Keeps a set of idle WCF clients made by a factory delegate and runs calls through them, retrying
 * on communication failures. CallWithRetry takes an idle client for the first attempt and a newly
 * created one for each retry. Afterwards it returns a still-usable client to the set and shuts
 * down any client whose call failed with a CommunicationException. The set is guarded by a lock on
 * itself, and clients handed out are not tracked until they come back. Dispose marks the pool
 * closed and shuts down idle clients; clients returned after that are shut down instead of pooled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using VideoOS.Platform.Util.Security;

namespace VideoOS.Platform.Util.Svc
{
    /// <summary>
    /// Very simple client side client pool
    /// </summary>
    internal sealed class ClientPool<T> : IDisposable where T : class, ICommunicationObject
    {
        /// <summary>
        /// Called whenever the idle set is empty and on every retry attempt.
        /// </summary>
        private readonly Func<T> _createClient;
        /// <summary>
        /// Number of retries after the first attempt, used by the overloads without a count; 0
        /// means a single attempt.
        /// </summary>
        private readonly int _defaultRetryCount;

        private readonly HashSet<T> _clients = new HashSet<T>();
        private bool _closed;

        public ClientPool(Func<T> createClient, int defaultRetryCount)
        {
            _createClient = createClient;
            _defaultRetryCount = defaultRetryCount;
        }

        /// <summary>
        /// forceNew bypasses the idle set and always creates a client; the factory runs while the
        /// lock is held.
        /// </summary>
        private T TakeClient(bool forceNew)
        {
            lock (_clients)
            {
                if (forceNew || _clients.Count == 0)
                    return _createClient();
                var first = _clients.First();
                _clients.Remove(first);
                return first;
            }
        }

        private void PutClient(T client)
        {
            // Clients that are closing, closed or faulted, or that come back after Dispose, are
            // shut down rather than pooled.
            if (_closed || client.State == CommunicationState.Closing || client.State == CommunicationState.Closed || client.State == CommunicationState.Faulted)
            {
                ShutdownClient(client);
                return;
            }

            lock (_clients)
            {
                _clients.Add(client);
            }
        }

        /// <summary>
        /// Closes the client gracefully unless it is faulted; if Close throws or the client does
        /// not end up Closed, Abort releases it. A null client, as when the factory threw, is
        /// ignored.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void ShutdownClient(T client)
        {
            if (client == null)
                return;

            try
            {
                if (client.State != CommunicationState.Faulted)
                    client.Close();
            }
            catch (Exception)
            {
                client.Abort();
            }
            finally
            {
                if (client.State != CommunicationState.Closed)
                    client.Abort();
            }
        }

        public TRet CallWithRetry<TRet>(Func<T, TRet> method)
        {
            return CallWithRetry(method, _defaultRetryCount);
        }

        /// <summary>
        /// Makes up to retryCount + 1 attempts; e.g. retryCount 2 gives one attempt on a pooled
        /// client and up to two on new clients, and the third CommunicationException is rethrown.
        /// FaultException&lt;VMOExceptionDetail&gt; is rethrown at once and its client returned to
        /// the pool. Other exception types propagate without a retry, and their client still passes
        /// through PutClient.
        /// </summary>
        public TRet CallWithRetry<TRet>(Func<T, TRet> method, int retryCount)
        {
            if (method == null)
                throw new ArgumentNullException("method");
            if (retryCount < 0)
                throw new ArgumentOutOfRangeException("retryCount", "retryCount should be greater than or equal to 0");
            var initialRetryCount = retryCount;
            while (true)
            {
                T client = null;
                try
                {
                    // initialRetryCount differs from retryCount only after a failure, so only the
                    // first attempt can reuse a pooled client.
                    client = TakeClient(initialRetryCount != retryCount);
                    return method(client);
                }
                catch (CommunicationException ex)
                {
                    if (ex is FaultException<VMOExceptionDetail>)
                        throw;
                    ShutdownClient(client);
                    // Clearing the variable keeps the finally block from pooling the client that
                    // was just shut down.
                    client = null;
                    if (retryCount > 0)
                        retryCount--;
                    else
                        throw;
                }
                finally
                {
                    if (client != null)
                        PutClient(client);
                }
            }
        }

        public void CallWithRetry(Action<T> method)
        {
            CallWithRetry(method, _defaultRetryCount);
        }

        public void CallWithRetry(Action<T> method, int retryCount)
        {
            if (method == null)
                throw new ArgumentNullException("method");
            if (retryCount < 0)
                throw new ArgumentOutOfRangeException("retryCount", "retryCount should be greater than or equal to 0");
            var initialRetryCount = retryCount;
            while (true)
            {
                T client = null;
                try
                {
                    client = TakeClient(initialRetryCount != retryCount);
                    method(client);
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ex is FaultException<VMOExceptionDetail>)
                        throw;
                    ShutdownClient(client);
                    client = null;
                    if (retryCount > 0)
                        retryCount--;
                    else
                        throw;
                }
                finally
                {
                    if (client != null)
                        PutClient(client);
                }
            }
        }

        /// <summary>
        /// Shuts down only idle clients; clients in use are handled when they come back through
        /// PutClient. The pool stays usable afterwards because _closed is not set here.
        /// </summary>
        public void Logoff()
        {
            lock (_clients)
            {
                foreach (var client in _clients)
                {
                    ShutdownClient(client);
                }
                _clients.Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting _closed before Logoff makes every client returned later go to ShutdownClient.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _closed = true;
                Logoff();
            }
        }
    }
}
