/*
 * Drives a client session with the recording server through an ICommGateway. Connect opens a TCP
 * or HTTP gateway and probes two endpoint paths to decide the server type. ConnectToServer sends
 * the client's Diffie-Hellman public key and receives a connection ID, and LoginToServer then
 * sends the credentials, encrypted with the shared secret when the server returned a key. Init
 * must run before ConnectToServer, which uses the key pair that Init creates. Later requests each
 * send a CommunicationEntry that carries the connection ID and one Command with string parameters,
 * then read the reply's first command; results reach the owner through OnLoginD and
 * OnConnectionLost.
 */
namespace VideoOS.Platform.Mobile
{
    using System;
    using Data;
    using Encryption;
    using Http;
    using MetaChannel;
    using SDK.Config;
    using SDK.Mobile.MetaChannel;
    using Tcp;
    using Utilities;

    class MobileConnection
    {
        /// <summary>
        /// The first flag is login success, and the second is set when the server rejected the
        /// credentials.
        /// </summary>
        internal delegate void OnLoginDelegate(bool obj, bool invalidCredentials);
        internal delegate void OnConnectionLostDelegate();

        public static readonly Guid CAMERAS_LIST_GUID = new Guid("1926418B-893E-4AD6-A258-FB4A9AB57453");

        public const string EXTENSION_VIDEO_URL = "/Arcus/Video";
        /// <summary>
        /// Connect tries these two paths in turn, and the first that answers decides ServerType, so
        /// ARCUS wins when both respond.
        /// </summary>
        public const string EXTENSION_COMM_URL = "/Arcus/Communication/EngineInfo.xml";
        public const string EXTENSION_MOBILECOMM_URL = "/XProtectMobile/Communication";

        ICommGateway _commGateway;
        ConnectionType _connType;
        /// <summary>
        /// Assigned by the server in ConnectToServer and sent as ConnectionID on every later
        /// request; Token exposes it.
        /// </summary>
        string _connectionId = string.Empty;
        /// <summary>
        /// Timeout value from the Connect reply, handed unchanged to the heartbeat thread after a
        /// successful login.
        /// </summary>
        string _heartbeatTimeOut = string.Empty;

        /// <summary>
        /// Heartbeat thread
        /// </summary>
        HeartbeatThread _hbThread;

        public OnLoginDelegate OnLoginD;
        public OnConnectionLostDelegate OnConnectionLost;
        /// <summary>
        /// Kept in plain form so that ReConnect can repeat the whole connect and login.
        /// </summary>
        string _username = "";
        string _password = "";

        Encryption.DHEncryption _encryption;

   
        /// <summary>
        /// Terminator that HttpCommGateway appends after each serialized entry and counts in the
        /// request length; it is exposed through BytesEOC.
        /// </summary>
        private static readonly byte[] _bytesEOC = { 13, 10, 13, 10 };

        /// <summary>
        /// Stays null until a reply carries a PublicKey; while it is null, LoginToServer sends the
        /// credentials unencrypted.
        /// </summary>
        string _serverPublicKey;

        public string ServerType;

        public ServerTypes ConfigServerType;

        /// <summary>
        /// Open a communication gateway
        /// </summary>
        /// <returns></returns>
        private ICommGateway OpenCommGateway()
        {
            // Any other connection type gives null.
            switch (_connType)
            {
                case ConnectionType.ctTcp:
                    return new TcpCommGateway();
                    case ConnectionType.ctHttp:
                    return new HttpCommGateway();
            }

            return null;
        }

        /// <summary>
        /// End of content bytes
        /// </summary>
        public static byte[] BytesEOC
        {
            get { return _bytesEOC; }
        }

        /// <summary>
        /// Creates a new key pair on each call, so calling it again discards any secret derived
        /// before.
        /// </summary>
        public void Init()
        {
            _encryption = new DHEncryption();
        }

        /// <summary>
        /// Gets the token for Mobile video service requests 
        /// </summary>
        public string Token
        {
            get { return _connectionId; }
        }

