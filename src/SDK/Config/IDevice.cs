using System;

namespace VideoOS.Platform.SDK.Config
{
    #region ConnectionStateChangedEventHandler

    /// <summary>
    /// Event handler for connection state changes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);

    #endregion ConnectionStateChangedEventHandler

    #region IDevice

    /// <summary>
    /// Device interface
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Device disabled state 
        /// If device is disabled, the driver should make the device disappear as much as possible 
        /// </summary>
        bool Disabled { get; set; }

        /// <summary>
        /// Recorder to which the device are connected to
        /// </summary>
        IRecorder Recorder { get; set; }

        /// <summary>
        /// Device Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Device Guid
        /// </summary>
        Guid Guid { get; set; }

        /// <summary>
        /// ExportName for databases to use
        /// </summary>
        string DBExportName { get; }

        /// <summary>
        /// Gets the device PositioningInformation object
        /// If configured, the device restides at the position in 3D maps
        /// Should be "IsSet" if not used.
        /// </summary>
        PositioningInformation PositioningInformation { get; }
    }

    #endregion IDevice

    #region IDeviceSecurity

    /// <summary>
    /// Current user security rights for a device
    /// </summary>
    public interface IDeviceSecurity
    {
        /// <summary>
        /// Live state
        /// </summary>
        bool Live { get; }

        /// <summary>
        /// Browse state
        /// </summary>
        bool Browse { get; }

        /// <summary>
        /// GetSequences state
        /// </summary>
        bool GetSequences { get; }

        /// <summary>
        /// ExportDatabase state
        /// </summary>
        bool ExportDatabase { get; }

        /// <summary>
        /// Bookmark add state
        /// </summary>
        bool BookmarkAdd { get; }

        /// <summary>
        /// Bookmark delete state
        /// </summary>
        bool BookmarkDelete { get; }

        /// <summary>
        /// Bookmark edit state
        /// </summary>
        bool BookmarkEdit { get; }

        /// <summary>
        /// Bookmark view state
        /// </summary>
        bool BookmarkView { get; }

        /// <summary>
        /// Retention create state
        /// </summary>
        bool RetentionCreate { get; }

        /// <summary>
        /// Retention remove state
        /// </summary>
        bool RetentionRemove { get; }

        /// <summary>
        /// Retention view state
        /// </summary>
        bool RetentionView { get; }

        /// <summary>
        /// Start recording state
        /// </summary>
        bool StartRecording { get; }

        /// <summary>
        /// Retrieve edge recordings state
        /// </summary>
        bool RetrieveEdgeRecordings { get; }
    }

    #endregion IDeviceSecurity
}
