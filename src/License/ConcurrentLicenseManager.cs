/*
 * Tracks concurrent license use for this process: RegisterConcurrentLicense reports the machine,
 * user and IPv4 address to LicenseServiceProxy and keeps the returned id in a shared collection. A
 * background thread re-registers every stored id about every four minutes, while the application
 * is logged on and at least one id remains. UnRegisterConcurrentLicense releases an id at the
 * service and drops it from the collection. Saving and reading license information go to
 * EnvironmentManager's license manager, and saving works only in ServerSetup mode.
 */
using VideoOS.Platform.Proxy;
using System.Collections.ObjectModel;
using System;
using System.Threading;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// Contains logic for handling Concurrent Licenses for MIP SDK
    /// </summary>
    public class ConcurrentLicenseManager
    {
        /// <summary>
        /// Shared with the refresh thread; adds, removes and each refresh pass lock on this
        /// collection.
        /// </summary>
        private Collection<Guid> _registeredGuids = new Collection<Guid>();
        /// <summary>
        /// Replaced only when it is null or has finished, so one thread refreshes all ids.
        /// </summary>
        private Thread _refreshThread;

        /// <summary>
        /// Save license information
        /// </summary>
        /// <param name="licenseInformation"></param>
        public void SaveLicenseInformation(LicenseInformation licenseInformation)
        {
            // Any mode other than ServerSetup throws ImplementationMIPException before the license
            // manager is called.
            if (EnvironmentManager.Instance.Mode != Mode.ServerSetup)
                throw new ImplementationMIPException("Only supported in ServerSetup mode");

            EnvironmentManager.Instance.LicenseManager.SaveLicenseInformation(licenseInformation);
        }

        /// <summary>
        /// Get license information
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="licenseType"></param>
        /// <returns></returns>
        public LicenseInformation GetLicenseInformation(Guid pluginId, string licenseType)
        {
            return EnvironmentManager.Instance.LicenseManager.GetLicenseInformation(pluginId, licenseType);
        }

        /// <summary>
        /// Retreive licenses
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="licenseType"></param>
        /// <returns></returns>
        public ConcurrentLicenseUsed[] GetConcurrentUseList(Guid pluginId, string licenseType)
        {            
            return LicenseServiceProxy.GetConcurrentLicenses(pluginId, licenseType);
        }


        /// <summary>
        /// Register concurrent license
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="licenseType"></param>
        /// <returns></returns>
        public Guid RegisterConcurrentLicense(Guid pluginId, string licenseType)
        {
            ConcurrentLicenseUsed clu = new ConcurrentLicenseUsed();
            clu.PluginId = pluginId;
            clu.LicenseType = licenseType;
            clu.MachineName = Environment.MachineName;

            // A non-empty login credential user name wins; an empty one falls back to the
            // operating system user.
            if(EnvironmentManager.Instance.LoginNetworkCredential.UserName != "")
                clu.WindowsUser = EnvironmentManager.Instance.LoginNetworkCredential.UserName;
            else
                clu.WindowsUser = Environment.UserName;

            // Stays empty when the host has no IPv4 address; the loop keeps only the first IPv4
            // address it meets.
            clu.IPAddress = "";
            System.Net.IPAddress[] adds = System.Net.Dns.GetHostEntry(Environment.MachineName).AddressList;
            foreach(System.Net.IPAddress address in adds)
            {
                if(address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    clu.IPAddress = address.ToString();
                    break;
                }
            }
            // If this call throws, nothing is stored and no refresh thread starts.
            Guid licenseId = LicenseServiceProxy.RegisterConcurrentUse(clu);
            lock (_registeredGuids)
            {
                _registeredGuids.Add(licenseId);
            }
            // A thread that ended after its list emptied, or after an exception, is restarted here
            // by the next registration.
            if (_refreshThread == null || !_refreshThread.IsAlive)
            {
                _refreshThread = new Thread(RunRefresh);
                // As a background thread it does not keep the process alive.
                _refreshThread.IsBackground = true;
                _refreshThread.Start();
            }
            return licenseId;
        }


        /// <summary>
        /// Unregister
        /// </summary>
        /// <param name="registerGuid"></param>
        public void UnRegisterConcurrentLicense(Guid registerGuid)
        {
            // The service is called first, so if it throws, the id stays stored and keeps being
            // refreshed.
            LicenseServiceProxy.UnRegisterConcurrentUse(registerGuid);
            lock (_registeredGuids)
            {
                if (_registeredGuids.Contains(registerGuid))
                    _registeredGuids.Remove(registerGuid);
            }
        }


        private void RunRefresh()
        {
            // Only refresh every 4 minutes - actual lifetime of license is 5 min
            DateTime lastRefresh = DateTime.Now + TimeSpan.FromMinutes(4);
            try
            {
                // Ending the loop ends the thread once the user logs off or the last id is
                // unregistered.
                while (EnvironmentManager.Instance.ApplicationLoggedOn &&
                    _registeredGuids.Count > 0)
                {
                    // A two-second poll checks the exit conditions often while refreshing far less
                    // often. For example, a start at 10:00 gives a first refresh soon after 10:04.
                    Thread.Sleep(2000);

                    if(DateTime.Now > lastRefresh)
                    {
                        lock (_registeredGuids)
                        {
                            // While this pass runs, register and unregister calls wait on the
                            // lock.
                            foreach (Guid registeredGuid in _registeredGuids)
                                LicenseServiceProxy.ReRegisterConcurrentUse(registeredGuid);
                        }

                        lastRefresh = DateTime.Now + TimeSpan.FromMinutes(4);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception ends the refresh thread after logging; stored ids are then not
                // refreshed until a new registration starts a thread.
                EnvironmentManager.Instance.Log(true, "ConcurrentLicenseManager", "LicenseRefresh stopped" + exc.Message, exc);
            }
        }

    }
}
