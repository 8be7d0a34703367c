using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace VideoOS.Platform.SDK.Util
{
    class HttpUtil
    {
        /// <summary>
        /// Main http router for camera commands.
        /// Because a camera can be either local or on a recorder, we need to check the IP and
        /// then send it out to the right communication channel.
        /// </summary>
        /// <param name="httpWebRequest"></param>
        /// <returns></returns>
        internal static XmlDocument DoGetImageServerDocument(HttpWebRequest httpWebRequest)
        {
            // Trace before and after every call; the finally block guarantees the after entry even
            // when an exception escapes.
            ServerTrace.BeforeCall("HttpUtil", "DoGetImageServerDocument", httpWebRequest.RequestUri.ToString());
            try
            {
                using (HttpWebResponse wr = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (wr.StatusCode == HttpStatusCode.OK)
                    {
                        // Buffer size comes from Content-Length; the loop stops early if the
                        // stream ends, leaving the tail of the buffer zero.
                        byte[] data = new byte[(int)wr.ContentLength];
                        int offset = 0;

                        using (Stream stream = wr.GetResponseStream())
                        {
                            while (offset != data.Length)
                            {
                                int read = stream.Read(data, offset, data.Length - offset);
                                if (read == 0)
                                    break;
                                offset += read;
                            }
                        }
                        // First decode as ASCII only to find the declared encoding. With a
                        // declaration like encoding="utf-8", IndexOf returns the position of
                        // "encoding", and adding 10 skips those 8 letters plus = and the quote.
                        string content = Encoding.ASCII.GetString(data);
                        string encodingName = "";
                        int startIndex = content.IndexOf("encoding") + 10;
                        // IndexOf returns -1 when absent, giving 9, so startIndex of at least 10
                        // means the word was found.
                        if (startIndex >= 10)    // Look for the 'encoding' string in the response content.
                        {
                            int endIndex = content.IndexOf("\"", startIndex);
                            if (endIndex > startIndex)  // If we found it, get the name of the encoding.
                                encodingName = content.Substring(startIndex, endIndex - startIndex);
                        }

                        Encoding encoding;
                        try
                        {
                            // An empty or unknown name makes GetEncoding throw, which selects
                            // UTF-8.
                            encoding = Encoding.GetEncoding(encodingName);
                        }
                        catch (Exception)
                        {
                            encoding = Encoding.UTF8;   // Use Utf-8 as the default if encoding not file or not supported.
                        }

                        try
                        {
                            XmlDocument retVal = new XmlDocument();
                            // Clearing the resolver stops LoadXml from fetching external DTDs or
                            // entities named in the document.
                            retVal.XmlResolver = null;
                            retVal.LoadXml(encoding.GetString(data));
                            return retVal;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, "DoGetImageServerDocument", ex.Message);
                throw;
            }
            finally
            {
                ServerTrace.AfterCall("HttpUtil", "DoGetImageServerDocument", httpWebRequest.RequestUri.ToString());
            }
            // Reached only when the status is not OK; callers must handle null.
            return null;
        }
    }
}
