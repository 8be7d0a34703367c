using System;
using System.Runtime.Serialization;

namespace VideoOS.ConfigurationAPI.ConfigurationFaultException
{
    #region ArgumentException
    /// <summary>
    /// A class that can transport the ArgumentException across WCF
    /// </summary>
    [Serializable]
    [DataContract]
    public class ArgumentExceptionFault
    {
        /// <summary>
        /// Serializable variable
        /// </summary>
        [DataMember]
        public string ArgumentName;
        /// <summary>
        /// Serializable variable
        /// </summary>
        [DataMember]
        public string Message;
        /// <summary>
        /// Serializable variable
        /// </summary>
        [DataMember]
        public string TranslationId;

        /// <summary>
        /// Constructor for class
        /// </summary>
        public ArgumentExceptionFault() { }

        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="argumentName">Name of argument</param>
        /// <param name="message">Message</param>
        /// <param name="translationId">TranslationId for the exception</param>
        public ArgumentExceptionFault(string argumentName, string message, string translationId)
        {
            this.ArgumentName = argumentName;
            this.Message = message;
            this.TranslationId = translationId;
        }

        /// <summary>
        /// Constructor for class that takes
        /// and ArgumentException
        /// </summary>
        /// <param name="ex">ArgumentException to base this exception upon</param>
        /// <param name="translationId">TranslationId for the exception</param>
        public ArgumentExceptionFault(ArgumentException ex, string translationId)
        {
            this.ArgumentName = ex.ParamName;
            this.Message = ex.Message;
            this.TranslationId = translationId;
        }
    }
    #endregion

    #region ArgumentNullExceptionFault
    [Serializable]
    [DataContract]
    public class ArgumentNullExceptionFault
    {
        [DataMember]
        public string ArgumentName;
        [DataMember]
        public string Message;
        [DataMember]
        public string TranslationId;

        public ArgumentNullExceptionFault() {}

        public ArgumentNullExceptionFault(string argumentName, string message, string translationId)
        {
            this.ArgumentName = argumentName;
            this.Message = message;
            this.TranslationId = translationId;
        }

        public ArgumentNullExceptionFault(ArgumentNullException ex, string translationId)
        {
            this.ArgumentName = ex.ParamName;
            this.Message = ex.Message;
            this.TranslationId = translationId;
        }
    }
    #endregion

    #region LicenseException
    /// <summary>
    /// Client side exception
    /// </summary>
    [Serializable]
    public class LicenseException : Exception
    {
        public LicenseException() {}

        public LicenseException(string message) : base(message)	{}

        public LicenseException(string message, Exception exception) : base(message, exception) {}

        protected LicenseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
    }
    #endregion

    #region LicenseExceptionFault
    [Serializable]
    [DataContract]
    public class LicenseExceptionFault
    {
        [DataMember]
        public string TranslationId;
        [DataMember]
        public string Message;

        public LicenseExceptionFault() { }

        public LicenseExceptionFault(string message, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = message;
        }

        public LicenseExceptionFault(LicenseException ex, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = ex.Message;
        }
    }
    #endregion

    #region ServerExceptionFault
    [Serializable]
    [DataContract]
    public class ServerExceptionFault
    {
        [DataMember]
        public string TranslationId;
        [DataMember]
        public string Message;
        [DataMember]
        public string Type;

        public ServerExceptionFault() { }

        public ServerExceptionFault(string message, string typeName, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = message;
            this.Type = typeName;
        }

        public ServerExceptionFault(Exception ex, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = ex.Message;
            this.Type = ex.GetType().FullName;
        }
    }
    #endregion

    #region UnauthorizedAccessFault
    [Serializable]
    [DataContract]
    public class UnauthorizedAccessFault
    {
        [DataMember]
        public string TranslationId;
        [DataMember]
        public string Message;

        public UnauthorizedAccessFault() { }


        public UnauthorizedAccessFault(string message, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = message;
        }

        public UnauthorizedAccessFault(UnauthorizedAccessException ex, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = ex.Message;
        }
    }
    #endregion

    #region PathNotFoundException
    [Serializable]
    public class PathNotFoundException : Exception
    {
        public PathNotFoundException() { }

        public PathNotFoundException(string message) : base(message) { }

        public PathNotFoundException(string message, Exception exception) : base(message, exception) { }

        protected PathNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

    }
    #endregion

    #region PathNotFoundExceptionFault
    [Serializable]
    [DataContract]
    public class PathNotFoundExceptionFault
    {
        [DataMember]
        public string TranslationId;
        [DataMember]
        public string Message;

        public PathNotFoundExceptionFault() { }

        public PathNotFoundExceptionFault(string message, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = message;
        }

        public PathNotFoundExceptionFault(PathNotFoundException ex, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = ex.Message;
        }
    }
    #endregion

    #region NotSupportedExceptionFault
    [Serializable]
    [DataContract]
    public class NotSupportedExceptionFault
    {
        [DataMember] 
        public string TranslationId;
        [DataMember]
        public string Message;

        public NotSupportedExceptionFault() { }

        public NotSupportedExceptionFault(string message, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = message;
        }

        public NotSupportedExceptionFault(NotSupportedException ex, string translationId)
        {
            this.TranslationId = translationId;
            this.Message = ex.Message;
        }
    }
    #endregion

}
