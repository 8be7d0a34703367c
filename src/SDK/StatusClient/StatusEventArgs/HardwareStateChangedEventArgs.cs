using System;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  /// <summary>
  /// Event args for Hardware State changed event
  /// </summary>
  public class HardwareStateChangedEventArgs : StatusApiEventArgs
  {
    /// <summary>
    /// Same state flags as device arguments, but identified by a hardware id instead of a device
    /// id.
    /// </summary>
    private readonly Guid _hardwareId;
    private readonly bool _enabled;
    private readonly bool _started;
    private readonly bool _isChange;
    private readonly bool _error;
    private readonly bool _errorNoConnection;
    private readonly bool _errorNotLicensed;

    /// <summary>
    /// Initializes a new instance of the HardwareStateChangedEventArgs class.
    /// </summary>
    public HardwareStateChangedEventArgs(DateTime time, Guid hardwareId, bool enabled, bool started, bool isChange, bool error, bool errorNoConnection, bool errorNotLicensed)
      : base(time)
    {
      // All values are copied once here and never change afterwards.
      _hardwareId = hardwareId;
      _enabled = enabled;
      _started = started;
      _isChange = isChange;
      _error = error;
      _errorNoConnection = errorNoConnection;
      _errorNotLicensed = errorNotLicensed;
    }

    /// <summary>
    /// Gets the identifier of the hardware. 
    /// </summary>
    /// <value> The hardware identifier.  </value>
    public Guid HardwareId
    {
      get { return _hardwareId; }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="HardwareStateChangedEventArgs"/> is enabled.
    /// </summary>
    public bool Enabled
    {
      get { return _enabled; }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="HardwareStateChangedEventArgs"/> is started.
    /// </summary>
    public bool Started
    {
      get { return _started; }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="HardwareStateChangedEventArgs"/> is change.
    /// </summary>
    public bool IsChange
    {
      get { return _isChange; }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="HardwareStateChangedEventArgs"/> is error.
    /// </summary>
    /// <value>
    /// <c>true</c> if error; otherwise, <c>false</c>.
    /// </value>
    public bool Error
    {
      get { return _error; }
    }

    /// <summary>
    /// Gets a value indicating whether no connection.
    /// </summary>
    public bool ErrorNoConnection
    {
      get { return _errorNoConnection; }
    }

    /// <summary>
    /// Gets a value indicating whether not licensed.
    /// </summary>
    public bool ErrorNotLicensed
    {
      get { return _errorNotLicensed; }
    }
  }
}
