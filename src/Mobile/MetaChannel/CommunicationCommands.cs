using System;
using System.Linq;

namespace VideoOS.Platform.Mobile.MetaChannel
{
    /// <summary>
    /// Contains all the commands that can be used within the CommunicationEntry
    /// </summary>
    public class CommunicationCommands
    {
        /// <summary>
        /// PublicKey
        /// </summary>
        public const string PublicKey = "PublicKey";
        /// <summary>
        /// UserName
        /// </summary>
        public const string UserName = "Username";
        /// <summary>
        /// Password
        /// </summary>
        public const string Password = "Password";
        /// <summary>
        /// Video ID
        /// </summary>
        public const string VideoID = "VideoId";
        /// <summary>
        /// Camera ID
        /// </summary>
        public const string CameraId = "CameraId";
        /// <summary>
        /// Destination Width
        /// </summary>
        public const string DestWidth = "DestWidth";
        /// <summary>
        /// Destination Height
        /// </summary>
        public const string DestHeight = "DestHeight";
        /// <summary>
        /// Fps
        /// </summary>
        public const string FPS = "Fps";
        /// <summary>
        /// Compression Level
        /// </summary>
        public const string CompressionLvl = "ComprLevel";
        /// <summary>
        /// Protocol
        /// </summary>
        public const string ProtocolType = "Protocol";
        /// <summary>
        /// IP-Address
        /// </summary>
        public const string Address = "Address";
        /// <summary>
        /// Port number
        /// </summary>
        public const string PortNumber = "Port";
        /// <summary>
        /// The destination left (x-value)
        /// </summary>
        public const string DestLeft = "DestLeft";
        /// <summary>
        /// The destination top (y-value)
        /// </summary>
        public const string DestTop = "DestTop";
        /// <summary>
        /// The destination right (x-value)
        /// </summary>
        public const string DestRight = "DestRight";
        /// <summary>
        /// The destination bottom (y-value)
        /// </summary>
        public const string DestBottom = "DestBottom";
        /// <summary>
        /// The source left (x-value)
        /// </summary>
        public const string SrcLeft = "SrcLeft";
        /// <summary>
        /// The source top (y-value)
        /// </summary>
        public const string SrcTop = "SrcTop";
        /// <summary>
        /// The source right (x-value)
        /// </summary>
        public const string SrcRight = "SrcRight";
        /// <summary>
        /// The source bottom (y-value)
        /// </summary>
        public const string SrcBottom = "SrcBottom";
        /// <summary>
        /// The width of the source
        /// </summary>
        public const string SrcWidth = "SrcWidth";
        /// <summary>
        /// The height of the source
        /// </summary>
        public const string SrcHeight = "SrcHeight";
        /// <summary>
        /// The type of message received from the server (Video – AudioVideo)
        /// </summary>
        public const string SignalType = "SignalType";
        /// <summary>
        /// The codec for communication in the TCP-stream (MJPEG, MPEG...)
        /// </summary>
        public const string MethodType = "MethodType";
        /// <summary>
        /// Indicates whether the pictures should be delivered at full speed or only keyframer. If set to yes, keyframes will be sent at the max FPS value.
        /// </summary>
        public const string KeyFramesOnly = "KeyFramesOnly";
        /// <summary>
        /// The view id
        /// </summary>
        public const string ViewID = "ViewId";
        /// <summary>
        /// Timeout
        /// </summary>
        public const string Timeout = "Timeout";
        /// <summary>
        /// Speed
        /// </summary>
        public const string Speed = "Speed";
        /// <summary>
        /// The SeekType specifies whether the position given in the Time parameter will be seeked by frame or key frames. If the given position is not in the recordings initiate play back to play the recordings nearest seek type from last pointed out position. This parameter is optional and when ommitted the default value is keyframe.
        /// </summary>
        public const string SeekType = "SeekType";
        /// <summary>
        /// The time to seek in the video data. This is specified as a universal time string “R_yyyyMMddHHmmss.fff”.
        /// </summary>
        public const string Time = "Time";
        /// <summary>
        /// This specifies whether the playback operation should be done in a blocking manner. That is, when Yes is specified the command will not return until the data has been initialized to provide the specified play direction at the specified speed.
        /// </summary>
        public const string Blocking = "Blocking";
        /// <summary>
        /// The time span limit specified in relation to the time for the Time parameter. The end time of this span is specified
        /// </summary>
        public const string BeforeTime = "BeforeTime";
        /// <summary>
        /// The maximum number of sequences that should be placed in front of the given time. If this is given the count within the given time span is at most this count. If this count is given in conjunction with the TimeBefore parameter the result is intersected. If this parameter is not given or zero the intesection is only based on TimeBefore or defaults to maximum 10 sequences.
        /// </summary>
        public const string BeforeCount = "BeforeCount";
        /// <summary>
        /// The time span limit specified in relation to the time for the Time parameter. The beginning time of this span is specified. If this paramter is not given or zero then there is no time limit and all sequences can be included.
        /// </summary>
        public const string AfterTime = "AfterTime";       
        /// <summary>
        /// The maximum number of sequences that should be placed after in front of the given time. If this is given the count within the given time span is at most this count. If this count is given in conjunction with the TimeAfter parameter the result is intersected. If this parameter is not given or zero the intesection is only based on TimeAfter or defaults to maximum 10 sequences.
        /// </summary>
        public const string AfterCount = "AfterCount";
        /// <summary>
        /// The request keys for sequence type, PTZ move and PTZ preset.
        /// </summary>
        public const string SequenceType = "SeqType";
        public const string PtzMove = "PtzMove";
        public const string PtzPreset = "PtzPreset";

