using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VideoOS.Platform.SDK.Mobile.MetaChannel;

namespace VideoOS.Platform.Mobile.MetaChannel
{
    /// <summary>
    /// Class describing meta command as XML with possible lists of parameters (called arrays) and formatting into protocols.
    /// NOTE: In this file, private class members are consider as they are part of API protocol!!!!
    /// Nothing can be changed here!!!!
    /// </summary>
    public class Command
    {
        #region Static Data

        #region XML strings

        /// <summary>
        /// VSCommand String
        /// </summary>
        public const string CommandNumberXmlAttribute = "SequenceId";

        /// <summary>
        /// VSCommand String
        /// </summary>
        public const string CommandTypeXmlNode = "Type";

        /// <summary>
        /// Name String
        /// </summary>
        public const string CommandNameXmlNode = "Name";

        /// <summary>
        /// Name String
        /// </summary>
        public const string InputParamsArrayXmlNode = "InputParams";

        /// <summary>
        /// Name String
        /// </summary>
        public const string OutputParamsArrayXmlNode = "OutputParams";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ParamsElementXmlNode = "Param";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ResultTypeXmlNode = "Result";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ErrorStringXmlNode = "ErrorString";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ErrorCodeXmlNode = "ErrorCode";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ServerStatusXmlNode = "ServerStatus";
        /// <summary>
        /// Name String
        /// </summary>
        public const string SequencesXmlNode = "Sequences";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ExportsXmlNode = "Exports";
        /// <summary>
        /// Name String
        /// </summary>
        public const string ConfigurationXmlNode = "ConfigurationItem";

        #endregion XML strings

        #region Command list

        /// <summary>
        /// CommandStrings
        /// </summary>
        public static readonly string[] CommandStrings = new string[] {
            "",
            "Request", // CommandTypeRequest = 1,
            "Response", // CommandTypeResponse = 2,
            "Processing"}; // CommandTypeProcessing = 3, CommandLast = 4};

        #region Kind strings

        /// <summary>
        /// CommandStrings
        /// </summary>
        public static readonly string[] CommandKindStrings = new string[] {
            "", // CommandKindNone = 0,
            "Connect", // CommandKindConnect = 1,
            "LogIn", // CommandKindLogIn = 2,
            "Disconnect", // CommandKindDisconnect = 3,
            "LiveMessage", // CommandKindLive = 4,
            "RequestStream", // CommandKindRequestStream = 5,
            "ChangeStream", // CommandKindChangeStream = 6,
            "CloseStream", // CommandKindCloseStream = 7,
            "PauseStream", // CommandKindPauseStream = 8,
            "ResumeStream", // CommandKindResumeStream = 9,
            "NextStreamFrame", // CommandKindNextFrame = 10,
            "GetViews", // CommandKindGetViews = 11
            "GetThumbnail", // CommandKindGetThumbnail = 12
            "GetServerStatus", // CommandKindGetServerStatus = 13
            "GetSequences", // CommandKindGetSequences = 14
            "GetPtzPresets", // CommandKindGetPtzPresets = 15
            "GetOutputsAndEvents", // CommandKindGetOutputsAndEvents = 16
            "RequestActivation", // CommandKindRequestActivation = 17
            "CreateBookmark", // CommandKindCreateBookmark = 18
            "StartExport", // CommandKindStartExport = 19
            "GetExport", // CommandKindGetExport = 20
            "DeleteExport", // CommandKindDeleteExport = 21
            "ApplySetting", // CommandKindApplySetting = 22
            "GetConfiguration", // CommandKindGetConfiguration = 23
            "ControlPTZ", // CommandKindControlPTZ = 24
            "GetCapabilities"  // CommandKindGetCapabilities = 25,
        };
        #endregion Kind strings

        #region Result strings

        /// <summary>
        /// CommandResultStrings
        /// </summary>
        public static readonly string[] CommandResultStrings = new string[] {
            "OK", //CommandResultOk = 0,
            "Error"  //CommandResultError = 1,
        };

        #endregion Result strings

        #endregion Command list
        #endregion Static Data

