using System;


namespace VideoOS.Platform.SDK.StatusClient
{
  /// <summary>
  /// Container class for status event to event message mapping.
  /// </summary>
  public class StatusEventMessages
  {
    /// <summary>
    /// Status event message ID.
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// Name of the status event.
    /// </summary>
    public string StatusEventName { get; set; }
    /// <summary>
    /// Name of the corresponding event message. <see cref="VideoOS.Platform.SDK.Events.EventMessageType"/>
    /// </summary>
    public string EventMessageName { get; set; }
  }
}
