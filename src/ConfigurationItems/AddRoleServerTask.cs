/*
 * Holds the parameters for adding a role and sends them to the server. Every property reads or
 * writes a named string value through the inherited Wrapper, and each setter sets Wrapper.IsDirty
 * to true after storing the value. A caller fills in the properties first and then calls Execute,
 * which runs AddRole on the same wrapper and wraps what comes back in a new ServerTask.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    [ExcludeFromCodeCoverage]
    public class AddRoleServerTask : ServerTask
    {
        internal AddRoleServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Runs AddRole with whatever values the properties hold at the time of the call; the
        /// result is a fresh ServerTask over the wrapper that ExecuteMethod returns, so results are
        /// read from the returned object rather than from this one.
        /// </summary>
        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("AddRole"));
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
                // IsDirty is set only after the value is stored, marking the wrapper as changed; a
                // setter that skipped it would leave the change invisible to anything that checks
                // IsDirty.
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

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool DualAuthorizationRequired
        {
            get
            {
                // Stored values are strings, so the flag is parsed: "True" or "true" gives true,
                // while a missing, empty or unparsable value such as "yes" falls back to false
                // instead of throwing.
                string retval = Wrapper.GetPropertyValue("DualAuthorizationRequired");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                // bool.ToString writes "True" or "False", which the getter's bool.TryParse reads
                // back unchanged.
                Wrapper.SetPropertyValue("DualAuthorizationRequired", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool MakeUsersAnonymousDuringPTZSession
        {
            get
            {
                // Parsed the same way as DualAuthorizationRequired: anything bool.TryParse rejects
                // reads as false.
                string retval = Wrapper.GetPropertyValue("MakeUsersAnonymousDuringPTZSession");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("MakeUsersAnonymousDuringPTZSession", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllowMobileClientLogOn
        {
            get
            {
                // Same parse with a false fallback, so an unset value and an explicit "False" look
                // alike to callers.
                string retval = Wrapper.GetPropertyValue("AllowMobileClientLogOn");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllowMobileClientLogOn", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllowSmartClientLogOn
        {
            get
            {
                // Same string round trip as the other flags: the setter writes "True" or "False"
                // and anything else reads as false.
                string retval = Wrapper.GetPropertyValue("AllowSmartClientLogOn");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllowSmartClientLogOn", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool AllowWebClientLogOn
        {
            get
            {
                // Same parse rule: only text that bool.TryParse accepts can yield true.
                string retval = Wrapper.GetPropertyValue("AllowWebClientLogOn");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("AllowWebClientLogOn", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
    }
}
