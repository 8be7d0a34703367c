using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Concrete class extending IConfigurationItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class Output : IConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Output"/> class, given 'output'.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="output">output</param>
        public Output(ServerId serverId, ConfigurationItem output) : base(serverId, output) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Output"/> class, given path to Output.
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">Path to Output</param>
        public Output(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Output"/> class, given <see cref="FQID"/>.
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public Output(FQID fqid) : base(fqid) { }
        

        /// <summary>
        /// Gets the singleton <see cref="CustomPropertiesFolder"/> of this <see cref="Output"/>.
        /// </summary>
        public CustomPropertiesFolder CustomPropertiesFolder
        {
            // Scans the children on every read, so each access asks the wrapper again and returns
            // a new wrapper object rather than a cached one.
            get
            {
                // Wrapper.Children() runs on each read of this property; callers that need the
                // folder more than once can keep the result instead of reading it again.
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem child in children)
                {
                    // Only the first child of this type is used, since the folder is treated as a
                    // singleton. Any later child of the same type is ignored.
                    if (child.ItemType == "CustomPropertiesFolder")
                        return new CustomPropertiesFolder (ServerId, child);
                }
                // Null means the output has no child of this type, so callers must check for it
                // before use.
                return null;
            }
        }

        /// <summary>
        /// Gets the singleton <see cref="DeviceDriverSettingsFolder"/> of this <see cref="Output"/>.
        /// </summary>
        public DeviceDriverSettingsFolder DeviceDriverSettingsFolder
        {
            // Same lookup as CustomPropertiesFolder, but it matches the driver settings folder
            // type. Each read returns a new wrapper.
            get
            {
                ConfigurationItem[] children = Wrapper.Children();
                foreach (ConfigurationItem child in children)
                {
                    // Matches on the exact, case-sensitive ItemType string. The first match wins.
                    if (child.ItemType == "DeviceDriverSettingsFolder")
                        return new DeviceDriverSettingsFolder (ServerId, child);
                }
                // Null when no driver settings folder is present among the children.
                return null;
            }
        }
        
        /// <summary>
        /// Indicates whether the item is enabled (the value is not filtered by groups).
        /// </summary>
        public bool Enabled
        {
            // Reads the enable flag straight from the underlying item instead of going through the
            // string property table.
            get { return Wrapper.ConfigurationItem.EnableProperty.Enabled; }
            set 
            { 
                // The flag is set on the underlying item itself, so it stays in step with the
                // getter above.
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                // Marks the wrapper as changed. Without this, the change to the item is not
                // recorded as dirty.
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The ID is a unique static reference to identify the individual hardware in the system (also when having multiple sites).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            // Read-only. The raw string comes back unparsed, and there is no setter.
            get { return Wrapper.GetPropertyValue ("Id"); }
        }

        /// <summary>
        /// Configuration of the physical port number where the relevant Output is connected.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Channel
        {
            // Falls back to 0 when the value is missing or not an integer, so a real channel 0
            // looks the same as a parse failure.
            get
            {
                string s = Wrapper.GetPropertyValue ("Channel");
                int n = 0;
                // int.TryParse here uses the current culture. "3" gives 3, while null, "" or "x"
                // give false and so 0.
                if (int.TryParse (s, out n))
                    return n;
                return 0;
            }
        }

        /// <summary>
        /// The date and time when the hardware was created.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            // Returns DateTime.MinValue when the stored text cannot be parsed, so callers can test
            // for MinValue to detect a missing date.
            get
            {
                string s = Wrapper.GetPropertyValue ("CreatedDate");
                DateTime d;
                // DateTime.TryParse uses the current culture, so how an ambiguous text date is
                // read depends on the machine's regional settings.
                if (DateTime.TryParse (s, out d)) return d;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The date and time when the hardware was last modified.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            // Same parsing rule as CreatedDate. Unparseable text gives DateTime.MinValue.
            get
            {
                string s = Wrapper.GetPropertyValue ("LastModified");
                DateTime d;
                // Parsed with the current culture, as CreatedDate is.
                if (DateTime.TryParse (s, out d)) return d;
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gis Point
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string GisPoint
        {
            // Passed through as a raw string. Its format is not checked on either read or write.
            get { return Wrapper.GetPropertyValue ("GisPoint"); }
            set 
            { 
                // The value is stored exactly as given, with no validation.
                Wrapper.SetPropertyValue ("GisPoint", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Short name of the item. This can be used in e.g. clients instead of the regular name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ShortName
        {
            get { return Wrapper.GetPropertyValue ("ShortName"); }
            set 
            { 
                // The value is stored as given. Null or empty text is not rejected here.
                Wrapper.SetPropertyValue ("ShortName", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Icon
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Icon
        {
            // Unparseable or missing text gives 0.
            get
            {
                string s = Wrapper.GetPropertyValue ("Icon");
                int n = 0;
                // Parsed with the current culture, while the setter writes with InvariantCulture.
                // Plain integers read the same either way.
                if (int.TryParse (s, out n))
                    return n;
                return 0;
            }
            set 
            { 
                // Written with InvariantCulture, so 42 is stored as "42" whatever the local
                // settings are.
                Wrapper.SetPropertyValue ("Icon", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Direction of Coverage
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDirection
        {
            // Missing or unparseable text gives 0, which cannot be told apart from a stored 0.
            get
            {
                string s = Wrapper.GetPropertyValue ("CoverageDirection");
                double n = 0;
                // InvariantCulture with NumberStyles.Any accepts "." as the decimal point,
                // thousands separators and exponents. For example, "1,234.5" gives 1234.5 and
                // "1e2" gives 100.
                if (double.TryParse (s, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out n))
                    return n;
                return 0;
            }
            set 
            { 
                // Written with InvariantCulture so that the getter reads it back. For example,
                // 12.5 is stored as "12.5", not "12,5".
                Wrapper.SetPropertyValue ("CoverageDirection", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Coverage Depth
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageDepth
        {
            // Same parsing rule as CoverageDirection. The fallback is 0.
            get
            {
                string s = Wrapper.GetPropertyValue ("CoverageDepth");
                double n = 0;
                // The invariant culture keeps "0.5" at 0.5 on any machine.
                if (double.TryParse (s, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out n))
                    return n;
                return 0;
            }
            set 
            { 
                // Written with the invariant format to match the getter.
                Wrapper.SetPropertyValue ("CoverageDepth", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Coverage Field Of View
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public double CoverageFieldOfView
        {
            // Missing or bad text gives 0.
            get
            {
                string s = Wrapper.GetPropertyValue ("CoverageFieldOfView");
                double n = 0;
                // The invariant parse is symmetric with the setter below.
                if (double.TryParse (s, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out n))
                    return n;
                return 0;
            }
            set 
            { 
                // Written with the invariant format to match the getter.
                Wrapper.SetPropertyValue ("CoverageFieldOfView", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Change security permissions for role selected.
        /// </summary>
        /// <param name="userPath">ConfigurationItemPath</param>
        /// <returns>returns Serverside Task object</returns>
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        public ServerTask ChangeSecurityPermissions(string userPath)
        {
            // Only ArgumentException is caught. Any other exception from the server call reaches
            // the caller.
            try
            {
                // This first call only obtains the method's parameter wrapper. Nothing runs on the
                // server yet.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                // UserPath has to be set before the second ExecuteMethod call, because that call
                // is the one that runs the method.
                method.SetProperty("UserPath", userPath);
                // The second ExecuteMethod on the parameter wrapper starts the server task.
                return new ServerTask(method.ExecuteMethod("ChangeSecurityPermissions"));
            }
            catch (ArgumentException ae)
            {
                // The failure is logged as non-error and the method returns null, so callers must
                // check for null.
                EnvironmentManager.Instance.Log(false, "Output", "Unable to call method 'ChangeSecurityPermissions':" + ae.Message);
            }
            // Reached only after an ArgumentException.
            return null;
        }
        
        /// <summary>
        /// Change security permissions for role selected.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ChangeSecurityPermissionsServerTask ChangeSecurityPermissions()
        {
            // Returns the task with its parameters unset and not executed. The caller fills it in
            // and runs it.
            try
            {
                // Only fetches the method definition. Nothing runs on the server here.
                ConfigurationApiItemWrapper method = Wrapper.ExecuteMethod("ChangeSecurityPermissions");
                return new ChangeSecurityPermissionsServerTask(method);
            }
            catch (ArgumentException ae)
            {
                // The error is logged and null is returned on ArgumentException. Other exceptions
                // propagate.
                EnvironmentManager.Instance.Log(false, "Output", "Unable to call method 'ChangeSecurityPermissions':" + ae.Message);
            }
            return null;
        }
    }
}
