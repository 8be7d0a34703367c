using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// A stream that a camera delivers.
    /// </summary>
    public class StreamType
    {
        /// <summary>Id of the stream.</summary>
        public Guid Id { get; set; }
        /// <summary>Name of the stream.</summary>
        public string Name { get; set; }
        /// <summary>Properties of the stream, such as "Default".</summary>
        public Dictionary<string, string> Properties { get; set; }
    }
}

namespace VideoOS.Platform.Util.Map
{
}

namespace VideoOS.Platform.Util.UserIdType
{
    /// <summary>
    /// The kind of identity a user id stands for.
    /// </summary>
    public enum UserIDType
    {
        /// <summary>Not known.</summary>
        UnknownIdentityType,
        /// <summary>A Windows user.</summary>
        WindowsUser,
        /// <summary>A Windows group.</summary>
        WindowsGroup,
        /// <summary>A basic user.</summary>
        BasicUser,
        /// <summary>Not a valid identity.</summary>
        InvalidIdentity
    }

    /// <summary>
    /// SIDs for users that have no Windows SID (basic users).
    /// </summary>
    public static class InternalSID
    {
        /// <summary>
        /// Makes the SID of a basic user from its name; the same name (in any case) always gives the same SID.
        /// </summary>
        public static string CreateInternalSID(string name)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes((name ?? "").ToUpperInvariant()));
                return "S-1-0-" + BitConverter.ToUInt32(hash, 0) + "-" + BitConverter.ToUInt32(hash, 4) + "-" + BitConverter.ToUInt32(hash, 8) + "-" + BitConverter.ToUInt32(hash, 12);
            }
        }
    }
}
