using System;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// The status of a live source, as flags that can be combined.
    /// </summary>
    [Flags]
    public enum StatusFlags
    {
        /// <summary>No status.</summary>
        None = 0,
        /// <summary>The live feed is running.</summary>
        LiveFeed = 1,
        /// <summary>Motion is detected.</summary>
        Motion = 2,
        /// <summary>The camera is recording.</summary>
        Recording = 4,
        /// <summary>A notification was received.</summary>
        Notification = 8,
        /// <summary>The connection to the camera is lost.</summary>
        CameraConnectionLost = 16,
        /// <summary>The database failed.</summary>
        DatabaseFail = 32,
        /// <summary>The disk is full.</summary>
        DiskFull = 64,
        /// <summary>The client stopped the live feed.</summary>
        ClientLiveStopped = 128,
        /// <summary>All the flags.</summary>
        All = LiveFeed | Motion | Recording | Notification | CameraConnectionLost | DatabaseFail | DiskFull | ClientLiveStopped
    }
}
