using System.Numerics;
using System.Security.Cryptography;

namespace VideoOS.Platform.Mobile.Encryption
{
    /// <summary>
    /// This class generates a key pair for a given DH setup..
    /// </summary>
    /// <remarks>
    /// By default the 1024 bit SKIP modulus "p" is used together with the generator "g" value 2.
    /// </remarks>
    internal class DHKeyGenerator
    {
        /// <summary>
        /// For generating the key pair with random 160 bit long exponent number 
        /// (Note: 160 bits is 20 (8 bit) byte chunks --> 20 byte array chunks)
        /// </summary>
        const int KeyLenExponent = 20;

        private BigInteger P;
        private BigInteger G;

        static readonly byte[] Skip1024ModulusBytes =
                                {
                                    0xC7, 0x78, 0x2F, 0xE9, 0x55, 0xC3, 0x5E, 0xA2, 0xAB, 0xBA, 0x26, 0x19, 0x22,
                                    0x4B, 0x89, 0xBD, 0x7C, 0x9C, 0x9F, 0x41, 0x5D, 0xA4, 0x66, 0x3D, 0x08, 0xD3,
                                    0x46, 0x02, 0x9B, 0x50, 0x0A, 0xD0, 0xAB, 0x9F, 0x96, 0xD9, 0x0C, 0x95, 0xCA,
                                    0x7A, 0x29, 0x07, 0xC8, 0x19, 0x03, 0xC4, 0x86, 0xD6, 0x72, 0x0A, 0xA7, 0x84,
                                    0x7C, 0x8D, 0x11, 0x18, 0x40, 0x29, 0xB1, 0xE1, 0x3C, 0xFF, 0x2A, 0xB5, 0x2C,
                                    0x21, 0x33, 0xDE, 0x6C, 0x18, 0x1D, 0xA3, 0x43, 0x57, 0x17, 0x7C, 0xFD, 0x34,
                                    0xD3, 0x38, 0x5D, 0xB8, 0x8C, 0x55, 0xBB, 0x8E, 0x8D, 0x18, 0x5B, 0xA5, 0xF0,
                                    0x43, 0xC0, 0x23, 0xC9, 0xF3, 0xF6, 0x8E, 0x2D, 0x5B, 0x7C, 0x1C, 0xB3, 0x88,
                                    0x7C, 0x0F, 0x1D, 0x45, 0x0D, 0x38, 0x6C, 0x33, 0x6B, 0x36, 0x07, 0x91, 0xE4,
                                    0x9D, 0xB4, 0x20, 0xCD, 0xDB, 0x49, 0x4E, 0x58, 0xFD, 0x88, 0xF4, 0x00
                                };

        static readonly BigInteger Skip1024Modulus = new BigInteger(Skip1024ModulusBytes);

        //hx: 02 = dec: 2
        static readonly BigInteger Skip1024Base = new BigInteger(2);

        /// <summary>
        /// Constructor
        /// </summary>
        public DHKeyGenerator()
        {
        }

        public void Initialize()
        {
            P = Skip1024Modulus;
            G = Skip1024Base;
        }

        public void Initialize(byte[] p, int g)
        {
            P = new BigInteger(p);
            G = new BigInteger(g);
        }
        
        public DHKeyPair GenerateKeyPair()
        {
            // Generate the private key 
            var rnd = new RNGCryptoServiceProvider();
            var random = new byte[KeyLenExponent];
            rnd.GetBytes(random);
            random[19] &= 0x7F; // to prevent that random is a a 160 bit long negative number
            
            var privateKey = new BigInteger(random);
            if (privateKey.Sign == -1)
                privateKey = BigInteger.Negate(privateKey); 

            // Generate the public key
            var publicKey = BigInteger.ModPow(G, privateKey, P);
            return new DHKeyPair(privateKey, publicKey);
        }

        protected BigInteger GenerateSecretKey(BigInteger publicKey, BigInteger privateKey)
        {
            return BigInteger.ModPow(publicKey, privateKey, P);
        }

        /// <summary>
        /// Generate and return secret key by combining server's public key with private key. 
        /// </summary>
        /// <param name="keysize"></param>
        /// <param name="publicKey">The server public key </param>
        /// <param name="privateKey">The client private key (retrieved from GetKeyPair())</param>
        /// <returns>Secret key as byte[]</returns>
        public byte[] GetSecretKeyBytes(int keysize, BigInteger publicKey, BigInteger privateKey)
        {
            var bigKey = GenerateSecretKey(publicKey, privateKey);
            var keyBytes = bigKey.ToByteArray();
            var lenKeyBytes = keyBytes.Length;

            var retKeyBytes = new byte[keysize];
            int from = 0;
            for (int i = 0; i < keysize; i++)
            {
                retKeyBytes[i] = keyBytes[from];
                from++;
                if (from >= lenKeyBytes)
                    from = 0;
            }
            return retKeyBytes;
        }
    }
}
