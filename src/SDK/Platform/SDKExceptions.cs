namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// The management server could not be located based on the server address supplied.
    /// </summary>
    public class ServerNotFoundMIPException : MIPException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerNotFoundMIPException"/> class.
        /// </summary>
        /// <param name="server">The server address.</param>
        public ServerNotFoundMIPException(string server)
            : base(server) { }
    }

    /// <summary>
    /// An Invalid Credentials Error occurs when the systems cannot be reached with the user credentials provided.
    /// </summary>
    /// <remarks>
    /// This error occurs during login when the server specified is not part of the Calbevia VMS system or the 
    /// server does not have the correct plug-ins loaded. 
    /// </remarks>
    public class InvalidCredentialsMIPException : NotAuthorizedMIPException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidCredentialsMIPException"/> class.
        /// </summary>
        /// <param name="server">The server address.</param>
        public InvalidCredentialsMIPException(string server)
            : base(server) { }
    }

    /// <summary>
    /// An Login Failed Error occurs when an error occurs during configuring the MIP environment after successful login.
    /// </summary>
    public class LoginFailedInternalMIPException : MIPException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginFailedInternalMIPException"/> class.
        /// </summary>
        /// <param name="server">The server address.</param>
        public LoginFailedInternalMIPException(string server)
            : base(server) { }
    }
}
