using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.Proxy.ConfigApi
{
    /// <summary>
    /// Used to handle the result from ConfigurationApi Validate method.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public class ValidateResultException : MIPException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateResultException"/> class.
        /// </summary>
        public ValidateResultException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateResultException"/> class.
        /// </summary>
        /// <param name="validateResult">The validate result.</param>
        public ValidateResultException(ValidateResult validateResult)
        {
            // Carries the server's result so callers can read the validation messages after a
            // failed save.
            this.ValidateResult = validateResult;
        }

        /// <summary>
        /// Gets or sets the validate result.
        /// </summary>
        /// <value>The validate result.</value>
        public ValidateResult ValidateResult { get; set; }
    }
}
