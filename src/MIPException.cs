using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace VideoOS.Platform
{

    /// <summary>
    /// Base of the typed exceptions that ExceptionHandler turns service faults into. The
    /// serialization constructor lets the exception cross application domain boundaries with its
    /// message intact.
    /// </summary>
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class MIPException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MIPException"/> class.
        /// </summary>
        public MIPException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MIPException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public MIPException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MIPException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public MIPException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MIPException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public MIPException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
