/*
 * Holds the ItemSelection parameter for setting a role's client time profile and runs the change.
 * ItemSelectionValues lists the wrapper's choices, the property stores the selected one and marks
 * the wrapper dirty, and Execute runs SetClientTimeProfile on the same wrapper, returning the
 * result as a new ServerTask.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    [ExcludeFromCodeCoverage]
    public class SetClientTimeProfileServerTask : ServerTask
    {
        internal SetClientTimeProfileServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        public ServerTask Execute()
        {
            // Runs with whatever ItemSelection holds at the time of the call.
            return new ServerTask(Wrapper.ExecuteMethod("SetClientTimeProfile"));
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
