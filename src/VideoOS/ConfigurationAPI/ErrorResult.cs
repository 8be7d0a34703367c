namespace VideoOS.ConfigurationAPI
{
    /// <summary>
    /// If <see cref="ValidateResult.ValidatedOk"/> is false then there must be one or more error results to show to the user.
    /// </summary>
    public class ErrorResult
    {
        /// <summary>
        /// One of predefined property names that indicate where the error happened.
        /// </summary>
        /// <value>One of predefined property names that indicate where the error happened.</value>
        [System.Runtime.Serialization.DataMember]
        public string ErrorProperty { get; set; }
        /// <summary>
        /// Text Id used for translation.
        /// </summary>
        /// <value>Text Id used for translation.</value>
        [System.Runtime.Serialization.DataMember]
        public string ErrorTextId { get; set; }
        /// <summary>
        /// The error text. Normally in English.
        /// </summary>
        /// <remarks>Used in case the translation of <see cref="ErrorTextId"/> can not be found in the language the client is using.</remarks>
        /// <value>The error text.</value>
        [System.Runtime.Serialization.DataMember]
        public string ErrorText { get; set; }
    }
}
