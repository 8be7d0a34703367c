#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Util.ImageServer
{
    /// <summary>
    /// Class containing codes
    /// </summary>
    public class UserIdType
    {
        /// <summary>
        /// Class containing GUIDs defined for known UserIDTypes
        /// </summary>
        public static class UserIDTypeConstants
        {
            /// <summary>
            /// Guid for invalid user
            /// </summary>
            public static readonly System.Guid InvalidIdentityGuid = new System.Guid("736528d6-d3ec-4e93-8bbf-e7b3f707289f");

            /// <summary>
            /// Guid for unknown user
            /// </summary>
            public static readonly System.Guid UnknownIdentityGuid = new System.Guid("994e3f49-d527-40b9-989f-ffbc9a37ed93");

            /// <summary>
            /// Guid for Windows Users
            /// </summary>
            public static readonly System.Guid WindowsUserGuid = new System.Guid("a9f79659-3434-4bd3-b462-b0dde1a3d637");

            /// <summary>
            /// Guid for Windows Groups
            /// </summary>
            public static readonly System.Guid WindowsGroupGuid = new System.Guid("2e651aef-fc99-4bbc-b4c6-12230440edae");

            /// <summary>
            /// Guid for Roles.
            /// </summary>
            public static readonly System.Guid RoleGuid = new System.Guid("3884076c-b993-406d-b5f1-4bd795210fc3");

            /// <summary>
            /// Guid for Basic Users
            /// </summary>
            public static readonly System.Guid BasicUserGuid = new System.Guid("8729b284-c3ee-40f7-b452-1ab9930867cb");
        }

        /// <summary>
        /// Codes for different user types
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1034:NestedTypesShouldNotBeVisible")]
        public enum UserIDType
        {
            /// <summary>
            /// Code for invalid user
            /// </summary>
            InvalidIdentity = 0,

            /// <summary>
            /// Code for unknown user type
            /// </summary>
            UnknownIdentityType = 1,

            /// <summary>
            /// Code for Windows Users
            /// </summary>
            WindowsUser = 2,

            /// <summary>
            /// Code for Windows Groups
            /// </summary>
            WindowsGroup = 3,

            /// <summary>
            /// Code for Roles
            /// </summary>
            Role = 4,

            /// <summary>
            /// Code for Basic Users
            /// </summary>
            BasicUser = 5,
        }

        /// <summary>
        /// Construction of internal SIDs
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1034:NestedTypesShouldNotBeVisible")]
        public class InternalSID
        {
            /// <summary>
            /// A prefix identifying user types. Can be modified during development
            /// </summary>
            /// <param name="userName">Name of the user</param>
            /// <returns>The SID</returns>
            public static string CreateInternalSID(string userName)
            {
                // The prefix is two characters, which is why GetUserNameFromInternalSID strips
                // exactly two. Changing the prefix length breaks the round trip.
                return "B-" + userName;
            }

            /// <summary>
            /// Get the external name from the user id SID
            /// </summary>
            /// <param name="sid">the string to get the user name from</param>
            /// <returns>the user name</returns>
            public static string GetUserNameFromInternalSID(string sid)
            {
                // Null and strings of length two or less give an empty name. A bare "B-" also
                // gives an empty string rather than failing in Substring.
                if (sid != null && sid.Length > 2)
                    return sid.Substring(2);
                // An empty string is returned instead of null, so callers can use the result
                // without a null check.
                return "";
            }
        }
    }
}
