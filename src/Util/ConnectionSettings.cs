using System.Net;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// The server and credentials that a security client connects with.
    /// </summary>
    internal class ConnectionSettings
    {
        /// <summary>The host name of the server.</summary>
        public string ServerName { get; set; }

        /// <summary>The port of the server.</summary>
        public int ServerPort { get; set; }

        /// <summary>The credentials to log in with.</summary>
        public NetworkCredential NetworkCredential { get; set; }

        /// <summary>The server's id.</summary>
        public ServerId ServerId { get; set; }
    }
}
