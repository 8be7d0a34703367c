/*
 * Turns status objects from the Status2 proxy into the public event-argument types by copying each
 * field into the matching constructor, holding no state between calls. The IO state enum becomes
 * its text name, and a bare status keeps only its timestamp.
 */
using VideoOS.Platform.SDK.Proxy.Status2;

namespace VideoOS.Platform.SDK.StatusClient.StatusEventArgs
{
  internal class EventArgsMapper
  {
    public CameraStateChangedEventArgs MapToCameraStateEventArgs(CameraDeviceStatus cameraDeviceStatus)
    {
      // Arguments are positional and nearly all bool, so swapping two still compiles but silently
      // exchanges flags. The order must follow the constructor's parameter list, with Motion last.
      return new CameraStateChangedEventArgs(cameraDeviceStatus.Time, cameraDeviceStatus.DeviceId,
        cameraDeviceStatus.Enabled, cameraDeviceStatus.Started, cameraDeviceStatus.IsChange, cameraDeviceStatus.Error, cameraDeviceStatus.ErrorNoConnection,
        cameraDeviceStatus.ErrorNotLicensed, cameraDeviceStatus.Recording, cameraDeviceStatus.DbMoveInProgress, cameraDeviceStatus.ErrorOverflow, cameraDeviceStatus.ErrorWritingGop,
        cameraDeviceStatus.DbRepairInProgress, cameraDeviceStatus.Motion);
    }

    public EventFiredEventArgs MapToEventFiredEventArgs(EventStatus eventStatus)
    {
      // Metadata is passed through unparsed. The constructor extracts device and group Guids from
      // a TargetDevices entry and leaves both collections empty when Metadata is null.
      return new EventFiredEventArgs(eventStatus.Time, eventStatus.SourceId, eventStatus.EventId, eventStatus.Metadata);
    }

    public IODeviceStateChangedEventArgs MapToIODeviceStateChangedEventArgs(IODeviceStatusBase ioDeviceStatus)
    {
      return new IODeviceStateChangedEventArgs(ioDeviceStatus.Time, ioDeviceStatus.DeviceId, ioDeviceStatus.Enabled,
        ioDeviceStatus.Started, ioDeviceStatus.IsChange, ioDeviceStatus.Error, ioDeviceStatus.ErrorNoConnection,
        ioDeviceStatus.ErrorNotLicensed, MapIOState(ioDeviceStatus.State));
    }

    public MediaStreamDeviceStateChangedEventArgs ToMediaStreamDeviceStateChangedEventArgs(MediaStreamDeviceStatusBase mediaStreamDeviceStatus)
    {
      return new MediaStreamDeviceStateChangedEventArgs(mediaStreamDeviceStatus.Time, mediaStreamDeviceStatus.DeviceId,
        mediaStreamDeviceStatus.Enabled, mediaStreamDeviceStatus.Started, mediaStreamDeviceStatus.IsChange,
        mediaStreamDeviceStatus.Error, mediaStreamDeviceStatus.ErrorNoConnection, mediaStreamDeviceStatus.ErrorNotLicensed,
        mediaStreamDeviceStatus.Recording, mediaStreamDeviceStatus.DbMoveInProgress, mediaStreamDeviceStatus.ErrorOverflow,
        mediaStreamDeviceStatus.ErrorWritingGop, mediaStreamDeviceStatus.DbRepairInProgress);
    }

    public StatusApiEventArgs MapToStatusApiEventArgs(StatusBase configurationChangedStatus)
    {
      // Only Time is kept, so the resulting GetUniqueKey is the type name plus the
      // invariant-culture time.
      return new StatusApiEventArgs(configurationChangedStatus.Time);
    }

    private string MapIOState(IOState state)
    {
      // Enum ToString gives the member name for a defined value, and that text is what IoState
      // exposes.
      return state.ToString();
    }

    public HardwareStateChangedEventArgs ToHardwareStateChangedEventArgs(HardwareStatus hardwareStatus)
    {
      return new HardwareStateChangedEventArgs(hardwareStatus.Time, hardwareStatus.HardwareId, hardwareStatus.Enabled, hardwareStatus.Started,
        hardwareStatus.IsChange, hardwareStatus.Error, hardwareStatus.ErrorNoConnection, hardwareStatus.ErrorNotLicensed);
    }
  }
}
