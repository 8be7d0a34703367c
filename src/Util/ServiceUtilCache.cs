/*
 * Keeps a process-wide cache of service URI lists per server, keyed by the server's Id Guid,
 * together with the UTC time each list was stored. A read treats an entry as expired once ten
 * minutes have passed since it was stored. The expired entry is removed on that read and reported
 * as a miss, so the caller must fetch and store again. All access locks on _serviceCache, which
 * also guards _serviceFetchTime, so the two dictionaries change together.
 */
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Caches service Uri per serverId
    /// </summary>
    internal static class ServiceUtilCache
    {
        /// <summary>
        /// Both dictionaries share one key set: every store writes both, and every flush removes or
        /// clears both.
        /// </summary>
        private static Dictionary<Guid, List<Configuration.ServiceURIInfo>> _serviceCache = new Dictionary<Guid, List<Configuration.ServiceURIInfo>>();
        private static Dictionary<Guid, DateTime> _serviceFetchTime = new Dictionary<Guid, DateTime>();

        internal static void StoreServiceUriInfoList(ServerId serverId, List<Configuration.ServiceURIInfo> serviceUriInfoList)
        {
            lock (_serviceCache)
            {
                _serviceCache[serverId.Id] = serviceUriInfoList;
                _serviceFetchTime[serverId.Id] = DateTime.UtcNow;
            }
        }

        internal static bool GetServiceUriInfo(ServerId serverId, Guid serviceType, out Configuration.ServiceURIInfo? serviceUriInfo)
        {
            lock (_serviceCache)
            {
                serviceUriInfo = null;
                // Expiry is strict: for a list stored at 12:00:00, a read at 12:10:00 still hits,
                // while a read at 12:10:01 flushes that server and returns false.
                if (_serviceFetchTime.ContainsKey(serverId.Id) && _serviceFetchTime[serverId.Id] + TimeSpan.FromMinutes(10) < DateTime.UtcNow)
                {  // To clean up in case we don't use it
                    Flush(serverId);
                    return false;
                }
                    
                if (!_serviceCache.ContainsKey(serverId.Id))
                    return false;
                // Returns the first entry whose Type matches; when nothing matches, the out value
                // stays null.
                foreach (Configuration.ServiceURIInfo si in _serviceCache[serverId.Id])
                {
                    if (si.Type == serviceType)
                    {
                        serviceUriInfo = si;
                        return true;
                    }
                }
                return false;
            }
        }

        internal static List<Configuration.ServiceURIInfo> GetServiceUriInfoList(ServerId serverId)
        {
            lock (_serviceCache)
            {
                if (_serviceFetchTime.ContainsKey(serverId.Id) && _serviceFetchTime[serverId.Id] + TimeSpan.FromMinutes(10) < DateTime.UtcNow)
                {   // To clean up in case we don't use it
                    Flush(serverId);
                    return null;
                }

                if (!_serviceCache.ContainsKey(serverId.Id))
                    return null;
                // Hands back the stored list instance itself, so changes the caller makes to it
                // show up in later reads.
                return _serviceCache[serverId.Id];
            }
        }

        internal static void Flush()
        {
            lock (_serviceCache)
            {
                _serviceCache.Clear();
                _serviceFetchTime.Clear();
            }
        }
        internal static void Flush(ServerId serverId)
        {
            lock (_serviceCache)
            {
                if (_serviceCache.ContainsKey(serverId.Id))
                    _serviceCache.Remove(serverId.Id);
                if (_serviceFetchTime.ContainsKey(serverId.Id))
                    _serviceFetchTime.Remove(serverId.Id);
            }
        }
    }
}
