using System;
using System.Collections.ObjectModel;
using System.Xml;
using VideoOS.Platform.SDK.Proxy.Status2;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  /// <summary>
  /// Eventargument for Event fired API event
  /// </summary>
  public class EventFiredEventArgs : StatusApiEventArgs
  {
    private readonly Guid _sourceId;
    private readonly Guid _eventId;
    private readonly Collection<Guid> _deviceIds;
    private readonly Collection<Guid> _deviceGroupIds;

    /// <summary>
    /// Initializes a new instance of the <see cref="EventFiredEventArgs"/> class.
    /// </summary>
    /// <param name="time">Event timestamp.</param>
    /// <param name="sourceId">Event source identifier.</param>
    /// <param name="eventId">Event identifier.</param>
    /// <param name="keyValues">Key value metadata for event.</param>
    public EventFiredEventArgs(DateTime time, Guid sourceId, Guid eventId, KeyValue[] keyValues)
      : base(time)
    {
      _sourceId = sourceId;
      _eventId = eventId;

      // Both collections are created before parsing, so they are empty rather than null when
      // metadata is missing or unreadable.
      _deviceGroupIds = new Collection<Guid>();
      _deviceIds = new Collection<Guid>();

      if (keyValues != null)
      {
        // Every "TargetDevices" entry is parsed and its identifiers appended, so several entries
        // accumulate into the same collections.
        foreach (KeyValue keyValue in keyValues)
        {
          if (keyValue.Key == "TargetDevices")
          {
            // Malformed XML or a non-GUID value is logged and the rest of this entry is skipped;
            // identifiers already added before the failure stay in the collections.
            try
            {
              var xmlDocument = new XmlDocument();
              xmlDocument.LoadXml(keyValue.Value);
              // The XPath is case-sensitive and rooted at the document element, so only a root
              // named targetDevices is read.
              XmlNodeList deviceIds = xmlDocument.SelectNodes("targetDevices/deviceIds/deviceId");
              if (deviceIds != null)
              {
                foreach (XmlNode node in deviceIds)
                {
                  this._deviceIds.Add(new Guid(node.InnerText));

                }
              }

              // Group identifiers are read only after all device identifiers succeed, so a bad
              // device identifier also drops every group in that entry.
              deviceIds = xmlDocument.SelectNodes("targetDevices/deviceGroupIds/deviceGroupId");
              if (deviceIds != null)
              {
                foreach (XmlNode node in deviceIds)
                {
                  this._deviceGroupIds.Add(new Guid(node.InnerText));
                }
              }
            }
            catch (Exception ex)
            {
              EnvironmentManager.Instance.Log(true, nameof(EventFiredEventArgs), ex.Message);
            }
          }
        }
      }
    }

    /// <summary>
    /// Gets the source identifier.
    /// </summary>
    /// <value>
    /// The source identifier.
    /// </value>
    public Guid SourceId
    {
      get { return _sourceId; }
    }

    /// <summary>
    /// Gets the event identifier.
    /// </summary>
    /// <value>
    /// The event identifier.
    /// </value>
    public Guid EventId
    {
      get { return _eventId; }
    }

    /// <summary>
    /// Gets the device identifiers.
    /// </summary>
    /// <value>The device identifiers.</value>
    public Collection<Guid> DeviceIds
    {
      get { return _deviceIds; }
    }

    /// <summary>
    /// Gets the device group identifiers.
    /// </summary>
    /// <value>The device group identifiers.</value>
    public Collection<Guid> DeviceGroupIds
    {
      get { return _deviceGroupIds; }
    }

    /// <summary>
    /// Returns string representation of instance unique identification.
    /// </summary>
    public override string GetUniqueKey()
    {
      // Source and event identifiers are appended so two fired events of different sources or
      // kinds at the same time produce different keys.
      return base.GetUniqueKey() + this._sourceId + this._eventId;
    }
  }
}
