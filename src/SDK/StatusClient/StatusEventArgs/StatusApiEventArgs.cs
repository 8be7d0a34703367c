using System;
using System.Globalization;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  /// <summary>
  /// Base for all status notifications; only carries the notification time.
  /// </summary>
  public class StatusApiEventArgs : EventArgs
  {
    private readonly DateTime _time;

    /// <summary>
    /// Initializes a new instance of the <see cref="StatusApiEventArgs"/> class.
    /// </summary>
    public StatusApiEventArgs(DateTime time)
    {
      this._time = time;
    }

    /// <summary>
    /// Gets the time.
    /// </summary>
    public DateTime Time
    {
      get { return _time; }
    }

    /// <summary>
    /// Returns string representation of instance unique identification.
    /// </summary>
    public virtual string GetUniqueKey()
    {
      // The key joins the runtime type name with the invariant-culture time, so it is the same on
      // every machine locale; two notifications of the same type at the same time get the same
      // key. Derived types append more fields to tell such cases apart.
      return this.GetType().FullName + this._time.ToString(CultureInfo.InvariantCulture);
    }
  }
}
