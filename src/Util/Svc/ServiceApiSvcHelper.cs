/*
 * Builds the WCF binding and client credentials for a service client. A basic-user flag chooses,
 * in each method, between HTTPS with HTTP Basic authentication and message-level Windows security.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Xml;

namespace VideoOS.Platform.Util.Svc
{
    internal class ServiceApiSvcHelper
    {
        internal static Binding GetBinding(ICredentials credentials, Uri serverAddress, bool basicUser)
        {
            if (basicUser)
            {
                // Transport security means the address must be HTTPS, and the Basic credentials
                // travel in the HTTP header; message size and reader limits are raised to their
                // maximum.
                return new BasicHttpBinding
                {
                    Security =
                    {
                        Mode = BasicHttpSecurityMode.Transport,
                        Transport = { ClientCredentialType = HttpClientCredentialType.Basic },
                    },
                    MaxBufferPoolSize = Int32.MaxValue,
                    MaxReceivedMessageSize = Int32.MaxValue,
                    BypassProxyOnLocal = false,
                    HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                    MessageEncoding = WSMessageEncoding.Text,
                    TextEncoding = Encoding.UTF8,
                    UseDefaultWebProxy = true,
                    AllowCookies = false,
                    ReaderQuotas = XmlDictionaryReaderQuotas.Max
                };
            }

            // Non-basic users get WSHttpBinding with message security using Windows credentials,
            // with the same size, encoding and proxy settings.
            var binding = new WSHttpBinding();
            var security = binding.Security;
            security.Message.ClientCredentialType = MessageCredentialType.Windows;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.BypassProxyOnLocal = false;
            binding.TransactionFlow = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.MessageEncoding = WSMessageEncoding.Text;
            binding.TextEncoding = Encoding.UTF8;
            binding.UseDefaultWebProxy = true;
            binding.AllowCookies = false;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            return binding;
        }

        internal static void SetCredentials(ClientCredentials clientCredentials, ICredentials credentials, Uri serverAddress, bool isBasicUser)
        {
            if (EnvironmentManager.Instance.TraceFunctionCalls)
                EnvironmentManager.Instance.Log(false, "ServiceApiSvcHelper.SetCredentials", "Basic=" + isBasicUser);

            if (isBasicUser)
            {
                // The credential lookup uses only scheme, host and port, so the service path does
                // not affect which credential is found.
                var baseAddress = new UriBuilder(serverAddress.Scheme, serverAddress.Host, serverAddress.Port).Uri;
                var userCred = credentials.GetCredential(baseAddress, "Basic");
                string userName;
                if (String.IsNullOrEmpty(userCred.Domain))
                    userName = userCred.UserName;
                else
                    userName = userCred.Domain + @"\" + userCred.UserName;

                clientCredentials.UserName.UserName = userName;
                clientCredentials.UserName.Password = userCred.Password;
            }
            else
            {
                // A NetworkCredential is used as is; any other ICredentials is asked for its
                // Negotiate credential for the full server address.
                if (credentials is NetworkCredential)
                {
                    clientCredentials.Windows.ClientCredential = credentials as NetworkCredential;   
                }
                else
                {
                    clientCredentials.Windows.ClientCredential = (NetworkCredential)credentials.GetCredential(serverAddress, "Negotiate");
                }
                
            }
        }
    }
}
