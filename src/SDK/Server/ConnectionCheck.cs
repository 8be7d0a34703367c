/*
 * Checks whether a server address answers, with the protocol chosen by serverType. "ARCUS" fetches
 * an engine info document. "XPCO" calls GetServerVersion, either through a WCF client over https
 * with Basic credentials or through the SOAP proxy over http with the cached credentials. Any
 * other value calls GetVersion and then reads site info. IsServerOnline also reports, through out
 * parameters, whether https should be used and whether the server answered 401. GetBinding and
 * SetCredentials prepare the WCF client on the Basic path, and every proxy created is disposed or
 * closed in finally with its errors swallowed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using System.Web;
using System.Xml;
using VideoOS.Common.Proxy.Server.WCF;
using VideoOS.Platform.SDK.Proxy.Server;


namespace VideoOS.Platform.SDK.Server
{
    /// <summary>
    /// Checks whether a server can be reached
    /// </summary>
    class ConnectionCheck
    {
        /// <summary>
        /// Filled with host and port: the ENTERPRISE format serves any serverType other than ARCUS
        /// and XPCO, and the CORPORATE format serves the XPCO Negotiate path.
        /// </summary>
        static readonly string SERVER_URL_FORMAT_STRING_ENTERPRISE = "http://{0}:{1}/servercommandservice/servercommandservice.asmx";
        static readonly string SERVER_URL_FORMAT_STRING_CORPORATE = "http://{0}:{1}/ServerAPI/ServerCommandService.asmx";
        static readonly string CommandServicePath = "ManagementServer/ServerCommandService.svc";
        /// <summary>
        /// Runs once before the class is first used and replaces the process-wide
        /// ServicePointManager callback, so afterwards every HTTPS connection in the process
        /// accepts a certificate only when it reports no SSL policy errors.
        /// </summary>
        static ConnectionCheck()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
              new System.Net.Security.RemoteCertificateValidationCallback(
                delegate(object sender,
                         X509Certificate certificate,
                         X509Chain chain,
                         SslPolicyErrors
                         sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; });
        }
        /// <summary>
        /// Checks whether server is accessible at address:serverPort
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="timeout">The timeout.</param>
        /// <param name="serverType">The server type.</param>
        /// <param name="https">if set to <c>true</c> [HTTPS].</param>
        /// <param name="credentialCache">The credential cache.</param>
        /// <param name="unauthorized">if set to <c>true</c> when Unauthorized encountered.</param>
        /// <returns>
        /// 	<c>true</c> if [is server online] [the specified address]; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsServerOnline(string address, int timeout, string serverType, out bool https, CredentialCache credentialCache, out bool unauthorized)
        {
            bool result = false;
            https = false;

            DateTime time0 = DateTime.Now;
            long ticks0 = time0.Ticks;
            ServerCommandService serverCommandService = new ServerCommandService();
            ServerCommandServiceClient serverCommandServiceWcf = null;
            serverCommandService.Credentials = credentialCache;
            // The SOAP proxy timeout is in milliseconds while the timeout argument is in seconds,
            // so 5 becomes 5000.
            serverCommandService.Timeout = timeout * 1000;
            bool isBasicUser = false;
            unauthorized = false;
            try
            {
                // A malformed address makes UriBuilder throw UriFormatException, which the general
                // catch turns into false; a null credentialCache on the XPCO path ends the same
                // way.
                Uri uri = new UriBuilder(Util.ServerTypeCache.EnsureHttpPrefix(address)).Uri;
                if (serverType == "ARCUS")
                {
                    https = false;
                    XmlDocument xmlConfig = Config.SiteInfoManager.GetEngineInfoDocument(uri);
                    result = xmlConfig != null;
                }
                else if (serverType == "XPCO")
                {
                    string versionString = "";

                    Uri compatUri = uri.IsDefaultPort ?
                        new UriBuilder("http", uri.Host) { Path = CommandServicePath }.Uri :
                        new UriBuilder("http", uri.Host, uri.Port) { Path = CommandServicePath }.Uri;
                    Uri httpsUri = uri.IsDefaultPort ?
                        new UriBuilder("https", uri.Host) { Path = CommandServicePath }.Uri :
                        new UriBuilder("https", uri.Host, uri.Port) { Path = CommandServicePath }.Uri;

                    // Lookup order is Negotiate on the http URI, then Basic on the http URI, then
                    // Basic on the original URI, then Basic on port 443. isBasicUser is set only
                    // when a Basic entry was the one found.
                    NetworkCredential nc = credentialCache.GetCredential(compatUri, "Negotiate");
                    if (nc == null)
                    {
                        nc = credentialCache.GetCredential(compatUri, "Basic");
                        if (nc == null)
                        {
                            nc = credentialCache.GetCredential(uri, "Basic");
                            if (nc == null && uri.IsDefaultPort)
                            {
                                // For a default-port address, Basic credentials may have been
                                // cached under port 443 with an http scheme, so that key is tried
                                // last.
                                Uri httpsPortUri = new UriBuilder("http", uri.Host, 443) { Path = CommandServicePath }.Uri;
                                nc = credentialCache.GetCredential(httpsPortUri, "Basic");
                            }
                        }
                        if (nc != null)
                            isBasicUser = true;
                    }
                    // If no credential is found, the XPCO branch sends no request and result stays
                    // false.
                    if (nc != null) // we have credentials for either the Negotiate or Basic authentication scheme
                    {
                        if (isBasicUser)
                        {
                            // The Basic path talks to the https URI through a BasicHttpBinding
                            // client, so it needs a server that accepts TLS on that port.
                            serverCommandServiceWcf = new ServerCommandServiceClient(GetBinding(isBasicUser), new EndpointAddress(httpsUri, EndpointIdentity.CreateSpnIdentity("host/localhost")));
                            SetCredentials(serverCommandServiceWcf.ClientCredentials, nc, isBasicUser);
                            serverCommandServiceWcf.Open();
                            Thread.Sleep(100);

                            versionString = serverCommandServiceWcf.GetServerVersion();
                        }
                        else
                        {
                            // The Negotiate path uses the SOAP proxy over plain http, which
                            // authenticates from the credentialCache assigned earlier.
                            serverCommandService.Url = string.Format(SERVER_URL_FORMAT_STRING_CORPORATE, uri.Host, uri.Port);
                            versionString = serverCommandService.GetServerVersion();
                        }

                        // This line is reached only when GetServerVersion returned; any failure
                        // jumps to the catch blocks.
                        result = true;

                        string[] retToken = versionString.Split('.');
                        int version = 5;
                        int minorVersion = 0;

                        // The major number decides https. "6.1" gives 6 and sets https, and "5.3"
                        // leaves it false. An unparsable first token makes TryParse write 0, so
                        // the default of 5 does not survive.
                        int.TryParse(retToken[0], out version);
                        if (retToken.Length > 1)
                            int.TryParse(retToken[1], out minorVersion);
                        if (version >= 6)
                            https = true;
                    }
                }
                else
                {
                    serverCommandService.Url = string.Format(SERVER_URL_FORMAT_STRING_ENTERPRISE, uri.Host, uri.Port);
                    https = false;
                    int serverVersion = serverCommandService.GetVersion();
                    XmlDocument xmlConfig = Config.SiteInfoManager.GetSiteInfoDocument(uri, false, credentialCache, true, out unauthorized);
                    // When site info is missing, a GetVersion reply of 2 alone counts as online.
                    // When site info exists, only a numeric server-type above 99 counts, so a
                    // value of 50 gives false whatever GetVersion returned.
                    if (xmlConfig != null)
                    {
                        XmlNode node = xmlConfig.SelectSingleNode("/methodresponse/siteinfo/engine/server-type");
                        if (node != null)
                        {
                            int serverType_ = 0;
                            if (Int32.TryParse(node.InnerText, out serverType_))
                                if (serverType_ > 99)
                                    result = true;
                        }
                    }
                    else
                        if (serverVersion == 2)  // if web services are running
                            result = true;
                }
            }
            catch (WebException exWebExeption)
            {
                result = false;
                // A 401 reply still proves the server is reachable, so it counts as online and is
                // flagged as unauthorized.
                if (exWebExeption.Status == WebExceptionStatus.ProtocolError)
                {
                    var response = exWebExeption.Response as System.Net.HttpWebResponse;
                    if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        result = true;
                        unauthorized = true;
                    }
                }
            }
            catch (System.ServiceModel.Security.MessageSecurityException mse)
            {
                // A security negotiation failure also means the server answered. https mirrors
                // whether the Basic https path was tried, and an inner 401 marks unauthorized.
                https = isBasicUser;
                result = true;
                var response = mse.InnerException as WebException;
                if (response != null && response.Status == WebExceptionStatus.ProtocolError)
                {
                    var httpResponse = response.Response as System.Net.HttpWebResponse;
                    if (httpResponse != null && httpResponse.StatusCode == HttpStatusCode.Unauthorized)
                        unauthorized = true;
                }
            }
            catch (Exception)
            {
                // Any other failure, such as refused connections, timeouts or parse errors, counts
                // as offline.
                result = false;
            }
            finally
            {
                // Ticks are 100 ns units, so a difference of 25,000,000 ticks is traced as 2500ms.
                long ticks1 = DateTime.Now.Ticks;
                long diff = ticks1 - ticks0;
                System.Diagnostics.Trace.WriteLine("ConnectionCheck for:" + address + ", Took:" + diff / TimeSpan.TicksPerMillisecond + "ms");

                // Cleanup errors are swallowed so they cannot replace the result already decided.
                if (serverCommandService != null)
                {
                    try
                    {
                        serverCommandService.Dispose();
                    }
                    catch { }
                }
                if (serverCommandServiceWcf != null)
                {
                    try
                    {
                        serverCommandServiceWcf.Close();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The Basic binding uses transport security with HTTP Basic credentials, and the other
        /// binding uses message security with Windows credentials. Both lift message and reader
        /// size limits to their maximums.
        /// </summary>
        private static Binding GetBinding(bool isBasicUser)
        {
            if (isBasicUser)
                return new BasicHttpBinding()
                {
                    Security =
                    {
                        Mode = BasicHttpSecurityMode.Transport,
                        Transport = { ClientCredentialType = HttpClientCredentialType.Basic }
                    },
                    MaxBufferPoolSize = Int32.MaxValue,
                    MaxReceivedMessageSize = Int32.MaxValue,
                    ReaderQuotas = XmlDictionaryReaderQuotas.Max
                };
            else
                return new WSHttpBinding()
                {
                    Security = { Message = { ClientCredentialType = MessageCredentialType.Windows } },
                    MaxBufferPoolSize = Int32.MaxValue,
                    MaxReceivedMessageSize = Int32.MaxValue,
                    ReaderQuotas = XmlDictionaryReaderQuotas.Max
                };
        }

        private static void SetCredentials(ClientCredentials clientCredentials, System.Net.NetworkCredential nc, bool isBasicUser)
        {
            if (isBasicUser)
            {
                string fullName;
                if (String.IsNullOrEmpty(nc.Domain))
                    fullName = nc.UserName;
                else
                    fullName = nc.Domain + "\\" + nc.UserName;
                clientCredentials.UserName.UserName = fullName;
                clientCredentials.UserName.Password = nc.Password;
            }
            else
                clientCredentials.Windows.ClientCredential = nc;
            // Turning off SupportInteractive keeps WCF from prompting for credentials when the
            // supplied ones are rejected.
            clientCredentials.SupportInteractive = false;
        }
    }
}