        /// <summary>
        /// Version numbers used in the communication
        /// </summary>
        public const string ProtocolVersionName = "ProtocolVersion";
        /// <summary>
        /// The current version of the communication
        /// </summary>
        public const string ProtocolVersionVersion = "2.0.0.0";

        /// <summary>
        /// Authorization related Commands
        /// </summary>
        public const string AuthorizationPtz = "PTZ";
        /// <summary>
        /// Privilege names in authorization replies; each one takes AuthorizationYes or
        /// AuthorizationNo as its value.
        /// </summary>
        public const string AuthorizationPreset = "Preset";
        public const string AuthorizationLive = "Live";
        public const string AuthorizationPlayback = "Playback";
        public const string AuthorizationSequences = "Sequences";
        public const string AuthorizationStartRecording = "StartRecording";
        public const string AuthorizationUpstream = "VideoPush";
        public const string AuthorizationBookmarkAdd = "BookmarkAdd";
        public const string AuthorizationBookmarkDelete = "BookmarkDelete";
        public const string AuthorizationBookmarkEdit = "BookmarkEdit";
        public const string AuthorizationBookmarkView = "BookmarkView";
        public const string AuthorizationEvent = "Event";
        public const string AuthorizationOutput = "Output";
        public const string AuthorizationExportAvi = "ExportAvi";
        public const string AuthorizationExportDatabase = "ExportDatabase";       
        public const string AuthorizationExportJpeg = "ExportJpeg";
        public const string AuthorizationGetSequences = "GetSequences";
        public const string AuthorizationYes = "Yes";
        public const string AuthorizationNo = "No";

        /// <summary>
        /// The standard identifier for Bookmark exports;
        /// </summary>
        public const string Bookmark = "Bookmark";

        /// <summary>
        /// Keys for the fields of an export record.
        /// </summary>
        public const string StartTime = "StartTime";
        public const string EndTime = "EndTime";
        public const string ExportId = "ExportId";
        public const string CodecName = "CodecName";
        public const string ExportName = "Name";
        public const string ExportType = "Type";
        public const string State = "State";
        public const string QueuedTime = "QueuedTime";
        public const string CompletedTime = "CompletedTime";
        public const string Size = "Size";
        public const string Exports = "Exports";	
		public const string ViewOthersExports = "ViewOthersExports";

