/*
 * Holds the ItemSelection parameter for the RemoveRole method and runs it. The property stores the
 * choice on the inherited wrapper and marks it dirty, ItemSelectionValues lists the choices the
 * wrapper offers, and Execute runs RemoveRole and returns the result as a new ServerTask.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    [ExcludeFromCodeCoverage]
    public class RemoveRoleServerTask : ServerTask
    {
        internal RemoveRoleServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("RemoveRole"));
        }

        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                return Wrapper.GetEnumValues("ItemSelection");
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ItemSelection
        {
            get
            {
                return Wrapper.GetPropertyValue("ItemSelection");
            }
            set
            {
                Wrapper.SetPropertyValue("ItemSelection", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
