/*
 * Asks an image server to validate a token and turns the XML answer into a UserIdentification. It
 * POSTs a methodcall document to tokenvalidationex.xml over HTTP through the base class, then
 * reads the name, sid, displayname, type, guid and group elements of the methodresponse. A
 * non-empty name means success; otherwise any result and error id are logged. Every failure,
 * including exceptions, ends in a null return.
 */
using System;
using System.Text;
using System.Xml;

namespace VideoOS.Platform.Util.ImageServer
{
    /// <summary>
    /// Internal class used to make Web Service requests to the server.<BR/>
    /// </summary>
    internal class TokenValidationEx : WebRequest
    {

        /// <summary>
        /// Internal helper function to make request to the image server.
        /// </summary>
        /// <param name="address">Address of the image server</param>
        /// <param name="port">Port of the image server</param>
        /// <param name="tokenString">Token to validate</param>
        /// <returns>The resulting User identification if request succeeded, otherwise (server offline, invalid token , etc) null is returned</returns>
        internal UserIdentification DoRequest(string address, int port, string tokenString)
        {
            try
            {   //build url - tokenProvider must be installed on the image server...
                UriBuilder builder = new UriBuilder(Uri.UriSchemeHttp, address, port, "/tokenvalidationex.xml");
                Uri requestUri = builder.Uri;
                // The empty retrievegroups element pairs with the retrievedgroups list read from
                // the response below.
                string content = string.Format("inputxml=<methodcall><token>{0}</token><retrievegroups /></methodcall>", tokenString);
                XmlDocument responseDocument = DoRequestDocument(requestUri, "POST", Encoding.UTF8.GetBytes(content));
                XmlElement name = responseDocument.SelectSingleNode("methodresponse/name") as XmlElement;
                XmlElement sid = responseDocument.SelectSingleNode("methodresponse/sid") as XmlElement;
                XmlElement displayName = responseDocument.SelectSingleNode("methodresponse/displayname") as XmlElement;
                XmlElement type = responseDocument.SelectSingleNode("methodresponse/type") as XmlElement;
                XmlElement guid = responseDocument.SelectSingleNode("methodresponse/guid") as XmlElement;
                XmlNodeList groups = responseDocument.SelectNodes("methodresponse/retrievedgroups/group");
                // The name decides success; the Name setter lower-cases it and the Sid setter
                // upper-cases whichever id is chosen.
                if (name != null && !string.IsNullOrEmpty(name.InnerText))
                {
                    UserIdentification userIdentification = new UserIdentification();
                    userIdentification.Name = name.InnerText;
                    {
                        // SID choice: a non-empty sid element first, else the guid element's text
                        // even when empty, else an internal SID built from the name.
                        if (sid != null && !string.IsNullOrEmpty(sid.InnerText))
                            userIdentification.Sid = sid.InnerText;
                        else if (guid != null)
                            userIdentification.Sid = guid.InnerText;
                        else
                            userIdentification.Sid = UserIdType.InternalSID.CreateInternalSID(userIdentification.Name);
                    }
                    if (displayName != null)
                        userIdentification.DisplayName = displayName.InnerText;
                    if (type != null)
                    {
                        // Matching is case-insensitive through ToLower; both "basicuser" and
                        // "basic" map to BasicUser, unknown values give InvalidIdentity, and a
                        // missing type element leaves the constructor's UnknownIdentityType.
                        switch (type.InnerText.ToLower())
                        {
                            case "basicuser":
                                userIdentification.Type = UserIdType.UserIDType.BasicUser;
                                break;
                            case "basic":
                                userIdentification.Type = UserIdType.UserIDType.BasicUser;
                                break;
                            case "aduser":
                                userIdentification.Type = UserIdType.UserIDType.WindowsUser;
                                break;
                            case "adgroup":
                                userIdentification.Type = UserIdType.UserIDType.WindowsGroup;
                                break;
                            default:
                                userIdentification.Type = UserIdType.UserIDType.InvalidIdentity;
                                break;
                        }
                    }
                    // Group texts are copied into a new array that the MemberOf setter
                    // upper-cases; no group elements gives an empty array.
                    if (groups != null)
                    {
                        string[] array = new string[groups.Count];
                        for (int i = 0; i < groups.Count; i++)
                            array[i] = groups[i].InnerText;
                        userIdentification.MemberOf = array;
                    }
                    return userIdentification;
                }
                else
                {
                    // Failure details are logged only when both result and errorid are present; in
                    // every case null is returned.
                    XmlElement result = responseDocument.SelectSingleNode("methodresponse/result") as XmlElement;
                    XmlElement errorid = responseDocument.SelectSingleNode("methodresponse/errorid") as XmlElement;
                    if (result != null && errorid != null)
                        EnvironmentManager.Instance.Log(true, "TokenValidationEx", string.Format("Token validation failed with result: {0}, error: {1}", result.InnerText, errorid.InnerText), null);
                }
            }
            catch (Exception ex)
            {
                // Network, HTTP and XML errors all end here and are logged with only the exception
                // message.
                EnvironmentManager.Instance.Log(true, "TokenValidationEx", string.Format("Error validating token with error: {0}", ex.Message), null);
            }
            return null;
        }
    }
}
