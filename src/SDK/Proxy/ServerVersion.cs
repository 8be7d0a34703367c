using System;
using System.Globalization;

namespace VideoOS.Platform.SDK.Proxy
{
    public sealed partial class ServerVersion
    {
        /// <summary>
        /// Reads a version written as "major.minor.revision", the form ToString gives; minor and
        /// revision may be left out and count as 0, and further parts (such as a build number) are
        /// ignored. A part that is not a non-negative number throws.
        /// </summary>
        private static ServerVersion Parse(string version)
        {
            if (version == null)
                throw new ArgumentNullException("version");

            string[] parts = version.Trim().Split('.');
            int major = int.Parse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture);
            int minor = parts.Length > 1 ? int.Parse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture) : 0;
            int revision = parts.Length > 2 ? int.Parse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture) : 0;
            return new ServerVersion(major, minor, revision);
        }
    }
}
