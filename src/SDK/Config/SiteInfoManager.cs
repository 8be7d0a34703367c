/*
 * Builds and caches SiteInfo records for a site hierarchy, keyed by site Guid, by fetching XML
 * documents over HTTP or by querying a ServerClient over WCF, with the route chosen by a server
 * type string. GetSite answers from the dictionary. On a miss it calls BuildSiteInfo for the login
 * setting with that Guid, or for every known login setting, and then looks again. The Unpack
 * methods parse nodes, recursing into children, into SiteInfo objects; each adds its object under
 * _lockObject unless its Id is already present, and stamps _lastRefresh. CheckFlush drops the
 * whole dictionary once that stamp is older than _cacheTimeout minutes. The static
 * FindSiteUriForUser walks the same XML shape to collect address groups without touching the
 * cache.
 */
namespace VideoOS.Platform.SDK.Config
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Cache;
    using System.Net.Security;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Xml;
    using VideoOS.Platform;
    using VideoOS.Platform.License;
    using VideoOS.Platform.Login;
    using VideoOS.Platform.SDK.Platform;
    using VideoOS.Platform.SDK.Proxy;
    using VideoOS.Platform.SDK.Util;
    using VideoOS.Platform.Util;

    /// <summary>
    /// A central manager for all site-info information, including caching and flushing of data
    /// </summary>
    internal class SiteInfoManager
    {
        /// <summary>
        /// Every SiteInfo unpacked so far, keyed by site Id; it is read or added to under
        /// _lockObject, and FlushCache replaces it as a whole.
        /// </summary>
        private Dictionary<Guid, SiteInfo> _siteInfoDictionary = new Dictionary<Guid, SiteInfo>();
        /// <summary>
        /// Time in UTC of the most recent unpack. DateTime.MinValue makes the cache count as stale,
        /// so the next CheckFlush empties it.
        /// </summary>
        private DateTime _lastRefresh = DateTime.MinValue;
        private object _lockObject = new object();
        /// <summary>
        /// Lifetime of the whole cache in minutes, counted from the latest unpack rather than from
        /// when each entry was inserted.
        /// </summary>
        private int _cacheTimeout = 1; // Minutes

        /// <summary>
        /// Swaps in a new dictionary instead of clearing the old one. SiteInfo objects already
        /// handed out by GetSite are untouched; only the lookup starts empty.
        /// </summary>
        private void FlushCache()
        {
            lock (_lockObject)
            {
                _siteInfoDictionary = new Dictionary<Guid, SiteInfo>();
            }
        }

        /// <summary>
        /// Example: with _lastRefresh at 10:00:00 UTC and a one-minute timeout, any call after
        /// 10:01:00 flushes. Resetting the stamp to MinValue keeps the cache stale until an unpack
        /// stamps it again, so every call in between flushes the already empty dictionary.
        /// </summary>
        private void CheckFlush()
        {
            if (_lastRefresh + TimeSpan.FromMinutes(_cacheTimeout) < DateTime.UtcNow)
            {
                FlushCache();
                _lastRefresh = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the cached site for id, or tries to build it. It first uses the login setting
        /// whose Guid equals id, and otherwise builds from every known login setting in turn.
        /// Returns null when none of these produce a site with that Id.
        /// </summary>
        internal SiteInfo GetSite(Guid id)
        {
            CheckFlush();
            lock (_lockObject)
            {
                if (_siteInfoDictionary.ContainsKey(id))
                {
                    return _siteInfoDictionary[id];
                }
            }

            // look through list of servers to see if site has been referenced - if so try to load information about it
            var loginSettingsArray = new LoginSettings[LoginSettingsCache.LoginSettings.Count];
            // The shared collection is copied into a local array so both loops below work on a
            // snapshot taken at this point, while BuildSiteInfo makes network calls.
            LoginSettingsCache.LoginSettings.CopyTo(loginSettingsArray);

            foreach (var ls in loginSettingsArray)
            {
                if (ls.Guid == id)
                {
                    // BuildSiteInfo adds the site and any children it finds to the dictionary. Its
                    // returned Guid is ignored, because the lookup below decides the result.
                    BuildSiteInfo(ls.Uri, ls.CredentialCache, ls.ServerType);
                    lock (_lockObject)
                    {
                        if (_siteInfoDictionary.ContainsKey(id))
                        {
                            return _siteInfoDictionary[id];
                        }
                    }

                    // When a login setting matches id but building did not yield that Id, the
                    // search ends here and no other server is queried.
                    return null; // We are connected, but this site wasn't there
                }
            }

            // No login setting carries this id, so the site can only turn up as part of some
            // server's reported hierarchy; building each server fills the dictionary with all the
            // sites it reports.
            foreach (var ls in loginSettingsArray)
            {
                BuildSiteInfo(ls.Uri, ls.CredentialCache, ls.ServerType);
            }

            lock (_lockObject)
            {
                if (_siteInfoDictionary.ContainsKey(id))
                {
                    return _siteInfoDictionary[id];
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses a retrieval path from the scheme and serverType. An https address first tries
        /// the configuration's system info for that URI. A Basic credential on an XPCO server goes
        /// through ServerClient. XPCO or XPE reads SiteInfo.xml, with the image server document as
        /// fallback, and ARCUS reads EngineInfo.xml. Any exception is logged and Guid.Empty is
        /// returned, the same result as when no path applies.
        /// </summary>
        internal Guid BuildSiteInfo(Uri serverAddress, CredentialCache credentials, string serverType)
        {
            try
            {
                // First let's see if we can find the siteinfo in the ServerUrl for XProtect Enterprise
                if (serverAddress.Scheme == Uri.UriSchemeHttps)
                {
                    var unpackGuid = UnpackSiteInfoFromUri(serverAddress);
                    if (unpackGuid != Guid.Empty)
                    {
                        return unpackGuid;
                    }
                }

                // This method is supposed to work for both XProtect Corporate and Enterprise
                var networkCredential = credentials.GetCredential(serverAddress, "Basic");
                // Only the Basic scheme is asked for. A non-null credential on an XPCO server
                // sends the request through the WCF client instead of the XML documents, and its
                // result is returned whatever it is.
                if (networkCredential != null)
                {
                    if (serverType == "XPCO")
                    {
                        // That would be a basic user on a XProtect Corporate
                        var guid = BuildSiteInfoViaServerClient(serverAddress, credentials);
                        return guid;
                    }
                }

                if (serverType == "XPCO" || serverType == "XPE")
                {
                    // The enterprise flag selects the /SiteInfo.xml URL and the XPE parsing rules
                    // in the unpack methods.
                    var enterprise = serverType == "XPE";

                    // try to get hierarchy information from SiteInfo.xml
                    var doc = GetSiteInfoDocument(serverAddress, false, credentials, enterprise);
                    // corpBasic is passed as false, so in XPCO mode the request goes to the plain
                    // http /RCServer path on the server's own port.
                    if (doc != null)
                    {
                        var siteNode = doc.SelectSingleNode("/methodresponse/siteinfo");
                        if (siteNode != null)
                        {
                            // The top-level site gets Guid.Empty as its parent; child sites get
                            // their parent's Id through the recursion.
                            return UnpackSiteInfo(serverAddress, siteNode, enterprise, Guid.Empty, credentials);
                        }
                    }

                    // In case the SiteInfo.xml is not available - try to get minimal system information from systeminfo2.xml
                    doc = LoginServer.GetImageServerDocument(serverAddress, credentials, false);
                    // Reached when SiteInfo.xml gave no document or no siteinfo node. The fallback
                    // yields a site only if the document reports userok as yes.
                    if (doc != null)
                    {
                        // Server is actually just ImageServerDocument - not necessarily Corp or Enterprise
                        return UnpackSystemInfoToSite(serverAddress, doc, enterprise, Guid.Empty, credentials);
                    }
                }

                // ARCUS servers use their own endpoint and node layout, which UnpackEngineInfo
                // parses.
                if (serverType == "ARCUS")
                {
                    // Try to read SiteInfo from EngineInfo.xml
                    var doc = GetEngineInfoDocument(serverAddress);
                    if (doc != null)
                    {
                        var siteNode = doc.SelectSingleNode("/methodresponse/engineInfo");
                        if (siteNode != null)
                        {
                            return UnpackEngineInfo(siteNode, Guid.Empty);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is logged. Callers such as GetSite then find nothing new in the
                // dictionary and return null.
                EnvironmentManager.Instance.Log(true, "BuildSiteInfo", e.Message);
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Turns one node of the SiteInfo.xml tree into a cached SiteInfo. It then recurses into
        /// engine entries under slaves as XPE, and into site entries under childs or directly under
        /// the node as XPCO, adding each child's Id to Children. Returns this site's Id, which is
        /// Guid.Empty when the id element is missing or unparsable.
        /// </summary>
        private Guid UnpackSiteInfo(Uri serverAddress, XmlNode xmlNode, bool enterprise, Guid parentId, CredentialCache credentialCache)
        {
            XmlNode siteNode = null;
            // A site node or an engine node is used as it is. Otherwise the first engine child
            // (XPE) or site child (XPCO) describes the site. Example: for /methodresponse/siteinfo
            // in XPCO mode, its site child is read.
            if (xmlNode.Name != "site")
            {
                siteNode = xmlNode.Name == "engine" ? xmlNode : xmlNode.SelectSingleNode(enterprise ? "engine" : "site");
            }

            // If the format of message is not satisfied pick the entire xml node
            if (siteNode == null)
            {
                siteNode = xmlNode;
            }

            var site = new SiteInfo();
            site.Name = GetString(siteNode, "name");
            site.Id = GetGuid(siteNode, "id");
            site.ServerSubType = GetString(siteNode, "server-type");
            // ServerType reflects only the mode passed in, so engines recursed with enterprise
            // true become XPE even under an XPCO parent.
            site.ServerType = enterprise ? "XPE" : "XPCO";
            if (enterprise)
            {
                // IndividualLoadSupport is true only when master-slave-version is exactly "1".
                site.IndividualLoadSupport = GetString(siteNode, "master-slave-version") == "1";
                int productCodeEnterprise;
                // A missing or non-numeric server-type gives ProductCode 0, because TryParse
                // writes 0 on failure.
                Int32.TryParse(site.ServerSubType, out productCodeEnterprise);
                site.ProductCode = productCodeEnterprise;
            }
            else
            {
                site.Description = GetString(siteNode, "description");
                site.LastModified = GetDateTime(siteNode, "lastmodified");
                site.ConnectionState = GetString(siteNode, "connectionstate");
                site.ServerVersion = GetString(siteNode, "serverversion");
                site.ServiceAccount = GetString(siteNode, "serviceaccount");

                site.SyncStatus = GetInt(siteNode, "synchronizationstatus");
                // In XPCO mode the product code comes from the license of a system the
                // configuration already knows under this site Id, otherwise the default 600 stays.
                // Either way it overwrites the ServerSubType read from the XML.
                int productCode = 600;
                var si = ((SDKConfiguration)Configuration.Instance).GetSystemInfo(site.Id);
                if (si != null)
                {
                    var lic = new LicenseManager(si.ServerId.UserContext);
                    productCode = lic.ProductCode;
                }

                site.ServerSubType = productCode.ToString();
                site.ProductCode = productCode;
            }

            // Only the top-level call passes an address. Recursive calls pass null, so children
            // get their addresses from the XML alone.
            if (serverAddress != null)
            {
                site.AddressCollection.Add(new Address { Type = "Server", Url = serverAddress.ToString() });
            }

            // Addresses may sit inside an addresses element or directly under the site node; both
            // layouts are read.
            var n = siteNode.SelectSingleNode("addresses");
            if (n != null)
            {
                FillAddresses(site, n);
            }
            else
            {
                FillAddresses(site, siteNode);
            }

            // An explicit parent/site id in the XML overrides the parentId passed by the caller.
            var n1 = xmlNode.SelectSingleNode("parent/site");
            if (n1 != null)
            {
                parentId = GetGuid(n1, "id");
            }

            site.Parent = parentId;

            // The first site stored under an Id wins. A later duplicate is logged and dropped, but
            // its Id is still returned and still added to its parent's Children below.
            lock (_lockObject)
            {
                if (_siteInfoDictionary.ContainsKey(site.Id))
                {
                    EnvironmentManager.Instance.Log(true, "SiteInfoManager:SiteInfo", "Site already added - new add ignored");
                }
                else
                {
                    _siteInfoDictionary.Add(site.Id, site);

                    // An XPE site with exactly one address reports that URI's server type to
                    // ServerTypeCache. With more than one address, none is reported.
                    if (site.ServerType == "XPE" && site.AddressCollection.Count == 1)
                    {
                        var address = site.AddressCollection[0];
                        var uri = UrlUtil.BuildUri(address.Url);
                        ServerTypeCache.ServerIdentified(uri, site.ServerType, false);
                    }
                }
            }

            // The stamp is set before recursing, so each site unpacked in a long hierarchy
            // restarts the cache timeout.
            _lastRefresh = DateTime.UtcNow;

            var slavesNode = siteNode.SelectSingleNode("slaves");
            if (slavesNode != null)
            {
                var nodes = slavesNode.SelectNodes("engine");
                foreach (XmlNode node in nodes)
                {
                    // Children under slaves are unpacked with enterprise forced to true, no server
                    // address, and this site as parent.
                    var guid = UnpackSiteInfo(null, node, true, site.Id, credentialCache);
                    site.Children.Add(guid);
                }
            }

            // Sites listed under childs are unpacked as XPCO with this site as parent. When there
            // is no childs element, site elements directly under the node are used instead.
            slavesNode = xmlNode.SelectSingleNode("childs");
            if (slavesNode != null)
            {
                var nodes = slavesNode.SelectNodes("//childs/site");
                foreach (XmlNode node in nodes)
                {
                    var guid = UnpackSiteInfo(null, node, false, site.Id, credentialCache);
                    site.Children.Add(guid);
                }
            }
            else
            {
                // as enterprise is formatted as corp
                var nodes = xmlNode.SelectNodes("site");
                foreach (XmlNode node in nodes)
                {
                    var guid = UnpackSiteInfo(null, node, false, site.Id, credentialCache);
                    site.Children.Add(guid);
                }
            }

            return site.Id;
        }

        /// <summary>
        /// Builds sites from a document whose first child of engines describes the server itself
        /// and whose later engine siblings become its children. Returns Guid.Empty and caches
        /// nothing when userok is missing or not "yes", compared ignoring case.
        /// </summary>
        private Guid UnpackSystemInfoToSite(Uri serverAddress, XmlNode xmlNode, bool enterprise, Guid parentId, CredentialCache credentialCache)
        {
            var userOK = xmlNode.SelectSingleNode("/methodresponse/userok");
            if (userOK == null || string.Compare(userOK.InnerText, "yes", StringComparison.OrdinalIgnoreCase) != 0)
            {
                return Guid.Empty;
            }

            var site = new SiteInfo();

            var engines = xmlNode.SelectSingleNode("/methodresponse/engines");
            // The first child of engines becomes the top site whatever its element name; only the
            // siblings after it are filtered by name.
            var engineNode = engines.FirstChild;
            FillFromEngineNode(serverAddress, engineNode, site, enterprise, Guid.Empty);

            lock (_lockObject)
            {
                if (_siteInfoDictionary.ContainsKey(site.Id))
                {
                    EnvironmentManager.Instance.Log(true, "SiteInfoManager:SiteInfo", "Site already added - new add ignored");
                }
                else
                {
                    _siteInfoDictionary.Add(site.Id, site);
                    if (site.ServerType == "XPE" && site.AddressCollection.Count == 1)
                    {
                        var address = site.AddressCollection[0];
                        var uri = UrlUtil.BuildUri(address.Url);
                        ServerTypeCache.ServerIdentified(uri, site.ServerType, false);
                    }
                }
            }

            _lastRefresh = DateTime.UtcNow;

            // Each later engine sibling becomes its own SiteInfo with the top site as Parent.
            // Other element names and text nodes are skipped.
            engineNode = engineNode.NextSibling;
            while (engineNode != null)
            {
                if (engineNode.Name == "engine")
                {
                    var engineSite = new SiteInfo();
                    FillFromEngineNode(null, engineNode, engineSite, enterprise, site.Id);
                    lock (_lockObject)
                    {
                        if (_siteInfoDictionary.ContainsKey(engineSite.Id))
                        {
                            EnvironmentManager.Instance.Log(true, "SiteInfoManager:SiteInfo", "Site already added - new add ignored");
                        }
                        else
                        {
                            _siteInfoDictionary.Add(engineSite.Id, engineSite);
                            if (engineSite.ServerType == "XPE" && engineSite.AddressCollection.Count == 1)
                            {
                                var address = engineSite.AddressCollection[0];
                                var uri = UrlUtil.BuildUri(address.Url);
                                ServerTypeCache.ServerIdentified(uri, engineSite.ServerType, false);
                            }
                        }
                    }

                    // The child Id is recorded even when the duplicate check dropped the new
                    // object.
                    site.Children.Add(engineSite.Id);
                }

                engineNode = engineNode.NextSibling;
            }

            return site.Id;
        }

        /// <summary>
        /// Copies the guid element and name attribute of an engine node into siteInfo and sets the
        /// product fields by mode. It adds up to two Server addresses: the caller's address cut to
        /// scheme, host and port, and an http address built from the hostname and port elements. A
        /// missing guid leaves Id as it was, which is Guid.Empty for a new SiteInfo.
        /// </summary>
        private void FillFromEngineNode(Uri serverAddress, XmlNode engineNod, SiteInfo siteInfo, bool enterprise, Guid parentId)
        {
            var guidNode = engineNod.SelectSingleNode("guid");
            if (guidNode != null)
            {
                // new Guid throws on malformed text, and that exception propagates to
                // BuildSiteInfo's handler.
                siteInfo.Id = new Guid(guidNode.InnerText);
            }

            if (engineNod.Attributes != null)
            {
                var nameatr = engineNod.Attributes["name"];
                if (nameatr != null)
                {
                    siteInfo.Name = nameatr.InnerText;
                }
            }

            // Fixed subtype for XPE; the XPCO branch below replaces it with the licensed or
            // default code.
            siteInfo.ServerSubType = "400";

            siteInfo.ServerType = enterprise ? "XPE" : "XPCO";
            if (enterprise)
            {
                siteInfo.IndividualLoadSupport = false; // no way to tell
                int productCodeEnterprise;
                // This parses the constant set above, so in XPE mode ProductCode is 400.
                Int32.TryParse(siteInfo.ServerSubType, out productCodeEnterprise);
                siteInfo.ProductCode = productCodeEnterprise;
            }
            else
            {
                int productCode = 600;
                var si = ((SDKConfiguration)Configuration.Instance).GetSystemInfo(siteInfo.Id);
                if (si != null)
                {
                    var lic = new LicenseManager(si.ServerId.UserContext);
                    productCode = lic.ProductCode;
                }

                siteInfo.ServerSubType = productCode.ToString();
                siteInfo.ProductCode = productCode;
            }

            if (serverAddress != null)
            {
                var build = new UriBuilder(serverAddress.Scheme, serverAddress.Host, serverAddress.Port);
                var addr1 = build.Uri;
                siteInfo.AddressCollection.Add(new Address { Type = "Server", Url = addr1.ToString() });
            }

            var hostNode = engineNod.SelectSingleNode("hostname");
            var portNode = engineNod.SelectSingleNode("port");
            if (hostNode != null && portNode != null)
            {
                var port = 80;
                // The port text is parsed culture-invariantly. The resulting address always uses
                // http, whatever scheme the document was fetched with.
                Int32.TryParse(portNode.InnerText, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out port);
                var build = new UriBuilder(Uri.UriSchemeHttp, hostNode.InnerText, port);
                var addr1 = build.Uri;
                siteInfo.AddressCollection.Add(new Address { Type = "Server", Url = addr1.ToString() });
            }

            siteInfo.Parent = parentId;
        }

        /// <summary>
        /// Reads the engine child of the engineInfo node into an ARCUS SiteInfo with the given
        /// parent and caches it. No child sites are read here.
        /// </summary>
        private Guid UnpackEngineInfo(XmlNode xmlNode, Guid parentId)
        {
            var siteNode = xmlNode["engine"];

            if (siteNode.Name != "engine")
            {
                EnvironmentManager.Instance.Log(true, GetType().Name, "Arcus returned invalid EngineInfo.xml");
                return Guid.Empty;
            }

            var site = new SiteInfo();
            site.Name = GetString(siteNode, "name");
            site.Id = GetGuid(siteNode, "id");
            site.ServerSubType = GetString(siteNode, "server-type");
            // ProductCode is parsed from server-type; missing or non-numeric text gives 0.
            site.ServerType = "ARCUS";
            int productCodeArcus;
            Int32.TryParse(site.ServerSubType, out productCodeArcus);
            site.ProductCode = productCodeArcus;

            // Addresses are read directly from the engine node. Unlike UnpackSiteInfo, no
            // addresses wrapper is checked for.
            FillAddresses(site, siteNode);

            site.Parent = parentId;

            lock (_lockObject)
            {
                if (_siteInfoDictionary.ContainsKey(site.Id))
                {
                    EnvironmentManager.Instance.Log(true, "SiteInfoManager:SiteInfo", "Site already added - new add ignored");
                }
                else
                {
                    _siteInfoDictionary.Add(site.Id, site);
                }
            }

            _lastRefresh = DateTime.UtcNow;
            return site.Id;
        }

        /// <summary>
        /// Builds an XPCO SiteInfo from the configuration's system info for this URI and caches it.
        /// The product code comes from the system's license, and its Url is the only address.
        /// LastModified is read as a tick count with Int64.Parse, which throws on bad text; that
        /// failure and any other is logged here.
        /// </summary>
        private Guid UnpackSiteInfoFromUri(Uri uri)
        {
            try
            {
                var si = ((SDKConfiguration)Configuration.Instance).GetSystemInfo(uri);
                if (si != null)
                {
                    var lic = new LicenseManager(si.ServerId.UserContext);

                    var site = new SiteInfo
                    {
                        Name = si.Name,
                        Id = si.Id,
                        ServerSubType = lic.ProductCode.ToString(),
                        ServerType = "XPCO",
                        Description = "",
                        LastModified = new DateTime(Int64.Parse(si.Properties["LastModified"])),
                        ConnectionState = "",
                        ServerVersion = si.Properties["ProductVersion"],
                        ServiceAccount = "",
                        SyncStatus = 0
                    };
                    int productCodeXpro = 600;
                    int.TryParse(site.ServerSubType, out productCodeXpro);
                    site.ProductCode = productCodeXpro;
                    site.AddressCollection.Add(new Address { Type = "Server", Url = si.Url });

                    lock (_lockObject)
                    {
                        if (_siteInfoDictionary.ContainsKey(site.Id))
                        {
                            EnvironmentManager.Instance.Log(true, "SiteInfoManager:SiteInfo", "Site already added - new add ignored");
                        }
                        else
                            _siteInfoDictionary.Add(site.Id, site);
                    }

                    _lastRefresh = DateTime.UtcNow;
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(true, "GetSiteInfo", "Unable to construct siteinfo:" + e.Message);
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Adds one Address per address child. A uri child gives type Server if no Server address
        /// exists yet and Server1 otherwise. An address without uri needs both url and type
        /// attributes and keeps its own type. Example: two uri entries after a caller-supplied
        /// Server address both become Server1.
        /// </summary>
        private static void FillAddresses(SiteInfo siteInfo, XmlNode node)
        {
            // Any addresses ?
            var addresses = node.SelectNodes("address");
            if (addresses != null)
            {
                foreach (XmlNode adr in addresses)
                {
                    var tt = adr.SelectSingleNode("uri");
                    if (tt != null)
                    {
                        if (siteInfo.AddressCollection.Any(a => a.Type == "Server"))
                        {
                            // Multiple servers
                            siteInfo.AddressCollection.Add(new Address { Type = "Server1", Url = tt.InnerText });
                        }
                        else
                        {
                            // Single server
                            siteInfo.AddressCollection.Add(new Address { Type = "Server", Url = tt.InnerText });
                        }
                    }
                    else
                    {
                        if (adr.Attributes != null)
                        {
                            // This is the old server
                            var at = adr.Attributes["url"];
                            var type = adr.Attributes["type"];
                            if (at != null && type != null)
                            {
                                siteInfo.AddressCollection.Add(new Address { Type = type.InnerText, Url = at.InnerText });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Try to find sites under the top site, which correspond to sites on which this user has rights
        /// </summary>
        /// <param name="topSite">The URL to the original server that the system is contacting.</param>
        /// <param name="basicUser">True if the user is a basic user</param>
        /// <param name="credentials">A credentials cache that has credentials for the various URI's that are associated with the system</param>
        /// <param name="enterprise">True in case of Enterprise, false in case of Corporate</param>
        /// <param name="unauthorized">True if a message was received indicating the current credentials where unauthorized login</param>
        /// <returns>A list containing the groups of URIs that corresponds to sites with the specific IDs</returns>
        internal static List<List<string>> FindSiteUriForUser(Uri topSite, bool basicUser, ICredentials credentials, bool enterprise, out bool unauthorized)
        {
            // Fetches SiteInfo.xml for topSite and flattens its tree into one address list per
            // site, parents before children. Returns an empty list when the first fetch reports
            // unauthorized. In enterprise mode, topSite is appended to the first group unless a
            // URI there already has the same host and port.
            var listOfSiteUrisForUser = new List<List<string>>();

            // Get top SiteInfo
            var doc = GetSiteInfoDocument(topSite, basicUser && !enterprise, credentials, enterprise, out unauthorized);
            if (unauthorized)
                return listOfSiteUrisForUser;

            // unauthorized stays true when the document lacked a siteinfo node or the request
            // failed without an HTTP status. So this retry with the environment's login credential
            // runs only after an HTTP error other than 401.
            if (doc == null)
            {
                // siteInfo.xml now not readable
                doc = GetSiteInfoDocument(topSite, basicUser && !enterprise, EnvironmentManager.Instance.LoginNetworkCredential, enterprise);
            }

            if (doc != null)
            {
                XmlNode siteNode = doc.SelectSingleNode("/methodresponse/siteinfo");
                if (siteNode != null)
                {
                    UnpackSiteUri(siteNode, enterprise, listOfSiteUrisForUser);
                    if (enterprise)
                    {
                        // In case this is an enterprise system - then the servers are XECo and the XPCO top
                        // site will have to be added afterwards
                        if (listOfSiteUrisForUser.Count == 0)
                        {
                            // Makes sure a first group exists, so topSite can be added even when
                            // no addresses were found.
                            listOfSiteUrisForUser.Add(new List<string>());
                        }
                        bool topSiteFound = false;
                        foreach(string s in listOfSiteUrisForUser[0])
                        {
                            var uri = new UriBuilder(s).Uri;
                            // Only DnsSafeHost and port are compared, so a URI differing only in
                            // scheme or path still counts as the top site.
                            if (uri.DnsSafeHost == topSite.DnsSafeHost && uri.Port == topSite.Port)
                            {
                                topSiteFound = true;
                            }
                        }
                        if (!topSiteFound)
                        {
                            listOfSiteUrisForUser[0].Add(topSite.ToString());
                        }
                    }
                }
            }

            return listOfSiteUrisForUser;
        }

        /// <summary>
        /// Follows UnpackSiteInfo's node selection and recursion but only collects addresses. Each
        /// site with at least one address contributes one list, so a site without addresses adds no
        /// group. The enterprise flag is passed down unchanged here rather than forced per branch.
        /// </summary>
        private static void UnpackSiteUri(XmlNode xmlNode, bool enterprise, List<List<string>> result)
        {
            XmlNode siteNode = null;
            if (xmlNode.Name != "site")
            {
                siteNode = xmlNode.Name == "engine" ? xmlNode : xmlNode.SelectSingleNode(enterprise ? "engine" : "site");
            }

            // If the format of message is not satisfied pick the entire xml node
            if (siteNode == null)
            {
                siteNode = xmlNode;
            }

            var n = siteNode.SelectSingleNode("addresses");
            List<string> addresses;
            if (n != null)
            {
                addresses = FindAddresses(n);
            }
            else
            {
                addresses = FindAddresses(siteNode);
            }

            if (addresses != null && addresses.Count > 0)
                result.Add(addresses);

            var slavesNode = siteNode.SelectSingleNode("slaves");
            if (slavesNode != null)
            {
                var nodes = slavesNode.SelectNodes("engine");
                foreach (XmlNode node in nodes)
                {
                    UnpackSiteUri(node, enterprise, result);
                }
            }

            slavesNode = xmlNode.SelectSingleNode("childs");
            if (slavesNode != null)
            {
                var nodes = slavesNode.SelectNodes("//childs/site");
                foreach (XmlNode node in nodes)
                {
                    UnpackSiteUri(node, enterprise, result);
                }
            }
            else
            {
                // as enterprise is formatted as corp
                var nodes = xmlNode.SelectNodes("site");
                foreach (XmlNode node in nodes)
                {
                    UnpackSiteUri(node, enterprise, result);
                }
            }
        }

        /// <summary>
        /// Collects the uri child text and the url attribute of each address element. An element
        /// that has both contributes both, and types are not recorded.
        /// </summary>
        private static List<string> FindAddresses(XmlNode node)
        {
            var uris = new List<string>();

            // Any addresses ?
            var addresses = node.SelectNodes("address");
            if (addresses != null)
            {
                foreach (XmlNode adr in addresses)
                {
                    var t = adr.SelectSingleNode("uri");
                    if (t != null)
                        uris.Add(t.InnerText);

                    if (adr.Attributes != null)
                    {
                        // This is the old server
                        var at = adr.Attributes["url"];
                        var type = adr.Attributes["type"];
                        if (at != null && type != null)
                        {
                            uris.Add(at.InnerText);
                        }
                    }
                }
            }

            return uris;
        }

        /// <summary>
        /// A missing element reads as the empty string.
        /// </summary>
        private static string GetString(XmlNode node, string nodename)
        {
            var xn = node.SelectSingleNode(nodename);
            if (xn != null)
                return xn.InnerText;
            else
                return "";
        }

        /// <summary>
        /// Returns 0 for a missing or non-numeric element.
        /// </summary>
        private static int GetInt(XmlNode node, string nodename)
        {
            var xn = node.SelectSingleNode(nodename);
            int i;
            if (xn != null && int.TryParse(xn.InnerText, out i))
                return i;
            return 0;
        }

        /// <summary>
        /// Returns default(DateTime) for missing or unparsable text. DateTime.TryParse follows the
        /// current culture here.
        /// </summary>
        private static DateTime GetDateTime(XmlNode node, string nodename)
        {
            var xn = node.SelectSingleNode(nodename);
            DateTime date;
            if (xn != null && DateTime.TryParse(xn.InnerText, out date))
                return date;
            return new DateTime();
        }

        /// <summary>
        /// Missing and malformed ids both give Guid.Empty; the exception from new Guid is caught.
        /// </summary>
        private static Guid GetGuid(XmlNode node, string nodename)
        {
            var xn = node.SelectSingleNode(nodename);
            if (xn != null)
            {
                try
                {
                    return new Guid(xn.InnerText);
                }
                catch
                {
                    return Guid.Empty;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Overload that discards the unauthorized flag.
        /// </summary>
        internal static XmlDocument GetSiteInfoDocument(Uri serverAddress, bool corpBasic, ICredentials credentials, bool enterprise)
        {
            bool unauthorized;
            return GetSiteInfoDocument(serverAddress, corpBasic, credentials, enterprise, out unauthorized);
        }

        internal static XmlDocument GetSiteInfoDocument(Uri serverAddress, bool corpBasic, ICredentials credentials, bool enterprise, out bool unauthorized)
        {
            // Starts as true. It is cleared only when an attempt loads a siteinfo node, or when
            // the first request fails with an HTTP status other than 401.
            unauthorized = true;
            Uri httpsiteinfoUri = null;

            if (enterprise)
                httpsiteinfoUri = new UriBuilder(serverAddress.Scheme, serverAddress.Host, serverAddress.Port, "/SiteInfo.xml").Uri;
            else if (corpBasic)
                httpsiteinfoUri = new UriBuilder("https", serverAddress.Host, 443, "/RCServer/SiteInfo.xml").Uri;
            else
                httpsiteinfoUri = new UriBuilder("http", serverAddress.Host, serverAddress.Port, "/RCServer/SiteInfo.xml").Uri;

            // NoCacheNoStore sends each call to the server rather than to a local cache. The
            // 15-second timeout bounds the wait.
            RequestCachePolicy requestCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(httpsiteinfoUri);
            httpWebRequest.Credentials = credentials;
            httpWebRequest.CachePolicy = requestCachePolicy;
            httpWebRequest.PreAuthenticate = true;
            httpWebRequest.Timeout = 15000;

            NetworkCredential networkCredential;
            string encodedAuthorization;
            // For corp basic users the Authorization header is built directly from the Basic
            // credential for serverAddress, so it goes out with the first request instead of
            // waiting for a challenge.
            if (corpBasic)
            {
                networkCredential = credentials.GetCredential(serverAddress, "Basic");
                if (networkCredential != null)
                {
                    encodedAuthorization = Convert.ToBase64String(Encoding.ASCII.GetBytes(networkCredential.UserName + ":" + networkCredential.Password));
                    httpWebRequest.Headers.Add("Authorization", "Basic " + encodedAuthorization);
                }
            }

            bool docLoaded = false;
            XmlDocument doc = null;
            try
            {
                ServerTrace.BeforeCall("SiteInfoManager", "GetSiteInfoDocument", httpsiteinfoUri.ToString());
                doc = GetXmlDocument(httpWebRequest);
                if (doc != null)
                {
                    XmlNode siteNode = doc.SelectSingleNode("/methodresponse/siteinfo");
                    // A document without /methodresponse/siteinfo counts as not loaded, which also
                    // marks the result unauthorized.
                    if (siteNode == null)
                        docLoaded = false;
                    else
                        docLoaded = true;

                }
                unauthorized = !docLoaded;
            }
            catch (WebException wex)
            {
                // Only protocol errors change the flag. A 401 status, or a message containing 401
                // when there is no response object, keeps it true, and any other status clears it.
                // Timeouts and connection failures leave it true.
                if (wex.Status == WebExceptionStatus.ProtocolError)
                {
                    var response = wex.Response as HttpWebResponse;
                    if (response != null)
                        unauthorized = response.StatusCode == HttpStatusCode.Unauthorized;
                    else if (wex.Message.Contains("401"))
                        unauthorized = true;
                    else
                        unauthorized = false;
                }
            }
            catch (Exception)
            {
                docLoaded = false;
            }
            finally
            {
                ServerTrace.AfterCall("SiteInfoManager", "GetSiteInfoDocument", httpsiteinfoUri.ToString() + " docloaded=" + docLoaded);
            }


            // The retry runs only in XPE mode and only when a Basic credential exists for
            // serverAddress. The retry request sets no timeout or cache policy, so HttpWebRequest
            // defaults apply.
            if (!docLoaded)
            {
                if (enterprise)
                {
                    // Try to get Basic user from siteinfo.xml
                    var nc = credentials.GetCredential(serverAddress, "Basic");
                    if (nc != null)
                    {
                        var textToEncode = nc.UserName + ":" + nc.Password;
                        var encoded = System.Convert.ToBase64String(
                            System.Text.Encoding.ASCII.GetBytes(textToEncode));

                        var myWebRequest = (HttpWebRequest)WebRequest.Create(httpsiteinfoUri);
                        myWebRequest.Headers.Add("Authorization", "Basic " + encoded);
                        try
                        {
                            ServerTrace.BeforeCall("SiteInfoManager", "GetSiteInfoDocument with basic", httpsiteinfoUri.ToString());
                            doc = GetXmlDocument(myWebRequest);
                            XmlNode siteNode = doc.SelectSingleNode("/methodresponse/siteinfo");
                            if (siteNode == null)
                                docLoaded = false;
                            else
                                docLoaded = true;

                            unauthorized = !docLoaded;
                        }
                        catch (Exception)
                        {
                            // Any failure of the retry returns null, even if the first attempt
                            // produced a document. A null result from GetXmlDocument also lands
                            // here, through the SelectSingleNode call on it.
                            return (null); // server did not answer
                        }
                        finally
                        {
                            ServerTrace.AfterCall("SiteInfoManager", "GetSiteInfoDocument with basic", httpsiteinfoUri.ToString() + ", docloaded=" + docLoaded);
                        }
                    }
                }
            }
            // The document may be non-null without a siteinfo node; callers check for that node
            // themselves.
            return doc;
        }

        /// <summary>
        /// Reads a 200 response fully into memory and decodes it with the encoding named in the XML
        /// declaration, or UTF-8 when that name is not recognized, then loads it. Other success
        /// statuses give null. Request and parse failures are rethrown to the caller.
        /// </summary>
        private static XmlDocument GetXmlDocument(HttpWebRequest httpWebRequest)
        {
            try
            {
                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        byte[] buf;
                        using (var stream = httpWebResponse.GetResponseStream())
                        using (var memoryStream = new MemoryStream())
                        {
                            stream.CopyTo(memoryStream);
                            buf = memoryStream.ToArray();
                        }

                        // ASCII decoding is used only to locate the encoding attribute; the bytes
                        // are decoded again below with the chosen encoding.
                        var tmp = Encoding.ASCII.GetString(buf);

                        // Extract encoding and apply to the received bytes
                        var encoding = "";
                        // Adding 10 skips the word encoding plus the following =" (8 + 2
                        // characters). Example: in encoding="utf-8" the value starts 10 characters
                        // after the e, and the next quote ends it.
                        var epos = tmp.IndexOf("encoding") + 10;
                        if (epos >= 0)
                        {
                            var epos2 = tmp.IndexOf("\"", epos);
                            if (epos2 > epos) encoding = tmp.Substring(epos, epos2 - epos);
                        }

                        Encoding enc;

                        try
                        {
                            // Encoding.GetEncoding throws for an empty or unknown name, and then
                            // UTF-8 is used.
                            enc = Encoding.GetEncoding(encoding);
                        }
                        catch (Exception)
                        {
                            enc = Encoding.UTF8;
                        }

                        var doc = new XmlDocument();
                        try
                        {
                            // 239 is 0xEF, the first byte of the UTF-8 byte order mark. Three
                            // bytes are skipped in that case so LoadXml does not see the mark.
                            string s;
                            //Check for BOM prefix
                            if (buf.Length >= 3 && buf[0] == 239)
                                s = enc.GetString(buf, 3, buf.Length - 3);
                            else
                                s = enc.GetString(buf);

                            doc.LoadXml(s);
                            return doc;

                        }
                        catch (Exception e)
                        {
                            // The parse error is logged and rethrown, so callers see the failure.
                            EnvironmentManager.Instance.Log(false, "GetSiteInfoDocument", e.Message);
                            throw;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Requests /Arcus/Communication/EngineInfo.xml with the server's scheme and port, using
        /// 8081 when the port is 0. Returns null on any failure instead of throwing.
        /// </summary>
        internal static XmlDocument GetEngineInfoDocument(Uri serverAddress)
        {
            var port = serverAddress.Port == 0 ? 8081 : serverAddress.Port;
            var engineInfoUri = new UriBuilder(serverAddress.Scheme, serverAddress.Host, port, "/Arcus/Communication/EngineInfo.xml").Uri;

            RequestCachePolicy requestCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
            HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create(engineInfoUri);
            myWebRequest.CachePolicy = requestCachePolicy;
            myWebRequest.PreAuthenticate = true;
            myWebRequest.Timeout = 15000;

            XmlDocument doc = null;
            try
            {
                ServerTrace.BeforeCall("SiteInfoManager", "GetEngineInfoDocument", engineInfoUri.ToString());
                doc = GetXmlDocument(myWebRequest);
            }
            catch (Exception)
            {
                // Server not responding
            }
            finally
            {
                ServerTrace.AfterCall("SiteInfoManager", "GetEngineInfoDocument", engineInfoUri.ToString() + "responseReceied=" + (doc != null));
            }

            return doc;
        }

        /// <summary>
        /// Opens a WCF client as an XPCO login with the Basic transport binding and authenticates.
        /// It then builds a parentless XPCO SiteInfo from the server information, with serverUri as
        /// its only address, and caches it. Exceptions propagate to BuildSiteInfo.
        /// </summary>
        private Guid BuildSiteInfoViaServerClient(Uri serverUri, CredentialCache credentials)
        {
            var ls = new LoginSettings(serverUri, credentials, Guid.Empty, serverUri.DnsSafeHost, "XPCO");

            using (var cl = new ServerClient(ls, GetBinding(true)))
            {
                // ServicePointManager is process-wide, so this callback applies to all later HTTPS
                // connections in the application. It accepts only certificates that report no
                // policy errors.
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                cl.Initialize();
                cl.CheckAuthentication();
                var serverInfo = cl.GetServerInformation();

                var site = new SiteInfo
                {
                    Name = serverInfo.Name,
                    Id = new Guid(serverInfo.InstanceId),
                    ServerType = "XPCO",
                    Description = serverInfo.Description,
                    LastModified = serverInfo.LastModified,
                    ConnectionState = "",
                    ServerVersion = serverInfo.Version.ToString(),
                    ServiceAccount = serverInfo.ServiceAccount,
                    SyncStatus = 0
                };

                // Same product code rule as in UnpackSiteInfo: the licensed code of a system
                // already known under this Id, else 600.
                int productCode = 600;
                var si = ((SDKConfiguration)Configuration.Instance).GetSystemInfo(site.Id);
                if (si != null)
                {
                    var lic = new LicenseManager(si.ServerId.UserContext);
                    productCode = lic.ProductCode;
                }

                site.ServerSubType = productCode.ToString();
                site.ProductCode = productCode;

                site.AddressCollection.Add(new Address { Type = "Server", Url = serverUri.ToString() });
                site.Parent = Guid.Empty;

                lock (_lockObject)
                {
                    if (_siteInfoDictionary.ContainsKey(site.Id))
                    {
                        EnvironmentManager.Instance.Log(true, "SiteInfoManager:SiteInfo", "Site already added - new add ignored");
                    }
                    else
                        _siteInfoDictionary.Add(site.Id, site);
                }

                _lastRefresh = DateTime.UtcNow;

                return site.Id;
            }
        }

        /// <summary>
        /// Basic users get a BasicHttpBinding with transport security and Basic authentication; all
        /// others get a WSHttpBinding with Windows message credentials. Both raise buffer, message
        /// size and reader quotas to their maximums so that large replies are not rejected.
        /// </summary>
        internal static Binding GetBinding(bool isBasicUser)
        {
            if (isBasicUser)
            {
                return new BasicHttpBinding
                {
                    Security =
                    {
                        Mode = BasicHttpSecurityMode.Transport,
                        Transport = { ClientCredentialType = HttpClientCredentialType.Basic }
                    },
                    MaxBufferPoolSize = Int32.MaxValue,
                    MaxReceivedMessageSize = Int32.MaxValue,
                    ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
                };
            }

            return new WSHttpBinding
            {
                Security =
                {
                    Message = { ClientCredentialType = MessageCredentialType.Windows}
                },
                MaxBufferPoolSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue,
                ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
            };
        }
    }
}
