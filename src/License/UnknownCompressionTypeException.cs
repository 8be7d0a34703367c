using System;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// Special exception for an unknown compression type. 
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2237")]
    public class UnknownCompressionTypeException : MIPException
    {
        /// <summary/>
        public UnknownCompressionTypeException()
        {
        }

        /// <summary/>
        public UnknownCompressionTypeException(string message) : base(message)
        {
        }

        /// <summary/>
        public UnknownCompressionTypeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
