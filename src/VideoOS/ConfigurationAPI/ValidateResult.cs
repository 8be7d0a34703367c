namespace VideoOS.ConfigurationAPI
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Object returend from <see cref="IValidateHandler.Validate"/>. Also returned by server (indirect validator) when trying to add/update/remove an item.
    /// </summary>
    [DataContract]
    public class ValidateResult
    {
        /// <summary>
        /// Convenience property if there are no validation errors.
        /// </summary>
        /// <value>Convenience property if there are no validation errors.</value>
        public ValidateResult Ok
        {
            // A new instance is built on every read, so callers may modify the result without
            // affecting later reads; ResultItem and ErrorResults stay null.
            get { return new ValidateResult() { ValidatedOk = true }; }
        }

        /// <summary>
        /// True means that validation is ok and that the client can continue with add/update/remove.
        /// <para>False means that there are errors. Check <see cref="ErrorResults"/>.</para>
        /// </summary>
        /// <value>True if validation is ok.</value>
        [DataMember] public bool ValidatedOk { get; set; }

        /// <summary>
        /// Only used for validation of an add.
        /// <para>If <see cref="ValidatedOk"/> is true then the server will try to add an item with this configuration.</para>
        /// <para>This item even get to be part of the configuration if anyone validates or add another item before we call <see cref="IValidateHandler.Added"/>.</para>
        /// </summary>
        /// <value>The item to add.</value>
        [DataMember] public ConfigurationItem ResultItem { get; set; }

        /// <summary>
        /// If <see cref="ValidatedOk"/> is false then there must be error results to show to the user.
        /// </summary>
        [DataMember] public ErrorResult[] ErrorResults { get; set; }
    }

}
