using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Security.Principal;
using static VideoOS.Platform.Util.ImageServer.UserIdType;

namespace VideoOS.Platform.Util.ImageServer
{
    /// <summary>
    /// Class containg usernames from the identity provider validation.
    /// </summary>
    public class UserIdentification
    {
        /// <summary>
        /// Create default UserIdentification
        /// </summary>
        public UserIdentification()
        {
            _name = "";
            _sid = "";
            Location = "";
            Deleted = false;
            Description = "";
            DisplayName = "";
            DistinguishedName = "";
            MemberOf = null;
            Members = null;
            Type = UserIdType.UserIDType.UnknownIdentityType;
        }

        /// <summary>
        /// Create detailed UserIdentification
        /// </summary>
        public UserIdentification(string name, string sid, string location, bool deleted, string description, string displayName, string distinguishedName, string[] memberOf, string[] members, UserIdType.UserIDType userIdType)
        {
            Name = name;
            Sid = sid;
            Location = location;
            Deleted = deleted;
            Description = description;
            DisplayName = displayName;
            DistinguishedName = distinguishedName;
            MemberOf = memberOf;
            Members = members;
            Type = userIdType;
        }

        string _name;
        string _sid;
        string[] _memberOf;
        string[] _members;
        string _domainNameExtra;

        /// <summary>
        /// Unique name of the user. 
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (value != null)
                    _name = value.ToLower();
                else
                    _name = "";
            }
        }

        /// <summary>
        /// Unique identifier of the user for accounts with SID. 
        /// </summary>
        public string Sid
        {
            get { return _sid; }
            set { _sid = (value != null ? value.ToUpper() : null); }
        }


        /// <summary>
        /// Get a combined collection of: Sid, and the Guids from MemberOf.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sids")]
        public string[] AllSids
        {
            get
            {
                List<string> list = new List<string>();
                if (!string.IsNullOrEmpty(Sid))
                    list.Add(Sid);
                if (MemberOf != null)
                {
                    foreach (string member in MemberOf)
                    {
                        try
                        {
                            new Guid(member);
                            list.Add(member.ToUpper());
                        }
                        catch (Exception) /*No GUID - just if FormatException do nothing ... */
                        {
                        }
                    }
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Location specifies the location of the account to identify. That is, which forest or domain should be contacted that contains the account. If no value is specified, the authenticating domain service is queried for the location of the account. 
        /// </summary>
        public string Location { get; set; }

        public bool Deleted { get; set; }

        /// <summary>
        /// Any description for the account that is registered by the administrator. 
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The display name for the account as would appear in systems security settings. 
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// The fully qualified name of the account; in Microsoft Windows, this is of the form CN=_account,OU=Users,DC=example,DC=com. 
        /// </summary>
        public string DistinguishedName { get; set; }

        /// <summary>
        /// A collection of groups to which the identified account belongs. 
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string[] MemberOf
        {
            get { return _memberOf; }
            set
            {
                if (value != null)
                {
                    for (int i = 0; i < value.Length; ++i)
                        value[i] = value[i].ToUpper();
                    _memberOf = value;
                }
                else
                    _memberOf = new string[0];
            }
        }

        /// <summary>
        /// A collection of accounts which are members of the identified group account. 
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public string[] Members
        {
            get { return _members; }
            set
            {
                if (value != null)
                {
                    for (int i = 0; i < value.Length; ++i)
                        value[i] = value[i].ToUpper();
                }
                _members = value;
            }
        }

        /// <summary>
        /// Defines the type of account. 
        /// </summary>
        public UserIDType Type { get; set; }


        /// <summary>
        /// User name without any domain reference etc. or '' if no name
        /// </summary>
        public string AccountName
        {
            get
            {
                int l = Name.IndexOfAny(new char[] { '\\', '/' });
                if (l < 0)
                    return Name;
                else
                    return Name.Substring(l + 1);
            }
        }

        /// <summary>
        /// Domain name
        /// </summary>
        public string Domain
        {
            get
            {
                if (_domainNameExtra != null)
                    return _domainNameExtra;
                else
                {
                    int l = Name.IndexOfAny(new char[] { '\\', '/' });
                    if (l < 0)
                        return "";
                    else
                        return Name.Substring(0, l).Trim();
                }
            }
            set { _domainNameExtra = value; }
        }

        /// <summary>
        /// Maintained for backward compatibility. Do not use!
        /// </summary>
        public static UserIdentification GetCurrentWindowsIdentityUserID()
        {
            WindowsIdentity identity = ServiceSecurityContext.Current.WindowsIdentity;
            UserIdentification userId = new UserIdentification();
            userId.Name = identity.Name;
            if (identity.User != null)
                userId.Sid = identity.User.ToString();
            return userId;
        }
    }
}
