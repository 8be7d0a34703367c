namespace VideoOS.Platform.License
{
    /// <summary>
    /// Symmetric algorithms that <see cref="CryptoHelper"/> can use.
    /// </summary>
    public enum EncryptionAlgorithm
    {
        /// <summary>DES</summary>
        DES,
        /// <summary>RC2</summary>
        RC2,
        /// <summary>Rijndael</summary>
        Rijndael,
        /// <summary>Triple DES</summary>
        TripleDES
    }

    /// <summary>
    /// Compression applied before encryption.
    /// </summary>
    public enum CompressionType
    {
        /// <summary>No compression</summary>
        None,
        /// <summary>Deflate</summary>
        Deflate
    }
}