        /// <summary>
        /// The id for VideoOS.Platform.Config.ViewItemManager.AllCamerasViewItem
        /// </summary>
        public const string AllCamerasView = "AllCamerasView";
        /// <summary>
        /// Yes or No flag for whether the server has outputs and events.
        /// </summary>
        public const string HasOutputsAndEvents = "OutputsAndEvents";
        public const string HasOutputsAndEventsYes = "Yes";
        public const string HasOutputsAndEventsNo = "No";

        /// <summary>
        /// The Type of device starting a bookmark, used in the Bookmark Command.
        /// </summary>
        public const string TriggerType = "TriggerType";
        public const string ObjectId = "ObjectId";
        public const string Description = "Description";

        // Streaming parameters
        public const string NativeStreamingAvailable = "NativeStreamingAvailable";
        /// <summary>
        /// Flags for negotiating native versus transcoded streaming.
        /// </summary>
        public const string NativeStreamingRequired = "NativeStreamingRequired";
        public const string TranscodedStreamingAvailable = "TranscodedStreamingAvailable";
        public const string NativeStreamingSuggested = "NativeStreamingSuggested";

        //ViewItem type parametr

        /// <summary>
        /// The Id element name
        /// </summary>
        public const string ID = "Id";
        /// <summary>
        /// The name
        /// </summary>
        public const string Name = "Name";

        // The time restriction
        public const string TimeRestrictionStart = "TimeRestrictionStart";
        public const string TimeRestrictionEnd = "TimeRestrictionEnd";

        // Used by Learning/Motion thread
        public const string RequestPrevNextSyncTime = "RequestPrevNextSyncTime";
        /// <summary>
        /// The key value is "RequestSignatures", spelled correctly, even though the constant's name
        /// differs; the wire string is what counts.
        /// </summary>
        public const string RequestMotionAndSequenceId = "RequestMotionAndSequenceId";
        public const string RequsetSignatures = "RequestSignatures";
        public const string RequestSize = "RequestSize";
        public const string ByteOrder = "ByteOrder";
        public const string StreamType = "StreamType";
        public const string ClientSupportsResampling = "SupportsResampling"; // used for ImageAdditionalInfo
        public const string EulaAccepted = "EulaAccepted"; // used for license installation

        /// <summary>
        /// The message that is shown during processing requests
        /// </summary>
        public const string ProcessingMessage = "ProcessingMessage";
        /// <summary>
        /// Message constants
        /// </summary>
        public const string ErrorBadCommandType = "Bad Command Type";
        /// <summary>
        /// Fixed error texts. Clients may compare against these strings, so the wording is part of
        /// the protocol.
        /// </summary>
        public const string ErrorBadCommandKind = "Bad Command Name";
        public const string ErrorWrongConnectionID = "Wrong connection ID";
        /// <summary>
        /// This text ends in ": " so the parameter name can be appended after it.
        /// </summary>
        public const string ErrorMissingInpParam = "Missing mandatory input parameter: ";
        public const string ErrorWrongInpParam = "Wrong input parameter";
        public const string ErrorInternalError = "Internal error";
        public const string ErrorNotFullyImplemented = "Not Fully Implemented";
        public const string ErrorNotImplemented = "Not Implemented";
        public const string ErrorIncorrectUserPass = "Incorrect username/password";
        public const string ErrorUnknownCameraID = "Unknown camera ID or not enough privileges to see this camera";
        public const string ErrorUnknownItemID = "Unknown item ID - defaulting to root";
        public const string ErrorNoPresetsAvailable = "No presets available";
        public const string ErrorIncorrectPublicKey = "Incorrect public key";

        public const string HttpContentTypeTextHtml = "text/html";
        public const string HttpContentTypeTextXml = "text/xml";
        public const string HttpContentTypeTextCss = "text/css";
        public const string HttpContentTypeImageJpeg = "image/jpeg";
        public const string HttpMethodGet = "GET";
        public const string HttpMethodPost = "POST";
    }
}
