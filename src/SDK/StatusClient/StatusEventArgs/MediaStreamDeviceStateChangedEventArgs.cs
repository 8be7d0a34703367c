using System;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  /// <summary>
  /// Adds recording and database flags to the common device state; used directly for media stream
  /// devices and as the base of the camera arguments.
  /// </summary>
  public class MediaStreamDeviceStateChangedEventArgs : DeviceStateChangedEventArgs
  {
    /// <summary>
    /// Like the inherited flags, these are copied once from the constructor and never change.
    /// </summary>
    private readonly bool _recording;
    private readonly bool _dbMoveInProgress;
    private readonly bool _errorOverflow;
    private readonly bool _errorWritingGop;
    private readonly bool _dbRepairInProgress;

    /// <summary>
    /// Initializes a new instance of the MediaStreamDeviceStateChangedEventArgs class.
    /// </summary>
    public MediaStreamDeviceStateChangedEventArgs(DateTime time, Guid deviceId, bool enabled, bool started, bool isChange, bool error, bool errorNoConnection, bool errorNotLicensed,
      bool recording, bool dbMoveInProgress, bool errorOverflow, bool errorWritingGop, bool dbRepairInProgress)
      : base(time, deviceId, enabled, started, isChange, error, errorNoConnection, errorNotLicensed)
    {
      // The five extra flags are positional booleans; callers must pass them in the order
      // recording, move, overflow, write error, repair, since swapped arguments would still
      // compile.
      _recording = recording;
      _dbMoveInProgress = dbMoveInProgress;
      _errorOverflow = errorOverflow;
      _errorWritingGop = errorWritingGop;
      _dbRepairInProgress = dbRepairInProgress;
    }

    /// <summary>
    /// Gets a value indicating whether [database recording in progress].
    /// </summary>
    /// <value> <c> true </c> if [database recording in progress]; otherwise, <c> false </c>.  </value>
    public bool Recording
    {
      get { return _recording; }
    }

    /// <summary>
    /// Gets a value indicating whether [database move in progress].
    /// </summary>
    /// <value> <c> true </c> if [database move in progress]; otherwise, <c> false </c>.  </value>
    public bool DbMoveInProgress
    {
      get { return _dbMoveInProgress; }
    }

    /// <summary>
    /// Gets a value indicating whether [error overflow].
    /// </summary>
    /// <value> <c> true </c> if [error overflow]; otherwise, <c> false </c>.  </value>
    public bool ErrorOverflow
    {
      get { return _errorOverflow; }
    }

    /// <summary>
    /// Gets a value indicating whether [driver error writing GOP].
    /// </summary>
    /// <value> <c> true </c> if [driver error writing GOP]; otherwise, <c> false </c>.  </value>
    public bool ErrorWritingGop
    {
      get { return _errorWritingGop; }
    }

    /// <summary>
    /// Gets a value indicating whether [database repair in progress].
    /// </summary>
    /// <value> <c> true </c> if [database repair in progress]; otherwise, <c> false </c>.  </value>
    public bool DbRepairInProgress
    {
      get { return _dbRepairInProgress; }
    }
  }

  /// <summary>
  /// Event arguments for Camera State Changed event
  /// </summary>
  public class CameraStateChangedEventArgs : MediaStreamDeviceStateChangedEventArgs
  {
    /// <summary>
    /// Motion is the only field that a camera adds to the media stream state.
    /// </summary>
    private readonly bool _motion;

    /// <summary>
    /// Initializes a new instance of the <see cref="CameraStateChangedEventArgs"/> class.
    /// </summary>
    public CameraStateChangedEventArgs(DateTime time, Guid deviceId, bool enabled, bool started, bool isChange, bool error, bool errorNoConnection, bool errorNotLicensed,
      bool recording, bool dbMoveInProgress, bool errorOverflow, bool errorWritingGop, bool dbRepairInProgress,
      bool motion)
      : base(time, deviceId, enabled, started, isChange, error, errorNoConnection, errorNotLicensed,
      recording, dbMoveInProgress, errorOverflow, errorWritingGop, dbRepairInProgress)
    {
      _motion = motion;
    }

    /// <summary>
    /// Gets a value indicating whether [motion].
    /// </summary>
    /// <value> <c> true </c> if [motion]; otherwise, <c> false </c>.  </value>
    public bool Motion
    {
      get { return _motion; }
    }
  }
}