        #region Types
        #region Command Types
        /// <summary>
        /// Type of command.
        /// </summary>
        public enum CommandTypes
        {
            /// <summary>
            /// No valid
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Request command
            /// </summary>
            Command = 1, //CommandTypeRequest = 1,
            /// <summary>
            /// Respons
            /// </summary>
            Response = 2,
            /// <summary>
            /// Processing
            /// </summary>
            Processing = 3
        }
        #endregion Command Types

        #region Command Kinds

        /// <summary>
        /// Type of command kind. Command kind can be predefined (with various numbers) or user define (with numbers >= 1000). The last command kind is reserved to mean all kinds.
        /// Attention: These kinds are in mobile guide with their numbers
        /// </summary>
        public enum CommandKinds
        {
            /// <summary>
            /// Unknown kind
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Connect command
            /// </summary>
            Connect = 1,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : LogIn command
            /// </summary>
            LogIn = 2,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Disconnect command
            /// </summary>
            Disconnect = 3,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Message command - transparent in communication used to communicate with Disposable and only there
            /// </summary>
            LiveMessage = 4,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Requests stream for specific camera
            /// </summary>
            RequestStream = 5,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Change type of stream that belongs to request stream command
            /// </summary>
            ChangeStream = 6,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Close already requested stream
            /// </summary>
            CloseStream = 7,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Pause request from remote - not used
            /// </summary>
            PauseStream = 8,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Resume from remote not used
            /// </summary>
            ResumeStream = 9,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Next frame in stream request
            /// </summary>
            NextStreamFrame = 10,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get Views command
            /// </summary>
            GetViews = 11,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get Thumbnail command
            /// </summary>
            GetThumbnail = 12,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get Server Status command
            /// </summary>
            GetServerStatus = 13,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get sequences command
            /// </summary>
            GetSequences = 14,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get Pan Tilt Zom presets for specific camera command
            /// </summary>
            GetPtzPresets = 15,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get Events for and output from specific server
            /// </summary>
            GetOutputsAndEvents = 16,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Activates OUTPUT or EVENT
            /// </summary>
            RequestActivation = 17,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Creates bookmark on server
            /// </summary>
            CreateBookmark = 18,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Starts Export
            /// </summary>
            StartExport = 19,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Gets an export
            /// </summary>
            GetExport = 20,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Delete exports from server
            /// </summary>
            DeleteExport = 21,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Apply users setting
            /// </summary>
            ApplySetting = 22,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Get user configuration
            /// </summary>
            GetConfiguration = 23,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Control movement of camera throughout PTZ protocol
            /// </summary>
            ControlPtz = 24,
            /// <summary>
            /// Index : For Mobile Guide (protocol) : Descibe camera capabilities
            /// </summary>
            GetCapabilities = 25,
            
            /// <summary>
            /// ENUM: This is kind of the last not existing enum - it is used as an size of the lists in the client for example - do not touch this one !!!
            /// </summary>
            CommandLast
        }


        #endregion Command Kinds
        #region Result Types
        /// <summary>
        /// Type of command result.
        /// </summary>
        public enum CommandResultTypes
        {
            /// <summary>
            /// Everything is ok
            /// </summary>
            ResultOk = 0,
            /// <summary>
            /// Error arose
            /// </summary>
            ResultError = 1
        }
        #endregion Result Types

        #region Param Type
        /// <summary>
        /// Type of Param(s) - Input or Output.
        /// </summary>
        public enum ParamsType
        {
            /// <summary>
            /// Input side / parameters
            /// </summary>
            Input,

            /// <summary>
            /// Output side / parameters
            /// </summary>
            Output
        }
        #endregion Param Type

        #endregion Types

        #region Public Methods
        #region Constructors / Destructor

        /// <summary>
        /// Constructor - inicialization of command here.
        /// </summary>
        public Command()
        {
            // Both lists start empty so serialization always emits the parameter arrays and
            // ConvertToDictionary never iterates a null list on a freshly built command.
            InputParams = new List<Parameter>();
            OutputParams = new List<Parameter>();
            // Each new instance takes the next value from the shared counter, so two commands
            // built in a row get numbers that differ by one.
            CommandNumber = CommandNumberHelper.CommandNumber;

            // Detailed logging is off by default; a caller has to opt in per command.
            LogCommand = false;
        }
        #endregion Constructors / Destructor


