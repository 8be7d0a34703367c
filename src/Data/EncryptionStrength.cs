namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The strength of the encryption of a database export.
    /// </summary>
    public enum EncryptionStrength
    {
        /// <summary>No encryption.</summary>
        None,
        /// <summary>128 bit AES.</summary>
        AES128,
        /// <summary>256 bit AES.</summary>
        AES256
    }
}
