/*
 * Provides an MD5 hex digest of a string and looks up network adapter MAC addresses through WMI's
 * Win32_NetworkAdapterConfiguration class. Both MAC lookups consider only IP-enabled adapters and
 * return addresses with colons turned into dashes.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Management;

namespace VideoOS.Platform.Data.MediaProviderInternal
{
    internal static class Utility
    {
        /// <summary>
        /// The UTF-8 bytes are hashed, and BitConverter.ToString gives dash-separated uppercase
        /// pairs, so removing the dashes leaves 32 hex characters. For example, bytes 0A FF become
        /// "0A-FF" and then "0AFF". Null input throws.
        /// </summary>
        internal static string MD5Hex32(string s)
        {
            if (s == null)
                throw new ArgumentNullException("s");

            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            byte[] hashedDataBytes = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(s));
            var hashedPassword = BitConverter.ToString(hashedDataBytes);
            return hashedPassword.Replace("-", "");
        }

        internal static string[] GetMACChoices()
        {
            using (var networkConfigMng = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                using (var networkConfigs = networkConfigMng.GetInstances())
                {
                    // The array is sized to every adapter but filled from index 0 only with
                    // IP-enabled ones, so trailing entries stay null when some adapters are not
                    // IP-enabled.
                    var choices = new string[networkConfigs.Count];
                    int i = -1;
                    foreach (ManagementObject mo in networkConfigs)
                    {
                        using (mo)
                        {
                            if ((bool)mo["IPEnabled"])
                            {
                                var MacAddress = mo["MacAddress"].ToString();
                                choices[++i] = MacAddress.Replace(':', '-');
                            }
                        }
                    }
                    return choices;
                }
            }
        }

        internal static string GetMAC(string mask)
        {
            using (var networkConfigMng = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                using (var networkConfigs = networkConfigMng.GetInstances())
                {
                    string macAddress = string.Empty;
                    bool found = false;
                    foreach (ManagementObject mo in networkConfigs)
                    {
                        using (mo)
                        {
                            if ((bool)mo["IPEnabled"])
                            {
                                string[] ips = (string[])mo["IPAddress"];
                                macAddress = mo["MacAddress"].ToString();
                                // An empty mask matches any adapter with at least one address;
                                // otherwise an address must start with the mask. With no match,
                                // the MAC of the last IP-enabled adapter seen is returned, or an
                                // empty string if none was IP-enabled.
                                if (ips.Any(ip => mask == string.Empty || ip.StartsWith(mask)))
                                    found = true;
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                    }
                    macAddress = macAddress.Replace(":", "-");
                    return macAddress;
                }
            }
        }
    }
}
