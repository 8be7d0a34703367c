using System;

namespace VideoOS.Platform.Login
{
    /// <summary>
    /// Represents various data for a server using VMS
    /// </summary>
    public class LoginServerProductInfo
    {
        /// <summary>
        /// Product name
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// Product version
        /// </summary>
        public string ProductVersion { get; set; }
        /// <summary>
        /// Major version
        /// </summary>
        public string MajorVersion { get; set; }
        /// <summary>
        /// Minor version
        /// </summary>
        public string MinorVersion { get; set; }
        /// <summary>
        /// Hotfix / Service pack version
        /// </summary>
        public string ServiceVersion { get; set; }
        /// <summary>
        /// Server subtype
        /// </summary>
        public int ServerSubType { get; set; }


        internal LoginServerProductInfo()
        {
            // Defaults keep every string non-null, and each version part starts at "0", so readers
            // of an instance that was never filled in get a value rather than null.
            ProductName = String.Empty;
            ProductVersion = String.Empty;
            MajorVersion = "0";
            MinorVersion = "0";
            ServiceVersion = "0";
            ServerSubType = 0;
        }
    }
}
