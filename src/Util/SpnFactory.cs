using System;
using System.Globalization;
using System.Net;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// SPN Constructor
    /// </summary>
    public static class SpnFactory
    {
        /// <summary>
        /// For example, host srv01 on port 80 gives "VideoOS/srv01:80".
        /// </summary>
        private const string SpnTemplate = "VideoOS/{0}:{1}";    // The SPN template

        /// <summary>
        /// The FQDN is cached after the first DNS lookup and reused for the life of the process.
        /// </summary>
        private static string _localHostFqdn;                                    // The FQDN of the local host


        /// <summary>
        /// Retrieves the server SPN.
        /// </summary>
        /// <param name="serverUri">The Management Server uri</param>
        /// <returns>The server SPN</returns>
        public static string GetSpn(Uri serverUri)
        {
            if (serverUri == null)
            {
                throw new ArgumentNullException("serverUri");
            }

            var hostName = serverUri.Host;

            //"localhost" is translated to the FQDN so the SPN is unique.
            if (hostName.Equals("localhost", StringComparison.OrdinalIgnoreCase))
            {
                //Grab the fqdn of the host
                if (String.IsNullOrEmpty(_localHostFqdn))
                    _localHostFqdn = Dns.GetHostEntry("localhost").HostName;
                // Translating "localhost" to the FQDN makes the SPN unique.
                hostName = _localHostFqdn;
            }

            //Create the SPN
            return string.Format(CultureInfo.InvariantCulture,SpnTemplate,hostName,serverUri.Port);
        }
    }
}
