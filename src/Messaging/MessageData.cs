using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// See <see cref="Driver.DirectCommand">Driver.DirectCommand</see> method.
    /// Used with Message Id: <see cref="MessageId.Control.DriverCommand">MessageId.Control.DriverCommand</see> 
    /// in <see cref="VideoOS.Platform.Messaging.MessageCommunication">MessageCommunication</see>
    /// </summary>
    public class DriverCommandData
    {
        /// <summary>
        /// SyncObject value - as passed by user in DirectCommand
        /// </summary>
        public object SyncObject
        {
            // SyncObject is an arbitrary object carried along with the command. The response type
            // has a property of the same name, so a reply can be matched to the request that
            // caused it.
            get;
            set;
        }

        /// <summary>
        /// Command value
        /// </summary>
        public string Command
        {
            get;
            set;
        }

        /// <summary>
        /// String parameter, value is send as is to driver.
        /// If value is <see cref="VideoOS.Platform.Item">VideoOS.Platform.Item</see>, driver has to do the serialization and
        /// deserialization.
        /// If value is VideoOS.Platform.SDK.Utilities.WorkSpaceState, SDK will do the deserialization. <br />
        /// If Command = "LoadAutoLogon" :<br />
        ///   -  If Parameter = null, the autologon file will be read from registry<br />
        ///   -  If Parameter != null, position of autologon file will be read from the passed string <br />
        /// </summary>
        public string Parameter
        {
            // Null and non-null values of Parameter are distinguished for the "LoadAutoLogon"
            // command. An empty string therefore does not count as null there.
            get;
            set;
        }
    }

    /// <summary>
    /// Response to <see cref="DriverCommandData">DriverCommandData</see>.
    /// </summary>
    public class DriverResponseData
    {
        /// <summary>
        /// SyncObject value - as passed by user in DirectCommand
        /// </summary>
        public object SyncObject
        {
            // This is the same SyncObject value the caller supplied with the command. Comparing it
            // lets a caller pair this response with its request.
            get;
            set;
        }

        /// <summary>
        /// Response value
        /// </summary>
        public string Response
        {
            get;
            set;
        }

        /// <summary>
        /// Whether the command succeeded
        /// </summary>
        public bool Success
        {
            // Success defaults to false. A response created without setting it therefore reads as
            // a failed command.
            get;
            set;
        }

        /// <summary>
        /// Error status text
        /// </summary>
        public string ErrorText
        {
            // ErrorText is separate from Success. A reader should check Success first and read
            // ErrorText only as the explanation of a failure.
            get;
            set;
        }
    }

    /// <summary>
    /// Class defining a command to display text on a video wall display. This is used in
    /// conjunction with MessageId.Control.VideoWallShowTextCommand. 
    /// </summary>    
    public class VideoWallShowTextCommandData
    {
        /// <summary>
        /// The text to display on the video wall
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The position where to show the text. Position is defined as listed below:
        /// <para>
        /// <br/>0 Left/Top
        /// <br/>1 Middle/Top
        /// <br/>2 Right/Top
        /// <br/>3 Left/Middle
        /// <br/>4 Middle/Middle
        /// <br/>5 Right/Middle
        /// <br/>6 Left/Bottom
        /// <br/>7 Middle/Bottom
        /// <br/>8 Right/Bottom
        /// </para> 
        /// </summary>
        public int Position { get; set; }
    }

    /// <summary>
    /// Class defining a command for a video wall setting a video wall layout and showing a list of cameras on
    /// the new layout. This is used in conjunction with MessageId.Control.VideoWallSetLayoutAndCamerasCommand. 
    /// </summary>   
    public class VideoWallSetLayoutAndCamerasCommandData
    {
        /// <summary>
        /// The FQID of the layout to set.
        /// </summary>
        public FQID LayoutFQID { get; set; }

        /// <summary>
        /// A Collection of cameras FQIDS to set on the new layout.
        /// </summary>
        public Collection<FQID> CameraFQIDList { get; set; }

        /// <summary>
        /// The layout position to start adding the cameras
        /// </summary>
        public int Position { get; set; }
    }

    /// <summary>
    /// Class defining a command showing a list of cameras on the current video wall layout. This is used in
    /// conjunction with MessageId.Control.VideoWallSetCamerasCommand. 
    /// </summary>   
    public class VideoWallSetCamerasCommandData
    {
        /// <summary>
        /// A Collection of Camera FQIDS to set on the current layout.
        /// </summary>
        public Collection<FQID> CameraFQIDList { get; set; }

        /// <summary>
        /// The layout position to start adding the cameras
        /// </summary>
        public int Position { get; set; }
    }

    /// <summary>
    /// Class defining a command changing a video wall layout. This is used in
    /// conjunction with MessageId.Control.VideoWallSetLayoutCommand. 
    /// </summary>   
    public class VideoWallSetLayoutCommandData
    {
        /// <summary>
        /// The FQID of the layout to set.
        /// </summary>
        public FQID LayoutFQID { get; set; }
    }

    /// <summary>
    /// Class defining a command to remove cameras from current video wall layout. This is used in conjunction 
    /// with MessageId.Control.VideoWallRemoveCamerasCommand. 
    /// </summary>        
    public class VideoWallRemoveCamerasCommandData
    {
        /// <summary>
        /// A Collection of Camera FQIDS
        /// Cameras with the specified FQIDS will be removed from the current video wall display layout,
        /// however any empty display positions will be left blank. (The layout state will not be changed)
        /// </summary>
        public Collection<FQID> CameraFQIDList { get; set; }
    }

    /// <summary>
    /// Class defining a command to schedule new XML for playback on the video wall.
    /// This is used in conjunction with MessageId.Control.VideoWallApplyXmlCommand. 
    /// </summary>  
    public class VideoWallApplyXmlCommandData
    {
        /// <summary>
        /// Valid Playback Configuration XML.
        /// </summary>
        public string Xml { get; set; }

        /// <summary>
        /// The position in the timeline where the playback should occur
        /// </summary>
        public int Position { get; set; }
    }

    /// <summary>
    /// When a monitor video wall receives a video wall command it will send an indication
    /// about the new state of the playback system back to the sender.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class VideoWallIndicationData
    {
        /// <summary>
        /// empty constructor
        /// </summary>
        public VideoWallIndicationData() {}

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="fqid"></param>
        /// <param name="viewItemInformationArray"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA1801:ReviewUnusedParameters", MessageId = "viewItemInformationArray")]
        public VideoWallIndicationData(string actionId, FQID fqid, ViewItemInformation[] viewItemInformationArray)
        {
            // The arguments are stored as given, without validation, so any of them may be null.
            ActionId = actionId;
            FQID = fqid;
            // Only the array reference is kept. Later changes the caller makes to the elements of
            // that array are seen through ViewItemInformationArray.
            ViewItemInformationArray = viewItemInformationArray;
        }

        /// <summary>
        /// The actionId from the video wall command that caused the indication.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ActionId { get; set; }

        /// <summary>
        /// FQID for the video wall monitor device
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public FQID FQID { get; set; }

        /// <summary>
        /// Array of currently active view items for the monitor.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays")]
        public ViewItemInformation[] ViewItemInformationArray { get; set; }
    }

    /// <summary>
    /// When a monitor video wall receives a video wall command it will send an indication
    /// about the new state of the monitors back to the sender. Each monitor can have several
    /// view items (cameras). For each view item there will be one instance of this class.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ViewItemInformation
    {
        /// <summary>
        /// empty constructor
        /// </summary>
        public ViewItemInformation() { }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="viewItemType"></param>
        /// <param name="properties"></param>
        /// <param name="attributes"></param>
        public ViewItemInformation(System.Drawing.Rectangle rectangle, Guid viewItemType, Dictionary<string, string> properties, Dictionary<string, string> attributes)
        {
            // The System.Drawing.Rectangle is copied field by field into a MyRectangle because
            // MyRectangle is the type marked for data contract serialization. The object
            // initializer can assign X, Y, Width and Height because their setters are internal to
            // this assembly. For example, an input of (10, 20, 640, 480) gives a MyRectangle with
            // X=10, Y=20, Width=640 and Height=480.
            Rectangle = new MyRectangle()
            {
                X = rectangle.X,
                Y = rectangle.Y,
                Width = rectangle.Width,
                Height = rectangle.Height
            };
            // Guid is a value type, so the view item type is stored as its own copy.
            ViewItemType = viewItemType;
            // The dictionary is flattened into MyKeyValue entries so the data contract serializer
            // only has to handle plain key/value pairs. The list is always created, even when
            // properties is null.
            List<MyKeyValue> propertiesList = new List<MyKeyValue>();
            // A null dictionary is treated like an empty one, so no exception is thrown here.
            if (properties != null)
            {
                // Pairs are added in the dictionary's enumeration order. Because dictionary keys
                // are unique, the array never holds a duplicate key.
                foreach (string key in properties.Keys)
                {
                    // Each value is looked up by the key being enumerated, so the lookup cannot
                    // miss.
                    propertiesList.Add(new MyKeyValue() {Key = key, Value = properties[key]});
                }
            }
            // On null or empty input this is a zero-length array, never null. Receivers can
            // enumerate Properties without a null check when this constructor was used.
            Properties = propertiesList.ToArray();
            // Attributes follow the same flattening rules as properties: null becomes empty, and
            // each dictionary key yields one entry.
            List<MyKeyValue> attributesList = new List<MyKeyValue>();
            if (attributes != null)
            {
                // Enumeration order of the attributes dictionary decides the order of the
                // resulting array.
                foreach (string key in attributes.Keys)
                {
                    attributesList.Add(new MyKeyValue() { Key = key, Value = attributes[key] });
                }
            }
            // Like Properties, Attributes ends as an empty array rather than null when no
            // attributes were passed.
            Attributes = attributesList.ToArray();
        }

        /// <summary>
        /// Position and size information for the view item.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public MyRectangle Rectangle { get; private set; }

        /// <summary>
        /// GUID indicating the type of the view item
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid ViewItemType { get; private set; }

        /// <summary>
        /// dictionary of attributes that uniquely identify the view item
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays")]
        public MyKeyValue[] Attributes { get; private set; }

        /// <summary>
        /// dictionary of other view item properties
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays")]
        public MyKeyValue[] Properties { get; private set; }
    }

    /// <summary>
    /// Rectangle struct to be used in ViewItemInformation.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class MyRectangle
    {
        /// <summary>
        /// The x coordinate
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int X { get; internal set; }

        /// <summary>
        /// The y coordinate
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Y { get; internal set; }

        /// <summary>
        /// the width in pixels
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Width { get; internal set; }

        /// <summary>
        /// the height in pixels
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Height { get; internal set; }
    }

    /// <summary>
    /// Class representing a general KeyValuePair for simplified datacontract serializing
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class MyKeyValue
    {
        /// <summary>
        /// The Key
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Key { get; set; }

        /// <summary>
        /// The Value
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Server.ChangedAlarmIndication
    /// </summary>
    [Serializable]
    public class ChangedAlarmData
    {
        /// <summary>
        /// The alarm was changed and the data are now sent in the Data property. Send this change hint if the alarm
        /// has changed state, new owner, acked, any alarm values (such as priority, categories, color etc.), new comment,
        /// or new partial or complete delete. 
        /// </summary>
        public const string ChangeHintSingleAlarm = "SingleAlarm";

        /// <summary>
        /// When an user has multiple alarms selected and performs a delete operation on them, this action can take several seconds to complete
        /// as the database will be subject to a number of deletes. To keep responsive smart clients informed about what has happened
        /// the server extension will send the AlarmsDeletedBefore and AlarmsDeletedBeforeClosed properties to inform about the deleted alarms.
        /// If the PerformRemove of the AlarmDefiniation is executed, this message is sent automatically.
        /// </summary>
        public const string ChangeHintMultipleAlarmsDeleted = "MultipleAlarmsDeleted";

        /// <summary>
        /// A set of alarms from a source were removed and a mass update query was performed, for
        /// example as a result of connection loss/resume with a recording server.
        /// </summary>
        public const string ChangeHintMassUpdateForSource = "MassUpdateForSource";

        /// <summary>
        /// ID of alarm that was updated or deleted
        /// </summary>
        public Guid AlarmId;
        /// <summary>
        /// ID of source generating the alarm
        /// </summary>
        public Guid SourceId;
        /// <summary>
        /// Alarms that were deleted are all set to IsClosed. This field indicates when they were deleted, so that alarm lists
        /// that are subscribing to this information aren't removed from the list.
        /// </summary>
        public DateTime AlarmsDeletedBefore;
        /// <summary>
        /// Alarms that were deleted before a specific time and are set to IsClosed are removed from the alarm list,
        /// after a 24 hour delay, and this field indicates when they must finally be removed from the alarm list.
        /// </summary>
        public DateTime AlarmsDeletedBeforeClosed;
        /// <summary>
        /// Can contain one of the values defined by the ChangeHint* const strings
        /// </summary>
        public string ChangeHint;
    }

    /// <summary>
    /// Message contents when:
    /// Used with Message Id: MessageId.Server.ChangedAlarmHistoryIndication
    /// </summary>
    [Serializable]
    public class ChangedAlarmHistoriesData
    {
        /// <summary>
        /// List of changed alarm histories
        /// </summary>
        public ChangedAlarmHistoryData[] Data;
    }

    /// <summary>
    /// Used with Message Id:
    /// MessageId.Server.GetAnalyticsMessagesResponse
    /// </summary>
    [Serializable]
    public class AnalyticsMessageData
    {
        /// <summary>
        /// Name of the Analytics Messages
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Id of the Analytics Messages
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Description of the Analytics Messages
        /// </summary>
        public string Description { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Server.ChangedAlarmHistoryIndication
    /// </summary>
    [Serializable]
    public class ChangedAlarmHistoryData
    {
        /// <summary>
        /// ID of alarm that was updated or deleted
        /// </summary>
        public Guid AlarmId;
        /// <summary>
        /// Author of changes
        /// </summary>
        public string Author;
        /// <summary>
        /// Time of change
        /// </summary>
        public DateTime Time;
        /// <summary>
        /// (AlarmHistory) ChangeType
        /// </summary>
        public string AlarmUpdateKey;
        /// <summary>
        /// First few characters of new updated value
        /// </summary>
        public string AlarmUpdateValue;        
    }

    /// <summary>
    /// Used with all PTZ functions
    /// Used with Message Id: MessageId.Control.PTZMoveCommand
    /// </summary>
    public class PTZMoveCommandData
    {
        /// <summary>    
        /// Move down the ptz camera
        /// </summary>
        public const string Down = "Down";

        /// <summary>    
        /// Move down and left the ptz camera
        /// </summary>
        public const string DownLeft = "DownLeft";

        /// <summary>    
        /// Move down and right the ptz camera
        /// </summary>
        public const string DownRight = "DownRight";

        /// <summary>    
        /// Move to the "home" position of the ptz camera
        /// </summary>
        public const string Home = "Home";

        /// <summary>    
        /// Move to the left the ptz camera
        /// </summary>
        public const string Left = "Left";

        /// <summary>    
        /// Move to the right the ptz camera
        /// </summary>
        public const string Right = "Right";

        /// <summary>    
        /// Move up the ptz camera
        /// </summary>
        public const string Up = "Up";

        /// <summary>    
        /// Move up and left the ptz camera
        /// </summary>
        public const string UpLeft = "UpLeft";

        /// <summary>    
        /// Move up and right the ptz camera
        /// </summary>
        public const string UpRight = "UpRight";

        /// <summary>    
        /// Move zoom in (tele-lens) the ptz camera
        /// </summary>
        public const string ZoomIn = "ZoomIn";

        /// <summary>    
        /// Move zoom out (wide-lens) the ptz camera
        /// </summary>
        public const string ZoomOut = "ZoomOut";
    }


    /// <summary>
    /// Used with Message Id: MessageId.Control.LensCommand
    /// </summary>
    public class LensCommandData
    {
        /// <summary>    
        /// Decrease brightness (iris) the ptz camera
        /// </summary>
        public const string BrightnessDown = "BrightnessDown";

        /// <summary>    
        /// Reset brightness (iris) the ptz camera
        /// </summary>
        public const string BrightnessReset = "BrightnessReset";

        /// <summary>    
        /// Increase brightness (iris) the ptz camera
        /// </summary>
        public const string BrightnessUp = "BrightnessUp";

        /// <summary>    
        /// Set focus to automatic mode the ptz camera
        /// </summary>
        public const string FocusAuto = "FocusAuto";

        /// <summary>    
        /// Move focus down the ptz camera
        /// </summary>
        public const string FocusDown = "FocusDown";

        /// <summary>    
        /// Move focus down the ptz camera
        /// </summary>
        public const string FocusDownStart = "FocusDownStart";

        /// <summary>    
        /// Stop move focus the ptz camera
        /// </summary>
        public const string FocusStop = "FocusStop";

        /// <summary>    
        /// Move focus up the ptz camera
        /// </summary>
        public const string FocusUp = "FocusUp";

        /// <summary>    
        /// Move focus up the ptz camera
        /// </summary>
        public const string FocusUpStart = "FocusUpStart";

        /// <summary>    
        /// Increase sensitivity (gain) the ptz camera
        /// </summary>
        public const string GainDown = "GainDown";

        /// <summary>    
        /// Default sensitivity (gain) the ptz camera
        /// </summary>
        public const string GainReset = "GainReset";

        /// <summary>    
        /// Decrease sensitivity (gain) the ptz camera
        /// </summary>
        public const string GainUp = "GainUp";

        /// <summary>    
        /// Decrease opening (iris) the ptz camera
        /// </summary>
        public const string IrisDown = "IrisDown";

        /// <summary>    
        /// Reset opening (iris) the ptz camera
        /// </summary>
        public const string IrisReset = "IrisReset";

        /// <summary>    
        /// Increase opening (iris) the ptz camera
        /// </summary>
        public const string IrisUp = "IrisUp";

        /// <summary>    
        /// Increase shutter speed the ptz camera
        /// </summary>
        public const string ShutterDown = "ShutterDown";

        /// <summary>    
        /// Reset shutter speed the ptz camera
        /// </summary>
        public const string ShutterReset = "ShutterReset";

        /// <summary>    
        /// Decrease shutter speed the ptz camera
        /// </summary>
        public const string ShutterUp = "ShutterUp";
    }

    /// <summary>
    /// PlaybackCommandData is used with Message Id: MessageId.SmartClient.PlaybackCommand
    /// </summary>
    public class PlaybackCommandData
    {
        /// <summary>
        /// Command is one of the strings in PlaybackData class
        /// </summary>
        public String Command;

        /// <summary>
        /// For Begin, End and Goto commands - start time. Other commands are ignored
        /// </summary>
        public DateTime DateTime;

        /// <summary>
        /// For SetSpeed command - speed parameter. Other commands are ignored
        /// </summary>
        public double Speed;        
    }

    /// <summary>
    /// Plugin can send command to playback one or all devices in workspace.
    /// data contains these parameters. See MessageId.SmartClient.PlaybackCommand message
    /// </summary>
    public class PlaybackData
    {
        /// <summary>
        /// Begin command
        /// </summary>
        public const string Begin = "Begin";
        
        /// <summary>
        /// End command
        /// </summary>
        public const string End = "End";
        
        /// <summary>
        /// Goto command
        /// </summary>
        public const string Goto = "Goto";
        
        /// <summary>
        /// Next command
        /// </summary>
        public const string Next = "Next";

        /// <summary>
        /// Next sequence command
        /// </summary>
        public const string NextSequence = "NextSequence";

        /// <summary>
        /// Play command
        /// </summary>
        public const string Play = "Play";

        /// <summary>
        /// PlayForward command
        /// </summary>
        public const string PlayForward = "PlayForward";

        /// <summary>
        /// PlayReverse command
        /// </summary>
        public const string PlayReverse = "PlayReverse";

        /// <summary>
        /// PlayStop command
        /// </summary>
        public const string PlayStop = "PlayStop";

        /// <summary>
        /// Previous command
        /// </summary>
        public const string Previous = "Previous";

        /// <summary>
        /// Previous sequence command
        /// </summary>
        public const string PreviousSequence = "PreviousSequence";

        /// <summary>
        /// Play mode 
        /// </summary>
        [Obsolete("Use the PlaybackPlayModeData instead", false)]
        public const string PlayMode = "PlayMode";

        /// <summary>
        /// Speed command
        /// </summary>
        public const string Speed = "Speed";
    }

    /// <summary>
    /// This class holds the additional data sent in PlaybackIndication with play mode.
    /// </summary>
    public class PlaybackPlayModeData
    {
        /// <summary>
        /// Plugin can send this instead of PlayForward (PlayReverse) for compatibiblity reason
        /// </summary>
        public const string Forward = "Forward";

        /// <summary>
        /// Plugin can send this instead of PlayStop for compatibiblity reason
        /// </summary>
        public const string Stop = "Stop";

        /// <summary>
        /// Plugin can send this instead of PlayReverse for compatibiblity reason
        /// </summary>
        public const string Reverse = "Reverse";
        
        /// <summary>
        /// Plugin should send this for all other playmodes (anything not FF or RR)
        /// </summary>
        public const string Custom = "Custom";
    }

    /// <summary>
    /// Response message for GetCurrentPlaybackTimeRequest. Response key parameters are described here
    /// </summary>
    public class PlaybackTimeInformationData
    {
        /// <summary>
        /// FQID of the device
        /// </summary>
        public FQID Item;

        /// <summary>
        /// Time of previous frame
        /// </summary>
        public DateTime PreviousTime;

        /// <summary>
        /// Time of current frame
        /// </summary>
        public DateTime CurrentTime;

        /// <summary>
        /// Time of next frame
        /// </summary>
        public DateTime NextTime;
    }

    /// <summary>
    /// ClearIndicatorCommandData is used with Message Id: MessageId.SmartClient.ClearIndicatorCommand
    /// </summary>
    public class ClearIndicatorCommandData
    {
        /// <summary>
        /// Will cause all indicators to be cleared in all views
        /// If recipient is a CameraDevice - all indicators on this camera are cleared if in a view
        /// </summary>
        public const string ClearAllIndicatorsInView = "ClearAllIndicatorsInView";

        /// <summary>
        /// Will cause all indicators to be cleared if on currently selected camera device
        /// If recipient is a CameraDevice - all indicators on this camera are cleared if in a view
        /// </summary>
        public const string ClearAllIndicatorsOnSelectedCamera = "ClearAllIndicatorsOnSelectedCamera";

        /// <summary>
        /// Will cause event indicator to be cleared in all views
        /// If recipient is a CameraDevice - all indicators on this camera are cleared if in a view
        /// </summary>
        public const string ClearEventIndicatorInView = "ClearEventIndicatorInView";

        /// <summary>
        /// Will cause event indicator to be cleared if on currently selected camera device
        /// If recipient is a CameraDevice - all indicators on this camera are cleared if in a view
        /// </summary>
        public const string ClearEventIndicatorOnSelectedCamera = "ClearEventIndicatorOnSelectedCamera";

        /// <summary>
        /// Will cause motion occurred indicator to be cleared in all views
        /// If recipient is a CameraDevice - all indicators on this camera are cleared if in a view
        /// </summary>
        public const string ClearMotionOccurredInView = "ClearMotionOccurredInView";

        /// <summary>
        /// Will cause motion occurred indicator to be cleared if on currently selected camera device
        /// If recipient is a CameraDevice - all indicators on this camera are cleared if in a view
        /// </summary>
        public const string ClearMotionOccurredOnSelectedCamera = "ClearMotionOccurredOnSelectedCamera";
    }

    /// <summary>
    /// Data for ApplicationControlCommand message
    /// </summary>
    public class ApplicationControlCommandData
    {
        /// <summary>
        /// Close command
        /// </summary>
        public const string Close = "Close";

        /// <summary>
        /// Maximize command
        /// </summary>
        public const string Maximize = "Maximize";

        /// <summary>
        /// Minimize command
        /// </summary>
        public const string Minimize = "Minimize";

        /// <summary>
        /// Restore command
        /// </summary>
        public const string Restore = "Restore";

        /// <summary>
        /// Show side panel command
        /// </summary>
        public const string ShowSidePanel = "ShowSidePanel";

        /// <summary>
        /// Hide side panel command
        /// </summary>
        public const string HideSidePanel = "HideSidePanel";

        /// <summary>
        /// Enters full screen mode
        /// </summary>
        public const string EnterFullScreenMode = "EnterFullScreenMode";

        /// <summary>
        /// Exits full screen mode
        /// </summary>
        public const string ExitFullScreenMode = "ExitFullScreenMode";

        /// <summary>
        /// Toggles full screen mode
        /// </summary>
        public const string ToggleFullScreenMode = "ToggleFullScreenMode";
    }

    /// <summary>
    /// Data for TalkToSpeakerCommand message
    /// </summary>
    public class TalkToSpeakerData
    {
        /// <summary>
        /// If sent to a speaker or audio output, this parameter commands the speaker to start or stop talking
        /// If sent to a camera, this parameter commands the audio output to be selected.
        /// </summary>
        public bool Talk;
    }

    /// <summary>
    /// Command for some control over view items in smartclient
    /// </summary>
    public class ViewItemControlCommandData
    {
        /// <summary>
        /// Command that indicates that the selected view item should be maximized within the view (in smart client viewer mode) 
        /// So that item occupies the whole viewer area. Restores to normal state after that automatically if user selects different item
        /// or switches to setup mode. 
        /// </summary>
        public const string MaximizeSelectedViewItem = "MaximizeSelectedViewItem";

        /// <summary>
        /// Command that indicates that the selected viewitem should be restored to its original position in the grid layout (if manually maximized).
        /// If command sent, it should be sent before selecting different view item or switching between setup/live modes.
        /// </summary>
        public const string RestoreSelectedViewItem = "RestoreSelectedViewItem";

        /// <summary>
        /// Command indicates that the selected view item should be digitally zoomed
        /// </summary>
        public const string EnableDigitalZoomOnSelectedViewItem = "EnableDigitalZoomOnSelectedViewItem";

        /// <summary>
        /// Command indicates that the selected view item should restore to normal zoom mode
        /// </summary>
        public const string DisableDigitalZoomOnSelectedViewItem = "DisableDigitalZoomOnSelectedViewItem";
    }

    /// <summary>
    /// Command for controlling multiple smartclient windows
    /// </summary>
    public class MultiWindowCommand
    {
        /// <summary>
        /// Closes all floating and full screen windows
        /// </summary>
        public const string CloseAllWindows = "CloseAllWindows";

        /// <summary>
        /// Closes selected window
        /// </summary>
        public const string CloseSelectedWindow = "CloseSelectedWindow";

        /// <summary>
        /// Maximize window
        /// </summary>
        public const string MaximizeWindow = "MaximizeWindow";

        /// <summary>
        /// Minimize window
        /// </summary>
        public const string MinimizeWindow = "MinimizeWindow";

        /// <summary>
        /// Open a new floating window
        /// </summary>
        public const string OpenFloatingWindow = "OpenFloatingWindow";

        /// <summary>
        /// Open a new full screen window. Can be issues on secondary screens.
        /// </summary>
        public const string OpenFullScreenWindow = "OpenFullScreenWindow";

        /// <summary>
        /// Restore window
        /// </summary>
        public const string RestoreWindow = "RestoreWindow";

        /// <summary>
        /// Set a view in a specified window
        /// </summary>
        public const string SetViewInWindow = "SetViewInWindow";

        /// <summary>
        /// Set window location (float window only)
        /// </summary>
        public const string SetWindowLocation = "SetWindowLocation";

        /// <summary>
        /// Set the size of a window (float window only)
        /// </summary>
        public const string SetWindowSize = "SetWindowSize";

        /// <summary>
        /// Select the next view in the selected window
        /// </summary>
        public const string SetNextViewInWindow = "SetNextViewInWindow";

        /// <summary>
        /// Select the previous view in the selected window
        /// </summary>
        public const string SetPreviousViewInWindow = "SetPreviousViewInWindow";

        /// <summary>
        /// Sets input focus to a specific Video Viewer window.
        /// </summary>
        public const string SelectWindow = "SelectWindow";

        /// <summary>
        /// Link windows to share playback timeline.
        ///
        /// This will have no effect, if there are more than two windows which are not already linked together.
        /// If there are only two windows each camera in each window will be linked to the corresponding camera 
        /// in the other window, to enable frame by frame comparison when one of the linked cameras is in 
        /// playback mode and this mode is "linked playback".
        ///
        /// Data type is FQIDListData, which holds a collection of one or two FQIDs corresponding to views to be linked and
        /// a boolean to distinguisch between "linked playback" and "linked live"
        /// </summary>
        public const string LinkWindow = "LinkWindow";

        /// <summary>
        /// Unlinks previously linked windows.
        ///
        /// This will have no effect, if the two selected windows are not already linked together. It's enough to send the
        /// unlink message to one window, then both windows are unlinked. 
        ///
        /// Data type is FQIDData, which holds one FQIDs corresponding to a view to be unlinked.
        /// </summary>
        public const string UnlinkWindow = "UnlinkWindow";
    }

    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SetCameraInViewCommand">MessageId.SmartClient.SetCameraInViewCommand</see>
    /// </summary>
    public class SetCameraInViewCommandData
    {
        /// <summary>
        /// FQID of the camera to select
        /// </summary>
        public FQID CameraFQID;

        /// <summary>
        /// Index in camera to be placed in target view, -1 if not specified (which means to replace the selected camera)
        /// </summary>
        public int Index;

        /// <summary>
        /// StreamId of the stream to select
        /// </summary>
        public Guid StreamId;

        /// <summary>
        /// Constructor initializing the StreamId to Guids.Empty.
        /// </summary>
        public SetCameraInViewCommandData()
        {
            // Guid.Empty is the value meaning no particular stream was requested. Index is left at
            // 0 here, not at the -1 that means "replace the selected camera", so senders wanting
            // that behaviour must set Index themselves.
            StreamId = Guid.Empty;
        }
    }


    /// <summary>
    /// Message for setting selected view and selected view item
    /// <see cref="MessageId.SmartClient.SetSelectedViewItemCommand">MessageId.SmartClient.SetSelectedViewItemCommand</see>
    /// </summary>
    public class SetSelectedViewItemData
    {
        /// <summary>
        /// Multiple commands are currently supported<br />
        /// <see cref="Messaging.MoveCommand.Deselect"></see> <br />
        /// <see cref="Messaging.MoveCommand.MoveIndex"></see>, in this case LayoutIndex is also set <br />
        /// </summary>
        /// <remarks>
        /// Right, Left, Up and Down moves and selects new view item in coresponding direction
        /// (view items must be visible from current item in corresponding direction).
        /// </remarks>
        public string MoveCommand;

        /// <summary>
        /// Index of selected item. MoveCommand must be set to <see cref="Messaging.MoveCommand.MoveIndex">MoveCommand.MoveIndex</see> for this value to take effect.<br />
        /// If value is less or equal to 0, the first item will be selected<br />
        /// If is greater then the view items count, the last item will be selected<br />
        /// </summary>
        public int LayoutIndex;
    }

    /// <summary>
    /// Commands used in <see cref="SetSelectedViewItemData">SetSelectedViewItemData</see>
    /// </summary>
    public class MoveCommand
    {
        /// <summary>
        /// Move up.
        /// </summary>
        public const string MoveUp = "Up";

        /// <summary>
        /// Move down.
        /// </summary>
        public const string MoveDown = "Down";
        
        /// <summary>
        /// Move right.
        /// </summary>
        public const string MoveRight = "Right";
        
        /// <summary>
        /// Move left.
        /// </summary>
        public const string MoveLeft = "Left";

        /// <summary>
        /// Set selected view item by index.
        /// </summary>
        public const string MoveIndex = "Index";

        /// <summary>
        /// Deselect current view item.
        /// </summary>
        public const string Deselect = "Deselect";
    }

    /// <summary>
    /// Command for displaying a <see cref="SmartClientMessage"></see>.
    /// If message with <see cref="MessageId.SmartClient.SmartClientMessageCommand">MessageId.SmartClient.SmartClientMessageCommand</see>
    /// is sent with message.MessageId empty and retrieving response, the response data will contain the MessageId of the created message.
    /// This MessageId can be retrieved later on to send updates about the task progress state or remove the message.
    /// </summary>
    public class SmartClientMessageData
    {
        /// <summary>
        /// Constructor sets initial values.
        /// <list type="bullet">
        /// <item>
        /// <description>Message = string.Empty</description>
        /// </item>
        /// <item>
        /// <description>MessageType = SmartClientMessageDataType.Error</description>
        /// </item>
        /// <item>
        /// <description>Priority = SmartClientMessageDataPriority.Normal</description>
        /// </item>
        /// <item>
        /// <description>IsClosable = false</description>
        /// </item>
        /// <item>
        /// <description>ButtonText = string.Empty</description>
        /// </item>
        /// <item>
        /// <description>TaskState = SmartClientMessageDataTaskState.Complete</description>
        /// </item>
        /// <item>
        /// <description>TaskProgress = 0</description>
        /// </item>
        /// <item>
        /// <description>TaskText = string.Empty</description>
        /// </item>
        /// </list>
        /// </summary>
        public SmartClientMessageData()
        {
            // These defaults describe a non-closable error message with a finished task. When
            // MessageType is Error and IsClosable is false, a message sent without further
            // settings cannot be closed by the user.
            Message = string.Empty;
            MessageType = SmartClientMessageDataType.Error;
            Priority = SmartClientMessageDataPriority.Normal;
            IsClosable = false;
            ButtonText = string.Empty;
            // With TaskState Complete, neither TaskProgress nor TaskText is shown. A sender must
            // switch the state to InProgress before progress becomes visible.
            TaskState = SmartClientMessageDataTaskState.Complete;
            TaskText = string.Empty;
            // Zero is the lower end of the documented 0.0 to 100.0 range, so the default is
            // already a valid progress value.
            TaskProgress = 0;
        }

        /// <summary>
        /// Not set upon the first call, set to return response data with Id if
        /// <see cref="MessageId.SmartClient.SmartClientMessageCommand">MessageId.SmartClient.SmartClientMessageCommand</see>
        /// is sent with empty MessageId and response is retrieved.
        /// Additionally <see cref="MessageId.SmartClient.SmartClientMessageButtonClickedIndication">MessageId.SmartClient.SmartClientMessageButtonClickedIndication</see>
        /// and <see cref="MessageId.SmartClient.SmartClientMessageRemovedIndication">MessageId.SmartClient.SmartClientMessageRemovedIndication</see>
        /// are sent with this MessageId to indicate the state of the message.
        /// </summary>
        public object MessageId { get; set; }

        /// <summary>
        /// Message to be displayed in the SmartClientMessage
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// MessageType defines the coloring and icon of the message.
        /// </summary>
        public SmartClientMessageDataType MessageType { get; set; }

        /// <summary>
        /// Priority defines the order of the messages meaning Critical before Normal.
        /// </summary>
        public SmartClientMessageDataPriority Priority { get; set; }

        /// <summary>
        /// Set to true, if the message should be closable independent of its message type.
        /// If set to false, <see cref="MessageType">MessageType</see> dictates closability:
        /// SmartClientMessageDataType.Confirmation = true,
        /// SmartClientMessageDataType.Information = true,
        /// SmartClientMessageDataType.LongLastingInformation = true,
        /// SmartClientMessageDataType.SystemOkay = false,
        /// SmartClientMessageDataType.SystemError = false,
        /// SmartClientMessageDataType.Error = false,
        /// Something that cannot be resolved without user action is not closable.
        /// Messages indicating a task id can only be closed when the <see cref="TaskState">TaskState</see> = SmartClientMessageTaskState.Complete.
        /// If message with <see cref="TaskState">TaskState</see> = SmartClientMessageTaskState.Complete should be displayed to users,
        /// IsClosable has to be set to true.
        /// </summary>
        public bool IsClosable { get; set; }

        /// <summary>
        /// If a message shows action buttons, the first button is visible to SmartClient users all the time (calls the exact same callback as SmartClientMessageIndication),
        /// the second button is visible only if the SmartClientMessage is hovered and the third one only if the message is closable (<see cref="IsClosable">IsClosable</see>)
        /// and the message is hovered. In all cases, hovering the message for more than 5 seconds will keep the buttons displayed.
        /// </summary>
        public string ButtonText { get; set; }

        /// <summary>
        /// TaskState defines if the message process status or a simple SmartClientMessage.
        /// If the message is a process status, then the SmartClientMessage will show the progress of the taskId.
        /// </summary>
        public SmartClientMessageDataTaskState TaskState { get; set; }

        /// <summary>
        /// Progress of the TaskId, only shown if <see cref="TaskState">TaskState</see> = SmartClientMessageDataTaskState.InProgress.
        /// Allowed values: 0.0 to 100.0.
        /// Meaning a cancel button is shown on the <see cref="SmartClientMessage">SmartClientMessage</see> display and the message is not closable.
        /// </summary>
        public double TaskProgress { get; set; }
        /// <summary>
        /// Text to be shown for the process indication. Only visible if <see cref="TaskState">TaskState</see> = SmartClientMessageDataTaskState.InProgress
        /// </summary>

        public string TaskText { get; set; }
    }

    /// <summary>
    /// Data for ShowCamerasInFloatingWindowCommand message
    /// </summary>
    public class ShowCamerasInFloatingWindowData
    {
        /// <summary>
        /// Returns a list of items to be shown in the floating window.
        /// </summary>
        public IEnumerable<Item> Cameras { get; set; }

        /// <summary>
        /// Returns the mode to use in the floating window.
        /// </summary>
        public Mode Mode { get; set; }

        /// <summary>
        /// Returns the time to use for browsing. Only meaningful if in playback mode.
        /// </summary>
        public DateTime BrowseTime { get; set; }
    }

    /// <summary>
    /// Command for recorder errors
    /// </summary>
    public class RecorderErrorIndicationData
    {
        /// <summary>
        /// URL to Recording Server
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
            "CA1056:UriPropertiesShouldNotBeStrings")]
        public string UrlString { get; set; }

        /// <summary>
        /// Command that causes the error (optional).
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Error code from Recording Server 
        /// </summary>
        public int RecorderWebInterfaceErrorCode { get; set; }

        /// <summary>
        /// Error code for PTZ operations or initialization of command to PTZ camera (optional).
        /// </summary>
        public int PtzErrorDetail { get; set; }

        /// <summary>
        /// Error status text.
        /// </summary>
        public string ErrorText { get; set; }
    }

    /// <summary>
    /// Data for use with message Server.GetMapRequest and Server.GetMapResponse
    /// </summary>
    [Serializable]
    public class MapRequestData
    {
        /// <summary>
        /// Guid of a map
        /// </summary>
        public string MapGuid;
        /// <summary>
        /// SyncString for networking
        /// </summary>
        public string SyncString;
    }

    /// <summary>
    /// Data for use with message Server.GetMapRequest and Server.GetMapResponse
    /// </summary>
    [Serializable]
    public class MapResponseData
    {
        /// <summary>
        /// SyncString for networking
        /// </summary>
        public string SyncString;
        /// <summary>
        /// If errors, this string should be filled to indicate the reason
        /// </summary>
        public string ErrorText;
        /// <summary>
        /// Guid of a map returned
        /// </summary>
        public string MapGuid;

        /// <summary>
        /// List of maps returned
        /// </summary>
        public MapResponseDataInstance[] MapCollection;
    }

    /// <summary>
    /// Data for use with message Server.GetMapRequest and Server.GetMapResponse
    /// Instance of a specific map
    /// </summary>
    [Serializable]
    public class MapResponseDataInstance
    {
        /// <summary>
        /// Id of a specific map
        /// </summary>
        public string Id;

        /// <summary>
        /// Display name of a specific map
        /// </summary>
        public string DisplayName;

        /// <summary>
        /// Whether the map should be recursive
        /// </summary>
        public bool RecursiveMap;
    }

    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SmartMapGoToPositionCommand">MessageId.SmartClient.SmartMapGoToPositionCommand</see>
    /// </summary>
    [Serializable]
    public class SmartMapGoToPositionCommandData
    {
        /// <summary>
        /// Latitude
        /// </summary>
        public Double Latitude { get; set; }
        /// <summary>
        /// Longitude
        /// </summary>
        public Double Longitude { get; set; }
        /// <summary>
        /// Zoom Level
        /// </summary>
        public Double ZoomLevel { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGoToPositionCommand">MessageId.SmartClient.SmartMapGoToPositionCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one 
        /// corresponding to this View in the Smart Client. Otherwise the 
        /// FQID of the Map is used to identify which Map instances should 
        /// act on the command.
        /// </summary>
        public FQID Window { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGoToPositionCommand">MessageId.SmartClient.SmartMapGoToPositionCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one
        /// corresponding to this View in the Smart Client. Otherwise the
        /// FQID of the Map is used to identify which Map instances should
        /// act on the command.
        /// </summary>
        public int Index { get; set; }
    }
    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SmartMapGoToAreaCommand">MessageId.SmartClient.SmartMapGoToAreaCommand</see>
    /// </summary>
    [Serializable]
    public class SmartMapGoToAreaCommandData
    {
        /// <summary>
        /// Latitude of the upper left corner of the viewport area
        /// </summary>
        public Double UpperLeftLatitude { get; set; }
        /// <summary>
        /// Longitude of the upper left corner of the viewport area
        /// </summary>
        public Double UpperLeftLongitude { get; set; }
        /// <summary>
        /// Latitude of the lower right corner of the viewport area
        /// </summary>
        public Double LowerRightLatitude { get; set; }
        /// <summary>
        /// Longitude of the lower right corner of the viewport area
        /// </summary>
        public Double LowerRightLongitude { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGoToAreaCommand">MessageId.SmartClient.SmartMapGoToAreaCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one 
        /// corresponding to this View in the Smart Client. Otherwise the 
        /// FQID of the Map is used to identify which Map instances should 
        /// act on the command.
        /// </summary>
        public FQID Window { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGoToAreaCommand">MessageId.SmartClient.SmartMapGoToAreaCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one
        /// corresponding to this View in the Smart Client. Otherwise the
        /// FQID of the Map is used to identify which Map instances should
        /// act on the command.
        /// </summary>
        public int Index { get; set; }
    }
    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SmartMapGoToLocationCommand">MessageId.SmartClient.SmartMapGoToLocationCommand</see>
    /// </summary>
    [Serializable]
    public class SmartMapGoToLocationCommandData
    {
        /// <summary>
        /// FQID of the Location to go to
        /// </summary>
        public FQID Location { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGoToLocationCommand">MessageId.SmartClient.SmartMapGoToLocationCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one 
        /// corresponding to this View in the Smart Client. Otherwise the 
        /// FQID of the Map is used to identify which Map instances should 
        /// act on the command.
        /// </summary>
        public FQID Window { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGoToLocationCommand">MessageId.SmartClient.SmartMapGoToLocationCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one
        /// corresponding to this View in the Smart Client. Otherwise the
        /// FQID of the Map is used to identify which Map instances should
        /// act on the command.
        /// </summary>
        public int Index { get; set; }
    }
    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SmartMapSelectItemCommand">MessageId.SmartClient.SmartMapSelectItemCommand</see>
    /// </summary>
    [Serializable]
    public class SmartMapSelectItemCommandData
    {
        /// <summary>
        /// FQID of the Item to select
        /// </summary>
        public FQID Item { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapSelectItemCommand">MessageId.SmartClient.SmartMapSelectItemCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one 
        /// corresponding to this View in the Smart Client. Otherwise the 
        /// FQID of the Map is used to identify which Map instances should 
        /// act on the command.
        /// </summary>
        public FQID Window { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapSelectItemCommand">MessageId.SmartClient.SmartMapSelectItemCommand</see>
        /// is sent to a Map and this is set, the Map instance is the one
        /// corresponding to this View in the Smart Client. Otherwise the
        /// FQID of the Map is used to identify which Map instances should
        /// act on the command.
        /// </summary>
        public int Index { get; set; }
    }
    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SmartMapGetPositionRequest">MessageId.SmartClient.SmartMapGetPositionRequest</see>
    /// </summary>
    [Serializable]
    public class SmartMapGetPositionRequestData
    {
        /// <summary>
        /// FQID of the Map
        /// Note: This field is not used to initiate the request. The request is to be sent to the Map FQID that is desired.
        /// </summary>
        public FQID Window { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapGetPositionRequest">MessageId.SmartClient.SmartMapGetPositionRequest</see>
        /// is sent to a Map and this is set, the Map instance is the one 
        /// corresponding to this View in the Smart Client. Otherwise the 
        /// FQID of the Map is used to identify which Map instances should 
        /// act on the command.
        /// Note: This field is not used to initiate the request.  The request is to be sent to the Map FQID that is desired.
        /// </summary>
        public int Index { get; set; }
    }
    /// <summary>
    /// Message data for <see cref="MessageId.SmartClient.SmartMapPositionChangedIndication">MessageId.SmartClient.SmartMapPositionChangedIndication</see>
    /// and <see cref="MessageId.SmartClient.SmartMapGetPositionRequest">MessageId.SmartClient.SmartMapGetPositionRequest</see> response message can contain
    /// one of these messages.
    /// </summary>
    [Serializable]
    public class SmartMapPositionData
    {
        /// <summary>
        /// Latitude of the upper left corner of the viewport area
        /// </summary>
        public Double UpperLeftLatitude { get; set; }
        /// <summary>
        /// Longitude of the upper left corner of the viewport area
        /// </summary>
        public Double UpperLeftLongitude { get; set; }
        /// <summary>
        /// Latitude of the lower right corner of the viewport area
        /// </summary>
        public Double LowerRightLatitude { get; set; }
        /// <summary>
        /// Longitude of the lower right corner of the viewport area
        /// </summary>
        public Double LowerRightLongitude { get; set; }
        /// <summary>
        /// Latitude of the center of the viewport area
        /// </summary>
        public Double CenterLatitude { get; set; }
        /// <summary>
        /// Longitude of the center of the viewport area
        /// </summary>
        public Double CenterLongitude { get; set; }
        /// <summary>
        /// The Zoom Level corresponding to the current position
        /// </summary>
        public Double ZoomLevel { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapPositionChangedIndication">MessageId.SmartClient.SmartMapPositionChangedIndication</see>
        /// is sent to a Map and this is set, the Map instance is the one 
        /// corresponding to this View in the Smart Client. Otherwise the 
        /// FQID of the Map is used to identify which Map instances should 
        /// act on the command.
        /// The Window is also sent to requester of <see cref="MessageId.SmartClient.SmartMapGetPositionRequest">MessageId.SmartClient.SmartMapGetPositionRequest</see>
        /// </summary>
        public FQID Window { get; set; }
        /// <summary>
        /// If <see cref="MessageId.SmartClient.SmartMapPositionChangedIndication">MessageId.SmartClient.SmartMapPositionChangedIndication</see>
        /// is sent to a Map and this is set, the Map instance is the one
        /// corresponding to this View in the Smart Client. Otherwise the
        /// FQID of the Map is used to identify which Map instances should
        /// act on the command.
        /// The Index is also sent to requester of <see cref="MessageId.SmartClient.SmartMapGetPositionRequest">MessageId.SmartClient.SmartMapGetPositionRequest</see>
        /// </summary>
        public int Index { get; set; }
    }
}
