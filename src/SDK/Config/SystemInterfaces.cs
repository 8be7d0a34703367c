using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Serverconfiguration specific indicator of types of servers
    /// </summary>
    public enum ServerTypes
    {
        /// <summary>
        /// No network connection, static configuration used
        /// </summary>
        LOCAL,
	
        /// <summary>
        /// Master or a Recording Server is XProtect Corporate CMS
        /// </summary>
        CORPORATE,

	
        /// <summary>
        /// Systemn running XProtect Enterprise previous to version 4.9
        /// </summary>
        [Obsolete]
        ENTERPRISE,

        /// <summary>
        /// Systemn running XProtect Enterprise from version 4.9
        /// </summary>
        NEW_SYSTEM,

        /// <summary>
        /// Server type not yet identified
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// Local media database, no server
        /// </summary>
        DATABASE,

        /// <summary>
        /// Mobile server
        /// </summary>
        ARCUS,

        /// <summary>
        /// Mobile server
        /// </summary>
        MOBILE
    }

    /// <summary>
    /// Overridden ISystemInfo to allow specified login and populate information.
    /// Provides information about a recording server.
    /// </summary>
    public interface ISystemInfo
    {
        /// <summary>
        /// Trigger login job for the specific recording server.
        /// </summary>
        bool Login();
        
        /// <summary>
        /// Logout and cache login information so that it can be restored with a call to Login without username and password.
        /// </summary>
        bool Logout();

        /// <summary>
        /// Hostname for the recording server. Identifier for the recording server.
        /// </summary>
        String Hostname { get; }

        /// <summary>
        /// Port for the recording server.
        /// </summary>
        int Port { get; }

        /// <summary>
        /// Version of the XProtect product.
        /// </summary>
        Version ProductVersion { get; }
        
        /// <summary>
        /// Using Enterprise Sites?
        /// </summary>
        bool LoadEnterpriseSlavesSeperately { set; get; }

        /// <summary>
        /// Login password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// True when reading the devices has been attempted.
        /// </summary>
        bool PopulatedHasBeenTried { get; }

        /// <summary>
        /// Overall Slave status flag.
        /// </summary>
        bool AtLeastOneSlaveReVerificationError { set; get; }

        /// <summary>
        /// Overall Slave status flag.
        /// </summary>
        bool AtLeastOneSlaveReVerificationInProgress { set; get; }

        /// <summary>
        /// Overall Slave status flag.
        /// </summary>
        bool AtLeastOneSlaveReVerificationSuccess { set; get; }

        /// <summary>Login settings of this system.</summary>
        LoginSettings LoginSettings { get; set; }
        /// <summary>Login server holding the connection.</summary>
        ILoginServer LoginServer { get; }
        /// <summary>User context of the login.</summary>
        UserContext UserContext { get; }
        /// <summary>Server id of the system.</summary>
        ServerId ServerId { get; }
        /// <summary>Id of the system.</summary>
        Guid Id { get; }
        /// <summary>Name of the system.</summary>
        string Name { get; set; }
        /// <summary>Remote host URL.</summary>
        string Url { get; set; }
        /// <summary>Uri of the remote host.</summary>
        Uri Uri { get; }
        /// <summary>Credentials of the login.</summary>
        NetworkCredential Credentials { get; }
        /// <summary>Token of the login.</summary>
        string Token { get; }
        /// <summary>Type of authentication used.</summary>
        AuthenticationType AuthenticationType { get; }
        /// <summary>Server type.</summary>
        ServerTypes ServerType { get; }
        /// <summary>Master or sub site.</summary>
        SiteServerType SiteServerType { get; set; }
        /// <summary>Ids of the sub sites.</summary>
        InternalList<Guid> SlaveIds { get; }
        /// <summary>True once the sub sites are populated.</summary>
        bool SlavesPopulated { get; }
        /// <summary>Load sub sites after the master.</summary>
        bool LoadSubSitesAfterwards { get; set; }
        /// <summary>MAC address of the client.</summary>
        string MacAddress { get; set; }
        /// <summary>Properties returned by the server at login.</summary>
        Dictionary<string, string> Properties { get; }
        /// <summary>Last exception encountered.</summary>
        Exception LastException { get; set; }
        /// <summary>Last HTTP status code.</summary>
        HttpStatusCode LastStatusCode { get; set; }
        /// <summary>True while connected.</summary>
        bool IsConnected { get; }
        /// <summary>True when invalidated.</summary>
        bool Invalidated { get; }
        /// <summary>True once populated.</summary>
        bool Populated { get; }
        /// <summary>Configuration information of a corporate server.</summary>
        IConfigurationInfo ConfigurationInfo { get; }
        CameraCollection Cameras { get; }
        RecorderCollection Recorders { get; }
        MicrophoneCollection Microphones { get; }
        SpeakerCollection Speakers { get; }
        XpeEventCollection Events { get; }
        AlertCollection Alerts { get; }
        OutputDeviceCollection OutputDevices { get; }
        MatrixMonitorCollection MatrixMonitors { get; }
        IDictionary<Guid, IMetadataDevice> MetadataDevices { get; }

        /// <summary>True while logged in.</summary>
        bool IsLoggedIn();
        /// <summary>Read the configuration.</summary>
        bool Populate();
        /// <summary>Disconnect from the remote system.</summary>
        void Disconnect();
        /// <summary>True if the server answers.</summary>
        bool ServerConnectionCheck();
        /// <summary>Start or stop login retries.</summary>
        void SetConnectRetry(bool autoConnect);
        /// <summary>MIP server type.</summary>
        string GetMIPServerType();
        /// <summary>Returns false if the site lacks support of the kind.</summary>
        bool ProductSupportOfKind(Guid kind);
        /// <summary>Update id and server type.</summary>
        void UpdateServerId(Guid id, ServerTypes serverType);
        /// <summary>Take ownership of a disposable object.</summary>
        void AddToDisposableObjects(IDisposable obj);
        IChange[] QueryChanges(DateTime changesFrom);
        IRecorderInfo QueryRecorderInfo(Guid recorderId);
        void RebuildDeviceCollections();
        void RefreshRecorder(FQID recorderFqid);
        void AddSingleCameraConfig(Guid recorderGuid, XmlDocument doc);
        void AddSingleMicrophoneConfig(Guid recorderGuid, XmlDocument doc);
    }

    /// <summary>
    /// Obsolete interface
    /// </summary>
    [Obsolete("No need for encryption key: Will not set or fetch anything.")]
    public interface IEncryptionKeyConnection
    {
    /// <summary>
    /// Set encryption key
    /// </summary>
    /// <param name="encryptionKey">Key</param>
    void SetEncryptionKey(ref string encryptionKey);
    }

    /// <summary>
    /// Callback for asynchronous login handling in login/logout.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="success"></param>
    /// <param name="ex"></param>
    /// <param name="result"></param>
    public delegate void LoginCallback(object sender, bool success, Exception ex, object result);
}
