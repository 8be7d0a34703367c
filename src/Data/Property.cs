using System.Runtime.Serialization;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Contains a simple name/value pair, for general purpose storage and flexibility.
    /// </summary>
    [DataContract(Name = "Property", Namespace = "urn:calbevia-systems")]
    public class Property
    {
        /// <summary>
        /// Key portion of name/value pair.
        /// </summary>
        [DataMember(Order = 1)]
        public string Key { get; set; }

        /// <summary>
        /// Value portion of name/value pair.
        /// </summary>
        [DataMember(Order = 2)]
        public string Value { get; set; }

        /// <summary>
        /// Override of equality operator
        /// </summary>
        /// <param name="obj">Object to be checked for equality.</param>
        /// <returns>True if objects are equal.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as Property;
            if (other != null)
            {
                // String equality is ordinal and case-sensitive; two null keys with equal values
                // count as equal.
                return other.Key == Key && other.Value == Value;
            }

            return false;
        }

        /// <summary>
        /// Override of GetHashCode.
        /// </summary>
        /// <returns>Hash code for property.</returns>
        public override int GetHashCode()
        {
            // Throws NullReferenceException when Key is null. Equal properties share a key, so
            // hashing on Key alone stays consistent with Equals.
            return Key.GetHashCode();
        }
    }
}
