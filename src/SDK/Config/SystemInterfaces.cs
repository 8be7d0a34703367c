using System;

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
        NEW_SYSTEM
    }

    /// <summary>
    /// Used for identifying the type of authentication that was used for connecting to the server. Important if using server context for server command service.
    /// </summary>
    public enum AuthenticationType
    {
        /// <summary>
        /// Normal Windows authentication with username/password was supplied (Use Impersonation for server context).
        /// </summary>
        Windows,

        /// <summary>
        /// Basic authentication
        /// </summary>
        Basic,

        /// <summary>
        /// NT user (no username/password in request), use credentials from logged-in account (Use Impersonation for server context).
        /// </summary>
        WindowsDefault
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
        void Logout();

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

        /// <summary>
        /// managementserver talk singleton manager with proper security context (Expert usage)
        /// </summary>
        ServerTalkInternal ServerTalk { get; }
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
