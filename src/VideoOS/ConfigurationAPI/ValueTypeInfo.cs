namespace VideoOS.ConfigurationAPI
{
    /// <summary>
    /// Collection of posible values that many properties can have. If many independent properties are used then this class is not used.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ValueTypeInfo
    {
        /// <summary>
        /// Text Id used for translation.
        /// </summary>
        /// <value>Text Id used for translation.</value>
        [System.Runtime.Serialization.DataMember]
        public string TranslationId { get; set; }
        /// <summary>
        /// Translated string to show in GUI and Config tool. For the Management and Smart clients strings are translated on server side to make sure that we are alway us the exact same translations. 
        /// </summary>
        /// <remarks>Name is normally translated string of <see cref="TranslationId"/></remarks>
        /// <value>Translated string shown in GUI and Config tool. For the Management and Smart Clients each translation is made before the item get to the client/</value>
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Corresponding value to be stored in <see cref="ConfigurationItem.Value"/>.
        /// <para>The server checks that this string is part of the collection.</para>
        /// </summary>
        /// <value>The value to assign to <see cref="ConfigurationItem.Value"/>.</value>
        [System.Runtime.Serialization.DataMember]
        public string Value { get; set; }
    }
}
