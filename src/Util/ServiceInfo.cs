using System.Collections.Generic;
using System.Runtime.Serialization;
using RegistrationServiceEndpoint = VideoOS.Platform.Configuration.RegistrationServiceEndpoint;
using VideoOS.Web.Services;

namespace VideoOS.Platform.Util
{
    ///<summary>Holds information about a service: Type, InstanceId and paths</summary>
    [DataContract(Namespace = InternalNamespaces.ServiceRegistrationCommandService)]
    public class ServiceInfo
    {
        /// <summary>
        /// The type of the service
        /// </summary>
        [DataMember(IsRequired = true)]
        public System.Guid type;

        /// <summary>
        /// The id related to a specific instantiation of the service
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        public System.Guid instance;

        /// <summary>
        /// The ordered list of uri's where the service can be reached
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public ArrayOfString uri;

        /// <summary>
        /// Optional name of the service
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string name;

        /// <summary>
        /// Optional description of the service
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string description;

        /// <summary>
        /// The trusted flag indicate that the authenthication omitted for the service when accessible on the local machine
        /// </summary>
        [DataMember(IsRequired = true, Order = 5)]
        public bool trusted;

        /// <summary>
        /// For internal use only
        /// </summary>
        [DataMember(EmitDefaultValue = true, Order = 6)]
        public string endpointDefinitions;

        /// <summary>
        /// An ordered list of endpoints supported by the service. Replaces EndpointDefinitions
        /// </summary>
        [DataMember(EmitDefaultValue = true, Order = 7)]
        public ArrayOfEndpointDefinition endpoints;
        /// <summary>
        /// Return the service endpoints as RegistrationServiceEndpoints - intended to be used when returning ServiceInfo from
        /// the XPCSRegistrationService
        /// The RegistrationServiceEndpoint objects are similar to the ArrayOfEndpointDefinition information, except that
        /// the path information is returned as part of the Uri parameter
        /// </summary>
        public List<RegistrationServiceEndpoint> ServiceEndpoints
        {
            // Builds a new list on every read, so changes to the returned list never reach
            // endpoints.
            get
            {
                List<RegistrationServiceEndpoint> list = new List<RegistrationServiceEndpoint>();
                if (endpoints != null)
                {
                    foreach(EndpointDefinition ep in endpoints)
                    {
                        var address = ep.ServicePath;
                        // Only the first registered uri supplies the protocol and host. An empty
                        // uri list throws ArgumentOutOfRangeException at the index below.
                        if (uri != null)
                        {
                            // When the endpoint has ServerProvidedUri, that value wins and uri[0]
                            // is not parsed at all.
                            address = ep.GetEndpointUri(uri[0]);
                        }
                        list.Add(new RegistrationServiceEndpoint()
                        {
                            Authentication = ep.AuthenticationType,
                            Description = ep.Description,
                            Name = ep.Name,
                            Uri = address
                        });

                    }
                }
                return list;
            }
        }
    }

    /// <summary>
    /// The attribute sits above the summary comment, so the summary still documents the class.
    /// </summary>
    [CollectionDataContract(Namespace = InternalNamespaces.ServiceRegistrationCommandService)]
    ///<summary>Helper for collection of Strings</summary>
    public class ArrayOfString : List<string>
    {
        /// <summary>
        /// Collection Initializer
        /// </summary>
        public ArrayOfString()
        {
        }

        /// <summary>
        /// Collection Initializer
        /// </summary>
        public ArrayOfString(string[] strings)
        {
            // A null array throws NullReferenceException here.
            foreach (string s in strings)
                Add(s);
        }
    }

    [CollectionDataContract(Namespace = InternalNamespaces.ServiceRegistrationCommandService)]
    ///<summary>Helper for collection of EndpointDefinition</summary>
    public class ArrayOfEndpointDefinition : List<EndpointDefinition>
    {
        /// <summary>
        /// Collection Initializer
        /// </summary>
        public ArrayOfEndpointDefinition()
        {
        }
        /// <summary>
        /// Collection Initializer
        /// </summary>
        public ArrayOfEndpointDefinition(List<RegistrationServiceEndpoint> ep)
        {
            foreach (RegistrationServiceEndpoint reg in ep)
            {
                // Each endpoint is rebuilt from its full Uri string. The constructor splits it
                // into protocol, path and ServerProvidedUri.
                Add(new EndpointDefinition(reg.Uri, reg.Authentication, reg.Name, reg.Description));
            }
        }
    }

    /// <summary>
    /// A serializable class describing a endpoint
    /// </summary>
    public class EndpointDefinition
    {
        /// <summary>
        /// The service specific path of this endpoint on the HTTP/HTTPS-server
        /// </summary>
        public string ServicePath { get; set; }

        /// <summary>
        /// The name of the authentication type. Supported values are: BasicUser, WindowsUser, None and SystemUser
        /// </summary>
        public string AuthenticationType { get; set; }

        /// <summary>
        /// An optional name of the endpoint
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// An optional description of the endpoint
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// HTTP or HTTPS for now
        /// </summary>
        public string Protocol { get; set; }

        /// <summary>
        /// The server computed Uri for this endpoint
        /// </summary>
        public System.Uri ServerProvidedUri { get; set; }

        /// <summary>
        /// Given an address component of a uri - return this endpoint specified as a complete uri
        /// </summary>
        /// <param name="address">Inbound uri that identifies the protocol and authority</param>
        /// <returns>This endpoint specified as a complete uri</returns>
        public string GetEndpointUri(string address)
        {
            if (ServerProvidedUri != null)
              return ServerProvidedUri.ToString();
            // Throws UriFormatException if address is not an absolute uri.
            return GetEndpointUri(new System.Uri(address));
        }

