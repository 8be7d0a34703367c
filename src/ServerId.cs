using System;
using VideoOS.Platform;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VideoOS.Platform
{
    /// <summary>
    /// The 'ServerId' is the description of a unique installation of the XProtect video system.
    /// If one a Server type of 'Enterprise (=Calbevia Central)' is used, the central system is accessed
    /// for information, but images etc. are received directly from the 'recording server'.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ServerId
    {
        #region Server Types

        /// <summary>
        /// Default installation mode of a server - it uses its own local configuration database
        /// and uses local
        /// </summary>
        public const String DefaultServerType = "XP";

        /// <summary>
        /// central server. Might provide images from other servers, based on how installation is configured
        /// </summary>
        public const String EnterpriseServerType = "XPE";

        /// <summary>
        /// central server with a database from Corporate. Can connect to recording servers in Corporate mode. Complete functionality is not guaranteed.
        /// </summary>
        public const String CorporateManagementServerType = "XPCO";

        /// <summary>
        /// Remote recording server in Corporate.
        /// </summary>
        public const String CorporateRecordingServerType = "XPCORS";

        /// <summary>
        /// XSPACE system (formerly known as 'Arcus')
        /// </summary>
        public const String ArcusServerType = "ARCUS";

        /// <summary>
        /// Mobile server
        /// </summary>
        public const String MobileServerType = "MOBILE";

        #endregion

        /// <summary>
        /// An enum list of all the various server types
        /// </summary>
        [DataMember(Name = "Type", Order = 1, EmitDefaultValue = false)]
        public string ServerType;
        /// <summary>
        /// The local or remote host name for the server
        /// </summary>
        [DataMember(Name = "Hostname", Order = 2, EmitDefaultValue = false)]
        public string ServerHostname;
        /// <summary>
        /// The port number for the server
        /// </summary>
        [DataMember(Name = "Port", Order = 3, EmitDefaultValue = false)]
        public int Serverport;
        /// <summary>
        /// A unique ID to the server. This is an id assigned at server installation.
        /// </summary>
        [DataMember(Name = "Id", Order = 4)]
        public Guid Id;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ServerId()
        {
        }

        /// <summary>
        /// Context for this server id - points to the configuration that is to be used for this serverid
        /// </summary>
        [XmlIgnore]
        public UserContext UserContext { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerId"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="hostname">The hostname.</param>
        /// <param name="port">The port.</param>
        /// <param name="id">The id.</param>
        public ServerId(string type, string hostname, int port, Guid id)
        {
            ServerType = type;
            ServerHostname = hostname;
            Serverport = port;
            Id = id;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerId"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="hostname">The hostname.</param>
        /// <param name="port">The port.</param>
        /// <param name="id">The id.</param>
        public ServerId(string type, string hostname, string port, Guid id)
        {
            ServerType = type;
            ServerHostname = hostname;
            // A port that is not a number gives 0, which Equals treats as matching port 80.
            int.TryParse(port, out Serverport);
            Id = id;
        }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>new  instance with correct values</returns>
        public ServerId Clone()
        {
            return new ServerId(ServerType, ServerHostname, Serverport, Id);
        }

        /// <summary>
        /// URL representing the serverId
        /// </summary>
        public Uri Uri
        {
            get
            {
                // Always builds an http URL, whatever the server type.
                UriBuilder uriBuilder = new UriBuilder(Uri.UriSchemeHttp,ServerHostname,Serverport);
                return uriBuilder.Uri;
            }
        }
        /// <summary>
        /// Overrides default implementation to have consistent usage of 'Equals'.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
#pragma warning disable RECS0025 // Non-readonly field referenced in 'GetHashCode()'
            // Throws when ServerHostname is null. The port is not hashed, because Equals treats
            // port 0 and 80 as equal.
            return ServerHostname.GetHashCode() * Id.GetHashCode();
#pragma warning restore RECS0025 // Non-readonly field referenced in 'GetHashCode()'
        }

        /// <summary>
        /// Checks if two 'ServerId's are the same.
        /// </summary>
        /// <param name="otherObject">The other object.</param>
        /// <returns>Bool value if they are equals</returns>
        public override bool Equals(object otherObject)
        {
            ServerId other = otherObject as ServerId;
            if (other == null)
                return false;
            if (Id != other.Id)
                return false;
            // Two different non-zero ports never match; 0 means unspecified.
            if (Serverport != other.Serverport && Serverport != 0 && other.Serverport !=0)
                return false;
            // When exactly one port is 0, the other must be 80. For example, 0 matches 80 but not
            // 8080.
            if (Serverport != other.Serverport)
            {
                if ((Serverport == 0 && other.Serverport != 80) ||
                    (Serverport != 80 && other.Serverport == 0))
                    return false;
            }
            string host1 = NormalizedHost(ServerHostname);
            string host2 = NormalizedHost(other.ServerHostname);

            if (host1 != host2)
                return false;

            return true;
        }

        /// <summary>
        /// Uses for filtering items
        /// </summary>
        /// <param name="match">The matching parameters.</param>
        /// <returns>True if Server Id item contains match string</returns>
        public bool Contains(string match)
        {
            if (match == null) return false;
            // Throws when ServerHostname or ServerType is null.
            if (ServerHostname.Contains(match)) return true;
            if (ServerType.Contains(match)) return true;
            // The Id check runs the other way: the Guid text must appear inside match.
            return match.Contains(Id.ToString());
        }


        private static string NormalizedHost(string hostName)
        {
            if (hostName == null)
                return string.Empty;

            string host = "";

            try
            {
                // UriBuilder supplies a scheme and drops the port and path when they are present,
                // and returns the host in lower case.
                UriBuilder builder = new UriBuilder(hostName);

                host = builder.Host;
            }
            catch (Exception)
            {
                EnvironmentManager.Instance.Log(false, "ServerId.NormalizedHost", "Unable to UriBuilder for:" + hostName + " (Using default construction)");
                // Cannot be parsed by itself, we assume this is naked host name

                string lcName = hostName.ToLower();
                if (lcName.StartsWith(Uri.UriSchemeHttp + "://"))
                {
                    lcName = lcName.Substring(Uri.UriSchemeHttp.Length + 3);
                }

                int idx = lcName.IndexOf(":", StringComparison.InvariantCulture);

                // An index of 0 means a leading colon, which is kept in the name.
                if (idx > 0)
                {
                    lcName = lcName.Substring(0, idx);
                }

                host = lcName;
            }

            // Loopback and any-address both map to "localhost", so they count as the same host in
            // Equals.
            if (host == "0.0.0.0" || host == "127.0.0.1")
                return "localhost";

            return host;
        }
    }
}
