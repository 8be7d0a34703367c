using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Proxy.ConfigApi;
using VideoOS.Platform.ConfigurationItems;


namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// This class represents a single view item for a view setup.
    /// </summary>
    /// <remarks>
    /// For development use only.
    /// </remarks>
    internal class ViewItem : IConfigurationItem
    {
        private VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper _wrapper;

        /// <summary>
        /// Create a at the configuration APIs ViewItem configuration element.
        /// </summary>
        /// <param name="serverId">Midleware server</param>
        /// <param name="viewItem">Configuration Item element</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal ViewItem(ServerId serverId, ConfigurationItem viewItem)
            : base(serverId, viewItem)
        {
            try
            {
                // If the wrapper cannot be built, the failure is only logged and _wrapper stays
                // null, so the object is still created.
                _wrapper = new ConfigurationApiItemWrapper(serverId, viewItem);
            }
            catch (Exception ex)
            {
                // The log source is the runtime type name, so a derived class is logged under its
                // own name.
                EnvironmentManager.Instance.Log(false,this.GetType().Name, ex.Message);
            }
        }

       



        /// <summary>
        /// The ViewItemType GUID value. Use MIPQuery to get the value.
        /// </summary>
        internal Guid ViewItemType
        {
            get
            {
                // Reading this property after a failed constructor throws, because _wrapper is
                // null.
                string value = _wrapper.GetPropertyValue("ViewItemType");
                // The Guid constructor throws FormatException when the stored value is empty or
                // not a valid GUID string.
                return new Guid(value);
            }
        }
    }
}
