using System;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Event arguments for passing a playback or video/thumbnail request to an existing imageViewer on another instance
    /// </summary>
	public class PassRequestEventArgs : EventArgs
    {           
        /// <summary>
        /// Indicates wether the request should propagate or just be game over.
        /// </summary>
        public bool PassToNewImageViewer { get; set;}
    }
}