        //------------------------------------------------------------------
        /// <summary>
        /// Convert serialized input or output parameters to dictionary - good for commands parsov to avoid typos and find parameters quickly.
        /// </summary>
        /// <param name="tType">Input or Output</param>
        /// <returns>Dictionary of all params from either input or output side</returns>
        //------------------------------------------------------------------
        public Dictionary<string, string> ConvertToDictionary(ParamsType tType)
        {
            // The result is the stored dictionary itself, not a copy, so later edits by the caller
            // show up in GetDictionary and ConvertFromDictionary.
            Dictionary<string, string> dictRetVal;
            List<Parameter> listParams;

            switch (tType)
            {
                case ParamsType.Input:
                    // A fresh dictionary replaces the old one on each call, so entries added by
                    // hand since the last conversion are dropped.
                    InputDictionary = new Dictionary<string, string>();

                    dictRetVal = InputDictionary;
                    listParams = InputParams;
                    break;

                case ParamsType.Output:
                    OutputDictionary = new Dictionary<string, string>();

                    dictRetVal = OutputDictionary;
                    listParams = OutputParams;
                    break;

                // Only reachable with a value outside the enum; an empty throwaway dictionary
                // comes back and no stored state changes.
                default:
                    dictRetVal = new Dictionary<string, string>();
                    listParams = new List<Parameter>();
                    break;
            }

            // The indexer, not Add, is used, so a duplicate parameter name does not throw; the
            // last one in list order wins. Example: Name=A Value=1 then Name=A Value=2 gives A
            // mapped to "2".
            foreach (Parameter param in listParams)
                dictRetVal[param.ParamName] = param.ParamValue;

            return dictRetVal;
        }


        //------------------------------------------------------------------
        /// <summary>
        /// Convert serialized input or output parameters from dictionary - good for commands parsov to avoid typos and find parameters quickly.
        /// </summary>
        /// <param name="tType">Input or Output</param>
        /// <returns>Dictionary of all params from either input or output side</returns>
        //------------------------------------------------------------------
        public List<Parameter> ConvertFromDictionary(ParamsType tType)
        {
            List<Parameter> listTmpParams;
            Dictionary<string, string> dictTmpParams;

            switch (tType)
            {
                case ParamsType.Input:
                    // The input list is emptied before refilling, so the dictionary fully replaces
                    // it; the output side is not cleared and appends after any existing entries.
                    InputParams.Clear();

                    listTmpParams = InputParams;
                    dictTmpParams = InputDictionary;
                    break;

                case ParamsType.Output:
                    listTmpParams = OutputParams;
                    dictTmpParams = OutputDictionary;
                    break;

                default:
                    listTmpParams = new List<Parameter>();
                    dictTmpParams = new Dictionary<string, string>();
                    break;
            }

            // If ConvertToDictionary was never called for this side the dictionary is null and the
            // list is returned as it stands (emptied, for input).
            if ((dictTmpParams != null) && (listTmpParams != null))
            {
                foreach (KeyValuePair<string, string> keyPair in dictTmpParams)
                    listTmpParams.Add(new Parameter(keyPair.Key, keyPair.Value));
            }

            return listTmpParams;
        }


        //------------------------------------------------------------------
        /// <summary>
        /// Gets Dictionary of parameters.
        /// </summary>
        /// <param name="tType">Input or Output</param>
        /// <returns>Dictionary of all params from either input or output side</returns>
        //------------------------------------------------------------------
        public Dictionary<string, string> GetDictionary(ParamsType tType)
        {
            // Returns null for a side whose ConvertToDictionary has not run yet; callers must
            // convert first.
            switch (tType)
            {
                case ParamsType.Input:
                    return InputDictionary;

                case ParamsType.Output:
                    return OutputDictionary;

                default:
                    return new Dictionary<string, string>();
            }
        }
        //------------------------------------------------------------------

        #endregion //Public Methods

        #region Data

        /// <summary>
        /// Command number - it is not important what it is, it only differentiates between commands.
        /// </summary>
        [XmlAttribute(AttributeName = CommandNumberXmlAttribute)]
        public uint CommandNumber;

