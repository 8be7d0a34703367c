/*
 * Serves a small TCP request protocol. It listens on every IPv4 and IPv6 unicast address of each
 * non-receive-only interface at one port, reads a single request per connection, and parses it
 * with Protocol.ProcessRequest using the stored password hash, MAC address and parameters. By
 * command, the connection then carries a media or metadata stream until disconnect, applies a
 * parameter set, or answers a PTZ command. Channel lookup and media retrieval go through the four
 * delegates passed to Init, which also starts listening. Close flags the service closed and closes
 * the listening sockets, and each accepted socket is closed once its request ends.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Collections.Concurrent;

namespace VideoOS.Platform.Data.MediaProviderInternal
{
    internal class ServerService
    {
        private const string CRLF = "\r\n";
        private readonly int _port;
        private readonly List<Socket> _sockets = new List<Socket>();
        /// <summary>
        /// These are handed to every ProcessRequest call and can be replaced while running, which
        /// happens when parameters are regenerated after a "param" request.
        /// </summary>
        internal IDictionary<string, string> Parameters { get; set; }
        private readonly string _storedPasswordHashHex32;
        private readonly string _macAddr;

        public ServerService(int port, string password, IDictionary<string, string> parameters)
        {
            _port = port;
            Parameters = parameters;
            // Null and empty passwords both hash the empty string, so they give the same stored
            // hash.
            _storedPasswordHashHex32 = Utility.MD5Hex32(String.IsNullOrEmpty(password) ? String.Empty : password);
            // The empty mask picks the first IP-enabled adapter that has any IP address.
            _macAddr = Utility.GetMAC(string.Empty);
        }

        private Func<RequestHeader, MediaProviderChannel> _mediaRequestHandler;
        private Action<RequestHeader> _sessionDisconnected;
        private Func<MediaProviderChannel, RequestHeader, MediaData> _getMediaDataDelegate;
        private bool _closed;
        private Func<RequestHeader, MetadataProviderChannel> _metadataRequestHandler;

        public void Init(Func<RequestHeader, MediaProviderChannel> requestHandler, Action<RequestHeader> sessionDisconnected, Func<MediaProviderChannel, RequestHeader, MediaData> getMediaDataDelegate, Func<RequestHeader, MetadataProviderChannel> metadataRequestHandler)
        {
            _mediaRequestHandler = requestHandler;
            _sessionDisconnected = sessionDisconnected;
            _getMediaDataDelegate = getMediaDataDelegate;
            _metadataRequestHandler = metadataRequestHandler;
            // Listening begins only after every delegate is stored, because accepted connections
            // call them right away.
            StartListen();
        }

        public void Close()
        {
            Trace.WriteLine("Closing all sockets...");
            Trace.Flush();
            // The flag is set before the sockets close so that AcceptCallback, which still runs
            // for a closed listener's pending accept, skips EndAccept and does not re-arm.
            _closed = true;
            foreach (Socket socket in _sockets)
            {
                try
                {
                    if (socket.Connected)
                    {
                        Trace.WriteLine("Shutdown Socket " + socket.Handle);
                        socket.Shutdown(SocketShutdown.Both);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    Trace.Flush();
                }
                try
                {
                    Trace.WriteLine("Close Socket " + socket.Handle);
                    socket.Close();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    Trace.Flush();
                }
            }
            _sockets.Clear();
            Trace.WriteLine("Close done.");
            Trace.Flush();
        }

        private void StartListen()
        {
            _sockets.Clear();
            var interfaces = NetworkInterface.GetAllNetworkInterfaces();
            var nonLoopbackInterfaces = interfaces.Where(i => !i.IsReceiveOnly);
            // Loopback interfaces are not filtered out; only receive-only interfaces are skipped.
            var addresses = nonLoopbackInterfaces.SelectMany(i => i.GetIPProperties().UnicastAddresses).Select(addr => addr.Address);
            foreach (var address in addresses)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork || address.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    // A failed bind or listen on one address is swallowed, so the other addresses
                    // still get a socket, and the failed socket is never added to the list.
                    try
                    {
                        Socket listenSocket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        IPEndPoint ep = new IPEndPoint(address, _port);
                        listenSocket.Bind(ep);
                        listenSocket.Listen(100);
                        _sockets.Add(listenSocket);
                        Trace.WriteLine(string.Format("Socket {0} listening at {1}", listenSocket.Handle, listenSocket.LocalEndPoint));
                        // The listening socket travels as the async state so the callback knows
                        // which listener to end and re-arm.
                        listenSocket.BeginAccept(new AsyncCallback(AcceptCallback), listenSocket);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            Trace.Flush();
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            Socket acceptSocket = null;
            RequestHeader requestHeader = null;
            try
            {
                Socket listenSocket = (Socket)ar.AsyncState;
                if (!_closed)
                {
                    acceptSocket = listenSocket.EndAccept(ar);
                    // Accept is re-armed before this request is handled, because a stream loop can
                    // hold this thread for the whole session while other clients still need to
                    // connect.
                    listenSocket.BeginAccept(new AsyncCallback(AcceptCallback), listenSocket); // Prepare for next

                    listenSocket.LingerState = new LingerOption(true, 10);
                    listenSocket.NoDelay = true;

                    Trace.WriteLine("Accepted session from " + acceptSocket.RemoteEndPoint + " in thread " + Thread.CurrentThread.ManagedThreadId + " at " + DateTime.Now.ToLongTimeString());
                    Byte[] receiveBytes = new Byte[1024];
                    // The whole request comes from one Receive of at most 1024 bytes. Only what
                    // has arrived in that read, and fits in 1024 bytes, gets parsed.
                    Int32 bytes = acceptSocket.Receive(receiveBytes, 1024, SocketFlags.None);
                    string request = Encoding.UTF8.GetString(receiveBytes, 0, bytes);

                    // General handling 
                    requestHeader = Protocol.ProcessRequest(acceptSocket, request, _storedPasswordHashHex32, _macAddr, Parameters);

                    // "stream"
                    if (!requestHeader.Error && requestHeader.Command == "stream")
                    {
                        // Sessions asking for MetaData content go to the metadata loop; any other
                        // content goes to the media loop.
                        if (requestHeader.MediaProviderSession.MediaContent == MediaContent.MetaData)
                            HandleMetadataStream(requestHeader, acceptSocket);
                        else
                            HandleMediaStream(requestHeader, acceptSocket);
                    } // "param"
                    else if (!requestHeader.Error && requestHeader.Command == "param" && requestHeader.Action == "Set")
                        FillParameters(requestHeader);
                    // "ptz"
                    else if (!requestHeader.Error && requestHeader.Command == "ptz")
                    {
                        // For "ptz", ValidateMediaRequestReceived fires no session-opening event
                        // and returns null only when no channel is registered for the request.
                        var mediaProvider = _mediaRequestHandler(requestHeader);
                        HttpStatusCode result = HttpStatusCode.OK;
                        string message = "";
                        if (mediaProvider != null)
                        {
                            try
                            {
                                var retVal = mediaProvider.FireHandlePTZCommandEvent(requestHeader.CommandMessageId, requestHeader.CommandData);
                                // Only an absolute-position result produces a body. Each value is
                                // printed with one decimal in invariant culture, so Pan 12.345
                                // gives "Pan=12.3", with CRLF between lines.
                                if (retVal is Messaging.PTZGetAbsoluteRequestData)
                                {
                                    var retValData = (Messaging.PTZGetAbsoluteRequestData)retVal;
                                    message =
                                        "Pan=" + string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0:0.0}", retValData.Pan) + CRLF +
                                        "Tilt=" + string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0:0.0}", retValData.Tilt) + CRLF +
                                        "Zoom=" + string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0:0.0}", retValData.Zoom);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A handler exception becomes 406 with its message as the body.
                                result = HttpStatusCode.NotAcceptable;
                                message = ex.Message;
                            }
                        }
                        else
                        {
                            result = HttpStatusCode.NotAcceptable;
                        }
                        Protocol.SendStreamResponse(acceptSocket, result, message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a parse failure, is answered with a best-effort 500
                // carrying the message. If a header was parsed, the disconnect delegate is also
                // called, and its own errors are ignored.
                Trace.WriteLine(ex.Message);
                if (acceptSocket != null)
                {
                    try
                    {
                        Protocol.SendStreamResponse(acceptSocket, HttpStatusCode.InternalServerError, ex.Message);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (requestHeader != null)
                {
                    try
                    {
                        _sessionDisconnected(requestHeader);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                if (acceptSocket != null)
                {
                    // We don't want to send any more bytes
                    try
                    {
                        // Send shutdown and close are tried separately, so a failed shutdown still
                        // lets the socket close.
                        acceptSocket.Shutdown(SocketShutdown.Send);
                    }
                    catch
                    {
                    }
                    // Close it down
                    try
                    {
                        acceptSocket.Close();
                    }
                    catch
                    {
                    }
                }
                Trace.WriteLine("End thread " + Thread.CurrentThread.ManagedThreadId);
                Trace.Flush();
            }
        }

        /// <summary>
        /// Each key from the request overwrites or adds an entry in the media channel's dictionary.
        /// With no media channel, the metadata handler is called only for its side effects: for
        /// "param", ValidateMetadataRequestReceived updates settings and regenerates parameters.
        /// </summary>
        private void FillParameters(RequestHeader requestHeader)
        {
            var providerChannel = _mediaRequestHandler(requestHeader);
            if (providerChannel != null)
            {
                foreach (var key in requestHeader.SetParameters.Keys)
                    providerChannel.SetParameterDictionary[key] = requestHeader.SetParameters[key];
            }
            else
            {
                _metadataRequestHandler(requestHeader);
            }
        }

        private void HandleMetadataStream(RequestHeader requestHeader, Socket acceptSocket)
        {
            var metadataProvider = _metadataRequestHandler(requestHeader);
            if (metadataProvider != null)
            {
                bool error = false;
                Protocol.SendStreamResponseStartMultiPart(acceptSocket);
                while (!metadataProvider.ToBeDisconnnected && !error && Connected(acceptSocket))
                {
                    if (acceptSocket.Available > 0)
                    {
                        // Bytes the client sends during a stream are read and discarded.
                        var buffer1 = new byte[acceptSocket.Available];
                        acceptSocket.Receive(buffer1);
                    }
                    // The queue is fetched again on every pass. The 20 ms take timeout lets the
                    // loop recheck the disconnect flag and socket state even when no metadata
                    // arrives.
                    var queue = metadataProvider.GetMetadataQueue(requestHeader);
                    MediaData mediaData;
                    if (queue.TryTake(out mediaData, millisecondsTimeout: 20))
                    {
                        if (!Protocol.SendMediaData(acceptSocket, mediaData))
                            error = true;
                    }
                }
                // Reached on normal loop exit; an exception here goes to AcceptCallback's catch,
                // which calls the disconnect delegate instead.
                _sessionDisconnected(requestHeader);
            }
            else
            {
                // An unknown channel, or one whose opening event threw, is answered with 403 after
                // a two-second pause.
                Thread.Sleep(2000);
                Protocol.SendStreamResponse(acceptSocket, HttpStatusCode.Forbidden, null);
            }
        }

        private void HandleMediaStream(RequestHeader requestHeader, Socket acceptSocket)
        {
            var mediaProvider = _mediaRequestHandler(requestHeader);
            if (mediaProvider != null)
            {
                bool error = false;
                Protocol.SendStreamResponseStartMultiPart(acceptSocket);
                // Starting at MinValue means the first idle-mode pass fetches data. After that,
                // idle mode fetches at most once every two seconds while the loop keeps spinning
                // at the frame interval.
                DateTime timeOfNextIdleCheck = DateTime.MinValue;
                while (!mediaProvider.ToBeDisconnnected && !error && Connected(acceptSocket))
                {
                    bool dataReady = true;
                    // check for timeforidlecheck (us not doing work - idle, but still sending)
                    if (mediaProvider.InIdleMode)
                    {
                        if (DateTime.Now > timeOfNextIdleCheck)
                            timeOfNextIdleCheck = DateTime.Now + TimeSpan.FromSeconds(2.0); // Do Idle check
                        else
                            dataReady = false; // skip sending while further idle mode
                    }
                    if (dataReady)
                    {
                        if (acceptSocket.Available > 0)
                        {
                            var buffer1 = new byte[acceptSocket.Available];
                            acceptSocket.Receive(buffer1);
                        }
                        // A null result, for example when the data event threw and GetMediaData
                        // logged it, just sends nothing this pass.
                        var mediaData = _getMediaDataDelegate(mediaProvider, requestHeader);
                        if (mediaData != null)
                        {
                            if (!Protocol.SendMediaData(acceptSocket, mediaData))
                                error = true;
                        }
                    }
                    // Integer division sets the frame pacing: FPS 25 sleeps 40 ms, FPS 30 sleeps
                    // 33 ms, and above 1000 sleeps 0. FPS 0 throws DivideByZeroException, which
                    // AcceptCallback turns into a 500 reply.
                    Thread.Sleep(1000 / requestHeader.MediaProviderSession.FPS);
                }
                _sessionDisconnected(requestHeader);
            }
            else
            {
                Thread.Sleep(2000);
                Protocol.SendStreamResponse(acceptSocket, HttpStatusCode.Forbidden, null);
            }
        }

        /// <summary>
        /// Poll returns readable both when data is waiting and when the peer has closed. Readable
        /// with zero bytes available therefore means closed, while unreadable or data-waiting
        /// counts as connected.
        /// </summary>
        private static bool Connected(Socket socket)
        {
            if (socket.Poll(1, SelectMode.SelectRead))
                return socket.Available != 0;
            return true;
        }
    }
}
