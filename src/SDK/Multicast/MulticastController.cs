/*
 * Keeps one MulticastManager per server id, built and initialised on first request, then removed
 * and closed once it raises NoActiveRecordersEvent, so a later request for that server builds a
 * fresh one. Creating a manager also reloads the shared error-rate limit from the environment
 * options.
 */
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.SDK.Multicast
{
    public static class MulticastController
    {
        public const string MulticastLog = "MULTICASTLOG";

        public const string MulticastErrorRate = "MULTICASTERRORRATE";

        public static float MaxMulticastErrorRate = 0.25f;

        private static Dictionary<Guid, MulticastManager> _multicastManagers = new Dictionary<Guid, MulticastManager>();

        public static MulticastManager GetOrCreateMulticastManager(ServerId serverId)
        {
            if (!_multicastManagers.ContainsKey(serverId.Id))
            {
                MulticastManager multicastManager = new MulticastManager(serverId);
                _multicastManagers.Add(serverId.Id, multicastManager);
                // Subscribed before Init starts the manager's timers, so an empty-manager signal
                // from the first timer tick reaches this handler.
                multicastManager.NoActiveRecordersEvent += new MulticastManager.NoActiveRecordersEventHandler(MulticastManagerNoActiveRecordersEvent);
                multicastManager.Init();

                if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey(MulticastErrorRate))
                {
                    string rate = (string)EnvironmentManager.Instance.EnvironmentOptions[MulticastErrorRate];
                    // Only a plain decimal such as "0.5" parses, and TryParse writes 0 into the
                    // field when parsing fails.
                    float.TryParse(rate, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out MaxMulticastErrorRate);
                }
            }

            return _multicastManagers[serverId.Id];
        }

        internal static void MulticastManagerNoActiveRecordersEvent(MulticastManager multicastManager)
        {
            if (_multicastManagers.ContainsKey(multicastManager.ServerId.Id))
            {
                _multicastManagers.Remove(multicastManager.ServerId.Id);
                multicastManager.Close();
            }
        }
    }
}
