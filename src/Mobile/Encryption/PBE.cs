using System;
using System.Text;

namespace VideoOS.Platform.Mobile.Encryption
{
    public class PBE
    {
        /// <summary>
        /// 256-bit key size.
        /// </summary>
        private static readonly int KEY_SIZE = 32;
        
        /// <summary>
        /// 128-bit IV size.
        /// </summary>
        private static readonly int IV_SIZE = 16;
        
        private byte[] IV = new byte[IV_SIZE];
        private byte[] Key = new byte[KEY_SIZE];

        /// <summary>
        /// Length of secret DH key required in DH-skp-enc-spec.
        /// </summary>
        public static readonly int KEYBYTES_SIZE = 128;
        
        private readonly AesCrypter _implementer;

        /// <summary>
        /// Generates an instance of PBE
        /// </summary>
        public PBE(byte[] keyBytes)
        {
            if (keyBytes.Length < KEYBYTES_SIZE)
                throw new PbeCryptographicException("Invalid keyBytes size!");

            Array.Copy(keyBytes, 0, IV, 0, IV_SIZE);
            Array.Copy(keyBytes, IV_SIZE, Key, 0, KEY_SIZE);

            _implementer = new AesCrypter(Key, IV);
        }

        /// <summary>
        /// Get the encrypted value of inputValue.
        /// </summary>
        public string GetEncryptedValue(string inputValue)
        {
            var converter = new UTF8Encoding();
            var clearBytes = converter.GetBytes(inputValue);
            var encrypted = _implementer.Encrypt(clearBytes);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Get the decrypted value of inputValue.
        /// </summary>
        public string GetDecryptedValue(string inputValue)
        {
            var converter = new UTF8Encoding();
            var clearInput = Convert.FromBase64String(inputValue);
            var clearBytes = _implementer.Decrypt(clearInput);
            return converter.GetString(clearBytes, 0, clearBytes.Length);
        }
    }
}
