/*
 * Carries the parameters for an express hardware scan and starts it. Three user name and password
 * pairs and a UseDefaultCredentials flag are each stored as a named string value on the inherited
 * wrapper, and every setter marks the wrapper dirty. Once they are set, Execute runs
 * HardwareScanExpress on that wrapper and returns the answer as a new ServerTask.
 */
#pragma warning disable 1591

namespace VideoOS.Platform.ConfigurationItems
{
    using System.Diagnostics.CodeAnalysis;
    using VideoOS.Platform.Proxy.ConfigApi;

    [ExcludeFromCodeCoverage]
    public class HardwareScanExpressServerTask : ServerTask
    {
        internal HardwareScanExpressServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// The returned task wraps the wrapper produced by ExecuteMethod, so results are read from
        /// the returned object rather than from this one.
        /// </summary>
        public ServerTask Execute()
        {
            return new ServerTask(Wrapper.ExecuteMethod("HardwareScanExpress"));
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string PrimaryUserName
        {
            get
            {
                return Wrapper.GetPropertyValue("PrimaryUserName");
            }
            set
            {
                // Like every setter here, the value goes into the wrapper first and IsDirty is set
                // afterwards.
                Wrapper.SetPropertyValue("PrimaryUserName", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string PrimaryPassword
        {
            get
            {
                // The value passes through this class as a string with no transformation; the
                // getter returns whatever the wrapper holds.
                return Wrapper.GetPropertyValue("PrimaryPassword");
            }
            set
            {
                Wrapper.SetPropertyValue("PrimaryPassword", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string SecondaryUserName
        {
            get
            {
                return Wrapper.GetPropertyValue("SecondaryUserName");
            }
            set
            {
                Wrapper.SetPropertyValue("SecondaryUserName", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string SecondaryPassword
        {
            get
            {
                return Wrapper.GetPropertyValue("SecondaryPassword");
            }
            set
            {
                Wrapper.SetPropertyValue("SecondaryPassword", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TertiaryUserName
        {
            get
            {
                return Wrapper.GetPropertyValue("TertiaryUserName");
            }
            set
            {
                Wrapper.SetPropertyValue("TertiaryUserName", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TertiaryPassword
        {
            get
            {
                return Wrapper.GetPropertyValue("TertiaryPassword");
            }
            set
            {
                Wrapper.SetPropertyValue("TertiaryPassword", value);
                Wrapper.IsDirty = true;
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool UseDefaultCredentials
        {
            get
            {
                // A missing, empty or unparsable value reads as false; only text bool.TryParse
                // accepts, such as "True" from the setter, gives true.
                string retval = Wrapper.GetPropertyValue("UseDefaultCredentials");
                bool retbool = false;
                if (bool.TryParse(retval, out retbool))
                    return retbool;

                return false;
            }
            set
            {
                // ToString yields "True" or "False", the form the getter parses back.
                Wrapper.SetPropertyValue("UseDefaultCredentials", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
    }
}
