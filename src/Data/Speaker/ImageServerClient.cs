/*
 * Sends outgoing audio to a recording server over one TCP connection, using a line-based
 * request/response protocol with status lines, headers and XML bodies. Connect, BeginSpeak, Speak,
 * EndSpeak and Disconnect only build messages with OutgoingAudioServerMessages and enqueue them. A
 * background worker thread opens the socket, then loops: it sends at most one queued message,
 * reads whatever response bytes are available, and pauses 20 ms. Parsed replies drive a state
 * machine (Disconnected, Connecting, Connected, Initializing, Initialized, BeginningSpeak,
 * Speaking, EndingSpeak, UnInitializing, ErrorDetected), and the changes they cause are reported
 * through ClientStateEvent. Request ids and speak sequence numbers are counters shared by all
 * outgoing messages.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data.Speaker
{
    internal class ImageServerClient
    {
        private string _recorderName = string.Empty;
        private string _serverIPAddress = string.Empty;
        private int _serverPort = -1;
        /// <summary>
        /// Set by StopThread on the caller's thread and polled by the worker loop, so it is
        /// volatile. Once it is set, new messages are no longer queued and no more events are
        /// raised.
        /// </summary>
        private volatile bool _stopped = false;
        /// <summary>
        /// Used to decode response lines and bodies from the received bytes.
        /// </summary>
        private System.Text.Encoding _encoding = System.Text.Encoding.UTF8;
        private Thread _processingThread = null;
        /// <summary>
        /// Receive buffer owned by the worker thread, with _inputPos counting the valid bytes at
        /// its start. Its 5000-byte size also caps the Content-Length a response may have.
        /// </summary>
        private byte[] _inputBuffer = new byte[5000];
        /// <summary>
        /// FIFO of fully built request messages. It is locked on itself because callers enqueue
        /// while the worker dequeues.
        /// </summary>
        private System.Collections.Queue _outputMessageQueue = new System.Collections.Queue();
        private System.Collections.Generic.List<Guid> _deviceIds = null;
        /// <summary>
        /// Devices the server named in 409 replies. They are left out of later beginspeak requests,
        /// and when this list reaches the size of DeviceIds the client moves to ErrorDetected.
        /// </summary>
        private System.Collections.Generic.List<Guid> _failedDeviceIds = null;
        private string _token = null;
        private IPEndPoint _endPoint = null;
        private Socket _serverSocket = null;
        private ClientState _clientState = ClientState.Disconnected;
        private int _inputPos = 0;
        /// <summary>
        /// Wave format values passed into speak requests that carry the generic byte data header.
        /// They stay -1 when the parameterless constructor is used.
        /// </summary>
        private int _outgoingWaveFormatChannels = -1;
        private int _outgoingWaveFormatBitsPerSample = -1;
        private int _outgoingAudioWaveFormatSamplesPerSecond = -1;
        /// <summary>
        /// Guards only the property backing fields; the state and counters are read and written
        /// without it in the request methods.
        /// </summary>
        private Object _lockObject = new Object();
        /// <summary>
        /// Incremented before each request is built, so the first request sent carries id 2.
        /// </summary>
        private int _requestId = 1;
        /// <summary>
        /// Sequence number for header-carrying audio chunks within one speak session; BeginSpeak
        /// resets it to 1.
        /// </summary>
        private int _seqNumber = 1;

        internal ImageServerClient()
        {
            _failedDeviceIds = new System.Collections.Generic.List<Guid>();
        }

        internal ImageServerClient(int outgoingWaveFormatChannels, int outgoingWaveFormatBitsPerSample, int outgoingAudioWaveFormatSamplesPerSecond)
        {
            _failedDeviceIds = new System.Collections.Generic.List<System.Guid>();
            _outgoingWaveFormatChannels = outgoingWaveFormatChannels;
            _outgoingWaveFormatBitsPerSample = outgoingWaveFormatBitsPerSample;
            _outgoingAudioWaveFormatSamplesPerSecond = outgoingAudioWaveFormatSamplesPerSecond;

        }

        /// <summary>
        /// Raised only from the worker thread, so handlers run there and not on the thread that
        /// called Connect or BeginSpeak.
        /// </summary>
        internal event ClientStateEventHandler ClientStateEvent;

        protected virtual void FireClientStateEvent(ClientState clientState, string ErrorMessage, ArrayList failedDevices)
        {
            // Suppressed once StopThread has set _stopped, so replies handled during shutdown
            // raise no event.
            if (ClientStateEvent != null && !_stopped)
                ClientStateEvent(this, new ClientStateEventArgs(clientState, ErrorMessage, failedDevices));
        }

        internal string RecorderName
        {
            get
            {
                lock (_lockObject)
                {
                    return _recorderName;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _recorderName = value;
                }
            }
        }

        internal string ServerIPAddress
        {
            get
            {
                lock (_lockObject)
                {
                    return _serverIPAddress;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _serverIPAddress = value;
                }
            }
        }

        internal int ServerPort
        {
            get
            {
                lock (_lockObject)
                {
                    return _serverPort;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _serverPort = value;
                }
            }
        }

        internal System.Collections.Generic.List<Guid> DeviceIds
        {
            get
            {
                lock (_lockObject)
                {
                    return _deviceIds;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _deviceIds = value;
                }
            }
        }

        internal System.Collections.Generic.List<Guid> FailedDeviceIds
        {
            get
            {
                lock (_lockObject)
                {
                    return _failedDeviceIds;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _failedDeviceIds = value;
                }
            }
        }

        internal string Token
        {
            get
            {
                lock (_lockObject)
                {
                    return _token;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _token = value;
                }
            }
        }

        internal ClientState ClientState
        {
            get { lock(_lockObject) { return _clientState;} }
        }

        /// <summary>
        /// Called to start client
        /// </summary>
        /// <returns>true if Start was successfull</returns>
        internal bool Connect()
        {
            // The worker thread must exist before the connect request is queued. The socket is
            // opened on that thread afterwards, so true only means the request was queued, not
            // that the server accepted it.
            if (!StartThread())
                return false;
            if (!ConnectDevices())
                return false;
            return true;
        }

        /// <summary>
        /// Called to stop client
        /// </summary>
        /// <returns>true if Stop was successfull</returns>
        internal bool Disconnect()
        {
            // Uninitialize is queued before StopThread sets _stopped, because QueueOutputMessage
            // drops messages after that. The worker keeps running until the queue is empty, so
            // this message is still sent.
            UninitializeDevices();
            if (!StopThread())
                return false;
            return true;
        }

        internal bool IsConnected()
        {
            // Only Initialized and the three speak states count as connected; Connecting,
            // Connected and Initializing do not.
            if (_clientState != ClientState.Initialized &&
                _clientState != ClientState.BeginningSpeak &&
                _clientState != ClientState.Speaking &&
                _clientState != ClientState.EndingSpeak)
                return false;
            return true;
        }

        internal bool BeginSpeak()
        {
            if (_clientState != ClientState.Initialized)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "BeginSpeak - Not in a state for BeginSpeak.");
                return false;
            }
            // Each speak session numbers its header-carrying chunks from 1 again.
            _seqNumber = 1;
            ArrayList guids = new ArrayList();
            // Only devices not yet reported as failed are asked to speak. For example, with
            // devices A, B and C and B failed, the request lists A and C.
            foreach (System.Guid guid in _deviceIds)
                if (!_failedDeviceIds.Contains(guid))
                    guids.Add(guid);
            _requestId = _requestId + 1;
            byte[] beginSpeakRequestMessage = OutgoingAudioServerMessages.BuildBeginSpeakRequest(_requestId, "speak", guids, true);
            // The state is set before queuing so that a beginspeak reply handled on the worker
            // thread finds BeginningSpeak.
            _clientState = ClientState.BeginningSpeak;
            QueueOutputMessage(beginSpeakRequestMessage);
            return true;
        }

        internal bool EndSpeak()
        {
            if (_clientState != ClientState.Speaking)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "EndSpeak - Not in a state for EndSpeak.");
                return false;
            }
            _requestId = _requestId + 1;
            byte[] endSpeakRequestMessage = OutgoingAudioServerMessages.BuildEndSpeakRequest(_requestId);
            _clientState = ClientState.EndingSpeak;
            QueueOutputMessage(endSpeakRequestMessage);
            return true;
        }

        internal bool IsSpeaking()
        {
            if (_clientState == ClientState.BeginningSpeak || _clientState == ClientState.Speaking)
                return true;
            return false;
        }

        internal bool Speak(byte[] captureData, bool includeGenericByteDataHeader)
        {
            // Audio is accepted only after the beginspeak reply has moved the state to Speaking.
            // In any other state the chunk is dropped and false is returned.
            if (_clientState == ClientState.Speaking)
            {
                byte[] speakRequestMessage;
                // Without the header, the chunk is sent as is and uses no sequence number. With
                // it, each chunk takes the next sequence number plus the wave format fields; after
                // BeginSpeak the first such chunk gets 1 and the next gets 2.
                if (!includeGenericByteDataHeader)
                {
                    _requestId = _requestId + 1;
                    speakRequestMessage = OutgoingAudioServerMessages.BuildDirectSpeakRequest(_requestId, captureData);
                }
                else
                {
                    _requestId = _requestId + 1;
                    int requestId = _requestId;
                    int seqNumber = _seqNumber;
                    _seqNumber = _seqNumber + 1;
                    speakRequestMessage = OutgoingAudioServerMessages.BuildSpeakRequest(requestId, seqNumber, captureData,
                                                                                       _outgoingWaveFormatChannels, _outgoingWaveFormatBitsPerSample,
                                                                                       _outgoingAudioWaveFormatSamplesPerSecond);
                }
                QueueOutputMessage(speakRequestMessage);
                return true;
            }
            return false;
        }

        private bool StartThread()
        {
            // A connection needs device ids, a token, an address and a port other than the -1
            // default. If any is missing, Connect returns false before a thread starts.
            if (DeviceIds == null)
                return false;
            if (Token.Length == 0)
                return false;
            if (ServerIPAddress.Length == 0)
                return false;
            if (ServerPort == -1)
                return false;
            // A second Connect without a Disconnect in between throws rather than starting a
            // second worker, because only StopThread clears this reference.
            if (_processingThread != null)
                throw new System.Exception("Processing thread is already started.");
            _processingThread = new Thread(ThreadFunction);
            // As a background thread, it does not keep the process alive on exit.
            _processingThread.IsBackground = true;
            _processingThread.Name = "OutgoingAudioSocket-WorkThread";
            _processingThread.Start();
            return true;

        }

        private bool StopThread()
        {
            // Tells the worker to finish: it leaves its loop once the queue is empty and then
            // closes the socket.
            _stopped = true;
            
            // wait for it to be done working
            if (_processingThread != null)
                _processingThread.Join(500);

            _processingThread = null;
            return true;
        }

        private void ThreadFunction()
        {
            // Connects synchronously on the worker before any queued message is sent, so the
            // connect request queued by Connect waits until the socket is open.
            bool connected = ConnectSocket();
            if (_stopped)
                return;
            // A failed connect is reported as ErrorDetected, but the loop below still runs, so the
            // thread ends only through StopThread.
            if (!connected)
            {
                _clientState = ClientState.ErrorDetected;
                this.FireClientStateEvent(_clientState, "Not able to connect to socket.", null);
            }
            while (true)
            {
                // Exits only when stopping and nothing is left to send, so messages queued before
                // Disconnect are still flushed.
                if (_stopped && EmptyQueue())
                    break;
                // One message is sent per pass, then input is read, then the thread sleeps 20 ms.
                // For example, three queued messages take at least three passes, about 60 ms.
                ProcessOutput();
                ProcessInput();
                Thread.Sleep(20);
            }
            DisconnectSocket();
        }

        private void ProcessOutput()
        {
            byte[] message = null;
            lock (_outputMessageQueue)
            {
                // Dequeues under the lock but sends outside it, so callers enqueuing are never
                // held up by the socket.
                if (_outputMessageQueue.Count > 0)
                    message = _outputMessageQueue.Dequeue() as byte[];
            }
            if (message != null)
                Send(message);
        }

        private void ProcessInput()
        {
            int ret = this.Receive();
            // Receive returns -1 when the socket is readable but holds no bytes, which is how a
            // closed connection shows. The error event fires only the first time this happens.
            if (ret == -1 && _clientState != ClientState.ErrorDetected)
            {
                _clientState = ClientState.ErrorDetected;
                this.FireClientStateEvent(_clientState, "Network connection has been closed, reset, or terminated", null);
            }

            // Any buffered bytes start a response parse, which may itself call Receive to complete
            // the message.
            if (_inputPos > 0)
                HandleResponse();
        }

        private bool EmptyQueue()
        {
            bool empty = false;
            lock (_outputMessageQueue)
            {
                if (_outputMessageQueue.Count == 0)
                    empty = true;
            }
            return empty;
        }

        /// <summary>
        /// Parses one response from the input buffer: a status line, headers up to an empty line,
        /// and an optional body of Content-Length bytes. Returns the status code, or -1 when the
        /// status line or the body cannot be read.
        /// </summary>
        private int ReadResponse(out int requestId, out string methodCall, out ArrayList guids)
        {
            requestId = -1;
            methodCall = string.Empty;
            guids = null;
            int returnCode = -1;
            string line = this.ReadResponseLine();

            // Splits into at most three parts. For example, 'P 409 Conflict' gives the code '409',
            // and a reason phrase containing spaces stays whole in the third part.
            string[] block = line.Split(new char[] {' '}, 3);

            if (block.Length != 3)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Response - ReturnCode: " + returnCode.ToString());
                return returnCode;
            }
            string code = block[1];

            try 
            {
                returnCode = System.Convert.ToInt32(code);
            }
            catch
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Response - ReturnCode: " + returnCode.ToString());
                return returnCode;
            }

            // Only these codes have their headers and body parsed. Any other code is logged and
            // its header lines are skipped.
            switch (returnCode)
            {
                case 200:
                case 401:
                case 404:
                case 409:
                case 500:
                    { 
                        StringDictionary responseHeaders = new StringDictionary();
                        bool emptyLine = false;
                        //Response headers

                        for (int i = 1000; !emptyLine && i > 0; i--)
                        {
                            line = this.ReadResponseLine();
                            if (line.Length == 0)
                                emptyLine = true;
                            else
                            {
                                int index = line.IndexOf(":");
                                if (index != -1)
                                {
                                    string name = line.Substring(0, index).ToLower(CultureInfo.InvariantCulture);
                                    string value = line.Substring(index + 1).Trim();
                                    responseHeaders[name] = value;
                                }
                            }
                        }

                        //Response content?
                        int contentLength = System.Convert.ToInt32(responseHeaders["Content-Length"]);

                        if (contentLength > 0)
                        {
                            // A body larger than the 5000-byte buffer can never fit, so parsing
                            // stops with -1.
                            if (contentLength > _inputBuffer.Length)
                            {
                                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Response - Content-Length too large: " + contentLength.ToString());
                                return -1;
                            }
                            byte[] contents = this.ReadResponseContent(contentLength);
                            if (contents == null)
                            {
                                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Response - Incomplete content received.");
                                return -1;
                            }
                            char[] content = _encoding.GetChars(contents, 0, contentLength);

                            string message = new string(content);

                            // The XML body is read only for its device guid list, which
                            // HandleResponse treats as failed devices on a 409.
                            OutgoingAudioServerMessages.ReadResponseXml(message, out guids);
                        }

                        // The method name tells which request this reply answers and selects the
                        // branch in HandleResponse.
                        requestId = System.Convert.ToInt32(responseHeaders["X-RequestId"]);
                        methodCall = responseHeaders["X-MethodName"];

                        return returnCode;
                    }
                default:
                    EnvironmentManager.Instance.Log(false, "ImageServerClient", "Response - ReturnCode: " + returnCode.ToString());
                    // Consumes the header lines of an unhandled code up to the blank line, so the
                    // next parse starts at the next response.
                    do
                    {
                        line = this.ReadResponseLine();
                    } while (line != null && line.Length > 0);
                    break;
            }

            return returnCode;
        }

        /// <summary>
        /// Returns the bytes before the first CR LF and removes them, together with the CR LF, from
        /// the buffer. If no line is complete, it calls Receive up to 1000 times for more data.
        /// </summary>
        private string ReadResponseLine()
        {
            //Do we have a full line
            int pos = 0;
            int i = 1000;
            bool done = false;
            while (!done && i > 0)
            {
                pos = 0;
                for (; pos + 1 < _inputPos; pos++)
                    if (_inputBuffer[pos] == 13 && _inputBuffer[pos + 1] == 10)
                    {
                        done = true;
                        break;
                    }
                if (!done)
                {
                    this.Receive();
                    i--;
                }
            }

            char[] buf = _encoding.GetChars(_inputBuffer, 0, pos);
            string line = new string(buf);

            // Shifts the rest of the buffer to the start. For example, with 'AB\r\nC' and
            // _inputPos 5, pos is 2, the line is 'AB', one byte moves to index 0, and _inputPos
            // becomes 1.
            Buffer.BlockCopy(_inputBuffer, pos + 2, _inputBuffer, 0, _inputPos - pos - 2);
            _inputPos -= (pos + 2);

            return line;
        }

        /// <summary>
        /// Takes the first contentLength buffered bytes as the body. It calls Receive at least once
        /// and up to 10000 times until enough bytes have arrived, and returns null if they have
        /// not.
        /// </summary>
        private byte[] ReadResponseContent(int contentLength)
        {
            //Do we have a full contents?
            byte[] ret = new byte[contentLength];

            int i = 10000;
            do
            {
                this.Receive();
                i--;
            } while (_inputPos < contentLength && i > 0);

            if (_inputPos < contentLength)
                return null;

            Buffer.BlockCopy(_inputBuffer, 0, ret, 0, contentLength);

            // Shifts the remaining bytes down so the next response starts at index 0. For example,
            // 120 buffered bytes and a 100-byte body leave 20.
            Buffer.BlockCopy(_inputBuffer, contentLength, _inputBuffer, 0, _inputPos - contentLength);
            _inputPos -= contentLength;

            return ret;
        }

        /// <summary>
        /// Applies one parsed reply to the state machine; this is the only place where replies
        /// advance the state.
        /// </summary>
        private void HandleResponse()
        {
            int requestId = -1;
            string methodCall = "";
            ArrayList failedDevices = null;
            bool sendError = false;

            int ret = ReadResponse(out requestId, out methodCall, out failedDevices);
            // A 409 is a partial failure: newly named devices are added to the failed list, and
            // handling continues unless every device has now failed. Any other non-200 code moves
            // the client to ErrorDetected.
            if (ret != 200)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Error code received:" + ret.ToString());
                if (ret == 409)
                {
                    foreach (System.Guid guid in failedDevices)
                        if (!_failedDeviceIds.Contains(guid))
                        {
                            _failedDeviceIds.Add(guid);
                            sendError = true;
                            EnvironmentManager.Instance.Log(false, "ImageServerClient", "failed device: " + guid.ToString());
                        }
                    //All devices?
                    if (_failedDeviceIds.Count == _deviceIds.Count)
                    {
                        // Reached when the failed list matches the device count. For example, with
                        // three devices, a 409 naming the third after two earlier failures ends
                        // the session here.
                        _clientState = ClientState.ErrorDetected;
                        this.FireClientStateEvent(_clientState, "Error code:" + ret.ToString(), failedDevices);
                        return;
                    }
                }
                else
                {
                    _clientState = ClientState.ErrorDetected;
                    this.FireClientStateEvent(_clientState, "Error code:" + ret.ToString(), failedDevices);
                    return;
                }
            }
            switch (methodCall)
            {
                case "connect":
                    if (_clientState == ClientState.Connecting)
                    {
                        _clientState = ClientState.Connected;
                        this.FireClientStateEvent(_clientState, "", null);
                        // A successful connect immediately queues the initialize request, so
                        // Connect reaches Initialized without further calls.
                        InitializeDevices();
                    }
                    else
                    {
                        EnvironmentManager.Instance.Log(false, "ImageServerClient", "Unexpected 'connect' response received.");
                        _clientState = ClientState.ErrorDetected;
                        this.FireClientStateEvent(_clientState, "Unexpected 'connect' response received.", null);
                    }
                    break;
                // Initialize covers all configured devices, including any that failed earlier;
                // only then is BeginSpeak allowed.
                case "initialize":
                    if (_clientState == ClientState.Initializing)
                    {
                        _clientState = ClientState.Initialized;
                        this.FireClientStateEvent(_clientState, "", null);
                    }
                    else
                    {
                        EnvironmentManager.Instance.Log(false, "ImageServerClient", "Unexpected 'initialize' response received.");
                        _clientState = ClientState.ErrorDetected;
                        this.FireClientStateEvent(_clientState, "Unexpected 'initialize' response received.", null);
                    }
                    break;
                case "beginspeak":
                    if (_clientState == ClientState.BeginningSpeak)
                    {
                        _clientState = ClientState.Speaking;
                        this.FireClientStateEvent(_clientState, "", null);
                    }
                    else
                    {
                        EnvironmentManager.Instance.Log(false, "ImageServerClient", "Unexpected 'beginspeak' response received.");
                        _clientState = ClientState.ErrorDetected;
                        this.FireClientStateEvent(_clientState, "Unexpected 'beginspeak' response received.", null);
                    }
                    break;
                // Audio replies change no state. An event repeating the current state is raised
                // only when this reply's 409 added newly failed devices.
                case "speak":
                    // send data ok
                    if (sendError)
                    {
                        this.FireClientStateEvent(_clientState, "", null);
                    }
                    break;
                case "endspeak":
                    if (_clientState == ClientState.EndingSpeak)
                    {
                        // Back to Initialized, so BeginSpeak can start another session on the same
                        // connection.
                        _clientState = ClientState.Initialized;
                        this.FireClientStateEvent(_clientState, "", null);
                    }
                    else
                    {
                        EnvironmentManager.Instance.Log(false, "ImageServerClient", "Unexpected 'endspeak' response received." + _clientState.ToString());
                        _clientState = ClientState.ErrorDetected;
                        this.FireClientStateEvent(_clientState, "Unexpected 'endspeak' response received.", null);
                    }
                    break;
                case "uninitialize":
                    if (_clientState == ClientState.UnInitializing)
                    {
                        // Disconnected is set only here, by the server's reply to uninitialize.
                        _clientState = ClientState.Disconnected;
                        this.FireClientStateEvent(_clientState, "", null);
                    }
                    else
                    {
                        EnvironmentManager.Instance.Log(false, "ImageServerClient", "Unexpected 'uninitialize' response received." + _clientState.ToString());
                        _clientState = ClientState.ErrorDetected;
                        this.FireClientStateEvent(_clientState, "Unexpected 'uninitialize' response received.", null);
                    }
                        break;
                default:
                    EnvironmentManager.Instance.Log(false, "ImageServerClient", "Unknown response received:" + methodCall);
                    break;
            }
        }

        /// <summary>
        /// Resolves the host name or address string, preferring the first IPv4 address and
        /// otherwise taking the first one returned. A failed lookup or connect is logged and gives
        /// false.
        /// </summary>
        private bool ConnectSocket()
        {
            IPAddress ipAddress = null;
            try
            {
                IPAddress[] hostIps = Dns.GetHostAddresses(ServerIPAddress);

                bool flag = false;

                for (int i = 0; i < hostIps.Length; ++i)
                if (hostIps[i].AddressFamily == AddressFamily.InterNetwork)
                {
                        ipAddress = hostIps[i];
                        flag = true;
                        break;
                }
                if (!flag && hostIps.Length > 0) ipAddress = hostIps[0];
            }
            catch (System.Exception ex)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "GetHostEntry.Exception: " + ex.Message);
            }
            if (ipAddress == null) return false;

            _endPoint = new IPEndPoint(ipAddress, this.ServerPort);
            // The socket's address family follows the chosen address, so an IPv6-only host gets an
            // IPv6 socket.
            this._serverSocket = new Socket(_endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                _serverSocket.Connect(_endPoint);
            }
            catch (System.Exception ex)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "ConnectSocket.Exception: " + ex.Message);
                return false;
            }
            if (!_serverSocket.Connected)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Connect.Could not connect to server.");

                return false;
            }
            return true;
        }

        /// <summary>
        /// Disconnects gracefully if still connected and then closes the socket. Exceptions are
        /// logged and give false.
        /// </summary>
        private bool DisconnectSocket()
        {
            try
            {
                if (_serverSocket.Connected)
                    _serverSocket.Disconnect(false);
                _serverSocket.Close();
            }
            catch (System.Exception ex)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "Disconnect.Exception: " + ex.Message);
                return false;
            }
            return true;
        }

        private bool ConnectDevices()
        {
            // The connect request, which carries Token, is only built from the Disconnected state.
            if (_clientState != ClientState.Disconnected)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "ConnectDevices - Not in a state for Connect.");
                return false;
            }
            _requestId = _requestId + 1;
            byte[] connectRequestMessage = OutgoingAudioServerMessages.BuildConnectRequest(_requestId, Token);
            _clientState = ClientState.Connecting;
            QueueOutputMessage(connectRequestMessage);
            return true;
        }

        private bool InitializeDevices()
        {
            if (_clientState != ClientState.Connected)
            {
                EnvironmentManager.Instance.Log(false, "ImageServerClient", "initializeDevices - Not in a state for Initialize.");
                return false;
            }
            _requestId = _requestId + 1;
            byte[] initializeRequestMessage = OutgoingAudioServerMessages.BuildInitializeRequest(_requestId, "speak", DeviceIds);
            _clientState = ClientState.Initializing;
            QueueOutputMessage(initializeRequestMessage);
            return true;
        }

        private bool UninitializeDevices()
        {
            // From Disconnected nothing is sent. From any other state, including ErrorDetected, an
            // uninitialize request is queued.
            if (_clientState == ClientState.Disconnected)
                return true;
            _requestId = _requestId + 1;
            byte[] uninitializeRequestMessage = OutgoingAudioServerMessages.BuildUninitializeRequest(_requestId);
            _clientState = ClientState.UnInitializing;
            QueueOutputMessage(uninitializeRequestMessage);
            return true;
        }

        private void QueueOutputMessage(byte[] message)
        {
            // After StopThread, messages are dropped silently, which is why Disconnect queues
            // uninitialize before stopping.
            if (_stopped)
                return;

            lock (_outputMessageQueue)
            {
                _outputMessageQueue.Enqueue(message);
            }
        }

        private int Send(byte[] message)
        {
            try
            {
                int written = 0;
                // Without a socket nothing is written and the shortfall is only logged. A
                // SocketException returns its error code; otherwise the result is 0.
                if (this._serverSocket != null)
                    written = this._serverSocket.Send(message, message.Length, SocketFlags.None);
                if (written != message.Length)
                    EnvironmentManager.Instance.Log(false, "ImageServerClient", "initializeDevices - Only sending [" + written + "] out of [" + message.Length + "] characters");
            }
            catch (SocketException ex)
            {
                return ex.ErrorCode;
            }
            return 0;
        }

        private int Receive()
        {
            int received = 0;
            // Polls for 1 microsecond so the worker loop never blocks here.
            if (_serverSocket != null &&
                _serverSocket.Poll(1, SelectMode.SelectRead))
            {
                // A readable socket with no bytes available means the peer closed the connection,
                // reported as -1.
                if (_serverSocket.Available > 0)
                {
                    try
                    {
                        // Appends after the existing bytes, limited to the free space left in the
                        // 5000-byte buffer.
                        received = this._serverSocket.Receive(_inputBuffer, _inputPos, _inputBuffer.Length - _inputPos, SocketFlags.Partial);
                        _inputPos = _inputPos + received;
                    }
                    catch (SocketException ex)
                    {
                        EnvironmentManager.Instance.Log(false, "ImageServerClient", "initializeDevices - Receive. Exception: " + ex.Message);
                    }
                }
                else
                    return -1; // eof

            }
            return received;
        }

        /// <summary>
        /// Payload of ClientStateEvent: the new state, an error text that is empty on success, and,
        /// for 409 failures, the devices the server listed.
        /// </summary>
        internal class ClientStateEventArgs : EventArgs
        {
            protected ClientState _clientState = ClientState.Disconnected;
            protected string _errorMessage;
            protected ArrayList _failedDevices = null;

            internal ClientStateEventArgs(ClientState clientState, string errorMessage, ArrayList failedDevices)
            {
                _clientState = clientState;
                _errorMessage = errorMessage;
                _failedDevices = failedDevices;
            }

            internal virtual ClientState ClientState
            {
                get { return _clientState; }
                set { _clientState = value; }
            }

            internal virtual string ErrorMessage
            {
                get { return _errorMessage; }
                set { _errorMessage = value; }
            }

            internal virtual ArrayList FailedDevices
            {
                get { return _failedDevices; }
                set { _failedDevices = value; }
            }
        }

        internal delegate void ClientStateEventHandler(object sender, ClientStateEventArgs e);
	}
}
