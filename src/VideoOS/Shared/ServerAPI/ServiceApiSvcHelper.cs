using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace VideoOS.Shared.ServerAPI
{
    // Internal helper class for handling credentials with WCF clients
    internal class ServiceApiSvcHelper
    {
        // Basic users get a transport-secured basic binding, others a Windows-secured binding.
        internal static System.ServiceModel.Channels.Binding GetBinding(System.Net.ICredentials credentials, Uri serverAddress)
        {
            System.ServiceModel.Channels.Binding binding;
            if (IsBasicUser(credentials, serverAddress))
                binding = new BasicHttpBinding
                {
                    Security = {Mode = BasicHttpSecurityMode.Transport, Transport = {ClientCredentialType = HttpClientCredentialType.Basic}},
                    MaxBufferPoolSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max,
                };
            else
                binding = new WSHttpBinding
                {
                    Security = {Message = {ClientCredentialType = MessageCredentialType.Windows}},
                    MaxBufferPoolSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max,
                };

            // One 15 second limit covers open, send, receive and close, so a slow server fails
            // every phase after the same wait.
            TimeSpan timeOut = TimeSpan.FromSeconds(15);
            binding.SendTimeout = timeOut;
            binding.OpenTimeout = timeOut;
            binding.CloseTimeout = timeOut;
            binding.ReceiveTimeout = timeOut;
            return binding;
        }

        // Check if basic user. 
        internal static bool IsBasicUser(System.Net.ICredentials credentials, Uri serverAddress)
        {
            // Credentials are looked up by scheme, host and port only, so a path or query on the
            // server address never changes which user is found.
            Uri baseAddress = new UriBuilder(serverAddress.Scheme, serverAddress.Host, serverAddress.Port).Uri;
            // check if Credentials have any Basic credentials defined for the specified uri and authType
            NetworkCredential cred = credentials.GetCredential(baseAddress, "Basic");
            // Any Basic entry for that base address makes this a basic user, even if Negotiate
            // credentials exist too.
            if (cred != null)
                return true;
            return false;
        }

        // Set credentials with WCF endpoint
        // Integrated Security or Basic Security
        internal static void SetCredentials(ClientCredentials clientCredentials, System.Net.ICredentials credentials, Uri serverAddress)
        {
            if (IsBasicUser(credentials, serverAddress))
            {
                // Same base address as IsBasicUser, so cred is non-null here whenever that check
                // passed.
                Uri baseAddress = new UriBuilder(serverAddress.Scheme, serverAddress.Host, serverAddress.Port).Uri;
                // check if Credentials have any Basic credentials defined for the specified uri and authType
                NetworkCredential cred = credentials.GetCredential(baseAddress, "Basic");
                string userName;
                if (string.IsNullOrEmpty(cred.Domain))
                    userName = cred.UserName;
                else
                    userName = cred.Domain + "\\" + cred.UserName;
                clientCredentials.UserName.UserName = userName;
                clientCredentials.UserName.Password = cred.Password;
            }
            else
                clientCredentials.Windows.ClientCredential = credentials.GetCredential(serverAddress, "Negotiate");
            // Disables any interactive credential prompt, so a call with missing credentials fails
            // instead of waiting for input.
            clientCredentials.SupportInteractive = false;
        }
    }
}
