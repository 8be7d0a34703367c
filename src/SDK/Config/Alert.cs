using System;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Platform.SDK.Proxy.Server;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Contains Alert info for a specific alert configured in the server.
    /// </summary>
    public class Alert
    {
        /// <summary>
        /// One alert type defined on the server; queries go through the login server of the system
        /// it belongs to.
        /// </summary>
        private readonly Guid _guid;
        private readonly ISystemInfo _systemInfo;
        private readonly string _name;

        internal Alert(Guid guid, ISystemInfo systemInfo, string name)
        {
            _systemInfo = systemInfo;
            _guid = guid;
            _name = name;
        }

        /// <summary>
        /// Alert guid
        /// </summary>
        public Guid Guid
        {
            get
            {
                return _guid;
            }
        }

        /// <summary>
        /// Alert name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Query alerts of this type from a specific point in time. 
        /// </summary>
        /// <param name="time">Specific point in time</param>
        /// <param name="timeBefore">Specifies how long before the event must occur</param>
        /// <param name="maxCountBefore">Specifies the maximum number of events to occur before. 0=no limit.</param>
        /// <param name="timeAfter">Specifies how long after the event must occur</param>
        /// <param name="maxCountAfter">Specifies the maximum number of events after. 0=no limit.</param>
        /// <returns>Matching events.</returns>
        public Interface.IAlertOccurrence[] GetAlerts(DateTime time, Interface.ITimeDuration timeBefore, int maxCountBefore, Interface.ITimeDuration timeAfter, int maxCountAfter)
        {
            // Count limits of 0 mean no limit.
            return _systemInfo.LoginServer.GetAlerts(_guid, time, timeBefore, maxCountBefore, timeAfter, maxCountAfter);
        }
    }
}
