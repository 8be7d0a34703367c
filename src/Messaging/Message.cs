using VideoOS.Platform.Util;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// Container for messages - the main interface to controls and revieved messages
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Create Message with MessageId
        /// </summary>
        /// <param name="messageId">Message ID to use for the message</param>
        public Message(string messageId)
        {
            // The message id is fixed after construction. RelatedFQID, Data and Reason stay null
            // unless set.
            _messageId = messageId;
        }

        /// <summary>
        /// Create Message with MessageId and references to some FQID
        /// </summary>
        /// <param name="messageId">Message ID to use for the message</param>
        /// <param name="relatedFQID">The FQID to relate the message to</param>
        public Message(string messageId, FQID relatedFQID)
        {
            _messageId = messageId;
            _relatedFQID = relatedFQID;
        }

        /// <summary>
        /// Create Message with MessageId and data
        /// </summary>
        /// <param name="messageId">Message ID to use for the message</param>
        /// <param name="data">Data associated with this message</param>
        public Message(string messageId, object data)
        {
            _messageId = messageId;
            _data = data;
        }

        /// <summary>
        /// Create Message with MessageId and references to some FQID and data
        /// </summary>
        /// <param name="messageId">Message ID to use for the message</param>
        /// <param name="relatedFQID">The FQID to relate the message to</param>
        /// <param name="data">Data associated with this message</param>
        public Message(string messageId, FQID relatedFQID, object data)
        {
            _messageId = messageId;
            _relatedFQID = relatedFQID;
            _data = data;
        }

        /// <summary>
        /// Create Message with MessageId and references to some FQID and data
        /// </summary>
        /// <param name="messageId">Message ID to use for the message</param>
        /// <param name="relatedFQID">The FQID to relate the message to</param>
        /// <param name="data">Data associated with this message</param>
        /// <param name="reason">Reason associated with this message</param>
        public Message(string messageId, FQID relatedFQID, object data, string reason)
        {
            _messageId = messageId;
            _relatedFQID = relatedFQID;
            _data = data;
            _reason = reason;
        }


        private string _messageId;
        private FQID _relatedFQID;
        private object _data;
        private string _reason;

        /// <summary>
        /// The message Id for the message
        /// </summary>
        public string MessageId
        {
            get
            {
                return _messageId;
            }
        }

        /// <summary>
        /// The FQID related to the message
        /// </summary>
        public FQID RelatedFQID
        {
            get
            {
                // KindFilter treats a null value as no match.
                return _relatedFQID;
            }
            set
            {
                _relatedFQID = value;
            }
        }

        /// <summary>
        /// The data associated with this message. Usually only client-to-client messages do have data attach.
        /// </summary>
        public object Data
        {
            // No type check is made. Receivers cast the data to whatever their message id implies.
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }

        }

        /// <summary>
        /// The reason associated with this message.
        /// </summary>
        public string Reason
        {
            get
            {
                return this._reason;
            }
            set
            {
                this._reason = value;
            }
        }

        /// <summary>
        /// EXTERNAL-TO-MIP MESSAGE HANDLING - set ExternalMessageSourceEndPoint with external addresses
        /// </summary>
        public FQID ExternalMessageSourceEndPoint { get; set; }
    }
}
