using System;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// All messages contains a id, which must be filled out by the sender.
    /// The message id usually contain a group which the message is part of, and a
    /// name which is the id of the message.
    /// See <see cref="MessageCommunication">MessageCommunication</see> for detailed information how to
    /// send and receive messages.
    /// </summary>
    /// <example>
    /// If the message does not containt any direct filled out data, the example
    /// of sending below shows, how a message is sent.
    /// <code>MessageCommunicationManager.Put(MessageId.System.ApplicationExitIndication);</code>
    /// 
    /// The receiving end must do the following to receive the message (it could also be
    /// a server which receive the message).
    /// <code>MessageCommunicationManager.Register(
    ///   MessageId.System.ApplicationExitIndication, DoApplicationExitIndication);
    /// static object DoApplicationExitIndication(Message message, FQID destination) 
    /// { 
    ///   //My action with this message, terminate program or something
    ///   return null; 
    /// }
    /// </code>
    /// </example>
    public class MessageId
    {
        /// <summary>
        /// Message targeted to plugins
        /// </summary>
        public class System
        {
            /// <summary>
            /// System application has logged on.
            /// The logon occur only if the credentials where accepted
            /// </summary>
            public static string ApplicationLoggedOnIndication = "System.ApplicationLoggedOnIndication";

            /// <summary>
            /// System application has logged off
            /// </summary>
            public static string ApplicationLoggedOffIndication = "System.ApplicationLoggedOffIndication";

            /// <summary>
            /// The application is closing down.
            /// </summary>
            public static string ApplicationExitIndication = "System.ApplicationExitIndication";

            /// <summary>
            /// The Mode has changed. See <see cref="ModeChangedIndicationData">ModeChangedIndicationData</see> for parameters to indication
            /// </summary>
            public static string ModeChangedIndication = "System.ModeChangedIndication";

            /// <summary>
            /// Change Mode from outside. See <see cref="ModeChangedIndicationData">ModeChangedIndicationData</see> for parameters to indication.
            /// Only root nodes of kind ModeCommand will work with this command
            /// </summary>
            public static string ModeChangeCommand = "System.ModeChangeCommand";

            /// <summary>
            /// System configuration has changed, usually done by the configuration API
            /// </summary>
            public static string SystemConfigurationChangedIndication = "System.SystemConfigurationChangedIndication";

            /// <summary>
            /// An external change to the plug-in local configuration has been applied
            /// </summary>
            public static string LocalConfigurationChangedIndication = "System.LocalConfigurationChangedIndication";

            /// <summary>
            /// LogonToken has been changed.
            /// </summary>
            public static string LoginTokenChangedIndication = "System.LoginTokenChangedIndication";

            /// <summary>
            /// Update treeview/workspace with new names because a change in the system configuration.
            /// </summary>
            public static string ApplicationRefreshTreeViewCommand = "System.ApplicationRefreshTreeViewCommand";

            /// <summary>
            /// The License Related information (Licensed SLC, Used SLC, License Status)
            /// has changed with one of the callbacks.
            /// <seealso cref="LicenseInformation.LicenseStateCallback">LicenseInformation.LicenseStateCallback</seealso>
            /// <seealso cref="LicenseInformation.UseLicenseCallback">LicenseInformation.UseLicenseCallback</seealso>
            /// <seealso cref="LicenseInformation.LicenseUsedByAnotherPluginCallback">LicenseInformation.LicenseUsedByAnotherPluginCallback</seealso>
            /// </summary>
            public static string LicenseChangedIndication = "System.LicenseChangedIndication";

            /// <summary>
            /// The License Utility needs some update/action to happen 
            /// because some other software is having a License Decreasing Event.
            /// For more details please check License Decreasing Indication Information.
            /// <seealso cref="LicenseInformation.ObjectsUpdateCallback">LicenseInformation.LicenseStateCallback</seealso>
            /// </summary>
            public static string LicenseAutomaticUpdateRequest = "System.LicenseAutomaticUpdateRequest";

            /// <summary>
            /// Information about removable and video masks lifted indication
            /// </summary>
            public static string RemovableMasksLiftedChangedIndication = "System.RemovableMasksLiftedChangedIndication";
        }

        /// <summary>
        /// Messages targeted to the smart client
        /// </summary>
        public class SmartClient
        {
            /// <summary>
            /// Indicates that a camera has been selected.
            /// Data contains a FQID indication the selected camera. <see cref="SelectedCameraChangedIndicationData">SelectedCameraChangedIndicationData</see>
            /// </summary>
            public const string SelectedCameraChangedIndication = "SmartClient.SelectedCameraChangedIndication";

            /// <summary>
            /// Request to get the selected camera
            /// A response handler must be registered in response to return a FQID. <see cref="GetSelectedCameraResponseData">GetSelectedCameraResponseData</see>
            /// </summary>
            public const string GetSelectedCameraRequest = "SmartClient.GetSelectedCameraRequest";

            /// <summary>
            /// Plugin can send command to playback one or all devices in workspace.
            /// Data contains these parameters - <see cref="PlaybackCommandData">PlaybackCommandData</see>.
            /// Note, can not add items to a message (empty url means all).
            /// </summary>
            public const string PlaybackCommand = "SmartClient.PlaybackCommand";

            /// <summary>
            /// Playback is in skip delete mode
            /// </summary>
            public const string PlaybackSkipModeCommand = "SmartClient.PlaybackSkipModeCommand";

            /// <summary>
            /// Plugin can send command to Timeline.
            /// </summary>
            public const string RefreshTimelineRequest = "SmartClient.RefreshTimelineRequest";

            /// <summary>
            /// Plugin can send request to get current Playback time - <see cref="PlaybackTimeInformationData">PlaybackTimeInformation</see>.
            /// A response handler must be registered in response to return FQID. FQID in the Message points to the CameraDevice.
            /// </summary>
            public const string GetCurrentPlaybackTimeRequest = "SmartClient.GetCurrentPlaybackTimeRequest";

            /// <summary>
            /// User has initiated a Playback Command either via a button or via a hotkey.                    
            /// <seealso cref="PlaybackPlayModeData">PlaybackPlayModeData</seealso>.                    
            /// <seealso cref="MessageId.SmartClient.PlaybackCommand">MessageId.SmartClient.PlaybackCommand</seealso>
            /// Notes:
            /// - It is up to each camera device to act upon the command.
            /// - If a playback command is send for other reasons than direct user interaction, PlaybackIndication should NOT be used.
            ///   State updates should be internal, or by use of notification API.
            /// </summary>
            public const string PlaybackIndication = "SmartClient.PlaybackIndication";

            /// <summary>
            /// Playback time indication. Sent every time time changes in playback.
            /// </summary>
            public const string PlaybackCurrentTimeIndication = "SmartClient.PlaybackCurrentTimeIndication";

            /// <summary>
            /// Response message to retrieve information about Playback time.
            /// </summary>
            public const string PlaybackTimeInformation = "SmartClient.PlaybackDeviceInformation";

            /// <summary>
            /// Plugin can send command to clear indicators in workspace.
            /// Data contains these parameters - <see cref="ClearIndicatorCommandData">ClearIndicatorCommandData</see>.
            /// </summary>
            public const string ClearIndicatorCommand = "SmartClient.ClearIndicatorCommand";

            /// <summary>
            /// Plugin can send command to smart client application.
            /// Data contains these parameters <see cref="ApplicationControlCommandData">ApplicationControlCommandData</see>.
            /// </summary>
            public const string ApplicationControlCommand = "SmartClient.ApplicationControlCommand";

            /// <summary>
            /// Plugin can send command to change smart client mode.
            /// Data contains mode - mode start id. 
            /// </summary>
            public const string ChangeModeCommand = "SmartClient.ChangeModeCommand";

            /// <summary>
            /// Plugin can send command to show some workspace.
            /// Data contains workspace name.
            /// </summary>
            public const string ShowWorkSpaceCommand = "SmartClient.ShowWorkSpaceCommand";

            /// <summary>
            /// Plugin can send a command to change state of some workspace(s):
            /// Data contains workspace name and state.
            /// If name is empty all workspaces will be changed.
            /// </summary>
            public const string ChangeWorkSpaceStateCommand = "SmartClient.ChangeWorkSpaceStateCommand";

            /// <summary>
            /// Plugin can send command to change a smart client theme.
            /// The data object is a <see cref="ThemeData">ThemeData</see> containing the name of the new theme.
            /// </summary>
            public const string ChangeThemeCommand = "SmartClient.ChangeThemeCommand";

            /// <summary>
            /// Plugin can send a command to perform some action on a view item.
            /// Command data must be a <see cref="ViewItemControlCommandData">ViewItemControlCommandData</see>
            /// </summary>
            public const string ViewItemControlCommand = "SmartClient.ViewItemControlCommand";

            /// <summary>
            /// Plugin can send a command to perform some action on a multiple Video Viewer window.
            /// Command data must be a <see cref="MultiWindowCommand"/>
            /// </summary>
            public const string MultiWindowCommand = "SmartClient.MultiWindowCommand";

            /// <summary>
            /// ViewGroup containing the FQID changed.
            /// </summary>
            public const string ViewGroupModifiedIndication = "SmartClient.ViewGroupModifiedIndication";

            /// <summary>
            /// Selected View Changed indication
            /// </summary>
            public const string SelectedViewChangedIndication = "SmartClient.SelectedViewChangedIndication";

            /// <summary>
            /// Event signaling that all view groups layouts has been loaded.
            /// </summary>
            public const string ViewGroupsLoadedIndication = "SmartClient.ViewGroupsLoadedIndication";

            /// <summary>
            /// SmartClient window state changed (minimized, maximized, normal, closed)
            /// </summary>
            public const string WindowStateChangedIndication = "SmartClient.WindowStateChangedIndication";

            /// <summary>
            /// Set a camera in the selected view (current view)
            /// </summary>
            public const string SetCameraInViewCommand = "SmartClient.SetCameraInViewCommand";

            /// <summary>
            /// Command for a SmartClientMessage
            /// </summary>
            public const string SmartClientMessageCommand = "SmartClient.SmartClientMessageCommand";

            /// <summary>
            /// Callback indication for a button click in a SmartClientMessage
            /// </summary>
            public const string SmartClientMessageButtonClickedIndication = "SmartClient.SmartClientMessageButtonClickedIndication";

            /// <summary>
            /// Indication that a SmartClientMessage has been removed
            /// </summary>
            public const string SmartClientMessageRemovedIndication = "SmartClient.SmartClientMessageRemovedIndication";


            /// <summary>
            /// Indication that the broadcasting this indication has changed the time zone settings for
            /// its timeline. Positive values indicate east of UTC and negative values west of UTC. The
            /// data is of type Double. String indicates the unit of measurement and should preferably
            /// be only hours or minutes, but other values should also be possible to specify in the future.
            /// Units: "H" for hours, "M" for minutes. "H30M" is also OK and means 30.5 hours East of UTC.
            /// </summary>
            public const string SmartClientTimeZoneChangedIndication = "SmartClient.SmartClientTimeZoneChangedIndication";

            /// <summary>
            /// Message to selected view and selected view item
            /// </summary>
            public const string SetSelectedViewItemCommand = "SmartClient.SetSelectedViewItemCommand";

            /// <summary>
            /// This message is sent when the selected view item is changed
            /// </summary>
            public const string SelectedViewItemChangedIndication = "SmartClient.SelectedViewItemChangedIndication";

            /// <summary>
            /// Command for turning on/off talk to speaker
            /// </summary>
            public const string TalkToSpeakerCommand = "SmartClient.TalkToSpeakerCommand";

            /// <summary>
            /// Command for selecting the current speaker item
            /// </summary>
            public const string SelectSpeakerCommand = "SmartClient.SelectSpeakerCommand";

            /// <summary>
            /// Command for selecting the current microphone
            /// </summary>
            public const string SelectMicrophoneCommand = "SmartClient.SelectMicrophoneCommand";

            /// <summary>
            /// Plugin can send a command to the Manager to reload the configuration.
            /// </summary>
            public const string ReloadConfigurationCommand = "SmartClient.ReloadConfigurationCommand";

            /// <summary>
            /// Plugin can send a command to the Manager to show the given list of cameras in the floating
            /// window. The current view in the Smartclient will not be changed.
            /// To close the floating window again use the MultiWindowCommand.CloseAllWindows command.
            /// </summary>
            public const string ShowCamerasInFloatingWindowCommand = "SmartClient.ShowCamerasInFloatingWindowCommand";

            /// <summary>
            /// Indication to signal that some plugins have completed thier loading and the workspace
            /// is ready for plugin consumption.
            /// </summary>
            public const string WorkSpaceReadyIndication = "SmartClient.WorkSpaceReadyIndication";

            /// <summary>
            /// Request Message to get the currently selected timeline section.
            /// The Timeline control will respond with a GetTimeLineSelectedIntervalResponse message containing
            /// the begin and end date and time for the selected interval of the timeline. Note: The message has 
            /// to sent in response to a  SelectedViewItemChangedIndication message and registered message 
            /// response's data or url has to hold etiher the specific camera or the empty url.
            /// </summary>
            public const string GetTimelineSelectedIntervalRequest = "SmartClient.GetTimelineSelectedIntervalRequest";

            /// <summary>
            /// Indication message that a PTZ command has occurred.  The data contains a PtzCommandOccurredIndicationData
            /// object that holds the PTZ command.  The destination must be the camera that the PTZ command occurred on.
            /// </summary>
            public const string PtzCommandOccurredIndication = "SmartClient.PtzCommandOccurredIndication";

            /// <summary>
            /// Command for setting the position of the Map (zoom, center)
            /// </summary>
            public const string SmartMapGoToPositionCommand = "SmartClient.SmartMapGoToPositionCommand";

            /// <summary>
            /// Command for setting the area covered by the Map (upper left, lower right)
            /// </summary>
            public const string SmartMapGoToAreaCommand = "SmartClient.SmartMapGoToAreaCommand";

            /// <summary>
            /// Command for navigating to the specified Location
            /// </summary>
            public const string SmartMapGoToLocationCommand = "SmartClient.SmartMapGoToLocationCommand";

            /// <summary>
            /// Command for selecting the specified Item
            /// </summary>
            public const string SmartMapSelectItemCommand = "SmartClient.SmartMapSelectItemCommand";

            /// <summary>
            /// Request to retrieve the position for a Map<see cref="SmartMapGetPositionRequestData"/>
            /// </summary>
            public const string SmartMapGetPositionRequest = "SmartClient.SmartMapGetPositionRequest";

            /// <summary>
            /// Indication that Map position changed <see cref="SmartMapPositionData"/>
            /// </summary>
            public const string SmartMapPositionChangedIndication = "SmartClient.SmartMapPositionChangedIndication";
            
            /// <summary>
            /// Request to get the currently active workspace.
            /// Response: <see cref="FQIDResponseData"/>
            /// </summary>
            public const string GetCurrentWorkspaceRequest = "SmartClient.GetCurrentWorkspaceRequest";
            
            /// <summary>
            /// Indication that a Workspace has been shown
            /// </summary>
            public static string ShownWorkSpaceChangedIndication = "SmartClient.ShownWorkSpaceChangedIndication";

            /// <summary>
            /// Indication that the WorkSpaceState state has Changed
            /// </summary>
            public static string WorkSpaceStateChangedIndication = "SmartClient.WorkSpaceStateChangedIndication";

            /// <summary>
            /// Indication that the Theme has changed.
            /// </summary>
            public static string ThemeChangedIndication = "SmartClient.ThemeChangedIndication";
        }

        /// <summary>
        /// Messages targeted to the server
        /// </summary>
        public class Server
        {
            /// <summary>
            /// Command to send an event. If sent via message
            /// with response, the response data contains whether it succeed. See <see cref="EventMessageData">EventMessageData</see>
            /// </summary>
            public const string NewEventCommand = "Server.NewEventCommand";
            /// <summary>
            /// Command to send multiple events in one message, for performance reasons. One or more events can be sent in one go.
            /// If sent via message with response, the response data contains whether it suceeded. <see cref="EventMessageData">EventMessageData</see>
            /// </summary>
            public const string NewEventsCommand = "Server.NewEventsCommand";
            /// <summary>
            /// Command to send a new alarm. If sent via message
            /// with response, the response data contains whether it successfully send the message.
            /// <see cref="NewAlarmData"/>
            /// </summary>
            public const string NewAlarmCommand = "Server.NewAlarmCommand";


            /// <summary>
            /// Event contains information on an incoming event or alert. See <see cref="EventMessageData">EventMessageData</see>
            /// </summary>
            [Obsolete("Do not use this method. Use NewAlarmCommand instead", false)]
            public const string NewEventAsAlarmHandlerCommand = "Server.NewEventAsAlarmHandlerCommand";


            /// <summary>
            /// Event contains information on an incoming alert. See <see cref="EventMessageData">EventMessageData</see>
            /// </summary>
            [Obsolete("Do not use this method. Use NewEventCommand instead", false)]
            public const string NewAlertAsAlarmHandlerCommand = "Server.NewAlertAsAlarmHandlerCommand";

            /// <summary>
            /// Event contains information on an incoming event or alert. See <see cref="EventMessageData">EventMessageData</see>
            /// </summary>
            [Obsolete("Do not use this method. Use NewEventCommand instead", false)]
            public const string NewAlarmAsEventCommand = "Server.NewAlarmAsEventCommand";


            /// <summary>
            /// This is a low level event received from remote Recording Server.
            /// See <see cref="EventMessageData">EventMessageData</see> for parameters in the indication.
            /// </summary>
            [Obsolete("Do not use this method. Use NewEventCommand instead", false)]
            public const string EventCommand = "Server.EventCommand";

            /// <summary>
            /// This is a low level event received from remote Recording Server.
            /// See <see cref="EventMessageData">EventMessageData</see> for parameters in the indication.
            /// </summary>
            public const string NewEventIndication = "Server.NewEventIndication";

            /// <summary>
            /// This is a low level event received from remote Recording Server.
            /// See <see cref="EventMessageData">EventMessageData</see> for parameters in the indication.
            /// </summary>
            public const string NewEventsIndication = "Server.NewEventsIndication";

            /// <summary>
            /// This is a low level Alarm event (Alarm, Alert or MIP Plugin Alarm) received from remote Recording Server.
            /// See <see cref="AlarmMessageData">AlarmMessageData</see> for parameters in the indication.
            /// </summary>
            public const string NewAlarmIndication = "Server.NewAlarmIndication";

            /// <summary>
            /// System configuration has changed, usually done by the configuration API
            /// </summary>
            public const string ConfigurationChangedIndication = "Server.ConfigurationChangedIndication";

            /// <summary>
            /// Indication that the recorder FQID has changed
            /// </summary>
            public const string RecorderFQIDChangedIndication = "Server.RecorderFQIDChangedIndication";

            /// <summary>
            /// Changed Alarm Indication
            /// Sent every time any alarm has changed, and passes the actual alarm data, so that
            /// subscribers don't need to query for chanes themselves.
            /// 
            /// SERVER EXTENSION:
            /// This event must be sent by the server extension where the alarm has changed.
            /// 
            /// Use the VideoOS.Platform.ConfigurationItems.AlarmDefinition.SendChangedAlarmIndication()
            /// method to do this on behalf of the server extension.This automatically handles fields for you.
            /// 
            /// SMART CLIENT:
            /// Subscribe to this indication to know about changes to alarms
            /// 
            /// Receive data are of the type <see cref="ChangedAlarmData">ChangedAlarmData</see>
            /// </summary>
            public const string ChangedAlarmIndication = "Server.ChangedAlarmIndication";


            /// <summary>
            /// Changed Alarm History Indication
            /// Sent when an alarm history item has been stored, and passes the actual alarm history
            /// data so that subscribers don't need to query for the data themselves.
            /// 
            /// SERVER EXTENSION:
            /// This event must be sent by the server extension when an alarm history item is stored.
            /// 
            /// Use the VideoOS.Platform.ConfigurationItems.AlarmDefinition.SendChangedAlarmHistoryIndication()        
            /// method to do this on behalf of the server extension.This automatically handles fields for you.
            /// 
            /// SMART CLIENT:
            /// Subscribe to this indication to know about changes to alarm histories.
            /// 
            /// Receive data are of the type <see cref="ChangedAlarmHistoryData">ChangedAlarmHistoryData</see>
            /// </summary>
            public const string ChangedAlarmHistoryIndication = "Server.ChangedAlarmHistoryIndication";

            /// <summary>
            /// Request for the IP address of the server
            /// </summary>
            public const string GetIPAddressRequest = "Server.GetIPAddresRequest";

            /// <summary>
            /// Response containing the IP address of the server
            /// </summary>
            public const string GetIPAddressResponse = "Server.GetIPAddresResponse";

            /// <summary>
            /// Indication that an alarm has been updated
            /// </summary>
            public const string NewAlarmUpdatedIndication = "Server.NewAlarmUpdatedIndication";

            /// <summary>
            /// Disabled.
            /// </summary>
            public const string DisabledMessage = "Disabled";
            /// <summary>
            /// Enabled.
            /// </summary>
            public const string EnabledMessage = "Enabled";
            /// <summary>
            /// Not Responding. Service connection lost 
            /// </summary>
            public const string NotRespondingMessage = "Not Responding";
            /// <summary>
            /// Responding. Service connection established
            /// </summary>
            public const string RespondingMessage = "Responding";
            /// <summary>
            /// Motion Detected
            /// </summary>
            public const string MotionDetectedMessage = "Motion Detected";
            /// <summary>
            /// Motion End
            /// </summary>
            public const string MotionEndMessage = "Motion End";
            /// <summary>
            /// External Event
            /// </summary>
            public const string ExternalEventMessage = "External Event";
            /// <summary>
            /// Output Activated
            /// </summary>
            public const string OutputActivatedMessage = "Output Activated";
            /// <summary>
            /// Output Deactivated
            /// </summary>
            public const string OutputDeactivatedMessage = "Output Deactivated";
            /// <summary>
            /// Running Out of Disk Space
            /// </summary>
            public const string RunningOutOfDiskSpaceMessage = "Running Out of Disk Space";
            /// <summary>
            /// Archive Failure
            /// </summary>
            public const string ArchiveFailureMessage = "Archive Failure";
            /// <summary>
            /// Archive Move Failure
            /// </summary>
            public const string ArchiveMoveFailureMessage = "Archive Move Failure";
            /// <summary>
            /// Server Not Responding. Recording Server Service connection lost
            /// </summary>
            public const string ServerNotRespondingMessage = "Server Not Responding";
            /// <summary>
            /// Server Responding. Recording Server Service connection established
            /// </summary>
            public const string ServerRespondingMessage = "Server Responding";
            /// <summary>
            /// Database being repaired message
            /// </summary>
            public const string DatabaseBeingRepairedMessage = "Database being repaired";
            /// <summary>
            /// Archive Failure: Disk Unavailable
            /// </summary>
            public const string ArchiveFailureDiskUnavailableMessage = "Archive Failure: Disk Unavailable";
            /// <summary>
            /// Archive Disk Available
            /// </summary>
            public const string ArchiveDiskAvailableMessage = "Archive Disk Available";
            /// <summary>
            /// Settings Changed
            /// </summary>
            public const string SettingsChangedMessage = "Settings Changed";
            /// <summary>
            /// Settings Changed Error
            /// </summary>
            public const string SettingsChangedErrorMessage = "Settings Changed Error";

            /// <summary>
            /// Get map request
            /// Requests the server to return the map file with the specified Guid
            /// </summary>
            public const string GetMapRequest = "Server.GetMapRequest";

            /// <summary>
            /// Get map response
            /// Response data contains the data of the MapDefinition <see cref="MapResponseData">MapResponseData</see>
            /// </summary>
            public const string GetMapResponse = "Server.GetMapResponse";

            /// <summary>
            /// This message contains the Analytics messages of the server.
            /// </summary>
            public const string GetAnalyticsMessagesRequest = "Analytics.GetAnalyticsMessagesRequest";
            /// <summary>
            /// This message is the response to the GetAnalyticsMessagesRequest, and contains an
            /// AnalyticsMessageData array of all analytics messages known to the server. 
            /// </summary>
            public const string GetAnalyticsMessagesResponse = "Analytics.GetAnalyticsMessagesResponse";
        }

        /// <summary>
        /// Messages targeted to the Event Control driver interface
        /// </summary>
        public class Control
        {
            /// <summary>
            /// Control (driver) command to trigger action on a device.
            /// Command must be sent to Control driver (device) or device objects.
            /// Command must be sent as Event to Control driver device
            /// Command should be sent as Event to the device object of category Control or category Metadata(analytics)
            /// 
            /// See <see cref="Driver.TriggerCommand">Driver.TriggerCommand</see> method for detailed description of parameters.
            /// </summary>
            public static string TriggerCommand = "Control.TriggerCommand";

            /// <summary>
            ///  Start Recording command
            /// </summary>
            public static string StartRecordingCommand = "Control.StartRecordingCommand";

            /// <summary>
            ///  Stop Recording command
            /// </summary>
            public static string StopRecordingCommand = "Control.StopRecordingCommand";

            /// <summary>
            /// Control (driver) command to move the camera in the specified pan/tilt/zoom (ptz) direction.  This command
            /// allows you to move the camera using continuous movement.  Command should be given directly to Control driver
            /// PTZMoveCommand data is of type <see cref="PTZMoveCommandData">PTZMoveCommandData</see>.  Response handler should return null.
            /// </summary>
            public const string PTZMoveCommand = "Control.PTZMoveCommand";

            /// <summary>
            /// Control (driver) command to center the ptz camera at a given point.  The ptz camera should move the specified
            /// position to the center of the current view (and auxiliary view, if it exists).  Command should be given directly to
            /// driver device.  Command data is of type <see cref="VideoOS.Platform.Point">Point</see> with the (x,y) coordinates in
            /// a normalized(0..1) coordinate space relative to the source view.  The upper left point is (0,0) and the lower right point
            /// is (1,1).  Response handler should return null.
            /// </summary>
            public const string PTZCenterCommand = "Control.PTZCenterCommand";

            /// <summary>
            /// Control (driver) command to zoom into a PTZ camera view with a given rectangle.  Command should be given directly to
            /// driver device.  Command data is of type <see cref="VideoOS.Platform.Rectangle">Rectangle</see>.  Source Width and Height
            /// should be (1.0, 1.0), and the X and Y offset should be specified with a normalized(0..1) coordinate space relative
            /// to the source view.  In other words, the upper left point is (0,0) and the lower right point is (1,1).  If the
            /// ratio of the longer edge to the shorter edge of the rectangle is different from the source, the rectangle will be stretched
            /// in one direction to maintain the ratio.  Response handler should return null.
            /// </summary>
            public const string PTZRectangleCommand = "Control.PTZRectangleCommand";

            /// <summary>
            /// Control (driver) command to move an AUX attached to a PTZ camera.  Command should be given directly to
            /// driver device.  Currently this command works with PELCOP, PELCOD, and Bosch driver interfaces only.
            /// Response handler should return null.
            /// </summary>
            public const string PTZAUXCommand = "Control.PTZAUXCommand";

            /// <summary>
            /// Control (driver) command to move the PTZ camera to the specified pan/tile/zoom position.  This command allows
            /// you to move the camera to a specific position.  Command should be given directly to driver device.  Command data
            /// is of type <see cref="PTZMoveAbsoluteCommandData">PTZMoveAbsoluteCommandData</see>.  Response handler should return null.
            /// </summary>
            public const string PTZMoveAbsoluteCommand = "Control.PTZMoveAbsoluteCommand";
            
            /// <summary>
            /// Control (driver) command to start a move (pan up/down/left/right, pan and tilt up/down/left/right, zoom in/out).
            /// The command takes a string for the action as command data
            /// </summary>
            public const string PTZMoveStartCommand = "Control.PTZMoveStartCommand";

            /// <summary>
            /// Control (driver) command to stop a move (pan up/down/left/right, pan and tilt up/down/left/right, zoom in/out).
            /// The command takes a string for the action as command data
            /// </summary>
            public const string PTZMoveStopCommand = "Control.PTZMoveStopCommand";

            /// <summary>
            /// Control (driver) command to get PTZ Position. Command should be given directly to driver device.  Command data
            /// is of type <see cref="PTZGetAbsoluteRequestData">PTZGetAbsoluteRequestData</see>.  Response handler should return an object
            /// of type <see cref="PTZGetAbsoluteResponseData">PTZGetAbsoluteResponseData</see>.
            /// </summary>
            public const string PTZGetAbsoluteRequest = "Control.PTZGetAbsoluteRequest";

            /// <summary>
            /// Control (driver) command to control the physical lens capabilities of a PTZ camera. Command should be given directly
            /// to driver device.  Command data is of type <see cref="LensCommandData">LensCommandData</see>.  Response handler
            /// should return null.
            /// </summary>
            public const string LensCommand = "Control.LensCommand";

            /// <summary>
            /// Control (driver) command to activate the output corresponding to the active event. Command should be given directly to driver device.
            /// Command data is a string with active event name.
            /// </summary>
            public const string OutputActivate = "Control.OutputActivate";

            /// <summary>
            /// Control (driver) command to deactivate the output corresponding to the active event. Command should be given directly to driver device.
            /// Command data is a string with active event name.
            /// </summary>
            public const string OutputDeactivate = "Control.OutputDeactivate";

            /// <summary>
            /// Control (driver) indication when recorder error occurr. Indication should be given directly from driver device.
            /// Command data is of type <see cref="RecorderErrorIndicationData">RecorderErrorIndicationData</see>.
            /// </summary>
            public const string RecorderErrorIndication = "Control.RecorderErrorIndication";

            /// <summary>
            /// Set a video wall preset
            /// </summary>
            public const string VideoWallPresetActivateCommand = "Control.VideoWallPresetActivateCommand";

            /// <summary>
            /// Show text on a video wall monitor
            /// </summary>
            public const string VideoWallShowTextCommand = "Control.VideoWallShowTextCommand";

            /// <summary>
            /// Change video wall layout
            /// </summary>
            public const string VideoWallSetLayoutCommand = "Control.VideoWallSetLayoutCommand";

            /// <summary>
            /// Change video wall layout and show a list of cameras
            /// </summary>
            public const string VideoWallSetLayoutAndCamerasCommand = "Control.VideoWallSetLayoutAndCamerasCommand";

            /// <summary>
            /// Show a list of cameras on the current video wall layout.
            /// </summary>
            public const string VideoWallSetCamerasCommand = "Control.VideoWallSetCamerasCommand";

            /// <summary>
            /// Remove a list of cameras from the current video wall layout.
            /// </summary>
            public const string VideoWallRemoveCamerasCommand = "Control.VideoWallRemoveCamerasCommand";

            /// <summary>
            /// Schedule XML for playback
            /// </summary>
            public const string VideoWallApplyXmlCommand = "Control.VideoWallApplyXmlCommand";

            /// <summary>
            /// Message containing a video wall indication
            /// </summary>
            public const string VideoWallIndication = "Control.VideoWallIndication";

            /// <summary>
            /// Direct call to unregistered device driver interface.
            /// Data of type <see cref="DriverCommandData">DriverCommandData</see>
            /// </summary>
            public const string DriverCommand = "Control.DriverCommand";

            /// <summary>
            /// Direct call to unregistered device driver interface.
            /// Response data of type <see cref="DriverResponseData">DriverResponseData</see>
            /// </summary>
            public const string DriverResponse = "Control.DriverResponse";
        }
    }
}