        /// <summary>
        /// Are we connected to the recording server?
        /// </summary>
        /// <returns></returns>
        internal bool IsConnected()
        {
            // Null until Connect has run, which is why each request method checks this first.
            return _commGateway != null && _commGateway.IsConnected();
        }

        /// <summary>
        /// Only signals the heartbeat thread to stop and leaves the gateway as it is.
        /// </summary>
        private void AbortConnection()
        {
            if (_hbThread != null)
                _hbThread.SignalTaskToStop();
        }

        /// <summary>
        /// Connect to recording server over specified connection type
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="connType"></param>
        /// <returns></returns>
        public bool Connect(Uri uri, ConnectionType connType)
        {
            // A second Connect is refused while the gateway still reports connected, rather than
            // replacing the gateway.
            if (IsConnected())
            {
                VideoOS.Platform.EnvironmentManager.Instance.Log(false, GetType().Name, "Already connected. Disconnect from previous connection first.");
                return false;
            }

            _connType = connType;
            _commGateway = OpenCommGateway();
            bool bReturn;

            // For HTTP, each Connect call stores its path and probes it, so the second call
            // overwrites what the first stored.
            if (_commGateway.Connect(uri, EXTENSION_COMM_URL))
            {
                ServerType = "ARCUS";
                ConfigServerType = ServerTypes.ARCUS;
            }
            else if(_commGateway.Connect(uri, EXTENSION_MOBILECOMM_URL))
            {
                ServerType = "MOBILE";
                ConfigServerType = ServerTypes.MOBILE;
            }
            else
            {
                return false;
            }

            bReturn = (_commGateway != null && _commGateway.IsConnected());

            return bReturn;
        }

        public void Disconnect(bool withReconnect)
        {
            if (!IsConnected())
                return;

            try
            {
                var commEntry = new CommunicationEntry { ConnectionID = _connectionId };

                var cmd = new Command();
                cmd.SetCommandType(Command.CommandTypes.Command);
                cmd.SetCommandKind(Command.CommandKinds.Disconnect);
                commEntry.Commands.Add(cmd);

                // The heartbeat is stopped only when no reconnect is wanted, but an exception here
                // stops it in either case.
                _commGateway.Disconnect(commEntry);
                if (!withReconnect)
                    AbortConnection();
            }
            catch
            {
                AbortConnection();
            }

            // Fires after every disconnect that passed the IsConnected check, including one made
            // in order to reconnect.
            if (OnConnectionLost != null)
                OnConnectionLost();
        }

        private Parameter MakeParam(string name, string value)
        {
            var param = new Parameter();
            param.ParamName = name;
            param.ParamValue = value;
            return param;
        }

        public void ConnectToServer(string user, string password)
        {
            if (!IsConnected())
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, "No active connection!");
                return;
            }
            // Save credentials for later usage for reconnects
            this._username = user;
            this._password = password;

            var commEntry = new CommunicationEntry();

            var cmd = new Command();
            cmd.SetCommandType(Command.CommandTypes.Command);
            cmd.SetCommandKind(Command.CommandKinds.Connect);
            // The client's public key goes out in the Connect command, and the server's key comes
            // back in the reply.
            cmd.InputParams.Add(MakeParam("PublicKey", _encryption.GetPublicKey()));
            commEntry.Commands.Add(cmd);

            var respCommEntry = _commGateway.SendAndReceive(commEntry, true);

            if (respCommEntry != null && respCommEntry.Commands.Count > 0 && respCommEntry.Commands[0].CommandResult == "OK")
            {
                var cmdParams = respCommEntry.Commands[0].ConvertToDictionary(Command.ParamsType.Output);
                // PublicKey is checked before it is read, unlike ConnectionId and Timeout; without
                // it no secret is derived and the login goes out unencrypted.
                _connectionId = cmdParams["ConnectionId"];
                if (cmdParams.ContainsKey("PublicKey"))
                {
                    _serverPublicKey = cmdParams["PublicKey"];
                    // Derives the AES key and IV from the shared secret, which Encrypt in
                    // LoginToServer relies on.
                    _encryption.GenerateSecretKey(_serverPublicKey);
                }              

                _heartbeatTimeOut = cmdParams["Timeout"];

                EnvironmentManager.Instance.Log(false, GetType().Name, "Connection ID assigned: " + _connectionId);

                // Login follows at once, using the connection ID just assigned.
                LoginToServer(user, password);
                return;
            }

