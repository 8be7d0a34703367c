/*
 * Implements the communication gateway over HTTP. Connect records two URIs on the server's
 * address: one with the given path, probed with an empty POST to judge liveness, and one fixed at
 * /Arcus/Communication that receives every command. A command is a serialized CommunicationEntry
 * posted with a terminator appended, and the XML reply is deserialized back into a
 * CommunicationEntry. Connection state is only the result of the last probe. SendAndReceive runs
 * under a lock, so concurrent callers take turns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace VideoOS.Platform.Mobile.Http
{
    class HttpCommGateway : ICommGateway
    {
        private Uri _location;
        private Uri _locationCommunication;
        private bool _isConnected;
        private readonly XmlSerializer _serializer;
        readonly object _locker = new object();

        internal HttpCommGateway()
        {
            // Shared by every SendAndReceive call, and it is only used inside the lock there.
            _serializer = new XmlSerializer(typeof(MetaChannel.CommunicationEntry));    // Make sure serializer knows about CommunicationEntry
        } 

        /// <summary>
        /// Are we connected to the recording server?
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return _isConnected;
        }

        /// <summary>
        /// Is data available on the connection?
        /// </summary>
        /// <returns></returns>
        public bool DataAvailable()
        {
            // HTTP has no separate readiness check, so this reports the flag set by the last
            // probe.
            return IsConnected();
        }

        public bool Connect(Uri uri, string extension = "")
        {
            EnvironmentManager.Instance.Log(false, "HttpCommGateway.Connect", "uri=" + uri + new StackTrace());
            // Scheme, host and port are kept, and only the path is replaced by the extension.
            var builder = new UriBuilder(uri) { Path = extension };
            _location = builder.Uri;

            var builderCommUri = new UriBuilder(uri) { Path = "/Arcus/Communication" };
            _locationCommunication = builderCommUri.Uri;

            bool isServerAlive = CheckServerUp();
            return isServerAlive;
        }

        public bool ReConnect()
        {
            bool isServerAlive = CheckServerUp();
            return isServerAlive;
        }

        /// <summary>
        /// Sends an empty POST with a one-second timeout and counts any response as alive. A
        /// WebException, which HttpWebRequest raises for timeouts, refused connections and error
        /// statuses, marks the server down, and the result becomes the stored connection flag.
        /// </summary>
        private bool CheckServerUp()
        {
            bool ret = true;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(_location);
                request.Method = "POST";
                request.ContentLength = 0;
                request.Timeout = 1000;
                request.KeepAlive = true;

                // The response is disposed at once, because only whether it arrived matters.
                using (request.GetResponse())
                {
                }
            }
            catch (WebException)
            {
                ret = false;
            }

            _isConnected = ret;
            return ret;
        }

        /// <summary>
        /// Logout and disconnect from the Recording Server
        /// </summary>
        public void Disconnect(MetaChannel.CommunicationEntry communicationEntry)
        {
            EnvironmentManager.Instance.Log(false, "HttpCommGateway.Disconnect", "uri=" + _location);
            try
            {
                // Just send to server and ignore result
                SendAndReceive(communicationEntry, false);
            }
            catch
            { }

            // The flag is cleared even when the disconnect send failed, because that send's
            // exceptions are swallowed above.
            _isConnected = false;
            EnvironmentManager.Instance.Log(false, GetType().Name, "Disconnected from " + _location);
        }

        public MetaChannel.CommunicationEntry SendAndReceive(MetaChannel.CommunicationEntry commEntry, bool withRetry)
        {
            lock (_locker)
            {
                // withRetry allows two attempts and otherwise one; each continue below uses up one
                // attempt.
                int retryCount = withRetry ? 2 : 1;

                while (retryCount-- > 0)
                {
                    // The entry must serialize into this fixed 4096-byte buffer, which a
                    // MemoryStream cannot grow; Position then gives the written length.
                    byte[] bytes = new byte[4096];
                    Stream s = new MemoryStream(bytes);
                    _serializer.Serialize(s, commEntry);
                    long len = s.Position;

                    var request = (HttpWebRequest)WebRequest.Create(_locationCommunication);
                    request.Method = "POST";
                    request.Timeout = 10000;
                    // The declared length must equal the serialized bytes plus the terminator,
                    // because both writes below go into this one body.
                    request.ContentLength = len + MobileConnection.BytesEOC.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        try
                        {
                            stream.WriteTimeout = 1000;
                            stream.Write(bytes, 0, (int)len);
                            stream.Write(MobileConnection.BytesEOC, 0, MobileConnection.BytesEOC.Length);
                        }
                        catch(Exception ex)
                        {
                            EnvironmentManager.Instance.ExceptionHandler(GetType().Name,ex);
                            // A failed write is logged, and the next attempt starts over with a
                            // fresh request and a fresh serialization.
                            continue;
                        }
                    }

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        // 400 and 403 end the call without a retry: the caller's own entry is
                        // returned with its first command marked NOTOK and given the status name.
                        if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.Forbidden)
                        {
                            commEntry.Commands[0].ErrorCode = response.StatusCode.ToString();
                            commEntry.Commands[0].CommandResult = "NOTOK";
                            return commEntry;
                        }

                        if (response.StatusCode != HttpStatusCode.OK)
                            continue;

                        using (Stream responseStream = response.GetResponseStream())
                        {
                            if (responseStream == null)
                            {
                                continue;
                            }

                            responseStream.ReadTimeout = 10000;
                            using (var reader = new XmlTextReader(responseStream))
                            {
                                // A null resolver keeps the reader from fetching any external DTD
                                // or entity that the reply refers to.
                                reader.XmlResolver = null;
                                var doc = new XmlDocument();
                                doc.Load(reader);
                                // The XML declaration is skipped, so only the root element's
                                // OuterXml goes to the serializer.
                                var node = doc.FirstChild;
                                if (node is XmlDeclaration)
                                    node = node.NextSibling;

                                using (TextReader tr = new StringReader(node.OuterXml))
                                {
                                    var respCE = (MetaChannel.CommunicationEntry)_serializer.Deserialize(tr);
                                    Trace.WriteLine("--> Got response..." + respCE.Commands[0].CommandName);
                                    return respCE;
                                }
                            }
                        }
                    }
                }

                // Reached once every attempt is used up; the caller's entry comes back marked
                // NOTOK with error NotAcceptable.
                commEntry.Commands[0].CommandResult = "NOTOK";
                commEntry.Commands[0].ErrorCode = HttpStatusCode.NotAcceptable.ToString();
                return commEntry;
            }
        }
    }
}