        private CommandTypes _commandType;
        /// <summary>
        /// Whether it is reply to command or direct command.
        /// </summary>
        [XmlElement(ElementName = CommandTypeXmlNode)]
        public string CommandType
        {
            // The enum value indexes CommandStrings directly, so the enum numbers and the array
            // order must stay aligned; a value past the array's end throws
            // IndexOutOfRangeException.
            get { return CommandStrings[(int)_commandType]; }

            set
            {
                // An unmatched string leaves the type Unknown, which maps back to the empty string
                // at index 0 on output.
                _commandType = CommandTypes.Unknown;
                for (int nCnt = 0; nCnt < CommandStrings.Count(); ++nCnt)
                {
                    // Type matching is case-sensitive, unlike CommandName below; "request" stays
                    // Unknown.
                    if (CommandStrings[nCnt] == value)
                    {
                        _commandType = (CommandTypes)nCnt;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Return the type of this command
        /// </summary>
        public CommandTypes GetCommandType()
        {
            return _commandType;
        }
        /// <summary>
        /// Set the type of command
        /// </summary>
        public string SetCommandType(CommandTypes type)
        {
            _commandType = type;
            return CommandStrings[(int)_commandType];
        }

        private CommandKinds _commandKind;

        /// <summary>
        /// Name of command
        /// </summary>
        [XmlElement(ElementName = CommandNameXmlNode)]
        public string CommandName
        {
            // CommandKinds values are array indices here; CommandLast, or any kind outside the
            // array, throws on serialization.
            get { return CommandKindStrings[(int)_commandKind]; }

            set
            {
                // Unknown names fall back to Unknown, which serializes back as an empty Name
                // element.
                _commandKind = CommandKinds.Unknown;
                for (int nCnt = 0; nCnt < CommandKindStrings.Count(); ++nCnt)
                {
                    // Name matching ignores case, so "login" and "LogIn" both resolve to LogIn.
                    if (String.Compare(CommandKindStrings[nCnt], value, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _commandKind = (CommandKinds) nCnt;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Return the kind of command sent.
        /// </summary>
        public CommandKinds GetCommandKind()
        {
            return _commandKind;
        }
        /// <summary>
        /// Set the kind of this command
        /// </summary>
        public string SetCommandKind(CommandKinds kind)
        {
            _commandKind = kind;
            // Returns the wire string so the caller can log or compare it; the kind must lie
            // inside CommandKindStrings or this throws.
            return CommandKindStrings[(int)_commandKind];
        }
        /// <summary>
        /// List of input parameters - combination of name and value.
        /// </summary>
        [XmlArray(ElementName = InputParamsArrayXmlNode)]
        [XmlArrayItem(ElementName = ParamsElementXmlNode)]
        public List<Parameter> InputParams { get; set; }

        /// <summary>
        /// List of output parameters - combination of name and value.
        /// </summary>
        [XmlArray(ElementName = OutputParamsArrayXmlNode)]
        [XmlArrayItem(ElementName = ParamsElementXmlNode)]
        public List<Parameter> OutputParams { get; set; }

        /// <summary>
        /// List of sequences on default server
        /// </summary>
        [XmlElement(ElementName = SequencesXmlNode)]
        public VideoOS.Platform.SDK.Mobile.MetaChannel.Sequences Sequences { get; set; }


        /// <summary>
        /// Text value of type of result.
        /// </summary>
        [XmlElement(ElementName = ResultTypeXmlNode)]
        public string CommandResult
        {
            get
            {
                // Result enum values double as indices into CommandResultStrings: 0 is "OK", 1 is
                // "Error".
                return CommandResultStrings[(int)_commandResult];
            }

            set
            {
                // Defaults to error, so a missing or unrecognised Result string is read as a
                // failure rather than success.
                _commandResult = CommandResultTypes.ResultError;
                for (int nCnt = 0; nCnt < Platform.Mobile.MetaChannel.Command.CommandResultStrings.Length; ++nCnt)
                {
                    // Ordinal, case-sensitive compare: "ok" is not accepted and leaves the result
                    // as an error.
                    if (String.Compare(Platform.Mobile.MetaChannel.Command.CommandResultStrings[nCnt], value) == 0)
                    {
                        _commandResult = (CommandResultTypes)nCnt;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Return type of command result
        /// </summary>
        public CommandResultTypes GetCommandResultType()
        {
            return _commandResult;
        }

        /// <summary>
        /// Set then type of command result
        /// </summary>
        public string SetCommandResult(CommandResultTypes result)
        {
            _commandResult = result;
            return CommandResultStrings[(int)_commandResult];
        }


        /// <summary>
        /// Starts as ResultOk, the enum's zero value, until a setter or SetErrorCode changes it.
        /// </summary>
        private CommandResultTypes _commandResult;

        /// <summary>
        /// Error string in case of error.
        /// </summary>
        [XmlElement(ElementName = ErrorStringXmlNode)]
        public string ErrorString { get; set; }

        /// <summary>
        /// Error code in case of error.
        /// </summary>
        [XmlElement(ElementName = ErrorCodeXmlNode)]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Sets error code. This can be Ok (and CommandResult set accordingly to that) or different error code.
        /// ### Please make sure the ErrorString is filled before this mothod is called!!!!! ###
        /// </summary>
        /// <param name="code">Error code</param>
        public void SetErrorCode(ErrorCodes code)
        {
            // The code travels as its decimal number in text, not the enum name.
            ErrorCode = ((int) code).ToString();
            // Only a non-Ok code touches the result; passing Ok leaves an earlier error result as
            // it was.
            if ((int) code != (int) ErrorCodes.Ok)
                SetCommandResult(CommandResultTypes.ResultError);
        }

        /// <summary>
        /// Gets error code of the command.
        /// </summary>
        /// <returns>Error code of the command</returns>
        public ErrorCodes GetErrorCode()
        {
            ErrorCodes tErrorCode = ErrorCodes.Unknown;

            int nCodeValue;

            // A missing or non-numeric code is inferred from the result: 0 for OK, otherwise
            // Int32.MaxValue, which only maps if ErrorCodes defines it.
            if (!Int32.TryParse(ErrorCode, out nCodeValue))
            {
                if (GetCommandResultType() == CommandResultTypes.ResultOk)
                    nCodeValue = 0;
                else
                    nCodeValue = Int32.MaxValue;
            }

            // Numbers not declared in ErrorCodes come back as ErrorCodes.Unknown instead of an
            // undeclared cast value.
            if (Enum.IsDefined(typeof (ErrorCodes), nCodeValue))
            {
                tErrorCode = (ErrorCodes) nCodeValue;
            }


            return tErrorCode;
        }
        #endregion Data

        /// <summary>
        /// Null means the input had no ProcessingMessage parameter, as distinct from an explicit
        /// "No".
        /// </summary>
        private bool? _bProcessMessage = null;

        /// <summary>
        /// Indication to put this command on the top of list of input and output commands to get data quickly.
        /// </summary>
        [XmlIgnore]
        public bool? ProcessMessage
        {
            get {
                // Parsed once and cached; later changes to the input dictionary are not seen after
                // the first read.
                if (!_bProcessMessageParsed)
                {
                    // Needs ConvertToDictionary(Input) to have run first, or InputDictionary is
                    // null and this throws NullReferenceException.
                    if (InputDictionary.ContainsKey("ProcessingMessage"))
                        _bProcessMessage = Platform.Mobile.Utilities.ParamsHelper.BoolConvertion(InputDictionary["ProcessingMessage"]);
                    _bProcessMessageParsed = true;
                }
                return _bProcessMessage;
            }
        }
        // Input parameters as dictionary.
        private Dictionary<string, string> InputDictionary { get; set; }
        // Output parameters as dictionary.
        private Dictionary<string, string> OutputDictionary { get; set; }

        private bool _bProcessMessageParsed;

        /// <summary>
        /// If detailed log on this command is required.
        /// </summary>
        [XmlIgnore]
        public bool LogCommand { get; set; }

        /// <summary>
        /// Additional log strings - gathered during command processing.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<string> LogStrings { get; set; }
    }

}
