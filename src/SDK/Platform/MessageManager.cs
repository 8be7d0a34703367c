/*
 * Routes control, event and alarm messages from the platform's message bus to the servers and
 * devices they name. The constructor subscribes one handler per message id with
 * EnvironmentManager, so nothing is handled until an instance exists. Most handlers follow the
 * same path: they resolve the destination FQID's ServerId to an ISystemInfo through
 * SDKConfiguration.FindSystemInfo, then look up a camera, output or event and call it directly or
 * through its recorder or login server. Event and alarm messages go instead to an IAlarmClient,
 * which the shared alarm client manager picks by server id. PTZGetAbsoluteRequestHandler returns a
 * data object; every other handler returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Proxy.Server;

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// Internal class that handles control, event and alarm messages and passes them on to the servers.
    /// </summary>
    internal class MessageManager
    {
        /// <summary>
        /// The start and stop recording handlers pass these identifiers as the event id to the
        /// login server's EventTriggerWithMetadata, and the target camera travels in the metadata.
        /// Changing a value changes which server-side trigger those handlers fire.
        /// </summary>
        internal static Guid StartRecordingGuid = new Guid("85867627-B287-4439-9E55-A63701E1715B");
        internal static Guid StopRecordingGuid = new Guid("77B1E70D-BA8D-4bb8-9EE8-43B09746D82A");
        internal static Guid RequestPlayAudioGuid = new Guid("7605F8B0-7F5F-4432-B223-0BB2DC3F1F5C");

        /// <summary>
        /// One manager serves the whole instance. BaseEventHandler and BaseAlarmHandler both ask it
        /// for an IAlarmClient by server id, and if it returns null they throw, and
        /// ExceptionHandler reports the error.
        /// </summary>
        private AlarmClientManager _alarmClientManager = new AlarmClientManager();

        /// <summary>
        /// Registration is the only link between messages and handlers, so a handler missing from
        /// this list is never called. Some filters use MessageId constants and others use literal
        /// strings. A literal must match exactly the id that senders post, or that handler stays
        /// silent.
        /// </summary>
        internal MessageManager()
        {
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(TriggerMessage), new MessageIdFilter(MessageId.Control.TriggerCommand));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(StartRecordingHandler), new MessageIdFilter(MessageId.Control.StartRecordingCommand));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(StopRecordingHandler), new MessageIdFilter(MessageId.Control.StopRecordingCommand));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZMoveCommandHandler), new MessageIdFilter("Control.PTZMoveCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZMoveStartCommandHandler), new MessageIdFilter("Control.PTZMoveStartCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZMoveStopCommandHandler), new MessageIdFilter("Control.PTZMoveStopCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZRectangleCommandHandler), new MessageIdFilter("Control.PTZRectangleCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZLensCommandHandler), new MessageIdFilter("Control.LensCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZMoveAbsoluteCommandHandler), new MessageIdFilter("Control.PTZMoveAbsoluteCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZGetAbsoluteRequestHandler), new MessageIdFilter("Control.PTZGetAbsoluteRequest"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZAUXCommandHandler), new MessageIdFilter("Control.PTZAUXCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(BaseEventHandler), new MessageIdFilter("Server.NewEventCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(BaseAlarmHandler), new MessageIdFilter("Server.NewAlarmCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(PTZCenterCommandHandler), new MessageIdFilter("Control.PTZCenterCommand"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(CameraCommandGetCommandHandler), new MessageIdFilter("Control.CameraCommandGet"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(CameraCommandPostCommandHandler), new MessageIdFilter("Control.CameraCommandPost"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(DriverCommandHandler), new MessageIdFilter("Control.DriverCommand"));

            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(OutputActivateHandler), new MessageIdFilter("Control.OutputActivate"));
            EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(OutputDeactivateHandler), new MessageIdFilter("Control.OutputDeactivate"));
        }

        /// <summary>
        /// Dispatches on the destination's Kind: preset, matrix, output or trigger event. A null
        /// destination, or any other kind, does nothing, and the result is always null, so senders
        /// get no reply.
        /// </summary>
        private object TriggerMessage(Message message, FQID dest, FQID source)
        {
            if (dest != null)
            {
                if (dest.Kind == Kind.Preset)
                {
                    // For a preset FQID, ParentId names the owning camera and ObjectIdString
                    // carries the preset identifier. The camera is looked up by ParentId, and the
                    // preset string is passed unchanged to MoveToPreset.
                    ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                    if (container != null && container.Cameras.ContainsKey(dest.ParentId))
                    {
                        ICamera camera = container.Cameras[dest.ParentId];
                        if (camera != null)
                        {
                            string PresetId = dest.ObjectIdString;
                            camera.MoveToPreset(PresetId);
                        }
                    }
                }
                else if (dest.Kind == Kind.Matrix)
                {
                    // Matrix activation needs two ids: the destination's ObjectId is handed over
                    // as the monitor, and RelatedFQID must name the camera to show. Without
                    // RelatedFQID the request is only logged. This branch passes false to
                    // FindSystemInfo, whereas the other branches pass true.
                    if (message.RelatedFQID != null)
                    {
                        ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, false);
                        if (container != null)
                            container.LoginServer.MatrixMonitorActivateCamera(dest.ObjectId, message.RelatedFQID.ObjectId);
                    }
                    else
                        EnvironmentManager.Instance.Log(true, "SendMessage(TriggerMessage)", "  Kind.Matrix: Related FQID does not contain a CameraId (is null)");
                }
                else if (dest.Kind == Kind.Output)
                {
                    ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                    if (container != null)
                    {
                        // Before indexing, this path checks with ContainsKey, so an unknown output
                        // id is logged instead of looked up. It then calls OutputTrigger with 0,
                        // whereas the activate and deactivate handlers below call OutputActivate
                        // and OutputDeactivate.
                        if (container.OutputDevices.ContainsKey(dest.ObjectId))
                        {
                            OutputDevice outputDevice = container.OutputDevices[dest.ObjectId];
                            outputDevice.OutputTrigger(0);
                        }
                        else
                            EnvironmentManager.Instance.Log(true, "Trigger Output", "Output ID not found");
                    }
                }
                else if (dest.Kind == Kind.TriggerEvent)
                {
                    // make sure to call right server
                    ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                    if (container != null)
                    {
                        // The event is looked for first in the system-level Events, then in each
                        // recorder's Events in enumeration order, and the first recorder that has
                        // the id wins. If no match is found, the branch logs "event ID not found".
                        XpeEvent xpeEvent = null;
                        if (container.Events.ContainsKey(dest.ObjectId))
                            xpeEvent = container.Events[dest.ObjectId];
                        else
                        {
                            foreach (IRecorder recorder in container.Recorders)
                            {
                                if (recorder.Events.ContainsKey(dest.ObjectId))
                                {
                                    xpeEvent = recorder.Events[dest.ObjectId];
                                    break;
                                }
                            }
                        }

                        if (xpeEvent != null)
                        {
                            // Source ids are collected with RelatedFQID first, then every FQID in
                            // Data when Data is a List<FQID>. Example: RelatedFQID is camera A and
                            // Data is [B, C], so Trigger receives [A, B, C]. When neither is
                            // present, the parameterless Trigger is called instead.
                            List<FQID> fqidList = message.Data as List<FQID>;
                            if (message.RelatedFQID != null || fqidList != null)
                            {
                                List<Guid> sourceList = new List<Guid>();
                                if (message.RelatedFQID != null)
                                    sourceList.Add(message.RelatedFQID.ObjectId);

                                if (fqidList != null)
                                {
                                    foreach (FQID fq in fqidList)
                                        sourceList.Add(fq.ObjectId);
                                }

                                xpeEvent.Trigger(sourceList);
                            }
                            else
                                xpeEvent.Trigger();
                        }
                        else
                            EnvironmentManager.Instance.Log(true, "Trigger event", "event ID not found");
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Activates an output named by an Output-kind destination. Other kinds and a null
        /// destination are ignored. If the lookup yields null, "Output ID not found" is logged.
        /// </summary>
        private object OutputActivateHandler(Message message, FQID dest, FQID source)
        {
            if (dest != null)
            {
                if (dest.Kind == Kind.Output)
                {
                    ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                    if (container != null)
                    {
                        OutputDevice outputDevice = container.OutputDevices[dest.ObjectId];
                        if (outputDevice != null)
                            outputDevice.OutputActivate();
                        else
                            EnvironmentManager.Instance.Log(true, "OutputActivate", "Output ID not found");
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Mirror of OutputActivateHandler that calls OutputDeactivate. It has the same kind check,
        /// lookup and logging, and it returns null.
        /// </summary>
        private object OutputDeactivateHandler(Message message, FQID dest, FQID source)
        {
            if (dest != null)
            {
                if (dest.Kind == Kind.Output)
                {
                    ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                    if (container != null)
                    {
                        OutputDevice outputDevice = container.OutputDevices[dest.ObjectId];
                        if (outputDevice != null)
                            outputDevice.OutputDeactivate();
                        else
                            EnvironmentManager.Instance.Log(true, "OutputDeactivate", "Output ID not found");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Starts recording by firing StartRecordingGuid on the login server rather than calling
        /// the camera. The destination is not checked for null, so a null destination or a failed
        /// lookup throws inside the try, and ExceptionHandler reports it instead of it reaching the
        /// sender.
        /// </summary>
        private object StartRecordingHandler(Message message, FQID dest, FQID source)
        {
            try
            {
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, false);
                if (container != null)
                {
                    // The server receives one metadata pair, "TargetDevices", whose value is the
                    // XML fragment from BuildEventMetaData. That fragment lists this destination
                    // as the only device and has no device groups.
                    KeyValue[] metadata = new KeyValue[1];
                    metadata[0] = new KeyValue();
                    metadata[0].Key = "TargetDevices";
                    metadata[0].Value = BuildEventMetaData(new FQID[] { dest }, null);
                    container.LoginServer.EventTriggerWithMetadata(StartRecordingGuid, metadata);
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("StartRecording Message", e);
            }
            return null;
        }

        /// <summary>
        /// Same steps as StartRecordingHandler, except it fires StopRecordingGuid. Both build
        /// identical TargetDevices metadata, so only the event id differs.
        /// </summary>
        private object StopRecordingHandler(Message message, FQID dest, FQID source)
        {
            try
            {
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, false);
                if (container != null)
                {
                    KeyValue[] metadata = new KeyValue[1];
                    metadata[0] = new KeyValue();
                    metadata[0].Key = "TargetDevices";
                    metadata[0].Value = BuildEventMetaData(new FQID[] { dest }, null);
                    container.LoginServer.EventTriggerWithMetadata(StopRecordingGuid, metadata);
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("StopRecording Message", e);
            }
            return null;
        }

        /// <summary>
        /// Accepts two payload shapes. PTZMoveStartCommandData (matched with "is") is turned into
        /// unit directions plus speeds. PTZMoveStartCommandData2 (matched by exact type) is passed
        /// through with its own per-axis speeds. Any other payload does nothing.
        /// </summary>
        private object PTZMoveStartCommandHandler(Message message, FQID dest, FQID source)
        {
            if (message.Data != null && message.Data is PTZMoveStartCommandData)
            {
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                if (container != null)
                {
                    ICamera camera = container.Cameras[dest.ObjectId];
                    if (camera != null)
                    {
                        PTZMoveStartCommandData pTZMove = (PTZMoveStartCommandData)message.Data;
                        PTZArgs arg = new PTZArgs();
                        arg.Pan = 0.0;
                        // Each axis keeps only its sign, and the magnitude becomes the speed.
                        // Example: Pan -0.5 with Speed 0.8 gives Pan -1 and PanSpeed 0.4. Tilt 0
                        // gives Tilt 0 and TiltSpeed 0, so that axis does not move.
                        if (pTZMove.Pan < 0)
                            arg.Pan = -1;
                        else if (pTZMove.Pan > 0)
                            arg.Pan = 1;
                        arg.PanSpeed = Math.Abs(pTZMove.Pan * pTZMove.Speed);
                        arg.Tilt = 0.0;
                        if (pTZMove.Tilt < 0)
                            arg.Tilt = -1;
                        else if (pTZMove.Tilt > 0)
                            arg.Tilt = 1;
                        arg.TiltSpeed = Math.Abs(pTZMove.Tilt * pTZMove.Speed);
                        arg.Zoom = 0.0;
                        if (pTZMove.Zoom < 0)
                            arg.Zoom = -1;
                        else if (pTZMove.Zoom > 0)
                            arg.Zoom = 1;
                        arg.ZoomSpeed = Math.Abs(pTZMove.Zoom * pTZMove.Speed);
                        camera.PtzMoveStart(arg);
                    }
                }
            }
            else if (message.Data != null && message.Data.GetType() == typeof(PTZMoveStartCommandData2))
            {
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                if (container != null)
                {
                    ICamera camera = container.Cameras[dest.ObjectId];
                    if (camera != null)
                    {
                        PTZMoveStartCommandData2 pTZMove2 = (PTZMoveStartCommandData2)message.Data;
                        PTZArgs arg = new PTZArgs();
                        arg.Pan = pTZMove2.Pan;
                        arg.PanSpeed = pTZMove2.PanSpeed;
                        // The tilt is negated only when EnvironmentOptions contains
                        // "PtzReverseTiltForContinuesMoves" with a value that upper-cases to
                        // "TRUE". Example: Tilt 0.3 is sent as -0.3. Any other value, or a missing
                        // key, leaves tilt unchanged.
                        if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("PtzReverseTiltForContinuesMoves") && EnvironmentManager.Instance.EnvironmentOptions["PtzReverseTiltForContinuesMoves"].ToUpper() == "TRUE")
                            arg.Tilt = pTZMove2.Tilt * -1;
                        else
                            arg.Tilt = pTZMove2.Tilt;
                        arg.TiltSpeed = pTZMove2.TiltSpeed;
                        arg.Zoom = pTZMove2.Zoom;
                        arg.ZoomSpeed = pTZMove2.ZoomSpeed;
                        camera.PtzMoveStart(arg);
                    }
                }
            }
            return null;
        }

        private object PTZRectangleCommandHandler(Message message, FQID dest, FQID source)
        {
            if (message.Data != null)
            {
                // Only this handler resolves its camera through GetCamera, and that call needs a
                // non-null destination. Data must be a PTZRectangleCommandData: any other non-null
                // type makes the cast below throw.
                ICamera camera = GetCamera(dest);
                if (camera != null)
                {
                    PTZRectangleCommandData pTZMove = (PTZRectangleCommandData)message.Data;
                    // The rectangle is given in the coordinates of a RefWidth by RefHeight
                    // reference frame. The edges are passed in the order left, top, bottom, right.
                    camera.PtzRectangle(pTZMove.RefWidth, pTZMove.RefHeight, pTZMove.Left, pTZMove.Top, pTZMove.Bottom, pTZMove.Right);
                }
            }
            return null;
        }

        /// <summary>
        /// Needs no payload. It stops whatever continuous move PtzMoveStart began on the
        /// destination camera.
        /// </summary>
        private object PTZMoveStopCommandHandler(Message message, FQID dest, FQID source)
        {
            ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
            if (container != null)
            {
                ICamera camera = container.Cameras[dest.ObjectId];
                if (camera != null)
                    camera.PtzMoveStop();
            }
            return null;
        }

        /// <summary>
        /// Pan, tilt and zoom positions are copied as given. An axis set to NaN receives no speed,
        /// so PTZArgs keeps its default for that axis. Example: Pan 0.2, Tilt NaN, Zoom NaN and
        /// Speed 1 set PanSpeed 1 and nothing else.
        /// </summary>
        private object PTZMoveAbsoluteCommandHandler(Message message, FQID dest, FQID source)
        {
            if (message.Data != null && message.Data is PTZMoveAbsoluteCommandData)
            {
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                if (container != null)
                {
                    ICamera camera = container.Cameras[dest.ObjectId];
                    if (camera != null)
                    {
                        PTZMoveAbsoluteCommandData pTZMove = (PTZMoveAbsoluteCommandData)message.Data;
                        PTZArgs arg = new PTZArgs();
                        arg.Pan = pTZMove.Pan;
                        arg.Tilt = pTZMove.Tilt;
                        arg.Zoom = pTZMove.Zoom;
                        if (!Double.IsNaN(pTZMove.Pan))
                            arg.PanSpeed = pTZMove.Speed;
                        if (!Double.IsNaN(pTZMove.Tilt))
                            arg.TiltSpeed = pTZMove.Speed;
                        if (!Double.IsNaN(pTZMove.Zoom))
                            arg.ZoomSpeed = pTZMove.Speed;
                        camera.PtzMoveAbsolute(arg);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The only handler that returns a reply. It always returns a new
        /// PTZGetAbsoluteRequestData, even when the camera is not found or PtzGetAbsolutePosition
        /// returns null. In those cases the pan, tilt and zoom fields keep the values the data
        /// class starts with.
        /// </summary>
        private object PTZGetAbsoluteRequestHandler(Message message, FQID dest, FQID source)
        {
            ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
            PTZGetAbsoluteRequestData data = new PTZGetAbsoluteRequestData();
            if (container != null)
            {
                ICamera camera = container.Cameras[dest.ObjectId];
                if (camera != null)
                {
                    PTZArgs arg = camera.PtzGetAbsolutePosition();
                    if (arg != null)
                    {
                        data.Pan = arg.Pan;
                        data.Tilt = arg.Tilt;
                        data.Zoom = arg.Zoom;
                    }
                }
            }
            return data;
        }

        private object PTZCenterCommandHandler(Message message, FQID dest, FQID source)
        {
            ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
            if (container != null)
            {
                ICamera camera = container.Cameras[dest.ObjectId];
                if (camera != null)
                {
                    // Data is cast without a type check, so it must be a PTZCenterCommandData. The
                    // centre point and zoom are interpreted in a RefWidth by RefHeight reference
                    // frame.
                    PTZCenterCommandData data = (PTZCenterCommandData)message.Data;
                    camera.PtzCenter(data.RefWidth, data.RefHeight, data.CenterX, data.CenterY, data.Zoom);
                }
            }

            return null;
        }

        private object PTZAUXCommandHandler(Message message, FQID dest, FQID source)
        {
            // The "is" test makes a missing or wrong payload a no-op. The On flag selects PtzAuxOn
            // or PtzAuxOff for the given aux number.
            if (message.Data is PTZAUXCommandData)
            {
                PTZAUXCommandData data = (PTZAUXCommandData)message.Data;
                int auxNumber = data.AuxNumber;

                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                if (container != null)
                {
                    ICamera camera = container.Cameras[dest.ObjectId];
                    if (camera != null)
                    {
                        if (data.On)
                            camera.PtzAuxOn(auxNumber);
                        else
                            camera.PtzAuxOff(auxNumber);
                    }
                }
            }
            return null;
        }

        private object PTZLensCommandHandler(Message message, FQID dest, FQID source)
        {
            // The lens command arrives as a plain string, and it must match one of the case labels
            // below exactly, including case. Non-string data and unknown strings do nothing.
            String command = message.Data as String;
            if (command != null)
            {
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                if (container != null)
                {
                    ICamera camera = container.Cameras[dest.ObjectId];
                    if (camera != null)
                    {
                        // Lens commands go straight to the camera's recorder, keyed by camera
                        // guid, instead of through ICamera. Brightness, gain, iris and shutter
                        // send a single relative step with movement -1, 0 or 1 at speed 1. Focus
                        // uses CameraPtzMoveStart, a continuous move that lasts until FocusStop
                        // sends movement 0 at speed 0.
                        IRecorder recorder = camera.Recorder;
                        PTZArgs arguments = new PTZArgs();

                        Guid cameraGuid = dest.ObjectId;
                        switch (command)
                        {
                            case "BrightnessDown":
                                arguments.SetMovement("brightness", -1);
                                arguments.SetSpeed("brightness", 1);
                                recorder.CameraPtzMoveRelative(dest.ObjectId, arguments);
                                break;
                            case "BrightnessReset":
                                arguments.SetMovement("brightness", 0);
                                arguments.SetSpeed("brightness", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "BrightnessUp":
                                arguments.SetMovement("brightness", 1);
                                arguments.SetSpeed("brightness", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            // FocusAuto sends zero movement and zero speed with the focus auto
                            // flag set.
                            case "FocusAuto":
                                arguments.SetMovement("focus", 0);
                                arguments.SetSpeed("focus", 0);
                                arguments.SetAuto("focus", true);
                                recorder.CameraPtzMoveStart(cameraGuid, arguments);
                                break;
                            // FocusDown and FocusDownStart send identical arguments (movement +1).
                            // FocusUp and FocusUpStart both send movement -1.
                            case "FocusDown":
                                arguments.SetMovement("focus", 1);
                                arguments.SetSpeed("focus", 1);
                                recorder.CameraPtzMoveStart(cameraGuid, arguments);
                                break;
                            case "FocusDownStart":
                                arguments.SetMovement("focus", 1);
                                arguments.SetSpeed("focus", 1);
                                recorder.CameraPtzMoveStart(cameraGuid, arguments);
                                break;
                            case "FocusStop":
                                arguments.SetMovement("focus", 0);
                                arguments.SetSpeed("focus", 0);
                                recorder.CameraPtzMoveStart(cameraGuid, arguments);
                                break;
                            case "FocusUp":
                                arguments.SetMovement("focus", -1);
                                arguments.SetSpeed("focus", 1);
                                recorder.CameraPtzMoveStart(cameraGuid, arguments);
                                break;
                            case "FocusUpStart":
                                arguments.SetMovement("focus", -1);
                                arguments.SetSpeed("focus", 1);
                                recorder.CameraPtzMoveStart(cameraGuid, arguments);
                                break;
                            case "GainDown":
                                arguments.SetMovement("gain", -1);
                                arguments.SetSpeed("gain", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "GainReset":
                                arguments.SetMovement("gain", 0);
                                arguments.SetSpeed("gain", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "GainUp":
                                arguments.SetMovement("gain", 1);
                                arguments.SetSpeed("gain", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "IrisDown":
                                arguments.SetMovement("iris", -1);
                                arguments.SetSpeed("iris", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "IrisReset":
                                arguments.SetMovement("iris", 0);
                                arguments.SetSpeed("iris", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "IrisUp":
                                arguments.SetMovement("iris", 1);
                                arguments.SetSpeed("iris", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "ShutterDown":
                                arguments.SetMovement("shutter", -1);
                                arguments.SetSpeed("shutter", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "ShutterReset":
                                arguments.SetMovement("shutter", 0);
                                arguments.SetSpeed("shutter", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                            case "ShutterUp":
                                arguments.SetMovement("shutter", 1);
                                arguments.SetSpeed("shutter", 1);
                                recorder.CameraPtzMoveRelative(cameraGuid, arguments);
                                break;
                        }
                    }
                }
            }

            return null;
        }

        private object BaseEventHandler(Message message, FQID dest, FQID source)
        {
            try
            {
                // Any Data that is not a BaseEvent is silently ignored. The target server defaults
                // to the master site and is replaced by the server of the event source's FQID when
                // the header, source and FQID are all present.
                BaseEvent evt = message.Data as BaseEvent;
                if (evt != null)
                {
                    ServerId serverId = EnvironmentManager.Instance.MasterSite.ServerId;
                    if (evt.EventHeader != null && evt.EventHeader.Source != null && evt.EventHeader.Source.FQID != null)
                        serverId = evt.EventHeader.Source.FQID.ServerId;
                    IAlarmClient client = _alarmClientManager.GetAlarmClient(serverId);

                    if (client == null)
                        throw new Exception("EventServer end point not found");

                    // convert EventData to use Snapshots instead of SnapshotImages
                    // before sending event
                    MoveImageToSnapshot(evt);

                    client.AddEvent(evt);
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("BaseEventHandler", e);
            }
            return null;
        }


        private object BaseAlarmHandler(Message message, FQID dest, FQID source)
        {
            try
            {
                // Data may be an Alarm, sent as it is, or a BaseEvent, converted by ConvertEvent
                // with a fresh ID. The server comes from whichever of the two has a source FQID,
                // and the master site is the fallback.
                ServerId serverId = EnvironmentManager.Instance.MasterSite.ServerId;

                Alarm al = message.Data as Alarm;
                BaseEvent be;
                if (al != null && al.EventHeader != null && al.EventHeader.Source != null && al.EventHeader.Source.FQID != null)
                    serverId = al.EventHeader.Source.FQID.ServerId;
                else
                {
                    be = message.Data as BaseEvent;
                    if (be != null && be.EventHeader != null && be.EventHeader.Source != null && be.EventHeader.Source.FQID != null)
                        serverId = be.EventHeader.Source.FQID.ServerId;
                }
                IAlarmClient client = _alarmClientManager.GetAlarmClient(serverId);

                if (client == null)
                    throw new Exception("EventServer end point not found");

                if (al != null)
                    client.Add(al);
                else if (message.Data is BaseEvent)
                    client.Add(ConvertEvent(message.Data as BaseEvent, true));
                else
                {
                    EnvironmentManager.Instance.Log(false, "EventCommand handling", "Unknown class in the Data field", message);
                    throw new Exception("Message.Data field not a known class");
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("BaseEventHandler", e);
            }
            return null;
        }

        /// <summary>
        /// Builds an Alarm from an event's header, and baseData.EventHeader must be non-null. With
        /// newID true the alarm gets a new Guid, otherwise it reuses the event's ID. EventData adds
        /// its sequence times and JPEG-encoded snapshots. AnalyticsEvent adds its analytics fields.
        /// Every alarm starts in state 1 with an empty AssignedTo.
        /// </summary>
        private static Alarm ConvertEvent(BaseEvent baseData, bool newID)
        {
            Alarm alarm = new Alarm();
            alarm.EventHeader = new EventHeader();
            alarm.EventHeader.Message = baseData.EventHeader.Message;
            alarm.EventHeader.Priority = baseData.EventHeader.Priority;
            alarm.EventHeader.Type = baseData.EventHeader.Type;
            alarm.EventHeader.Name = baseData.EventHeader.Name;
            alarm.EventHeader.Class = baseData.EventHeader.Class;
            alarm.EventHeader.Timestamp = baseData.EventHeader.Timestamp;
            if (newID)
                alarm.EventHeader.ID = Guid.NewGuid();
            else
                alarm.EventHeader.ID = baseData.EventHeader.ID;
            alarm.EventHeader.CustomTag = baseData.EventHeader.CustomTag;
            // The source is copied into a new EventSource with the same FQID and Name. Each
            // snapshot built below is tagged with that FQID.
            if (baseData.EventHeader.Source != null)
                alarm.EventHeader.Source = new EventSource { FQID = baseData.EventHeader.Source.FQID, Name = baseData.EventHeader.Source.Name };

            if (baseData is EventData)
            {
                EventData eventData = baseData as EventData;
                if (eventData.EventSequence != null)
                {
                    alarm.StartTime = eventData.EventSequence.StartDateTime;
                    alarm.EndTime = eventData.EventSequence.EndDateTime;
                    if (eventData.EventSequence.SnapshotImages != null)
                    {
                        alarm.SnapshotList = new SnapshotList();
                        // Each image becomes one Snapshot: the width and height are cast to uint,
                        // the JPEG bytes come from ImageToBytes, SizeInBytes is the byte length,
                        // the path is empty and TimeOffset is 0.
                        foreach (System.Drawing.Image image in eventData.EventSequence.SnapshotImages)
                        {
                            Snapshot snapshot = new Snapshot();
                            if (alarm.EventHeader.Source != null)
                                snapshot.FQID = alarm.EventHeader.Source.FQID;
                            snapshot.HasOverlay = false;
                            snapshot.Height = (uint)image.Height;
                            snapshot.Width = (uint)image.Width;
                            snapshot.Image = ImageToBytes(image);
                            snapshot.Path = "";
                            snapshot.SizeInBytes = (uint)snapshot.Image.Length;
                            snapshot.TimeOffset = 0;
                            alarm.SnapshotList.Add(snapshot);
                        }
                    }
                }
            }
            else if (baseData is AnalyticsEvent)
            {
                // copy from AnalyticsEvent
                AnalyticsEvent analyticsData = baseData as AnalyticsEvent;

                alarm.Count = analyticsData.Count;
                alarm.Description = analyticsData.Description;
                alarm.EndTime = analyticsData.EndTime;
                alarm.Location = analyticsData.Location;
                // These lists and the snapshot list are assigned from the analytics event rather
                // than rebuilt, so the alarm shares them with the source event.
                alarm.ObjectList = analyticsData.ObjectList;
                alarm.ReferenceList = analyticsData.ReferenceList;
                alarm.RuleList = analyticsData.RuleList;
                alarm.SnapshotList = analyticsData.SnapshotList;
                alarm.StartTime = analyticsData.StartTime;
                alarm.Vendor = analyticsData.Vendor;
            }
            alarm.State = 1;  // setting Alarm state to new
            alarm.AssignedTo = "";
            return alarm;
        }

        /// <summary>
        /// Encodes an image as JPEG through a memory stream and returns the bytes. A null image
        /// yields null instead of an empty array.
        /// </summary>
        private static byte[] ImageToBytes(System.Drawing.Image image)
        {
            if (image == null)
                return null;
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);

            stream.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] data = stream.ToArray();
            stream.Close();

            return data;
        }

        /// <summary>
        /// Forwards a raw CGI string to the camera driver through its recorder. Example: Data
        /// "param.cgi?x=1" is sent as "CGI:GET:param.cgi?x=1". The command targets c.Guid, the
        /// resolved camera's own guid.
        /// </summary>
        private object CameraCommandGetCommandHandler(Message message, FQID destination, FQID source)
        {
            if (message.Data is String)
            {
                if (destination != null)
                {
                    string cgi = (string)message.Data;
                    ISystemInfo container = ((SDKConfiguration)destination.ServerId.UserContext.Configuration).FindSystemInfo(destination.ServerId, true);
                    if (container != null)
                    {
                        ICamera c = container.Cameras[destination.ObjectId];
                        if (c != null)
                        {
                            IRecorder rec = c.Recorder;
                            rec.CameraDriverCommand(c.Guid, "CGI:GET:" + cgi);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same as the GET handler, except it uses the "CGI:POST:" prefix. Non-string data or a
        /// null destination does nothing.
        /// </summary>
        private object CameraCommandPostCommandHandler(Message message, FQID destination, FQID source)
        {
            if (message.Data is String)
            {
                if (destination != null)
                {
                    string cgi = (string)message.Data;
                    ISystemInfo container = ((SDKConfiguration)destination.ServerId.UserContext.Configuration).FindSystemInfo(destination.ServerId, true);
                    if (container != null)
                    {
                        ICamera c = container.Cameras[destination.ObjectId];
                        if (c != null)
                        {
                            IRecorder rec = c.Recorder;
                            rec.CameraDriverCommand(c.Guid, "CGI:POST:" + cgi);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null at once. The driver's answer arrives later as a separate
        /// "Control.DriverResponse" message, carrying the request's SyncObject so the sender can
        /// match the reply to its request.
        /// </summary>
        private object DriverCommandHandler(Message message, FQID destination, FQID sender)
        {
            if (message.Data is DriverCommandData && destination != null)
            {
                DriverCommandData dcd = message.Data as DriverCommandData;
                ISystemInfo container = ((SDKConfiguration)destination.ServerId.UserContext.Configuration).FindSystemInfo(destination.ServerId, true);
                if (container != null)
                {
                    ICamera c = container.Cameras[destination.ObjectId];
                    if (c != null)
                    {
                        IRecorder rec = c.Recorder;
                        rec.AsyncCameraDriverCommandWithResponse(c.Guid, dcd.Command, dcd.Parameter, (string response, object callBackData) =>
                            {
                                DriverCommandData cd = callBackData as DriverCommandData;
                                if (cd != null)
                                {
                                    // A response counts as successful when it is non-null and does
                                    // not start with "ERROR". Example: "ERROR: timeout" gives
                                    // Success false, an empty Response and ErrorText "ERROR:
                                    // timeout". A null response gives Success false with a null
                                    // ErrorText.
                                    bool success = (response != null && !response.StartsWith("ERROR"));
                                    EnvironmentManager.Instance.PostMessage(new Message("Control.DriverResponse", new DriverResponseData { Response = success ? response : string.Empty, SyncObject = cd.SyncObject, Success = success, ErrorText = success ? string.Empty : response }));
                                }
                            }, 
                            dcd);
                    }
                }
            }
            return null;
        }

        private object PTZMoveCommandHandler(Message message, FQID dest, FQID source)
        {
            if (message.Data != null)
            {
                // Data is cast straight to string, so a non-string payload throws. "Home" is
                // handled first through PtzMoveHome. Every other string goes through the switch to
                // PtzMoveRelative.
                string PtzMoveOperation = (string)message.Data;
                ISystemInfo container = ((SDKConfiguration)dest.ServerId.UserContext.Configuration).FindSystemInfo(dest.ServerId, true);
                if (container != null)
                {
                    ICamera camera = container.Cameras[dest.ObjectId];
                    if (camera != null)
                    {
                        if (PtzMoveOperation == "Home")
                        {
                            camera.PtzMoveHome();
                        }
                        else
                        {
                            // Starting from Home means any string that matches no case label is
                            // sent to PtzMoveRelative as the Home operation.
                            PtzMoveRelativeTypes operation = PtzMoveRelativeTypes.Home;
                            switch (PtzMoveOperation)
                            {
                                case "Down":
                                    operation = PtzMoveRelativeTypes.Down;
                                    break;
                                case "DownLeft":
                                    operation = PtzMoveRelativeTypes.DownLeft;
                                    break;
                                case "DownRight":
                                    operation = PtzMoveRelativeTypes.DownRight;
                                    break;
                                case "Home":
                                    operation = PtzMoveRelativeTypes.Home;
                                    break;
                                case "Left":
                                    operation = PtzMoveRelativeTypes.Left;
                                    break;
                                case "Right":
                                    operation = PtzMoveRelativeTypes.Right;
                                    break;
                                case "Up":
                                    operation = PtzMoveRelativeTypes.Up;
                                    break;
                                case "UpLeft":
                                    operation = PtzMoveRelativeTypes.UpLeft;
                                    break;
                                case "UpRight":
                                    operation = PtzMoveRelativeTypes.UpRight;
                                    break;
                                case "ZoomIn":
                                    operation = PtzMoveRelativeTypes.ZoomIn;
                                    break;
                                case "ZoomOut":
                                    operation = PtzMoveRelativeTypes.ZoomOut;
                                    break;
                            }
                            camera.PtzMoveRelative(operation);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a targetDevices XML fragment holding a deviceIds list and a deviceGroupIds list.
        /// Device ids are upper-cased Guid strings, while group ids keep Guid.ToString's default
        /// lowercase form. A null or empty array produces an empty list element. Any failure is
        /// reported and returns an empty string.
        /// </summary>
        private string BuildEventMetaData(FQID[] cameraFQID, FQID[] groupFQID)
        {
            try
            {
                // Build metadata xml block
                MemoryStream stream = new MemoryStream();
                XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
                writer.WriteStartDocument(true);
                // root no used, but needed in order to get valid XML from function
                writer.WriteStartElement("rootUnused");
                writer.WriteStartElement("targetDevices");

                writer.WriteStartElement("deviceIds");
                if (cameraFQID != null && cameraFQID.Length > 0)
                {
                    foreach (VideoOS.Platform.FQID f in cameraFQID)
                        writer.WriteElementString("deviceId", f.ObjectId.ToString().ToUpper());
                }
                writer.WriteEndElement();

                writer.WriteStartElement("deviceGroupIds");
                if (groupFQID != null && groupFQID.Length > 0)
                {
                    foreach (VideoOS.Platform.FQID f in groupFQID)
                        writer.WriteElementString("deviceGroupId", f.ObjectId.ToString());
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                // The writer leaves the stream positioned at its end, so it must be rewound before
                // Load can read the written markup.
                stream.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                return doc.DocumentElement.InnerXml;
            }
            catch (System.Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("BuildEventMetadata", ex);
                return "";
            }
        }

        // convert from Image to base event data from  SnapshotImages to Snapshots using 
        // JPEG instead of bitmap
        private void MoveImageToSnapshot(BaseEvent baseEvent)
        {
            // Appends a JPEG for every SnapshotImages entry to any existing SnapshotJPEGs, then
            // replaces SnapshotImages with an empty array. Example: 2 existing JPEGs and 3 images
            // leave 5 JPEGs and no images. A second call adds nothing.
            EventData eventData = baseEvent as EventData;

            if (eventData != null && eventData.EventSequence != null && eventData.EventSequence.SnapshotImages != null)
            {
                List<byte[]> jpegList = new List<byte[]>(eventData.EventSequence.SnapshotJPEGs ?? new byte[0][]);

                foreach (Image image in eventData.EventSequence.SnapshotImages)
                    jpegList.Add(ImageToBytes(image));

                eventData.EventSequence.SnapshotJPEGs = jpegList.ToArray();
                eventData.EventSequence.SnapshotImages = new Image[] { };
            }
        }

        /// <summary>
        /// Resolves a destination to its camera through the destination's server configuration. It
        /// returns null when no system info is found, and a null destination throws.
        /// </summary>
        private ICamera GetCamera(FQID destination)
        {
            ISystemInfo container = ((SDKConfiguration)destination.ServerId.UserContext.Configuration).FindSystemInfo(destination.ServerId, true);
            if (container != null)
                return container.Cameras[destination.ObjectId];
            return null;
        }
    }
}
