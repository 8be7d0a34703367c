/*
 * Builds the byte messages a client sends to an image server's audio endpoint, and parses the
 * server's XML reply. Each Build method calls GenerateRequestHeader to make an HTTP/1.1 POST
 * header that names a methodcall query. It then appends either an XML body or, for speak, a
 * 42-byte binary header followed by raw audio samples. The XML bodies share the GenerateXmlStart
 * and GenerateXmlEnd pair, which open and close the methodcall root around each method's own
 * elements. All members are static and keep no state between calls, so request ids and sequence
 * numbers come from the caller, and TimeConverter supplies the timestamp written into the binary
 * header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace VideoOS.Platform.Data.Speaker
{
    internal class OutgoingAudioServerMessages
    {
        #region HTTP
        // Request
        private const string HeaderVersion = "HTTP/1.1";
        private const string HeaderContentSeparator = ": ";
        private const string HeaderContentTypeKey = "Content-Type";
        private const string HeaderContentTypeXml = "text/xml";
        private const string HeaderContentTypeGenericByteData = "application/x-genericbytedata-octet-stream";

        private const string HeaderContentLengthKey = "Content-Length";
        private const string HeaderRequestIdKey = "X-RequestId";
        private const string HeaderMethodNameKey = "X-MethodName";
        /// <summary>
        /// Every header line, including the blank line that ends the header block, ends with CR LF
        /// as HTTP requires.
        /// </summary>
        private const string HeaderNewline = "\r\n";

        /// <summary>
        /// The trailing space here and in each method-call path lets the pieces be joined straight
        /// into the request line, e.g. POST /imageserver?methodcall=speak HTTP/1.1.
        /// </summary>
        private const string RequestHeaderPost = "POST ";
        private const string RequestHeaderMethodCallConnect = "/imageserver?methodcall=connect ";
        private const string RequestHeaderMethodCallInitialize = "/imageserver?methodcall=initialize ";
        private const string RequestHeaderMethodCallUninitialize = "/imageserver?methodcall=uninitialize ";
        private const string RequestHeaderMethodCallBeginspeak = "/imageserver?methodcall=beginspeak ";
        private const string RequestHeaderMethodCallEndspeak = "/imageserver?methodcall=endspeak ";
        private const string RequestHeaderMethodCallSpeak = "/imageserver?methodcall=speak ";

        // Response
        private const string ResponseHeaderOk = "200 OK";
        private const string ResponseHeaderConflict = "409 Conflict";

        public const int ResponseReturnCodeOk = 200;
        public const int ResponseReturnCodeConflict = 409;
        #endregion // HTTP

        #region Xml RBS communication
        // Request Xml
        private const string XmlHeaderStart = @"<?xml";
        private const string XmlRequestStart = @"<methodcall>";
        private const string XmlRequestEnd = @"</methodcall>";

        // Response Xml
        private const string XmlResponseStart = @"<methodresponse>";
        private const string XmlResponseEnd = @"</methodresponse>";
        private const string XmlYes = @"yes";
        private const string XmlNo = @"no";

        //  RequestHeaderMethodCallInitialize Action
        private const string XmlActionLive = @"live";
        private const string XmlActionBrowse = @"browse";
        private const string XmlActionSpeak = @"speak";

        #endregion // Xml RBS communication

        #region Generic Byte Data

        /// <summary>
        /// Total length of the binary header placed before the audio data;
        /// GenerateGenericByteDataHeader writes fields only within bytes 0 to 29 and leaves the
        /// rest zero.
        /// </summary>
        private const int GenericByteDataHeaderSize     = 42;
        
        // The first two byte field
        private const int GenericByteDataHeaderDataType = 32;

        // The second two byte field
        private const int GenericByteDataHeaderCodecType = 1;

        // Byte and short sizes are used for readability and clarity of code. Value = 1 
        private const int ByteSizeInBytes = sizeof(byte);

        // Byte and short sizes are used for readability and clarity of code. Value = 2 
        private const int ShortSizeInBytes = sizeof(short);

        // Bit and Int sizes are used for readability and clarity of code. Value = 4 
        private const int IntSizeInBytes = sizeof(int);

        // Bit and Long sizes are used for readability and clarity of code. Value = 8 
        private const int LongSizeInBytes = sizeof(long);

        #endregion

        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private OutgoingAudioServerMessages()
        {
        }

        /// <summary>
        /// The body is the XML declaration plus
        /// &lt;methodcall&gt;&lt;token&gt;…&lt;/token&gt;&lt;/methodcall&gt;; Content-Length is the
        /// length of the InnerXml string, and header and body are encoded together as UTF-8.
        /// </summary>
        public static byte [] BuildConnectRequest(int requestId, String securityToken)
        {
            XmlDocument doc = GenerateConnectRequestXml(securityToken);
            string requestHeader = GenerateRequestHeader(RequestHeaderMethodCallConnect, HeaderContentTypeXml, doc.InnerXml.Length, requestId);
            requestHeader += doc.InnerXml;
            return Encoding.UTF8.GetBytes(requestHeader);
        }

        /// <summary>
        /// Writes one device element with an id child per Guid, in list order, after the action
        /// element; an empty list still yields an empty devices element.
        /// </summary>
        public static byte[] BuildInitializeRequest(int requestId, String action, List<Guid> deviceIds)
        {
            XmlDocument doc = GenerateInitializeRequestXml(action, deviceIds);
            string requestHeader = GenerateRequestHeader(RequestHeaderMethodCallInitialize, HeaderContentTypeXml, doc.InnerXml.Length, requestId);
            requestHeader += doc.InnerXml;
            return Encoding.UTF8.GetBytes(requestHeader);
        }

        /// <summary>
        /// Header-only request: the empty content type suppresses the Content-Type line, and
        /// Content-Length is written as 0.
        /// </summary>
        public static byte[] BuildUninitializeRequest(int requestId)
        {
            string requestHeader = GenerateRequestHeader(RequestHeaderMethodCallUninitialize, string.Empty, 0, requestId);
            return Encoding.UTF8.GetBytes(requestHeader);
        }

        /// <summary>
        /// deviceIds is an untyped ArrayList whose elements are unboxed to Guid while the XML is
        /// written, so a non-Guid element throws InvalidCastException; the same exclusive flag is
        /// written for every device.
        /// </summary>
        public static byte[] BuildBeginSpeakRequest(int requestId, String action, ArrayList deviceIds, bool exclusive)
        {
            XmlDocument doc = GenerateBeginSpeakRequestXml(action, deviceIds, exclusive);
            string requestHeader = GenerateRequestHeader(RequestHeaderMethodCallBeginspeak, HeaderContentTypeXml, doc.InnerXml.Length, requestId);
            requestHeader += doc.InnerXml;

            return Encoding.UTF8.GetBytes(requestHeader);
        }

        /// <summary>
        /// Header-only request, built the same way as the uninitialize request.
        /// </summary>
        public static byte[] BuildEndSpeakRequest(int requestId)
        {
            string requestHeader = GenerateRequestHeader(RequestHeaderMethodCallEndspeak, string.Empty, 0, requestId);
            return Encoding.UTF8.GetBytes(requestHeader);
        }

        public static byte[] BuildSpeakRequest(int requestId, int seqNumber, byte[] data, int channelCount, int BitsPerSample, int sampleFrequency)
        {
	    // Number of sample frames is the bytes divided by bytes per sample times channels, using
	    // integer division. Example: 3200 bytes of 16-bit stereo gives 3200 / (2 * 2) = 800, and a
	    // trailing partial frame is left out of the count.
	    int sampleCount = data.Length / (BitsPerSample/8 * channelCount);

            byte[] genericByteDataHeader = GenerateGenericByteDataHeader(seqNumber, data, sampleCount, channelCount, BitsPerSample, sampleFrequency);

            // The binary header goes first and the audio follows; BuildDirectSpeakRequest then
            // puts the HTTP header in front of both.
            byte[] dataWithGenericHeader = new byte[genericByteDataHeader.Length + data.Length];
            int dataWithGenericHeaderIdx = 0;
            Buffer.BlockCopy(genericByteDataHeader, 0, dataWithGenericHeader, dataWithGenericHeaderIdx, genericByteDataHeader.Length);
            dataWithGenericHeaderIdx += (genericByteDataHeader.Length);
            Buffer.BlockCopy(data, 0, dataWithGenericHeader, dataWithGenericHeaderIdx, data.Length);

            return BuildDirectSpeakRequest(requestId, dataWithGenericHeader);
        }

        /// <summary>
        /// Accepts a payload that already starts with the binary header, so a caller holding
        /// pre-framed audio can bypass BuildSpeakRequest. Only the text header goes through UTF-8
        /// encoding; the binary payload is copied byte for byte after it.
        /// </summary>
        public static byte[] BuildDirectSpeakRequest(int requestId, byte[] dataWithGenericHeader)
        {
            // Content-Length counts the whole framed payload, binary header included.
            string requestHeader = GenerateRequestHeader(RequestHeaderMethodCallSpeak, HeaderContentTypeGenericByteData, dataWithGenericHeader.Length, requestId);
            byte[] requestHeaderBytes = Encoding.UTF8.GetBytes(requestHeader);

            byte[] combinedBytes = new byte[requestHeaderBytes.Length + dataWithGenericHeader.Length];
            int idx = 0;
            Buffer.BlockCopy(requestHeaderBytes, 0, combinedBytes, idx, requestHeaderBytes.Length);
            idx += requestHeaderBytes.Length;
            Buffer.BlockCopy(dataWithGenericHeader, 0, combinedBytes, idx, dataWithGenericHeader.Length);
            return combinedBytes;            
        }

        #region Response

        /// <summary>
        /// Returns through deviceIds the ids of devices the server reported with success "no".
        /// deviceIds stays null when the text is not well-formed XML or when no device failed, so
        /// callers must test for null rather than for an empty list.
        /// </summary>
        public static void ReadResponseXml(string response, out ArrayList deviceIds)
        {
            deviceIds = null;

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(response);
            }
            catch (XmlException)
            {
                return;
            }
            // Only device elements under /methodresponse/devices are examined; a device missing
            // its success or id child is skipped.
            XmlNodeList nodeList = doc.SelectNodes(string.Format("/methodresponse/devices/device"));
            foreach (XmlNode node in nodeList)
            {
                if (node["success"] != null && node["success"].InnerText.ToString() == XmlNo &&
                    node["id"] != null)
                {
                    if (deviceIds == null)
                        deviceIds = new ArrayList();
                    // Id text that is not a valid GUID makes the Guid constructor throw
                    // FormatException, and that exception is not caught here.
                    Guid guid = new Guid(node["id"].InnerText.ToString());
                    deviceIds.Add(guid);
                }
            }
        }

        #endregion // Response

        #region Utils

        #region HTTP
        /// <summary>
        /// Produces the request line, an optional Content-Type, then Content-Length, X-RequestId
        /// and the terminating blank line. Example for endspeak with id 7: POST
        /// /imageserver?methodcall=endspeak HTTP/1.1, Content-Length: 0, X-RequestId: 7, each
        /// followed by CR LF, then one more CR LF.
        /// </summary>
        private static string GenerateRequestHeader(string methodCall, string contentType, int contentLength, int RequestId)
        {
            StringBuilder builder = new StringBuilder(RequestHeaderPost + methodCall + HeaderVersion);
            builder.Append(HeaderNewline);	
            // An empty content type marks a request without a body type, so no Content-Type line
            // is written.
            if(contentType != string.Empty)
            {
                builder.Append(HeaderContentTypeKey);
                builder.Append(HeaderContentSeparator);
                builder.Append(contentType);
                builder.Append(HeaderNewline);
            }

            builder.Append(HeaderContentLengthKey);
            builder.Append(HeaderContentSeparator);
            builder.Append(contentLength);
            builder.Append(HeaderNewline);
            builder.Append(HeaderRequestIdKey);
            builder.Append(HeaderContentSeparator);
            builder.Append(RequestId.ToString());
            builder.Append(HeaderNewline);
            // The second CR LF ends the header block, and any body bytes follow immediately.
            builder.Append(HeaderNewline);
            return builder.ToString();
        }
        #endregion // HTTP

        #region Xml
        /// <summary>
        /// SecurityTokenBS
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        private static XmlDocument GenerateConnectRequestXml(string securityToken)
        {
            MemoryStream xmlStream = new MemoryStream();
            XmlTextWriter xmlTextWriter = GenerateXmlStart(xmlStream);
            xmlTextWriter.WriteElementString("token", securityToken);
            return GenerateXmlEnd(xmlStream, xmlTextWriter);
        }

        /// <summary>
        /// PublicAudioRequestBS
        /// </summary>
        /// <param name="action"></param>
        /// <param name="deviceIds"></param>
        /// <returns></returns>
        private static XmlDocument GenerateInitializeRequestXml(string action, List<Guid> deviceIds)
        {
            MemoryStream xmlStream = new MemoryStream();
            XmlTextWriter xmlTextWriter = GenerateXmlStart(xmlStream);
            xmlTextWriter.WriteElementString("action", action);
            xmlTextWriter.WriteStartElement("devices");
            foreach (Guid deviceId in deviceIds)
            {
                xmlTextWriter.WriteStartElement("device");
                xmlTextWriter.WriteElementString("id", deviceId.ToString());
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
            return GenerateXmlEnd(xmlStream, xmlTextWriter);
        }

        /// <summary>
        /// PublicSpeakRequestBS
        /// </summary>
        /// <param name="action"></param>
        /// <param name="deviceIds"></param>
        /// <param name="exclusive"></param>
        /// <returns></returns>
        private static XmlDocument GenerateBeginSpeakRequestXml(string action, ArrayList deviceIds, bool exclusive)
        {
            MemoryStream xmlStream = new MemoryStream();
            XmlTextWriter xmlTextWriter = GenerateXmlStart(xmlStream);
            xmlTextWriter.WriteElementString("action", action);
            xmlTextWriter.WriteStartElement("devices");
            foreach (Guid deviceId in deviceIds)
            {
                xmlTextWriter.WriteStartElement("device");
                xmlTextWriter.WriteElementString("id", deviceId.ToString());
                if (exclusive) xmlTextWriter.WriteElementString("exclusive", XmlYes);
                else xmlTextWriter.WriteElementString("exclusive", XmlNo);
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
            return GenerateXmlEnd(xmlStream, xmlTextWriter);
        }

        /// <summary>
        /// Wraps the stream in a UTF-8 writer, writes the XML declaration with standalone="yes",
        /// and leaves the methodcall root open for the caller's elements; GenerateXmlEnd must then
        /// be called with the same stream and writer.
        /// </summary>
        private static XmlTextWriter GenerateXmlStart(MemoryStream memoryStream)
        {
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
            xmlTextWriter.WriteStartDocument(true);
            xmlTextWriter.WriteStartElement("methodcall");
            return xmlTextWriter;
        }

        private static XmlDocument GenerateXmlEnd(MemoryStream memoryStream, XmlTextWriter xmlTextWriter)
        {
            // Closes the methodcall root opened by GenerateXmlStart.
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndDocument();
            // Flush moves buffered output into the stream, and the rewind lets XmlDocument.Load
            // read from the start; without either step Load would find no content and fail.
            xmlTextWriter.Flush();
            memoryStream.Position = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);
            return doc;
        }		
        #endregion // Xml

        #region Generic Byte Data

	/// <summary>
	/// Field layout, multi-byte fields big-endian: bytes 0-1 data type, 2-5 total length (header
	/// plus data), 6-7 codec, 8-9 sequence number, 12-19 milliseconds since 1970 UTC, 20-23 sample
	/// count, 24 channel count, 25 bits per sample, 26-29 sample frequency. Bytes 10-11 and 30-41
	/// stay zero.
	/// </summary>
	private static byte[] GenerateGenericByteDataHeader(int seqNumber, byte[] data, int sampleCount, int channelCount, int BitsPerSample, int sampleFrequency)
	{
		byte[] header = new byte[GenericByteDataHeaderSize];
		// The zero fill matters because PositiveNumericValueToByteArray writes nothing for a zero
		// or negative value, so such fields keep these zeros.
		for (int i = 0; i < GenericByteDataHeaderSize; ++i)
			header[i] = 0;

		PositiveNumericValueToByteArray(header, 0, GenericByteDataHeaderDataType, ShortSizeInBytes, false);

		// Example: 320 audio bytes give 42 + 320 = 362, stored as 00 00 01 6A.
		int lengthOfData = GenericByteDataHeaderSize + data.Length;
		PositiveNumericValueToByteArray(header, ShortSizeInBytes, lengthOfData, IntSizeInBytes, false);

		const int AudioCodec = 1;
		PositiveNumericValueToByteArray(header, ShortSizeInBytes + IntSizeInBytes, AudioCodec, ShortSizeInBytes, false);

		// The sequence number has two bytes, so only its low 16 bits are kept; for example, 65537
		// is written as 00 01.
		PositiveNumericValueToByteArray(header, 4 * ShortSizeInBytes, seqNumber, ShortSizeInBytes, false);

		DateTime now = DateTime.Now;
		long microSec = (long)TimeConverter.ToDouble(now);
		PositiveNumericValueToByteArray(header, IntSizeInBytes + LongSizeInBytes, microSec, LongSizeInBytes, false);

		PositiveNumericValueToByteArray(header, IntSizeInBytes + 2 * LongSizeInBytes, sampleCount, IntSizeInBytes, false);
		PositiveNumericValueToByteArray(header, 2 * ShortSizeInBytes + IntSizeInBytes + 2 * LongSizeInBytes, channelCount, ByteSizeInBytes, false);
		PositiveNumericValueToByteArray(header, 2 * ShortSizeInBytes + IntSizeInBytes + 2 * LongSizeInBytes + ByteSizeInBytes, BitsPerSample, ByteSizeInBytes, false);

		PositiveNumericValueToByteArray(header, 2 * ShortSizeInBytes + IntSizeInBytes + 2 * LongSizeInBytes + 2*ByteSizeInBytes, sampleFrequency, IntSizeInBytes, false);

		return header;
	}

        /// <summary>
        /// Writes the low byteLength bytes of numValue at position; with littleIndian false the
        /// least significant byte goes last, e.g. 362 with byteLength 4 gives 00 00 01 6A. Nothing
        /// is written when the value is zero or negative, when byteLength is not 1, 2, 4 or 8, or
        /// when the field would run past the array end. Bits above the field width are discarded.
        /// </summary>
        private static void PositiveNumericValueToByteArray(byte[] genericByteDataHeader, int position, long numValue, int byteLength , bool littleIndian)
        {
            const int Range = 8;
            const short MaxBitDataValue = 255;

            if (numValue <= 0)
            {
                return; // end of function - wrong values      
            }
            switch (byteLength)
            {
                case ByteSizeInBytes : 
                case ShortSizeInBytes: 
                case IntSizeInBytes  : 
                case LongSizeInBytes : 
                { 
                    break; 
                }
                default: 
                { 
                    return; 
                }
            }
            if (genericByteDataHeader.Length < position + byteLength)
            {
                return; // end of function - wrong values        
            }

            byte[] byteValues = new byte[byteLength];
            for (int i = 0; i < byteLength; i++)
            {
                int arrayIdx = littleIndian ? i : byteLength - i - 1;
                byteValues[arrayIdx] = (byte)(numValue & MaxBitDataValue);
                numValue = numValue >> Range;
            }

            for (int i = 0; i < byteLength; i++)
            {
                genericByteDataHeader[position + i] = byteValues[i];
            }
        }
        #endregion
        #endregion // Utils
    }

    /// <summary>
    /// Class to Convert DateTime to milli seconds since Jan 1, 1970 and back again. Always UTC time-
    /// </summary>
    internal class TimeConverter
    {
        /// <summary>
        /// The Unix epoch as a UTC instant; every conversion in this class measures from it.
        /// </summary>
        protected static readonly DateTime _dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Convert from milli seconds since Jan 1, 1970 to '.Net' type DateTime.
        /// </summary>
        /// <param name="milesec"></param>
        /// <returns></returns>
        public static DateTime FromDouble(double milesec)
        {
            // The double is cast to long before scaling, so fractional milliseconds are dropped,
            // and 10000 ticks of 100 ns make one millisecond. Example: 1500 gives 15,000,000
            // ticks, 1.5 seconds after the epoch, and the result is returned as local time.
            DateTime dt = _dt1970 + new TimeSpan((long)milesec * 10000);
            dt = dt.ToLocalTime();
            return dt;
        }

        /// <summary>
        /// Convert from milli seconds since Jan 1, 1970 to '.Net' type DateTime.
        /// </summary>
        /// <param name="milesecString"></param>
        /// <returns></returns>
        public static DateTime FromString(string milesecString)
        {
            // Same conversion as FromDouble, but the text is parsed with Int64.Parse, which throws
            // on non-numeric or out-of-range text.
            DateTime dt = _dt1970 + new TimeSpan(Int64.Parse(milesecString) * 10000);
            dt = dt.ToLocalTime();
            return dt;
        }

        /// <summary>
        /// Convert from '.Net' type DateTime to milli seconds since Jan 1, 1970.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static double ToDouble(DateTime time)
        {
            // Local or unspecified times are converted to UTC first. Integer division of ticks by
            // 10000 drops sub-millisecond precision, so the result is a whole number: 1.5 seconds
            // after the epoch is 15,000,000 ticks, giving 1500.
            time = time.ToUniversalTime();
            return (time - _dt1970).Ticks / 10000;
        }
    }
}
