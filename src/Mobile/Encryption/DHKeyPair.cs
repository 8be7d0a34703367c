/*
 * Holds a Diffie-Hellman private and public key as read-only BigIntegers, which its two getters
 * return unchanged.
 */
using System.Numerics;

namespace VideoOS.Platform.Mobile.Encryption
{
    /// <summary>
    /// Represet a key pair
    /// </summary>
    internal class DHKeyPair
    {
        /// <summary>
        /// _x stores the private key and _y the public key, in the order the constructor receives
        /// them.
        /// </summary>
        private readonly BigInteger _x;
        private readonly BigInteger _y;

        /// <summary>
        /// KeyPair
        /// </summary>
        /// <param name="privateKey">x</param>
        /// <param name="publicKey">y</param>
        public DHKeyPair(BigInteger privateKey, BigInteger publicKey)
        {
            _x = privateKey;
            _y = publicKey;
        }

        public BigInteger GetPrivateKey()
        {
            return _x;
        }

        public BigInteger GetPublicKey()
        {
            return _y;
        }
    }
}
