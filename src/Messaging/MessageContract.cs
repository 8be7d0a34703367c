using System;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// Specifies the arguments for a cross-server connection state changed event.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The Id of the server from which the event originated.
        /// </summary>
        public ServerId ServerId { get; set; }

        /// <summary>
        /// The Uri of the server from which the event originated.
        /// </summary>
        public Uri Uri { get; set; }

        /// <summary>
        /// The service type to which the event belongs.
        /// </summary>
        public Guid ServiceType { get; set; }

        /// <summary>
        /// Constructs a new ConnectionStateChangedEventArgs.
        /// </summary>
        /// <param name="serverId">The Id of the server from which the event originated.</param>
        /// <param name="uri">The Uri of the server from which the event originated.</param>
        /// <param name="serviceType">The service type to which the event belongs.</param>
        public ConnectionStateChangedEventArgs(ServerId serverId, Uri uri, Guid serviceType)
        {
            ServerId = serverId;
            Uri = uri;
            ServiceType = serviceType;
        }
    }

    /// <summary>
    /// Use to filter management messages
    /// </summary>
    public abstract class MessageFilter
    {
        /// <summary>
        /// Check if message is OK for receiver
        /// </summary>
        /// <param name="message">the current message object</param>
        /// <param name="destination">the destination</param>
        /// <param name="sender">the sender</param>
        /// <returns>true if message is OK for receiver</returns>
        public virtual bool Match(Message message, FQID destination, FQID sender)
        {
            return true;
        }
    }
}


namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// Filter for messages with specific messageId and kind in RelatedFQID
    /// </summary>
    public class MessageIdAndRelatedKindFilter : MessageFilter
    {
        private string _messageId;
        private Guid _kind;
        private bool _startWith;

        /// <summary>
        /// Filter parameters
        /// </summary>
        /// <param name="messageId">messageId to use as filter, if string end with '*' startsWith compare is use</param>
        /// <param name="kind">kind of RelatedFQID to use as filter</param>
        public MessageIdAndRelatedKindFilter(string messageId, Guid kind)
        {
            // A trailing '*' turns the id into a prefix match; null or empty ids are kept as
            // given.
            if (!string.IsNullOrEmpty(messageId) && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                _startWith = true;
            }
            else
                _messageId = messageId;
            _kind = kind;
        }

        /// <summary>
        /// Check if messageId(start) and kind in RelatedFQID mathces
        /// </summary>
        /// <param name="message">the current message object</param>
        /// <param name="destination">the destination</param>
        /// <param name="sender">the sender</param>
        /// <returns>true if message is OK for receiver</returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            // The kind must match first; messages without a related FQID never match.
            if (message == null || message.RelatedFQID == null || message.RelatedFQID.Kind != _kind)
                return false;

            if (_startWith)
                return message.MessageId.StartsWith(_messageId, StringComparison.Ordinal);

            return message.MessageId == _messageId;
        }
    }
}
