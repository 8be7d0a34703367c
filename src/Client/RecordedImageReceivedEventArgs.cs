using System;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Event arguments for recorded image received.
    /// </summary>
	public class RecordedImageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Image time on server.
        /// </summary>
        public DateTime DateTime { get; set; }
    }
}
