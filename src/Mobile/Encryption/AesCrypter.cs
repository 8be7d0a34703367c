/*
 * Wraps AES in CBC mode with PKCS7 padding around a key and IV fixed at construction, and encrypts
 * or decrypts a whole byte array in one call. Each call builds a fresh provider from the stored
 * key and IV through GetCryptoProvider. It writes the input through a write-mode CryptoStream into
 * a MemoryStream and returns the collected bytes, so no cipher state carries over between calls.
 */
using System.IO;
using System.Security.Cryptography;

namespace VideoOS.Platform.Mobile.Encryption
{
    /// <summary>
    /// Encapsulate all necessary (de)cryption using AES.
    /// </summary>
    public class AesCrypter
    {
        /// <summary>
        /// Key length in bytes, read once in the constructor and multiplied by 8 to set KeySize;
        /// PBE passes a 32-byte key, giving 256.
        /// </summary>
        private readonly int _keyLen;
        private readonly byte[] _key;
        private readonly byte[] _iv;

        /// <summary>
        /// Initializes a new instance of AESCrypter.
        /// </summary>
        public AesCrypter(byte[] key, byte[] iv)
        {
            _key = key;
            _keyLen = _key.Length;
            _iv = iv;
        }

        /// <summary>
        /// Encrypt a byte[] of data using AES.
        /// </summary>
        public byte[] Encrypt(byte[] input)
        {
            using (var aes = GetCryptoProvider())
            {
                var ms = new MemoryStream();
                var encryptionStream = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write);
                encryptionStream.Write(input, 0, input.Length);
                // FlushFinalBlock writes the padded last block, so reading ms before it would miss
                // that block.
                encryptionStream.FlushFinalBlock();
                var encryptedBytes = ms.ToArray();

                encryptionStream.Close();
                ms.Close();
                aes.Dispose();
                return encryptedBytes;
            }
        }

        /// <summary>
        /// Decrypt a byte[] of data using AES.
        /// </summary>
        public byte[] Decrypt(byte[] input)
        {
            using (var aes = GetCryptoProvider())
            {
                var ms = new MemoryStream();
                var encryptionStream = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write);
                encryptionStream.Write(input, 0, input.Length);
                // When decrypting, FlushFinalBlock checks and strips the PKCS7 padding, and it
                // throws a CryptographicException when the key, IV or data do not match.
                encryptionStream.FlushFinalBlock();
                var decryptedBytes = ms.ToArray();

                encryptionStream.Close();
                ms.Close();
                return decryptedBytes;
            }
        }

        private AesCryptoServiceProvider GetCryptoProvider()
        {
            return new AesCryptoServiceProvider
            {
                Padding = PaddingMode.PKCS7,
                Mode = CipherMode.CBC,
                KeySize = 8*_keyLen,
                IV = _iv,
                Key = _key
            };
        }
    }
}
