/*
 * Wraps one generic event data source configuration item: its enabled flag, read-only Id, and its
 * port, separator, encoding, logging, echo, allowed-list, protocol and address-family settings.
 * All values are stored as strings on Wrapper. Numeric and boolean properties convert on every get
 * and set, and each setter marks Wrapper dirty after writing. The *Values dictionaries give the
 * choices the item reports for echo, protocol and address family.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GenericEventDataSource : IConfigurationItem
    {
        public GenericEventDataSource(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem genericEventDataSource)
            : base(serverId, genericEventDataSource)
        { }

        public GenericEventDataSource(ServerId serverId, string path)
            : base(serverId, path)
        { }

        public GenericEventDataSource(FQID fqid)
            : base(fqid)
        { }

        /// <summary>
        /// Goes through EnableProperty rather than a named property, then flags Wrapper dirty like
        /// the other setters.
        /// </summary>
        public bool Enabled
        {
            get => Wrapper.ConfigurationItem.EnableProperty.Enabled;
            set
            {
                Wrapper.ConfigurationItem.EnableProperty.Enabled = value;
                Wrapper.IsDirty = true;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id => Wrapper.GetPropertyValue("Id");

        /// <summary>
        /// Returns 0 when the stored text is absent or not an integer, so a port of 0 and a missing
        /// port read the same. The setter makes no range check, so any int, including a negative
        /// one, is written as invariant-culture digits.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int DataSourcePort
        {
            get
            {
                string value = Wrapper.GetPropertyValue("DataSourcePort");
                int intValue = 0;
                if (int.TryParse(value, out intValue))
                    return intValue;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("DataSourcePort", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Stored and returned as raw text, with no validation on either side.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceSeparator
        {
            get => Wrapper.GetPropertyValue("DataSourceSeparator");
            set
            {
                Wrapper.SetPropertyValue("DataSourceSeparator", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Follows the same rule as the port: unparsable text reads as 0, and the value is written
        /// as invariant-culture digits.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int DataSourceEncoding
        {
            get
            {
                string value = Wrapper.GetPropertyValue("DataSourceEncoding");
                int intValue = 0;
                if (int.TryParse(value, out intValue))
                    return intValue;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("DataSourceEncoding", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Written with bool.ToString, giving "True" or "False", which bool.TryParse reads back
        /// case-insensitively. Any other stored text, or none, reads as false.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool DataSourceLog
        {
            get
            {
                string value = Wrapper.GetPropertyValue("DataSourceLog");
                bool boolValue = false;
                if (bool.TryParse(value, out boolValue))
                    return boolValue;
                return false;
            }
            set
            {
                Wrapper.SetPropertyValue("DataSourceLog", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Lists the choices reported for DataSourceEcho. The setter below passes any string
        /// through without checking it against them.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> DataSourceEchoValues => Wrapper.GetEnumValues("DataSourceEcho");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceEcho
        {
            get => Wrapper.GetPropertyValue("DataSourceEcho");
            set
            {
                Wrapper.SetPropertyValue("DataSourceEcho", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Kept as unparsed text, like DataSourceAllowed6 below. The getter returns whatever the
        /// item holds, and the setter writes any string.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceAllowed
        {
            get => Wrapper.GetPropertyValue("DataSourceAllowed");
            set
            {
                Wrapper.SetPropertyValue("DataSourceAllowed", value);
                Wrapper.IsDirty = true;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceAllowed6
        {
            get => Wrapper.GetPropertyValue("DataSourceAllowed6");
            set
            {
                Wrapper.SetPropertyValue("DataSourceAllowed6", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Lists the protocol choices the item reports. The DataSourceProtocol setter does not
        /// restrict values to these.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> DataSourceProtocolValues => Wrapper.GetEnumValues("DataSourceProtocol");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceProtocol
        {
            get => Wrapper.GetPropertyValue("DataSourceProtocol");
            set
            {
                Wrapper.SetPropertyValue("DataSourceProtocol", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Lists the address-family choices the item reports. The same holds here: the setter
        /// accepts any string.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> DataSourceAddressFamilyValues => Wrapper.GetEnumValues("DataSourceAddressFamily");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSourceAddressFamily
        {
            get => Wrapper.GetPropertyValue("DataSourceAddressFamily");
            set
            {
                Wrapper.SetPropertyValue("DataSourceAddressFamily", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
