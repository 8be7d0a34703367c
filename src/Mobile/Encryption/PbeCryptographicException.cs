/*
 * Exception that PBE throws when its key material is too short.
 */
using System;

namespace VideoOS.Platform.Mobile.Encryption
{
    public class PbeCryptographicException : Exception
    {
        public PbeCryptographicException(string message) : base(message)
        { }
    }
}
