using System.Collections.Generic;

namespace VideoOS.Platform.SDK
{
    /// <summary>
    /// List of well defined names for dynamic camera capabilities
    /// </summary>
    public static class DriverDynamicCapability
    {
        /// <summary>
        /// Name for Pan physical ptz capability
        /// </summary>
        public const string Pan = @"pan";

        /// <summary>
        /// Name for Tilt physical ptz capability
        /// </summary>
        public const string Tilt = @"tilt";

        /// <summary>
        /// Name for Zoom physical ptz capability
        /// </summary>
        public const string Zoom = @"zoom";

        /// <summary>
        /// Name for Focus physical ptz capability
        /// </summary>
        public const string Focus = @"focus";

        /// <summary>
        /// Name for Iris physical ptz capability
        /// </summary>
        public const string Iris = @"iris";
    }
}
