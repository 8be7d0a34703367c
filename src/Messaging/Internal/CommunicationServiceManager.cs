/*
 * Runs one background worker, and only in a service environment, that keeps a
 * CommunicationWebService host alive. Every 2 seconds the worker rebuilds the host if it has left
 * the Opened state, making a new attempt no more than once every 10 seconds. About once a minute
 * it tells the host to flush inactive endpoints. The worker stops when Close sets the shared stop
 * flag or when the application is no longer logged on. It then closes the host and clears the
 * thread reference, so a later Init can start a fresh worker.
 */
using System;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web.Services;

namespace VideoOS.Platform.Messaging.Internal
{
    #region Internal class

    internal class CommunicationServiceManager
    {
        /// <summary>
        /// Init starts a worker only while this is null; Run clears it on exit.
        /// </summary>
        static Thread _thread = null;
        /// <summary>
        /// Read by the worker between 2-second sleeps, so a stop takes effect within about one
        /// cycle. The worker also sets it itself when logon is lost.
        /// </summary>
        static bool _stop = false;
        internal static void Init()
        {
            if (_thread == null && EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Service)
            {
                // Cleared so that a stop flag left over from an earlier Close does not end the new
                // worker at once.
                _stop = false;

                _thread = new Thread(Run);
                // A background thread does not keep the process alive at shutdown.
                _thread.IsBackground = true;
                _thread.Name = "CommunicationServiceManager";
                _thread.Start();
            }
        }

        internal static void Close()
        {
            // Returns at once without waiting. The worker closes the host after it sees the flag.
            _stop = true;
        }


        private static void Run()
        {
            try
            {
                EnvironmentManager.Instance.Log(false, "CommunicationService background thread", "Now starting...");

                CommunicationWebService webServiceHost = null;
                // The first flush happens one minute after start.
                DateTime flushDateTime = DateTime.UtcNow + TimeSpan.FromMinutes(1);
                DateTime createDateTime = DateTime.UtcNow;
                // After one failed open this goes false, so repeated failures are reported only
                // once. The next successful open logs "now operational" and sets it back to true.
                bool reportException = true;

                CommunicationService.Init();

                while (!_stop)
                {
                    try
                    {
                        // once a minute, close and connections that haven't checkin in a while...

                        if (webServiceHost != null && !webServiceHost.IsOpen)
                        {
                            // The host is discarded, and createDateTime is set to now so the block
                            // below rebuilds it in the same pass.
                            webServiceHost.Close();
                            webServiceHost = null;
                            createDateTime = DateTime.UtcNow;
                        }

                        if (webServiceHost == null && createDateTime <= DateTime.UtcNow)
                        {
                            // If the constructor or Open throws, the next attempt waits at least
                            // 10 s. With the 2 s sleep, retries land about every 10–12 s.
                            createDateTime = DateTime.UtcNow + TimeSpan.FromSeconds(10);

                            try
                            {
                                webServiceHost = new CommunicationWebService();
                                webServiceHost.Open();
                            }
                            catch (Exception e)
                            {
                                if (reportException)
                                {
                                    EnvironmentManager.Instance.ExceptionHandler("CommunicationService not operational", e);
                                    reportException = false;
                                }
                                webServiceHost = null;
                            }
                        }
                        if (webServiceHost != null && !reportException)
                        {
                            reportException = true;
                            EnvironmentManager.Instance.Log(false, "CommunicationService", "now operational");
                        }

                        if (webServiceHost != null && flushDateTime < DateTime.UtcNow)
                        {
                            webServiceHost.FlushInactiveEndPoints();

                            flushDateTime = DateTime.UtcNow + TimeSpan.FromMinutes(1);
                        }

                        Thread.Sleep(2000);

                        // Losing logon ends the loop just as Close does.
                        if (EnvironmentManager.Instance == null ||
                            !EnvironmentManager.Instance.ApplicationLoggedOn)
                            _stop = true;

                    }
                    catch (Exception e)
                    {
                        // An exception in one pass is logged and the loop carries on, so the
                        // worker keeps running.
                        EnvironmentManager.Instance.ExceptionHandler("CommunicationService background thread", "Exception ...", e);

                        if (!_stop)
                            Thread.Sleep(2000);
                    }
                }
                if (webServiceHost != null)
                    webServiceHost.Close();
            }
            finally
            {
                EnvironmentManager.Instance.Log(false, "CommunicationService background thread", "Now stopping...");
            }

            // Cleared only after the worker leaves its loop and logs "Now stopping...", which lets
            // Init create a new thread.
            _thread = null;
        }
    }
    #endregion
}