            // A missing or non-OK reply reports a failed login without flagging the credentials as
            // invalid.
            OnLoginD(false, false);
        }

        public void LoginToServer(string user, string password)
        {
            var commEntry = new CommunicationEntry();
            commEntry.ConnectionID = _connectionId;

            var cmd = new Command();
            cmd.SetCommandType(Command.CommandTypes.Command);
            cmd.SetCommandKind(Command.CommandKinds.LogIn);
            // Each value is encrypted on its own and sent as Base64.
            if (_serverPublicKey != null)
            {
                string encryptedUsername = _encryption.Encrypt(user);
                string encryptedPassword = _encryption.Encrypt(password);

                cmd.InputParams.Add(MakeParam("Username", encryptedUsername));
                cmd.InputParams.Add(MakeParam("Password", encryptedPassword));
            }
            else
            {
                cmd.InputParams.Add(MakeParam("Username", user));
                cmd.InputParams.Add(MakeParam("Password", password));
            }
            //Handle Jpeg resampling
            cmd.InputParams.Add(MakeParam("SupportsResampling", "Yes"));
            cmd.InputParams.Add(MakeParam("EulaAccepted", "Yes"));

            commEntry.Commands.Add(cmd);

            var respCommEntry = _commGateway.SendAndReceive(commEntry, true);
            bool ok = false;
            bool invalidCredentials = false;
            // A missing or empty reply leaves both flags false.
            if (respCommEntry != null && respCommEntry.Commands.Count > 0)
                if (respCommEntry.Commands[0].CommandResult == "OK")
                {
                    ok = true;
                    // The heartbeat thread is created on the first successful login, and later
                    // logins, such as after ReConnect, only pass it the new timeout.
                    if (_hbThread == null)
                        _hbThread = new HeartbeatThread(this, _heartbeatTimeOut);
                    else
                        _hbThread.SetHeartBeat(_heartbeatTimeOut);
                }
                //Invalid credentials
                else invalidCredentials = respCommEntry.Commands[0].ErrorCode == "4105" || respCommEntry.Commands[0].ErrorCode == "15";

            if (OnLoginD != null)
                OnLoginD(ok, invalidCredentials);
        }


        /// <summary>
        /// Only re-probes the transport and, unlike ReConnect, does not log in again.
        /// </summary>
        internal bool CheckServerConnection()
        {
            // Not active    ?  try to reconnect
            if ( _commGateway != null && _commGateway.ReConnect())
                return true;
            return false;
        }

        /// <summary>
        /// Try to restore connection (if it has been shut down due to timeout), and reconnect
        /// </summary>
        internal void ReConnect()
        {
            try
            {
                // Exceptions from the reconnect or the login are swallowed, so the caller learns
                // the outcome only through the callbacks.
                if (_commGateway.ReConnect())
                    ConnectToServer(_username, _password);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Send a live message to the server
        /// </summary>
        /// <param name="connectionId"></param>
        public bool SendLiveMessage(string connectionId)
        {
            if (!IsConnected())
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, "No active connection!");
                return false;
            }

            try
            {
                var commEntry = new CommunicationEntry();
                commEntry.ConnectionID = _connectionId;

                var cmd = new Command();
                cmd.SetCommandType(Command.CommandTypes.Command);
                cmd.SetCommandKind(Command.CommandKinds.LiveMessage);
                commEntry.Commands.Add(cmd);

                // send to server
                var respCommEntry = _commGateway.SendAndReceive(commEntry, false);
                // A null reply, or one with no commands, counts as success; only a command result
                // other than OK counts as failure.
                if (respCommEntry != null)
                {
                    if (respCommEntry.Commands.Count > 0 && respCommEntry.Commands[0].CommandResult != "OK")
                        return false; // send live message failed.
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Values go out as strings: the time through TimeConverter.ToLong and each span in
        /// seconds, so a five-minute TimeSpan is sent as 300.
        /// </summary>
        internal SequenceCollection GetSequences(Guid deviceId, DateTime time, TimeSpan minutesBefore,
                                                 int maxCountBefore, TimeSpan minutesAfter, int maxCountAfter,
                                                 Guid seqType)
        {
            if (!IsConnected())
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, "No active connection!");
                return new SequenceCollection();
            }

            // Motion is the fallback when seqType matches none of the three known GUIDs.
            string type = "Motion";

            if (seqType == DataType.SequenceTypeGuids.MotionSequence) type = "Motion";
            if (seqType == DataType.SequenceTypeGuids.RecordingSequence) type = "Recording";
            if (seqType == DataType.SequenceTypeGuids.RecordingWithTriggerSequence)
                type = "RecordingWithTrigger";

            var commEntry = new CommunicationEntry();
            commEntry.ConnectionID = _connectionId;

            var cmd = new Command();
            cmd.SetCommandType(Command.CommandTypes.Command);
            cmd.SetCommandKind(Command.CommandKinds.GetSequences);
            cmd.InputParams.Add(MakeParam("CameraId", deviceId.ToString()));
            cmd.InputParams.Add(MakeParam("Time", TimeConverter.ToLong(time) + ""));
            cmd.InputParams.Add(MakeParam("BeforeTime", minutesBefore.TotalSeconds + ""));
            cmd.InputParams.Add(MakeParam("BeforeCount", maxCountBefore + ""));
            cmd.InputParams.Add(MakeParam("AfterTime", minutesAfter.TotalSeconds + ""));
            cmd.InputParams.Add(MakeParam("AfterCount", maxCountAfter + ""));
            cmd.InputParams.Add(MakeParam("SeqType", type));

            commEntry.Commands.Add(cmd);

            var respCommEntry = _commGateway.SendAndReceive(commEntry, true);

            // Anything other than an OK reply with a sequence list yields an empty collection
            // rather than null.
            var timeCol = new SequenceCollection();
            if (respCommEntry != null)
            {
                if (respCommEntry.Commands.Count > 0 && respCommEntry.Commands[0].CommandResult == "OK" &&
                    respCommEntry.Commands[0].Sequences != null)
                {
                    var seqList = respCommEntry.Commands[0].Sequences.SequenceList;
                    if (seqList != null)
                    {
                        foreach (var seq in seqList)
                            timeCol.AddInternal(new SDK.Config.Sequence(seq.GetStartTime(), seq.GetTimeStamp(),
                                                                        seq.GetEndTime()));
                    }
                }
            }

            return timeCol;
        }

        /// <summary>
        /// Sends one PTZ move for the camera with the direction string as given; a reply that is
        /// not OK is only logged.
        /// </summary>
        internal void PtzMove(Guid deviceGuid, string direction)
        {
            if (!IsConnected())
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, "No active connection!");
                return;
            }
            var commEntry = new CommunicationEntry();
            commEntry.ConnectionID = _connectionId;

            var cmd = new Command();
            cmd.SetCommandType(Command.CommandTypes.Command);
            cmd.SetCommandKind(Command.CommandKinds.ControlPtz);

            cmd.InputParams.Add(MakeParam("CameraId", deviceGuid.ToString()));
            cmd.InputParams.Add(MakeParam("PtzMove", direction));

            commEntry.Commands.Add(cmd);
            var respCommEntry = _commGateway.SendAndReceive(commEntry, true);

            if (respCommEntry != null)
            {
                if (respCommEntry.Commands.Count > 0 && respCommEntry.Commands[0].CommandResult == "OK")
                    return;
            }
            EnvironmentManager.Instance.Log(false, GetType().Name+"-PtzMove", "Incomplete:"+respCommEntry.Commands[0].CommandResult);
        }
    }
}
