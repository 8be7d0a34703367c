using System;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  /// <summary>
  /// Event arguments for Device state changed event
  /// </summary>
  public class DeviceStateChangedEventArgs : StatusApiEventArgs
  {
    /// <summary>
    /// All fields are readonly and set only in the constructor, so an instance never changes after
    /// creation.
    /// </summary>
    private readonly Guid _deviceId;
    private readonly bool _enabled;
    private readonly bool _started;
    private readonly bool _isChange;
    /// <summary>
    /// Error, ErrorNoConnection and ErrorNotLicensed are stored as given; nothing here makes them
    /// consistent with one another, so a sub-flag may be true while Error is false.
    /// </summary>
    private readonly bool _error;
    private readonly bool _errorNoConnection;
    private readonly bool _errorNotLicensed;

    /// <summary>
    /// Initializes a new instance of the DeviceStateChangedEventArgs class.
    /// </summary>
    public DeviceStateChangedEventArgs(DateTime time, Guid deviceId, bool enabled, bool started, bool isChange, bool error, bool errorNoConnection, bool errorNotLicensed)
      : base(time)
    {
      _deviceId = deviceId;
      _enabled = enabled;
      _started = started;
      _isChange = isChange;
      _error = error;
      _errorNoConnection = errorNoConnection;
      _errorNotLicensed = errorNotLicensed;
    }

    /// <summary>
    /// Gets the identifier of the device.
    /// </summary>
    /// <value>
    /// The device identifier.
    /// </value>
    public Guid DeviceId
    {
      get { return _deviceId; }
    }

    /// <summary>
    /// Gets a value indicating whether [enabled].
    /// </summary>
    /// <value> <c> true </c> if [enabled]; otherwise, <c> false </c>.  </value>
    public bool Enabled
    {
      get { return _enabled; }
    }

    /// <summary>
    /// Gets a value indicating whether [started].
    /// </summary>
    /// <value> <c> true </c> if [started]; otherwise, <c> false </c>.  </value>
    public bool Started
    {
      get { return _started; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is change.
    /// </summary>
    /// <value> <c> true </c> if this instance is change; otherwise, <c> false </c>.  </value>
    public bool IsChange
    {
      get { return _isChange; }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="DeviceStateChangedEventArgs"/> is error.
    /// </summary>
    /// <value>
    /// <c>true</c> if error; otherwise, <c>false</c>.
    /// </value>
    public bool Error
    {
      get { return _error; }
    }

    /// <summary>
    /// Gets a value indicating whether [error no connection].
    /// </summary>
    /// <value> <c> true </c> if [error no connection]; otherwise, <c> false </c>.  </value>
    public bool ErrorNoConnection
    {
      get { return _errorNoConnection; }
    }

    /// <summary>
    /// Gets a value indicating whether [error not licensed].
    /// </summary>
    /// <value> <c> true </c> if [error not licensed]; otherwise, <c> false </c>.  </value>
    public bool ErrorNotLicensed
    {
      get { return _errorNotLicensed; }
    }
  }
}
