using System;

namespace VideoOS.Platform.Mobile.Encryption
{
    /// <summary>
    /// DHEncryption performs two things. Firstly, given a server Diffie-Hellman public key it calculates
    /// a corresponding shared secret, from which the AES key and IV are taken.
    /// Secondly, given a username or a password etc. it encrypts it with those keys.
    /// </summary>
    ///
    /// <example>
    ///     Example:
    ///     
    ///     DHEncryption encrypter = new DHEncryption();
    ///     string publicKey = encrypter.GetPublicKey();
    ///          
    ///         // This is sent to the server by the client
    ///         
    ///     encrypter.GenerateSecretKey(serverPublicKey);
    ///     string encryptedPassword = encrypter.Encrypt(password);
    /// </example>
    public class DHEncryption
    {
        private readonly DHKeyPair _keypair;
        private readonly DHKeyGenerator _keygen = new DHKeyGenerator();
        private PBE _pbe;

        /// <summary>
        /// Constructor which sets up the group parameters, and then performs the private and
        /// public key generation.
        /// </summary>
        public DHEncryption()
        {
            _keygen.Initialize();
            _keypair = _keygen.GenerateKeyPair();
        }

        /// <summary>
        /// Get the client public key.
        /// </summary>
        public string GetPublicKey()
        {
            return Convert.ToBase64String(_keypair.GetPublicKey().ToByteArray());
        }

        /// <summary>
        /// Generate the secret key and the corresponding Password Based Encryption (PBE) implementation.
        /// </summary>
        public void GenerateSecretKey(string serverPublicKey)
        {
            var serverPublicKeyBigInteger = new System.Numerics.BigInteger(Convert.FromBase64String(serverPublicKey));

            _pbe = new PBE(_keygen.GetSecretKeyBytes(PBE.KEYBYTES_SIZE, serverPublicKeyBigInteger, _keypair.GetPrivateKey()));
        }

        /// <summary>
        /// Generate and return the secret key by combining the server's public key with the private key. 
        /// </summary>
        public string GetSecretKey(string serverPublicKey)
        {
            var serverPublicKeyBigInteger = new System.Numerics.BigInteger(Convert.FromBase64String(serverPublicKey));

            var keyBytes = _keygen.GetSecretKeyBytes(PBE.KEYBYTES_SIZE, serverPublicKeyBigInteger, _keypair.GetPrivateKey());

            var secretKey = "";
            for (int i = 0; i < keyBytes.Length; i++)
                secretKey += string.Format("{0:X2}", keyBytes[i]);

            return secretKey;
        }

        /// <summary>
        /// Encrypt the input text using the internal Password Based Encryption (PBE). 
        /// Note: Needs to call GenerateSecretKey first 
        /// </summary>
        public string Encrypt(string text)
        {
            return _pbe.GetEncryptedValue(text);
        }
    }
}
