/*
 * Parses one raw HTTP request sent to a driver endpoint, checks its URL shape and MD5 token, and
 * either answers it at once or returns a RequestHeader describing a stream or PTZ request for the
 * caller to serve. ProcessRequest splits the request line into path segments and query pairs,
 * answers Param.cgi itself from sessionParms, and for Stream.cgi and Ptz.cgi fills
 * MediaProviderSession or CommandMessageId and CommandData while leaving ResponseSent false. A
 * stream is then answered by one SendStreamResponseStartMultiPart call followed by one
 * SendMediaData call per frame, joined by the MIPFrame boundary. Token checks read and write two
 * static timestamps shared by every request in the process, so a check's result depends on earlier
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using VideoOS.Platform.Data.MediaProviderInternal;

namespace VideoOS.Platform.Data.MediaProviderInternal
{
    internal static class Protocol
    {
        /// <summary>
        /// Date of the last request that passed the token hash and date parse; written by
        /// ValidateToken for every client without any lock.
        /// </summary>
        private static DateTime _lastDateReceived = DateTime.MinValue;
        /// <summary>
        /// Local clock time of the previous token check, used to tell whether a repeated date
        /// arrived more than a minute later.
        /// </summary>
        private static DateTime _lastActualTime = DateTime.Now;

        /// <summary>
        /// Reason phrases for status lines, built once when the type is first used.
        /// </summary>
        private static readonly IDictionary<HttpStatusCode, string> HttpStatusCodes = CreateStatusCodes();

        /// <summary>
        /// Result contract: Error true means an error response has already been written to sock;
        /// Error false with ResponseSent true means a param reply was sent; Error false with
        /// ResponseSent false (stream or ptz) leaves the reply to the caller.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals", Justification = "New warning and changing the code now is too much work")]
        internal static RequestHeader ProcessRequest(Socket sock, string request, string storedPasswordHashHex32, string macaddr, IDictionary<string, string> sessionParms)
        {
            // The whole raw request, Token and Date included, goes to the trace output.
            Trace.WriteLine(request);
            RequestHeader requestHeader = new RequestHeader();

            //************************************** GET PARMS FROM THE CONFIGURATION FILE - STORED IN sessionParms
            string driverType = "MIP";
            // Without a DriverType entry the expected first path segment is "MIP"; the comparison
            // below is exact and case-sensitive.
            if (sessionParms.ContainsKey("DriverType"))
                driverType = sessionParms["DriverType"];

            //************************************** START PARSING PARMS
            string[] lines = Regex.Split(request, "\r\n");
            // A request line such as "GET /MIP/Stream.cgi?Action=Start&DeviceNum=2 HTTP/1.1"
            // splits on spaces into method, target and version; only the target (index 1) is used,
            // so fewer than two pieces leaves nothing to parse.
            string[] line_1 = lines[0].Split(new char[] { ' ' });

            if (line_1.Length < 2)
            {
                SendStreamResponse(sock, HttpStatusCode.BadRequest, "Invalid HTTP command");
                requestHeader.ResponseSent = true;
                requestHeader.Error = true;
                return requestHeader;
            }

            // Splitting on '?' gives path and query; a target without a query is rejected because
            // Action must come from it, and pieces after a second '?' are ignored.
            string[] urlAndQueryString = line_1[1].Split(new[] { '?' });
            if (urlAndQueryString.Length < 2)
            {
                SendStreamResponse(sock, HttpStatusCode.BadRequest, "Invalid or missing URL");
                requestHeader.ResponseSent = true;
                requestHeader.Error = true;
                return requestHeader;
            }

            // The '&'-separated pairs keep their wire order, which matters because the first pair
            // must be Action.
            requestHeader.ParameterList = urlAndQueryString[1].Split(new[] { '&' });
            // "/MIP/Stream.cgi" splits into "", "MIP" and "Stream.cgi"; the empty first segment
            // shows the path began with '/', and any segments after the third are ignored.
            string[] urlParts = urlAndQueryString[0].Split('/');
            if (urlParts.Length < 3 || urlParts[0] != "" || urlParts[1] != driverType)
            {
                SendStreamResponse(sock, HttpStatusCode.BadRequest, "Invalid or missing URL");
                requestHeader.ResponseSent = true;
                requestHeader.Error = true;
                return requestHeader;
            }

            // The script name, matched case-sensitively, becomes the internal command word that
            // later picks the processing branch.
            switch (urlParts[2])
            {
                case ("Param.cgi"):
                    {
                        requestHeader.Command = "param";
                        break;
                    }
                case ("Stream.cgi"):
                    {
                        requestHeader.Command = "stream";
                        break;
                    }
                case ("Command.cgi"):
                    {

                        requestHeader.Command = "command";
                        break;
                    }
                case ("Ptz.cgi"):
                    {
                        requestHeader.Command = "ptz";
                        break;
                    }
                default:
                    {
                        SendStreamResponse(sock, HttpStatusCode.BadRequest, "Invalid or missing URL");
                        requestHeader.ResponseSent = true;
                        requestHeader.Error = true;
                        return requestHeader;
                    }
            }

            // We have established what customer is calling (urlParts[1]) or driverType and what function (urlParts[2])
            // nect step is to identify the action.
            string[] actionLine = requestHeader.ParameterList[0].Split(new[] { '=' });
            // Only the first query pair is checked, so an Action that appears later in the query
            // does not count.
            if (actionLine[0] != "Action")
            {
                SendStreamResponse(sock, HttpStatusCode.BadRequest, "Invalid or missing Action");
                requestHeader.ResponseSent = true;
                requestHeader.Error = true;
                return requestHeader;
            }
            var action = actionLine[1];

            // Stays false unless both Token and Date are present and ValidateToken accepts them.
            bool md5hashOK = false;
            // Date is also used to prevent replay attack and must be within 3 hours of receiver's current date
            string actualTokenFromTheWire = null;
            string dateTimeStampFromTheWire = null;

            // ************************************** COLLECT PARMS INTO DICTIONARIES
            foreach (string line in requestHeader.ParameterList)
            {
                // Each pair is split on every '=', so a value holding '=' keeps only the text
                // before its second '='; a piece with no '=' becomes a bare id, which the Get and
                // PTZCommand actions read. A repeated key keeps its last value.
                string[] parms = line.Split(new[] { '=' });
                if (parms.Length < 2)
                {
                    requestHeader.ParameterIds.Add(parms[0]);
                    continue;
                }

                requestHeader.Parameters[parms[0]] = parms[1];
                if (parms[0] == "Token")
                    actualTokenFromTheWire = parms[1];
                if (parms[0] == "Date")
                    dateTimeStampFromTheWire = parms[1];
                // A DeviceNum that is not an integer leaves Channel at 0, because TryParse writes
                // 0 on failure; without DeviceNum the default 1 stays.
                if (parms[0] == "DeviceNum")
                    int.TryParse(parms[1].Trim(),out requestHeader.Channel);
            }

            // ************************************** VALIDATE TOKEN FROM THE WIRE
            if (actualTokenFromTheWire != null && dateTimeStampFromTheWire != null)
                md5hashOK = ValidateToken(actualTokenFromTheWire, dateTimeStampFromTheWire, storedPasswordHashHex32);

            // ************************************** IF NOT OK, EXIT HERE
            if (!md5hashOK)
            {
                // A missing Token or Date gets the same 401 reply as a wrong token.
                SendStreamResponse(sock, HttpStatusCode.Unauthorized, "Invalid or missing token");
                requestHeader.ResponseSent = true;
                requestHeader.Error = true;
                return requestHeader;
            }

            // Param requests are answered entirely here and never create a MediaProviderSession.
            if (requestHeader.Command == "param")
            {
                string setParameters = "";
                requestHeader.Action = action;
                switch (action)
                {
                    case "Get":
                        {
                            // Each bare id is looked up in sessionParms: for
                            // "Action=Get&DriverType&Foo" with no Foo configured the body is
                            // "DriverType=MIP\r\nFoo=NotSupported\r\n" (DriverType defaulting to
                            // MIP).
                            setParameters = requestHeader.ParameterIds.Select(key => key + "=" + (sessionParms.ContainsKey(key) ? sessionParms[key] : "NotSupported") + "\r\n")
                                .Aggregate((s1, s2) => s1 + s2);
                            SendString(sock, setParameters, HttpStatusCode.OK);
                            requestHeader.ResponseSent = true;
                            requestHeader.Error = false;
                            return requestHeader;
                        }
                    case "GetAll":
                        {
                            // Every configured parameter is written as key=value lines in
                            // dictionary order.
                            setParameters = sessionParms.Select(kvp => kvp.Key + "=" + kvp.Value + "\r\n").Aggregate((s1, s2) => s1 + s2);
                            SendString(sock, setParameters, HttpStatusCode.OK);
                            requestHeader.ResponseSent = true;
                            requestHeader.Error = false;
                            return requestHeader;
                        }
                    case "Set":
                        {
                            // Every parsed pair, including Action, Token and Date, is copied into
                            // SetParameters for the caller to apply. For keys such as
                            // "MDStream.2.Enabled" the single character after the prefix gives 2,
                            // so Channel becomes 3; a non-digit there parses to 0 and gives
                            // Channel 1. With several such keys the last one read decides the
                            // channel.
                            foreach (string key in requestHeader.Parameters.Keys)
                            {
                                requestHeader.SetParameters[key] = requestHeader.Parameters[key];
                                if (key.StartsWith("MDStream."))
                                {
                                    var ss = key.Substring("MDStream.".Length, 1);
                                    int ch;
                                    int.TryParse(ss, out ch);
                                    requestHeader.Channel = ch + 1;
                                }
                            }
                            // Set replies with an empty 200 body; applying the values is left to
                            // whoever reads SetParameters.
                            SendString(sock, "", HttpStatusCode.OK);
                            requestHeader.ResponseSent = true;
                            requestHeader.Error = false;
                            return requestHeader;
                        }
                }
                // Any other action on Param.cgi ends here with 400.
                SendStreamResponse(sock, HttpStatusCode.BadRequest, "Invalid or missing URL");
                requestHeader.ResponseSent = true;
                requestHeader.Error = true;
                return requestHeader;
            }

            if (requestHeader.Command == "stream")
            {
                Trace.WriteLine("Processing stream command");

                // Defaults before query overrides: 10 fps, JPEG, 320x240, quality 75, GOP 10, on
                // the channel from DeviceNum.
                requestHeader.MediaProviderSession = new MediaProviderSession
                {
                    Channel = requestHeader.Channel,
                    FPS = 10,
                    MediaContent = MediaContent.Jpeg,
                    ImageWidth = 320,
                    ImageHeight = 240,
                    Quality = 75,
                    GopLength = 10
                };

                foreach (string key in requestHeader.Parameters.Keys)
                {
                    // All query pairs, not only the stream settings, are copied into
                    // SetParameters.
                    requestHeader.SetParameters[key] = requestHeader.Parameters[key];
                    switch (key)
                    {
                        case ("Fps"):
                            string valFps = requestHeader.Parameters[key];
                            int fps;
                            // An unparseable Fps falls back to 5, not to the default 10; zero or
                            // negative values are accepted as they are.
                            if (!int.TryParse(valFps, out fps))
                            {
                                EnvironmentManager.Instance.Log(true, "MediaProvider", "Error parsing fps:" + lines[0], null);
                                fps = 5;
                            }
                            requestHeader.MediaProviderSession.FPS = fps;
                            break;
                        case ("Quality"):
                            string valQuality = requestHeader.Parameters[key];
                            int quality;
                            if (!int.TryParse(valQuality, out quality))
                            {
                                EnvironmentManager.Instance.Log(true, "MediaProvider", "Error parsing quality:" + lines[0], null);
                                quality = 75;
                            }
                            // Quality is clamped to 10..100, so "Quality=5" gives 10 and
                            // "Quality=150" gives 100; an unparseable value gives 75.
                            if (quality < 10)
                                quality = 10;
                            if (quality > 100)
                                quality = 100;
                            requestHeader.MediaProviderSession.Quality = quality;
                            break;
                        case ("Resolution"):
                            // Camera producers cannot agree on format of command
                            string[] valRes = requestHeader.Parameters[key]
                                .Split('x');
                            // "640x480" sets width 640 and height 480; "Auto" keeps 320x240
                            // without logging, and any other form is logged and the defaults kept.
                            if (valRes.Length == 2)
                            {
                                int width;
                                int height;
                                if (!(int.TryParse(valRes[0], out width) && int.TryParse(valRes[1], out height)))
                                {
                                    // When either number fails to parse, continue moves to the
                                    // next key and both default dimensions stay.
                                    continue;
                                }
                                requestHeader.MediaProviderSession.ImageWidth = width;
                                requestHeader.MediaProviderSession.ImageHeight = height;
                            }
                            else
                            {
                                if (requestHeader.Parameters[key] != "Auto")
                                {
                                    EnvironmentManager.Instance.Log(true, "MediaProvider", "Error parsing Resolution:" + lines[0]);
                                }
                            }
                            break;
                        case ("Codec"):
                            // Codec names match case-sensitively, with and without the dot for
                            // H.264 and H.265; an unknown name is logged and forced to JPEG.
                            switch (requestHeader.Parameters[key])
                            {
                                case ("Jpeg"):
                                    {
                                        requestHeader.MediaProviderSession.MediaContent = MediaContent.Jpeg;
                                        break;
                                    }
                                case ("H264"):
                                case ("H.264"):
                                    {
                                        requestHeader.MediaProviderSession.MediaContent = MediaContent.H264;
                                        break;
                                    }
                                case ("H265"):
                                case ("H.265"):
                                    {
                                        requestHeader.MediaProviderSession.MediaContent = MediaContent.H265;
                                        break;
                                    }
                                case ("Audio"):
                                    {
                                        requestHeader.MediaProviderSession.MediaContent = MediaContent.Audio;
                                        break;
                                    }
                                case ("Metadata"):
                                    {
                                        requestHeader.MediaProviderSession.MediaContent = MediaContent.MetaData;
                                        break;
                                    }
                                default:
                                    {
                                        EnvironmentManager.Instance.Log(true, "MediaProvider", "Error parsing codec:" + lines[0]);
                                        requestHeader.MediaProviderSession.MediaContent = MediaContent.Jpeg;
                                        break;
                                    }
                            }
                            break;
                        case ("Gop"):
                            string valGop = requestHeader.Parameters[key];
                            int gop;
                            // A Gop value that is not an integer is ignored without logging.
                            if (int.TryParse(valGop, out gop))
                                requestHeader.MediaProviderSession.GopLength = gop;
                            break;
                    }
                }
                // The caller must send the multipart header and then the frames for this session.
                requestHeader.ResponseSent = false; // Not, Sent, Multipart response still to be established
                requestHeader.Error = false;
                return requestHeader;
            }
            // PTZ requests are only translated into a message id and data here; no reply is
            // written.
            if (requestHeader.Command == "ptz")
            {
                // most player clients uses "move start" and "move stop". PTZMove has 3 values in the range -1 ... 1 in the URL
                double panDir = GetDouble(requestHeader, "Pan"); // neg. = left; pos. = right
                double tiltDir = GetDouble(requestHeader, "Tilt"); // neg. = down; pos. = up
                double zoomDir = GetDouble(requestHeader, "Zoom"); // neg. = wide; pos. = tele
                switch (action)
                {
                    case ("GetAbsPos"):
                        {
                            // The absolute-position query carries no data.
                            requestHeader.CommandMessageId = VideoOS.Platform.Messaging.MessageId.Control.PTZGetAbsoluteRequest;
                            requestHeader.CommandData = null;
                            break;
                        }
                    case ("SetAbsPos"):
                        {
                            requestHeader.CommandMessageId = VideoOS.Platform.Messaging.MessageId.Control.PTZMoveAbsoluteCommand;
                            var setAbsCommandData = new VideoOS.Platform.Messaging.PTZMoveAbsoluteCommandData();
                            // Pan, tilt and zoom pass through unscaled, with a fixed speed of 1.
                            setAbsCommandData.AllowRepeats = true;
                            setAbsCommandData.Pan = panDir;
                            setAbsCommandData.Tilt = tiltDir;
                            setAbsCommandData.Zoom = zoomDir;
                            setAbsCommandData.Speed = 1;    // use double type allows better precision - mapping to speed parameter possible later

                            requestHeader.CommandData = setAbsCommandData;

                            break;
                        }
                    case ("PTZMove"):
                        {
                            // Only all three axes at exactly 0 give a stop; any nonzero axis,
                            // however small, starts a move with speed 1.
                            if (panDir == 0 && tiltDir == 0 && zoomDir == 0) // done by stop button
                            {
                                requestHeader.CommandMessageId = VideoOS.Platform.Messaging.MessageId.Control.PTZMoveStopCommand;
                                requestHeader.CommandData = null;
                            }
                            else
                            {
                                requestHeader.CommandMessageId = VideoOS.Platform.Messaging.MessageId.Control.PTZMoveStartCommand;
                                var moveCommand = new VideoOS.Platform.Messaging.PTZMoveStartCommandData
                                {
                                    Pan = panDir,
                                    Tilt = tiltDir,
                                    Zoom = zoomDir,
                                    Speed = 1
                                };
                                requestHeader.CommandData = moveCommand;
                            }
                            break;
                        }
                    case ("PTZMoveOnce"):
                        {
                            // Only the signs matter: Pan=0.3 with Tilt=-1 gives "DownRight". A
                            // nonzero pan ignores zoom; with pan and tilt both 0, the zoom sign
                            // picks ZoomOut or ZoomIn, and zero zoom gives "Home".
                            requestHeader.CommandMessageId = VideoOS.Platform.Messaging.MessageId.Control.PTZMoveCommand;
                            if (panDir > 0)
                            {
                                if (tiltDir == 0)
                                    requestHeader.CommandData = "Right";
                                else if (tiltDir < 0)
                                    requestHeader.CommandData = "DownRight";
                                else
                                    requestHeader.CommandData = "UpRight";
                            }
                            else if (panDir < 0)
                            {
                                if (tiltDir == 0)
                                    requestHeader.CommandData = "Left";
                                else if (tiltDir < 0)
                                    requestHeader.CommandData = "DownLeft";
                                else
                                    requestHeader.CommandData = "UpLeft";
                            }
                            else
                            if (tiltDir == 0)
                            {
                                if (zoomDir < 0)
                                    requestHeader.CommandData = "ZoomOut";
                                else if (zoomDir > 0)
                                    requestHeader.CommandData = "ZoomIn";
                                else
                                    requestHeader.CommandData = "Home";
                            }
                            else if (tiltDir < 0)
                                requestHeader.CommandData = "Down";
                            else
                                requestHeader.CommandData = "Up";
                            break;
                        }
                    case ("PTZCenter"):
                        {
                            requestHeader.CommandMessageId =  VideoOS.Platform.Messaging.MessageId.Control.PTZCenterCommand;

                            VideoOS.Platform.Messaging.PTZCenterCommandData cmd = new VideoOS.Platform.Messaging.PTZCenterCommandData();
                            cmd.RefHeight = 1000;
                            cmd.RefWidth = 1000;

                            // The centre point is the wire value times five against a fixed 1000
                            // by 1000 reference, so Pan=100 gives CenterX 500 and Tilt=-40 gives
                            // CenterY -200.
                            cmd.CenterX = 5 * panDir; // VideoOS.Platform.Messaging.MessageId.Control.PTZCenterCommand wants values in the range -5000..5000, but
                            cmd.CenterY = 5 * tiltDir; // client sends 1. need to multiply to get Recorder usable values.

                            requestHeader.CommandData = cmd;
                        } 
                        break;
                    case ("PTZCommand"):
                        {
                            // Each bare id overwrites CommandMessageId and CommandData, so with
                            // several ids only the last one takes effect. "AUX1On" gives aux 1
                            // with On true; "AUX1Off" gives On false because characters four and
                            // five are "Of".
                            foreach (string pc in requestHeader.ParameterIds)
                            {
                                if(pc.StartsWith("AUX"))
                                {
                                    int auxNumber;
                                    int.TryParse(pc.Substring(3, 1), out auxNumber);
                                    bool on = pc.Substring(4, 2) == "On";
                                    requestHeader.CommandMessageId =  VideoOS.Platform.Messaging.MessageId.Control.PTZAUXCommand;
                                    var ptzAuxCommandData = new VideoOS.Platform.Messaging.PTZAUXCommandData();
                                    ptzAuxCommandData.AuxNumber = auxNumber;
                                    ptzAuxCommandData.On = on;
                                    requestHeader.CommandData = ptzAuxCommandData;
                                }
                                else
                                {
                                    requestHeader.CommandMessageId = VideoOS.Platform.Messaging.MessageId.Control.LensCommand;
                                    // A bare id that is not an AUX command is treated as a lens
                                    // command; an unrecognised name yields an empty string as
                                    // data.
                                    requestHeader.CommandData = ConvertLensCommand(pc);
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // An unknown action still returns with Error false; the action name is
                            // carried in the message id and CommandData stays null.
                            requestHeader.CommandMessageId = "UnknownCommand:" + action;
                            break;
                        }
                }
                requestHeader.ResponseSent = false; // Not, Sent, Multipart response still to be established
                requestHeader.Error = false;
                return requestHeader;
            }
            // Command.cgi requests pass the URL and token checks but end here with 404, since no
            // branch above handles them.
            SendStreamResponse(sock, HttpStatusCode.NotFound);
            requestHeader.ResponseSent = true;
            requestHeader.Error = true;
            return requestHeader;
        }

        /// <summary>
        /// Maps wire lens names to lens command values; FocusNear maps to FocusUp and FocusFar to
        /// FocusDown, ShutterReset is matched only as "ShuttersReset", and any other name gives an
        /// empty string.
        /// </summary>
        private static string ConvertLensCommand(string cmd)
        {
            switch (cmd)
            {
                case ("FocusAuto"):
                    return VideoOS.Platform.Messaging.LensCommandData.FocusAuto;
                case ("FocusNear"):
                    return VideoOS.Platform.Messaging.LensCommandData.FocusUp;
                case ("FocusFar"):
                    return VideoOS.Platform.Messaging.LensCommandData.FocusDown;
                case ("FocusStop"):
                    return VideoOS.Platform.Messaging.LensCommandData.FocusStop;
                case ("IrisUp"):
                    return VideoOS.Platform.Messaging.LensCommandData.IrisUp;
                case ("IrisDown"):
                    return VideoOS.Platform.Messaging.LensCommandData.IrisDown;
                case ("IrisReset"):
                    return VideoOS.Platform.Messaging.LensCommandData.IrisReset;
                case ("ShutterUp"):
                    return VideoOS.Platform.Messaging.LensCommandData.ShutterUp;
                case ("ShutterDown"):
                    return VideoOS.Platform.Messaging.LensCommandData.ShutterDown;
                case ("ShuttersReset"):
                    return VideoOS.Platform.Messaging.LensCommandData.ShutterReset;
            }
            return "";
        }

        /// <summary>
        /// Returns 0 when the key is absent or the value is not a number; parsing follows the
        /// current culture's number format.
        /// </summary>
        private static double GetDouble(RequestHeader requestHeader, string key)
        {
            double val;
            if (requestHeader.Parameters.ContainsKey(key) && double.TryParse(requestHeader.Parameters[key], out val))
                return val;
            return 0;
        }

        /// <summary>
        /// Must be sent once, before the first SendMediaData call on the socket, so the client
        /// reads the frames as parts.
        /// </summary>
        internal static void SendStreamResponseStartMultiPart(Socket sock)
        {
            SendFirstMultiPart(sock);
        }

        /// <summary>
        /// A null moreInfo sends an empty body.
        /// </summary>
        internal static void SendStreamResponse(Socket sock, HttpStatusCode code, string moreInfo = null)
        {
            SendString(sock, moreInfo ?? string.Empty, code);
        }

        /// <summary>
        /// Writes one multipart part: boundary line, headers, blank line, then the payload. It
        /// returns false for an empty payload or on any exception; a short send is only traced and
        /// still returns true.
        /// </summary>
        internal static bool SendMediaData(Socket sock, MediaData mediaData)
        {
            try
            {
                if (mediaData.Bytes.Length <= 0)
                    return false;

                string utcTimestamp = VideoOS.Platform.Util.TimeConvert.ToGmtString(mediaData.DateTime, true);
                // The TimeSpan header appears only when the span is nonzero; ticks divided by
                // 10000 give milliseconds, so 1,000,000 ticks give "TimeSpan: 100 ms".
                string timeSpan = mediaData.TimeSpan.Ticks == TimeSpan.Zero.Ticks ? "" : string.Format("TimeSpan: {0} ms\r\n", mediaData.TimeSpan.Ticks / 10000);
                string contentType = "image/jpeg";
                // JPEG and any content value not listed keep the image/jpeg default.
                switch (mediaData.MediaContent)
                {
                    case (MediaContent.MetaData):
                        contentType = "text/xml";
                        break;
                    case (MediaContent.Audio):
                        contentType = "audio/basic";
                        break;
                    case (MediaContent.H264):
                        contentType = "video/h264";
                        break;
                    case (MediaContent.H265):
                        contentType = "video/h265";
                        break;
                    case (MediaContent.Jpeg):
                        break;
                }
                // The boundary text must match the boundary declared in SendFirstMultiPart; the
                // "\r\n" after the optional TimeSpan line ends the part headers.
                string first = string.Format(
                    "--MIPFrame\r\n" +
                    "Content-Type: {1}\r\n" +
                    "Content-Length: {0}\r\n" +
                    "X-FrameTime: " + utcTimestamp + "\r\n" +
                    timeSpan + "\r\n",
                    mediaData.Bytes.Length,
                    contentType);
                byte[] firstBytes = Encoding.UTF8.GetBytes(first);
                // Headers and payload go out in two separate Send calls; each count is compared
                // with its own buffer length afterwards.
                int firstSent = sock.Send(firstBytes, SocketFlags.Partial);
                int channelSent = sock.Send(mediaData.Bytes);

                if (firstSent != firstBytes.Length || channelSent != mediaData.Bytes.Length)
                {
                    string abe = string.Format("Send error. {0} bytes sent, {1} expected.", firstSent + channelSent, firstBytes.Length + mediaData.Bytes.Length);
                    Trace.WriteLine(abe);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message + e.StackTrace);
                Trace.Flush();
                return false;
            }
            return true;
        }

        /// <summary>
        /// MD5(Date + salt + stored password hash)
        /// </summary>
        /// <param name="token"></param>
        /// <param name="date"></param>
        /// <param name="storedPasswordHashHex32"></param>
        /// <returns></returns>
        private static bool ValidateToken(string token, string date, string storedPasswordHashHex32)
        {
            // The token must equal the MD5 hex of date, this constant and the stored password
            // hash, compared as exact strings, so the client must use the same hex letter case as
            // Utility.MD5Hex32.
            const string s = "TOKEN_SALT_PLACEHOLDER";
            string ss = date + s + storedPasswordHashHex32;
            string ssHashed = Utility.MD5Hex32(ss);

            if (ssHashed != token)
            {
                Trace.WriteLine("Token invalid.");
                return false;
            }

            DateTime receivedDate;
            // The date is parsed after the hash check, following the current culture's date
            // formats.
            if (!DateTime.TryParse(date, out receivedDate))
            {
                Trace.WriteLine($"Hacker attack? Error parsing date [{date}]");
                return false;
            }

            // The same date as the last accepted one is refused only when more than a minute has
            // passed since the previous check of any client; two requests with one token a few
            // seconds apart both pass. The clock time is updated before this decision, even for
            // requests refused later.
            DateTime actualDate = DateTime.Now;
            TimeSpan actualDiff = actualDate - _lastActualTime;
            _lastActualTime = actualDate;
            if (actualDiff > TimeSpan.FromMinutes(1) && receivedDate == _lastDateReceived)
            {
                Trace.WriteLine("Replay attack? Dates received do not advance properly in time.");
                return false;
            }
            // The date is stored before the three-hour check, so a date that then fails still
            // becomes the last one received.
            _lastDateReceived = receivedDate;
            // Duration makes the window symmetric: dates up to three hours ahead of or behind the
            // local clock are accepted.
            actualDiff = DateTime.Now - receivedDate;
            if (actualDiff.Duration() > TimeSpan.FromHours(3))
            {
                Trace.WriteLine("Replay attack? Date received is > 3 hours off.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a complete response with Connection: Close. Content-Length is the character count
        /// of s, and the trailing two CRLF pairs are not part of that count.
        /// </summary>
        private static void SendString(Socket sock, string s, HttpStatusCode httpStatusCode)
        {
            string message;
            // A status code with no entry gets an empty reason phrase.
            if (!HttpStatusCodes.TryGetValue(httpStatusCode, out message))
                message = string.Empty;

            string s2 = $"HTTP/1.1 {(int)httpStatusCode} {message}\r\n" +
                        "Content-Type: text/ascii; charset=\"UTF-8\"\r\n" +
                        "Connection: Close\r\n" +
                        $"Content-Length: {s.Length}\r\n\r\n" +
                        $"{s}\r\n\r\n";
            Trace.WriteLine(s2);
            byte[] bytes = Encoding.UTF8.GetBytes(s2);
            int snt = sock.Send(bytes);
            Trace.WriteLine($"Send returns {snt}");
        }

        private static void SendFirstMultiPart(Socket socket)
        {
            try
            {
                // The multipart header has no Content-Length; the part stream runs until the
                // connection ends. Exceptions are traced and swallowed, so the caller gets no sign
                // that this send failed.
                string firstPart = $"HTTP/1.1 {(int) HttpStatusCode.OK} OK\r\n" +
                            "Content-Type: multipart/x-mixed-replace; boundary=MIPFrame\r\n\r\n";
                byte[] firstPartBytes = Encoding.UTF8.GetBytes(firstPart);
                socket.Send(firstPartBytes);
                Trace.WriteLine(firstPart);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message + e.StackTrace);
                Trace.Flush();
            }
        }

        /// <summary>
        /// Distinct removes repeated values from HttpStatusCode, where several names share one
        /// number such as Ambiguous and MultipleChoices at 300; without it ToDictionary would throw
        /// on the duplicate key. The regex inserts a space before each capital that is followed by
        /// a lowercase letter, except at the start: "NotFound" becomes "Not Found" and "OK" stays
        /// "OK".
        /// </summary>
        private static IDictionary<HttpStatusCode, string> CreateStatusCodes()
        {
            var codes = Enum.GetValues(typeof(HttpStatusCode));
            return codes.Cast<HttpStatusCode>()
                .Distinct()
                .ToDictionary(statusCode => statusCode,
                    statusCode =>
                    {
                        string statusCodeName = Enum.GetName(typeof(HttpStatusCode), statusCode);
                        return Regex.Replace(statusCodeName, @"(?!^)[A-Z][a-z]", " $0");
                    });
        }
    }
}
