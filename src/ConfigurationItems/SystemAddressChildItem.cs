using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A SystemAddressChildItem configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SystemAddressChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// Built only from the folder listing with the folder's wrapper. Url and AddressType have
        /// getters only, so this class offers no way to change an address; both come back as the
        /// raw stored text.
        /// </summary>
        internal SystemAddressChildItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem systemAddress, VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper parentWrapper) : base(serverId, systemAddress, parentWrapper) { }
        /// <summary>
        /// Construct SystemAddressChildItem based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public SystemAddressChildItem(ServerId serverId, string path) : base(serverId, path) { }
        /// <summary>
        /// Construct SystemAddressChildItem based on FQID
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public SystemAddressChildItem(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Address URL
        /// The Address used by clients, servers and services to access the VMS recording server
        /// valid values are String
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056: UriPropertiesShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Url => Wrapper.GetPropertyValue("Url");
        /// <summary>
        /// Values that can be used for property <see cref="AddressType"/><br/>
        /// <dl>
        ///		<dt>LAN</dt>
        /// 	<dd>LAN address</dd>
        /// 	<dt>NAT</dt>
        /// 	<dd>Network Address Translation</dd>
        /// 	<dt>WAN</dt>
        /// 	<dd>WAN address</dd>
        /// </dl>
        /// </summary>
        public Dictionary<string, string> AddressTypeValues => Wrapper.GetEnumValues("AddressType");
        /// <summary>
        /// Address type
        /// </summary>
        /// <remarks>Either edit the property as text, or use the property specific <see cref="AddressTypeValues"/> for valid values</remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string AddressType => Wrapper.GetPropertyValue("AddressType");
    }
}
