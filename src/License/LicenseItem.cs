using System;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy;
using System.Net.Sockets;
namespace VideoOS.Platform.License
{
    /// <summary>
    /// Designates a License item
    /// </summary>
    public class LicenseItem
    {

        /// <summary>
        /// item ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// "Displayname" for license item
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// True if unit is in trial mode
        /// </summary>
        public bool ItemTrial { get; set; }
        /// <summary>
        /// Trial end time (local machine time)
        /// </summary>
        public DateTime ItemTrialEnd { get; set; }

        /// <summary>
        /// Create Item
        /// </summary>
        public LicenseItem()
        {
            
        }
    }
}
