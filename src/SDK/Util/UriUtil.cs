using System;
using VideoOS.Platform.Login;

namespace VideoOS.Platform.SDK.Util
{
    /// <summary>
    /// Class to support comparisons between uris combining information about servername with portnumber 
    /// </summary>
    public class UriUtil
    {
        /// <summary>
        /// Compare two uri's, accepting equal ports or different ports but assume other being equal and using default port when missing
        /// </summary>
        /// <param name="uri1">First uri to compare</param>
        /// <param name="uri2">The second uri to compare</param>
        /// <returns>True when equal or tollerated equal</returns>
        public static bool UriEqual(Uri uri1, Uri uri2)
        {
            // Both uris are required; null throws ArgumentException naming the argument.
            if (uri1 == null)
                throw new System.ArgumentException("uri1");
            if (uri2 == null)
                throw new System.ArgumentException("uri2");

            if (String.Compare(uri1.DnsSafeHost, uri2.DnsSafeHost, StringComparison.OrdinalIgnoreCase) == 0)
                return UriPortEqual(uri1, uri2);

            // Servername (hostname) is not equal ... but it might be equal if part of fqn have been added, unequal part is allowed to be decorated with .local or similar and regarded as equal anyway.
            string[] alist = uri1.DnsSafeHost.Split(new char[] { '.' });
            string[] blist = uri2.DnsSafeHost.Split(new char[] { '.' });

            // If suffix has been added ... in one to the url it will be equal
            if (alist.Length != blist.Length)
                if (String.Compare(blist[0], alist[0], StringComparison.OrdinalIgnoreCase) == 0)
                    return UriPortEqual(uri1, uri2);

            return false;
        }

        /// <summary>
        /// Compare two uri's ports, accepting equal ports or different ports but assume other being equal and using default port when missing
        /// </summary>
        /// <param name="uri1">First uri to compare</param>
        /// <param name="uri2">The second uri to compare</param>
        /// <returns>True when equal or tollerated equal</returns>
        public static bool UriPortEqual(Uri uri1, Uri uri2)
        {
            // A port of 0 is treated as a missing port and matches the scheme default: 80 in
            // either direction, or 443 only when the uri with port 0 is https.
            if (uri1.Port == uri2.Port)
                return true;

            // Workaround empty ports
            if (uri1.Port == 80 && uri2.Port == 0)
                return true;

            if (uri1.Port == 0 && uri2.Port == 80)
                return true;

            if (uri1.Port == 443 && uri2.Port == 0 && uri2.Scheme == Uri.UriSchemeHttps)
                return true;

            if (uri2.Port == 443 && uri1.Port == 0 && uri1.Scheme == Uri.UriSchemeHttps)
                return true;

            return false;
        }
    }
}
