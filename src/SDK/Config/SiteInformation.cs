/*
 * Holds one entry of the join-sites list, with fixed defaults set by the constructor. ProductName
 * and ServerVersion are filled lazily on first read. For the "XPCO" server type they come from the
 * system info's properties; otherwise they come from the matching recorder. Both lookups go
 * through the configuration singleton and only run when it is an SDKConfiguration. ServerUri picks
 * the first address typed "Server".
 */
using System;
using System.Collections.ObjectModel;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>Represents a site entry in the join-sites list.</summary>
    internal class SiteInfo
    {
        /// <summary>
        /// An empty string means "not yet resolved". The getters below repeat the lookup on every
        /// read while the value is still empty.
        /// </summary>
        private string _productName = "";
        private string _serverVersion = "";

        internal SiteInfo()
        {
            Name = "";
            ServerSubType = "";
            ServerType = "XP";
            Description = "";
            ConnectionState = "Attached";
            AddressCollection = new Collection<Address>();
            ServerVersion = "";
            ServiceAccount = "";
            Children = new Collection<Guid>();
            SyncStatus = 0;
            ProductCode = 0;
        }

        internal string Name { get; set; }
        internal Guid Id { get; set; }
        internal string ServerSubType { get; set; }
        internal string ServerType { get; set; }
        internal string Description { get; set; }
        internal int ProductCode { get; set; }

        internal string ProductName
        {
            get
            {
                // Caches the first non-empty result. If the lookup finds nothing, later reads try
                // again. Setting "" through the setter also makes the next read look the value up
                // again.
                if (_productName == "")
                {
                    if (ServerType == "XPCO")
                    {
                        // A fixed default is stored before the lookup, so an XPCO site always ends
                        // up with a non-empty, cached name. A "ProductName" property in the system
                        // info replaces the default when one exists.
                        _productName = "Northwind Surveillance Corporate";
                        var systemInfo = FindSystemInfo();
                        string productName;
                        if (systemInfo != null && systemInfo.Properties.TryGetValue("ProductName", out productName))
                            _productName = productName;
                    }
                    else
                    {
                        var recorder = FindRecorder();
                        if (recorder != null)
                            _productName = recorder.ProductName;
                    }
                }
                return _productName;
            }
            set => _productName = value;
        }

        internal DateTime LastModified { get; set; }
        internal string ConnectionState { get; set; }
        internal Collection<Address> AddressCollection { get; set; }

        internal string ServerVersion
        {
            get
            {
                if (_serverVersion == "")
                {
                    if (ServerType == "XPCO")
                    {
                        var systemInfo = FindSystemInfo();
                        if (systemInfo != null)
                            systemInfo.Properties.TryGetValue("ProductVersion", out _serverVersion);
                    }
                    else
                    {
                        var recorder = FindRecorder();
                        if (recorder != null)
                            _serverVersion = recorder.ProductVersion;
                    }
                }
                return _serverVersion;
            }
            set => _serverVersion = value;
        }

        internal string ServiceAccount { get; set; }
        internal int SyncStatus { get; set; }
        internal bool IndividualLoadSupport { get; set; }
        internal Guid Parent { get; set; }
        internal Collection<Guid> Children { get; set; }

        internal Uri ServerUri
        {
            get
            {
                foreach (var addr in AddressCollection)
                    if (addr.Type == "Server")
                        return new Uri(addr.Url);
                // The fallback is used when no address has the "Server" type, including when the
                // collection is empty. new Uri throws on a malformed Url.
                return new Uri("http://localhost:80");
            }
        }

        private Recorder FindRecorder()
        {
            // Any other configuration type yields null, which leaves the lazily filled properties
            // empty.
            if (Configuration.Instance is Platform.SDKConfiguration)
            {
                // The lookup key carries this site's ServerType and Id, with an empty hostname and
                // port 80.
                var serverId = new ServerId(ServerType, "", 80, Id);
                var systemInfo = ((Platform.SDKConfiguration)Configuration.Instance).FindSystemInfo(serverId, true);
                // The ContainsKey check avoids a missing-key exception. The "as" cast gives null
                // when the stored recorder is not a Recorder.
                if (systemInfo != null && systemInfo.Recorders.ContainsKey(Id))
                    return systemInfo.Recorders[Id] as Recorder;
            }
            return null;
        }

        private ISystemInfo FindSystemInfo()
        {
            if (Configuration.Instance is Platform.SDKConfiguration)
            {
                var serverId = new ServerId(ServerType, "", 80, Id);
                return ((Platform.SDKConfiguration)Configuration.Instance).FindSystemInfo(serverId, true);
            }
            return null;
        }
    }

    /// <summary>
    /// Pairs a URL with a type label; ServerUri reads the entry labelled "Server".
    /// </summary>
    internal class Address
    {
        internal string Url { get; set; }
        internal string Type { get; set; }
    }
}
