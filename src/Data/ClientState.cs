namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The state of a speaker client's connection to the image server.
    /// </summary>
    public enum ClientState
    {
        /// <summary>Not connected.</summary>
        Disconnected,
        /// <summary>Connecting.</summary>
        Connecting,
        /// <summary>Connected.</summary>
        Connected,
        /// <summary>Initializing the speaker.</summary>
        Initializing,
        /// <summary>Initialized.</summary>
        Initialized,
        /// <summary>Uninitializing the speaker.</summary>
        UnInitializing,
        /// <summary>Starting to speak.</summary>
        BeginningSpeak,
        /// <summary>Speaking.</summary>
        Speaking,
        /// <summary>Stopping to speak.</summary>
        EndingSpeak,
        /// <summary>An error was detected.</summary>
        ErrorDetected
    }
}
