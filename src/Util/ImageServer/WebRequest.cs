/*
 * Sends one HTTP request with an optional body and parses the response body as an XML document.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Xml;

namespace VideoOS.Platform.Util.ImageServer
{
    /// <summary>
    /// Internal class used to make Web Service requests to the server.<BR/>
    /// </summary>
    internal class WebRequest
    {
        [SuppressMessage("Microsoft.Usage", "CA2202")]//because function called twice.
        protected virtual XmlDocument DoRequestDocument(Uri requestUri, string method, byte[] content)
        {
            // Follows up to 10 redirects and waits at most 30 seconds, that is 30,000 ms, for the
            // response.
            HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(requestUri);
            request.AllowAutoRedirect = true;
            request.MaximumAutomaticRedirections = 10;
            request.Method = method;
            request.ProtocolVersion = new Version(1, 1);
            request.Timeout = (int)new TimeSpan(0, 0, 30).TotalMilliseconds;

            request.ContentType = "text/xml";
            request.Accept = "*/*";
            if (content != null)
            {
                // ContentLength has to be set before GetRequestStream is called; without content
                // no body is written.
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
            }
            // Error status codes make GetResponse throw a WebException and a non-XML body makes
            // Load throw; both reach the caller, and the response, stream and reader are disposed
            // only after the document is loaded.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream inputStream = response.GetResponseStream())
            using (XmlReader xmlReader = XmlReader.Create(inputStream))
            {
                XmlDocument serverResultDOM = new XmlDocument();
                serverResultDOM.Load(xmlReader);
                return serverResultDOM;
            }
        }
    }
}
