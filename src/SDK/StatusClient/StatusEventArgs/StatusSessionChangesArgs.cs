using System;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
    /// <summary>
    /// Used when connecion to a server vanishes and is able to reconnect to the server.
    /// </summary>
    public class StatusSessionChangesArgs : EventArgs
    {
        /// <summary>
        /// Fields are readonly and set only in the constructor, so a listener sees the server and
        /// state as they were when the event was raised, even if the connection changes again
        /// later.
        /// </summary>
        private readonly Item _recorderServer;
        private readonly VideoOS.Platform.SDK.Config.ConnectStates _connectionState;

        /// <summary>
        /// No null check is made, so a null recorderServer passes through unchanged to
        /// RecorderServer.
        /// </summary>
        public StatusSessionChangesArgs(Item recorderServer, VideoOS.Platform.SDK.Config.ConnectStates connectionState)
        {
            _recorderServer = recorderServer;
            _connectionState = connectionState;
        }
        /// <summary>
        /// Item representing the subscribed RecorderServer
        /// </summary>
        public Item RecorderServer => _recorderServer;
        /// <summary>
        /// Latest reported status for the subscribed RecorderServer
        /// </summary>
        public VideoOS.Platform.SDK.Config.ConnectStates ConnectionState => _connectionState;
    }
}
