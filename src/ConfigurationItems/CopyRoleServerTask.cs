/*
 * Collects the parameters for copying a role, an ItemSelection choice plus the new Name and
 * Description, and runs the copy. Each setter stores its value on the inherited wrapper and then
 * marks it dirty, while ItemSelectionValues offers the choices the wrapper knows for
 * ItemSelection. After setting them, the caller calls Execute, which runs CopyRole and returns its
 * result as a new ServerTask.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    [ExcludeFromCodeCoverage]
    public class CopyRoleServerTask : ServerTask
    {
        internal CopyRoleServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        public ServerTask Execute()
        {
            // The returned ServerTask wraps the wrapper produced by ExecuteMethod, not this
            // object.
            return new ServerTask(Wrapper.ExecuteMethod("CopyRole"));
        }

        public Dictionary<string, string> ItemSelectionValues
        {
            get
            {
                // Looked up through GetEnumValues on each read with no caching; the dictionary
                // lists the values the wrapper offers for ItemSelection.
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

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Name
        {
            get
            {
                return Wrapper.GetPropertyValue("Name");
            }
            set
            {
                Wrapper.SetPropertyValue("Name", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Description
        {
            get
            {
                return Wrapper.GetPropertyValue("Description");
            }
            set
            {
                Wrapper.SetPropertyValue("Description", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
