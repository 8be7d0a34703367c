using System;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Arguments for live status event.
    /// </summary>
    public class LiveStatusEventArgs:EventArgs
    {
        /// <summary>
        /// Current status
        /// </summary>
        public StatusFlags CurrentStatusFlags;
        /// <summary>
        /// Status changed
        /// </summary>
        public StatusFlags ChangedStatusFlags;
    }
}
