namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Used as parameter to the ConnectionStateChangedHandler methods of the audio player
    /// control 
    /// </summary>
    public class ConnectionState
    {
        /// <summary>
        /// Gets or sets whether we are connected - true or false.
        /// </summary>
        public bool Connected { get; set; }
        /// <summary>
        /// Gets or sets the state for the not connected case.
        /// </summary>
        public int NotConnectedState { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connected">Has to be true or false.</param>
        /// <param name="notConnectedState">Only read, when the connected is false.</param>
        public ConnectionState(bool connected, int notConnectedState)
        {
            // NotConnectedState is kept even when connected is true, but it is only meaningful
            // when connected is false.
            this.Connected = connected;
            this.NotConnectedState = notConnectedState;
        }
    }
}
