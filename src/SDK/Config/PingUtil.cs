/*
 * Decides whether a host name answers an ICMP ping, caching each address's result for a fixed
 * number of seconds. The name overload resolves the name through DNS and hands each address to the
 * address overload, which reuses a fresh cache entry or pings and stores a new one. Unless the
 * UsePing environment option is exactly Yes, no ping is sent and every host counts as reachable.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System;

namespace VideoOS.Platform.SDK.Config
{
    ///<summary>
    /// Internal class that checks whether hosts can be reached by ping
    ///</summary>
    internal class PingUtil
    {
        /// <summary>
        /// Shared by all callers and keyed by address; every read and write locks this dictionary.
        /// </summary>
        private static Dictionary<IPAddress, PingData> _pingDatas = new Dictionary<IPAddress, PingData>();

        internal class PingData
        {
            internal IPAddress IPAddress;
            internal string Name;
            internal bool Reached;
            internal DateTime ValidUntil;
        }

        /// <summary>
        /// Read only when an entry is written, so a change affects entries created afterwards, not
        /// ones already cached.
        /// </summary>
        internal static int PingDataLifeTimeInSeconds = 15;

        // Ping server instead and return answer
        internal static bool IsReachable(string name)
        {
            if (!EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("UsePing") ||
                !(EnvironmentManager.Instance.EnvironmentOptions["UsePing"] == "Yes"))
                return true; // default is to not ping

            lock (_pingDatas)
            {
                // A fresh entry stored under the same name answers without a DNS lookup; with
                // several addresses per name, the first fresh match found wins.
                foreach (PingData pingData in _pingDatas.Values)
                    if (pingData.ValidUntil > DateTime.Now && pingData.Name == name)
                        return pingData.Reached;
            }
            // A failed DNS lookup, or any other exception here, counts as unreachable.
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses(name);
                foreach (IPAddress address in addresses)
                    if (IsReachable(address, name)) // only one needs to be reachable
                        return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static bool IsReachable(IPAddress ipaddress, string name)
        {
            lock (_pingDatas)
            {
                if (_pingDatas.ContainsKey(ipaddress))
                {
                    PingData pingData = _pingDatas[ipaddress];
                    if (pingData.ValidUntil > DateTime.Now)
                        return pingData.Reached;
                }
            }
            // The ping runs outside the lock so a slow reply does not block other callers; two
            // callers can ping the same address at once, and the later write replaces the earlier
            // entry.
            bool reacheable = Reachable(ipaddress);
            lock (_pingDatas)
            {
                _pingDatas[ipaddress] = new PingData
                                             {
                                                 IPAddress = ipaddress,
                                                 Reached = reacheable, 
                                                 ValidUntil = DateTime.Now + TimeSpan.FromSeconds(PingDataLifeTimeInSeconds),
                                                 Name = name
                                             };
            }
            return reacheable;
        }

        private static bool Reachable(IPAddress address)
        {
            try
            {
                Ping pingSender = new Ping();
                var reply = pingSender.Send(address);
                // Any status other than Success, and any exception from sending, gives false.
                if (reply.Status == IPStatus.Success)
                {
                    pingSender.Dispose();
                    return true;
                }
                pingSender.Dispose();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
