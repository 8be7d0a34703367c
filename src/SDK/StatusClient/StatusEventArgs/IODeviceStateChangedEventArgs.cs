using System;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  /// <summary>
  /// Event arguments for IO device state change
  /// </summary>
  public class IODeviceStateChangedEventArgs : DeviceStateChangedEventArgs
  {
    /// <summary>
    /// Holds the state enum's name as text, produced by the mapper, not the enum itself.
    /// </summary>
    private readonly string _ioState;

    /// <summary>
    /// Initializes a new instance of the IODeviceStateChangedEventArgs class.
    /// </summary>
    public IODeviceStateChangedEventArgs(DateTime time, Guid deviceId, bool enabled, bool started, bool isChange, bool error, bool errorNoConnection, bool errorNotLicensed, string ioState)
      : base(time, deviceId, enabled, started, isChange, error, errorNoConnection, errorNotLicensed)
    {
      _ioState = ioState;
    }

    /// <summary>
    /// Gets the io state.
    /// </summary>
    /// <value> The io state.  </value>
    public string IoState
    {
      get { return _ioState; }
    }
  }
}
