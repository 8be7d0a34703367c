/*
 * Wraps a generic event configuration item, reading and writing its named properties as strings
 * through Wrapper. Typed properties parse on every read and fall back to a default when the stored
 * text is missing or unparsable. Each setter flags Wrapper as dirty right after writing. The
 * *Values properties return the choices the item reports for the matching enum-style property.
 */
namespace VideoOS.Platform.ConfigurationItems
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GenericEvent : IConfigurationItem
    {
        public GenericEvent(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem genericEvent)
            : base(serverId, genericEvent)
        { }

        public GenericEvent(ServerId serverId, string path)
            : base(serverId, path)
        { }

        public GenericEvent(FQID fqid)
            : base(fqid)
        { }

        /// <summary>
        /// Enabled is kept on the item's EnableProperty rather than among the named string
        /// properties, so it bypasses SetPropertyValue.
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
        /// Lists the options the item reports for DataSource. The DataSource setter writes any
        /// string without checking it against this dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> DataSourceValues => Wrapper.GetEnumValues("DataSource");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string DataSource
        {
            get => Wrapper.GetPropertyValue("DataSource");
            set
            {
                Wrapper.SetPropertyValue("DataSource", value);
                Wrapper.IsDirty = true;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Expression
        {
            get => Wrapper.GetPropertyValue("Expression");
            set
            {
                Wrapper.SetPropertyValue("Expression", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Lists the choices reported for ExpressionType. As with DataSource, the setter accepts
        /// any string.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ExpressionTypeValues => Wrapper.GetEnumValues("ExpressionType");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ExpressionType
        {
            get => Wrapper.GetPropertyValue("ExpressionType");
            set
            {
                Wrapper.SetPropertyValue("ExpressionType", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Returns 0 when the stored text is missing or not an integer, so 0 also stands for no
        /// value. Writes use invariant-culture digits.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int Priority
        {
            get
            {
                string value = Wrapper.GetPropertyValue("Priority");
                int intValue = 0;
                if (int.TryParse(value, out intValue))
                    return intValue;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("Priority", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// This property is read-only. The text is parsed with DateTime.TryParse, which follows the
        /// current culture, so the result can vary by machine; DateTime.MinValue is returned when
        /// parsing fails.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public System.DateTime LastModified
        {
            get
            {
                string value = Wrapper.GetPropertyValue("LastModified");
                System.DateTime intValue = System.DateTime.MinValue;
                if (System.DateTime.TryParse(value, out intValue))
                    return intValue;
                return System.DateTime.MinValue;
            }
        }
    }
}
