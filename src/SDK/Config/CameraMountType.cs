namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// How a camera is mounted
    /// </summary>
    public enum CameraMountType
    {
        /// <summary>
        /// Not defined
        /// </summary>
        Undefined,

        /// <summary>
        /// Mounted in the ceiling
        /// </summary>
        Ceiling,

        /// <summary>
        /// Mounted on a wall
        /// </summary>
        Wall,

        /// <summary>
        /// Mounted on the ground
        /// </summary>
        Ground,
    }
}
