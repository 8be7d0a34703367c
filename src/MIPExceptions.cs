using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace VideoOS.Platform
{
    /// <summary>
    /// Exception thrown from MIP for truble in communication of data
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class ImplementationMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public ImplementationMIPException(string message) : base(message) { }
    }


    /// <summary>
    /// An invalid Parameter was passed in to MIP SDK
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class InvalidParameterMIPException : ImplementationMIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public InvalidParameterMIPException(string message) : base(message) { }
    }

    /// <summary>
    /// The Save function is not supported
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class ValidateAndSaveMIPException : ImplementationMIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public ValidateAndSaveMIPException(string message) : base(message) { }
    }

    /// <summary>
    /// This operation is not permitted due to insufficient user rights
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class NotAuthorizedMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public NotAuthorizedMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public NotAuthorizedMIPException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
	/// MIPException thrown if error at the server side cannot be categorized among any of the other, more specific exceptions. 
	/// An example of another more specific exception is the NotAuthorizedException.
	/// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class ServerFaultMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public ServerFaultMIPException()
        {
        }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public ServerFaultMIPException(string message) : base(message)
        {
        }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public ServerFaultMIPException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        protected ServerFaultMIPException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
	/// The rule that was attempted triggered requires that another user authorizes access. 
	/// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class NotDualAuthorizedMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
		public NotDualAuthorizedMIPException() : base() { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
		public NotDualAuthorizedMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public NotDualAuthorizedMIPException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Exception thrown from MIP for internal errors, for example MediaObject conversion problems.
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class InternalMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public InternalMIPException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Exception thrown from MIP if bad arguments, for example serverType or null arguments.
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class ArgumentMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public ArgumentMIPException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public ArgumentMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public ArgumentMIPException() { }
        /// <summary>
        /// Initializes a new instance of this class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ArgumentMIPException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Exception thrown from MIP when a null argument is passed.
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class ArgumentNullMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public ArgumentNullMIPException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public ArgumentNullMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
		public ArgumentNullMIPException() { }
        /// <summary>
        /// Initializes a new instance of this class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ArgumentNullMIPException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Exception thrown from MIP method when trying to use methods that are not supported.
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class NotSupportedMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public NotSupportedMIPException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public NotSupportedMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public NotSupportedMIPException() { }
        /// <summary>
        /// Initializes a new instance of this class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected NotSupportedMIPException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Exception thrown from MIP method when recording path does not exist.
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class PathNotFoundMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public PathNotFoundMIPException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public PathNotFoundMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public PathNotFoundMIPException() { }
        /// <summary>
        /// Initializes a new instance of this class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected PathNotFoundMIPException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
	/// Exception thrown from MIP when failing to verify the installed license
	/// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class LicenseMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public LicenseMIPException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public LicenseMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        public LicenseMIPException() { }
        /// <summary>
        /// Initializes a new instance of this class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected LicenseMIPException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Failure connecting to the License Service
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class LicenseServiceMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public LicenseServiceMIPException(string message) : base(message) { }
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public LicenseServiceMIPException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The Client, is not allowed to connect. 
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [ExcludeFromCodeCoverage]
    public class ClientTypeNotAllowedMIPException : MIPException
    {
		/// <summary>
		/// MIP SDK exception
		/// </summary>
		public ClientTypeNotAllowedMIPException()
		{
		}

		/// <summary>
		/// MIP SDK exception
		/// </summary>
		/// <param name="message"></param>
		public ClientTypeNotAllowedMIPException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// MIP SDK exception
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public ClientTypeNotAllowedMIPException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
    /// Failures in communication between client and server
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    [ExcludeFromCodeCoverage]
    public class CommunicationMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public CommunicationMIPException(string message) : base(message)
        {
			// All three codes start at zero, which the property comments define as "not
			// identified". A caller sets the real values after construction and then calls
			// FormatExtraMessage.
			ErrorCode = 0;
			SubErrorNumber = 0;
			ErrorNumber = 0;
		}

		/// <summary>
		/// MIP SDK exception
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public CommunicationMIPException(string message, Exception innerException) : base(message, innerException)
        {
			// All three codes start at zero, the same as the message-only constructor, so an inner
			// exception alone never fills in any code.
			ErrorCode = 0;
			SubErrorNumber = 0;
			ErrorNumber = 0;
		}

		/// <summary>
		/// Property with ErrorNumber as received in SOAP Fault message (UInt32), zero (0) when not identified
		/// </summary>
		public int ErrorNumber { get; set; }

		/// <summary>
		/// Property with SubErrorNumber as received in SOAP Fault message (UInt32), zero (0) when not identified
		/// </summary>
		public int SubErrorNumber { get; set; }

		/// <summary>
		/// Plain backing field with no checks, so any int is accepted, including negative socket
		/// codes.
		/// </summary>
		private int _errorCode;

		/// <summary>
		/// Property with ErrorCode as received in Soap Message, in case of a socket level error (SocketException), this will include the
		/// error code (number) Also if the server itself used or created an exception where the ErrorCode was set, it will be reported 
		/// through this property.
		/// </summary>
		public int ErrorCode
		{
			get { return _errorCode; }
			set
			{
				_errorCode = value;
			}
		}

		/// <summary>
		/// Stays null until FormatExtraMessage or the setter assigns it, so Message shows nothing
		/// after the separator until then.
		/// </summary>
		private string _extraMessage;

		/// <summary>
		/// Property that extracts more information about the exception based on the errornumber that was given from Soap and returns the
		/// corresponding MIPException (if it exists) Example: <see cref="DualAuthorizationRequiredException"/>
		/// </summary>
		public string ExtraMessage {
			get { return _extraMessage; }
			set { _extraMessage = value; }
		}

		/// <summary>
		/// formats the extra message considering on the errornumber that was given from Soap including the corresponding MIPException (if it exists)
		/// Example: <see cref="DualAuthorizationRequiredException"/>
		/// </summary>
		public void FormatExtraMessage()
		{
			// The checks run in sequence and are not chained with else, so a later match
			// overwrites an earlier one. A non-zero ErrorNumber that matches replaces the
			// ErrorCode result. When nothing matches, ExtraMessage becomes empty rather than null.
			string temp = "";
			// This is the only check on ErrorCode; every later check reads ErrorNumber or
			// SubErrorNumber.
			if (ErrorCode == 10061)
				temp = "UnreachableServerException";
			if (ErrorNumber == 52000)
				temp = "ServiceNotStartedException";
			// SubErrorNumber is read only inside this branch. Here 51000 with sub 51100 gives the
			// dual-authorization name, and 51000 with any other sub gives the unauthorized name.
			if (ErrorNumber == 51000)
				if (SubErrorNumber == 51100)
					temp = "DualAuthorizationRequiredException";
				else
					temp = "UnauthorizedException";
			if (ErrorNumber == 51100)
				temp = "DualAuthorizationRequiredException";
			if (ErrorNumber == 50000)
				temp = "TimeProfileException";
			if (ErrorNumber == 20002)
				temp = "MaximumClientsReachedException";
			if (ErrorNumber == 40001)
				temp = "PtzPresetLimitException";
			// Two different ErrorNumbers map to the same name here, as they also do for the pairs
			// 14000/54000, 14100/54100 and 51100/10100.
			if (ErrorNumber == 40002 || ErrorNumber == 55001)
				temp = "PtzPresetDuplicateNameException";
			if (ErrorNumber == 55002)
				temp = "PtzPresetUsedInPatrollingProfileException";
			if (ErrorNumber == 10100)
				temp = "DualAuthorizationRequiredException";
			if (ErrorNumber == 14000)
				temp = "DualAuthorizationRejectedException(SelfAuthorization)";
			if (ErrorNumber == 14100)
				temp = "DualAuthorizationRejectedException(NotMemberOfAuthorizationRole)";
			if (ErrorNumber == 54100)
				temp = "DualAuthorizationRejectedException(NotMemberOfAuthorizationRole)";
			if (ErrorNumber == 54000)
				temp = "DualAuthorizationRejectedException(SelfAuthorization)";
			// The result is stored rather than returned, so call this again after changing any of
			// the three codes.
			ExtraMessage = temp;
		}

		/// <summary>
		/// for debug view, concatenates the ErrorMessage with the ExtraMessage
		/// </summary>
		public override string Message
		{
			get
			{
				// The separator is always appended. A base message "Timeout" reads "Timeout - "
				// before FormatExtraMessage runs, or when no code matched.
				return base.Message + " - " + ExtraMessage;
			}
		}
	}

    /// <summary>
    /// Exception thrown when the system has gotten a timeout in a communicaiton
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class TimeoutCommunicationMIPException : CommunicationMIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public TimeoutCommunicationMIPException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Exception thrown when the system can not find the endpoint
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class EndpointNotFoundCommunicationMIPException : CommunicationMIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public EndpointNotFoundCommunicationMIPException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// MessageFilter is not registered in this session
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class MessageFilterNotRegisteredMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public MessageFilterNotRegisteredMIPException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Requested timespan does not contain any data.
    /// </summary>
    [Serializable, ExcludeFromCodeCoverage]
    public class NoVideoInTimeSpanMIPException : MIPException
    {
        /// <summary>
        /// MIP SDK exception
        /// </summary>
        /// <param name="message"></param>
        public NoVideoInTimeSpanMIPException(string message) : base(message)
        {
        }
    }

}