        /// <summary>
        /// Given an uri with or without a path, return the an updated uri that maintains the endpoints 
        /// protocol, authority and path
        /// </summary>
        /// <param name="uri">A inbound uri</param>
        /// <returns>This endpoint specified as a complete uri</returns>
        public string GetEndpointUri(System.Uri uri)
        {
            var authority = Protocol == System.Uri.UriSchemeHttps ? uri.Host : uri.Authority;
            // Protocol must be set, or ToString throws NullReferenceException. A ServicePath
            // starting with '/' produces a double slash.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}://{1}/{2}", Protocol.ToString(), authority, ServicePath);
        }

        /// <summary>
        /// Collection Initializer
        /// </summary>
        public EndpointDefinition() { }

        /// <summary>
        /// Collection Initializer
        /// </summary>
        public EndpointDefinition(string url, string authenticationType, string name, string description)
        {
            var uri = new System.UriBuilder(url).Uri;
            // Only the fragment (the part after '#', including the '#') is stored as the path. A
            // url without '#' leaves ServicePath empty.
            ServicePath = uri.Fragment;
            AuthenticationType = authenticationType;
            Name = name;
            Description = description;
            Protocol = uri.Scheme;
            // Keeping the full uri makes GetEndpointUri return it unchanged instead of rebuilding
            // it from a server address.
            ServerProvidedUri = uri;
        }
    }

    internal class EndpointDefinitions : List<EndpointDefinition>
    {
        internal static string GetAsXml(EndpointDefinitions serverEndpoints)
        {
            return GetAsXml(serverEndpoints.ToArray());
        }
        internal static string GetAsXml(EndpointDefinition[] serverEndpoint)
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            xmlDocument.LoadXml("<endpoints></endpoints>");

            if (serverEndpoint != null)
            {
                foreach (EndpointDefinition sei in serverEndpoint)
                {
                    //<endpoint>
                    System.Xml.XmlNode element = xmlDocument.CreateNode(System.Xml.XmlNodeType.Element, "endpoint", null);

                    //<name>
                    System.Xml.XmlElement name = xmlDocument.CreateElement("name");
                    name.InnerText = sei.Name;
                    element.AppendChild(name);

                    //<description>
                    System.Xml.XmlNode description = xmlDocument.CreateElement("description");
                    description.InnerText = sei.Description;
                    element.AppendChild(description);

                    //<authenticationmode>
                    System.Xml.XmlNode authenticationmode = xmlDocument.CreateElement("authenticationmode");
                    // AuthenticationType and Protocol must be non-null, or ToString throws. Name,
                    // Description and ServicePath may be null.
                    authenticationmode.InnerText = sei.AuthenticationType.ToString();
                    element.AppendChild(authenticationmode);

                    //<servicepath>
                    System.Xml.XmlNode servicepath = xmlDocument.CreateElement("servicepath");
                    servicepath.InnerText = sei.ServicePath;
                    element.AppendChild(servicepath);

                    //<protocol>
                    System.Xml.XmlNode protocol = xmlDocument.CreateElement("protocol");
                    protocol.InnerText = sei.Protocol.ToString();
                    element.AppendChild(protocol);

                    //<endpoint>
                    xmlDocument.DocumentElement.AppendChild(element);
                }
            }

            return xmlDocument.OuterXml;
        }

        /// <summary>
        /// Never throws on bad input except OutOfMemoryException. Malformed XML yields the
        /// endpoints parsed so far, or an empty list.
        /// </summary>
        public static EndpointDefinitions GetFromXml(string serverEndpointXml)
        {
            EndpointDefinitions serverEndpoints = new EndpointDefinitions();
            try
            {
                if (!string.IsNullOrEmpty(serverEndpointXml))
                {
                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    // A null resolver stops LoadXml from fetching external DTDs or entities.
                    document.XmlResolver = null;
                    document.LoadXml(serverEndpointXml);

                    System.Xml.XmlElement xmlElement = document.DocumentElement;
                    // A root other than "endpoints" yields an empty list. Matching is
                    // case-sensitive and exact.
                    if (xmlElement.Name == "endpoints")
                    {
                        foreach (System.Xml.XmlNode endpointNode in xmlElement.ChildNodes)
                        {
                            if (endpointNode.Name == "endpoint")
                            {
                                EndpointDefinition serverEndpoint = new EndpointDefinition();

                                foreach (System.Xml.XmlNode node in endpointNode.ChildNodes)
                                {
                                    // Unknown child elements are skipped. A repeated element
                                    // overwrites the earlier value.
                                    if (node.Name == "name")
                                        serverEndpoint.Name = node.InnerText;

                                    if (node.Name == "description")
                                        serverEndpoint.Description = node.InnerText;

                                    if (node.Name == "authenticationmode")
                                        serverEndpoint.AuthenticationType = node.InnerText;

                                    if (node.Name == "servicepath")
                                        serverEndpoint.ServicePath = node.InnerText;

                                    if (node.Name == "protocol")
                                        serverEndpoint.Protocol = node.InnerText;
                                }

                                serverEndpoints.Add(serverEndpoint);
                            }
                        }
                    }
                }
            }
            catch (System.OutOfMemoryException)
            {
                // Rethrown so memory exhaustion is not hidden by the catch-all below.
                throw;
            }
            catch(System.Exception)
            {
            }
            return serverEndpoints;
        }
    }
}
