using VideoOS.Platform.Util;
using System.Text.RegularExpressions;
using System;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// Match any message
    /// </summary>
    public class AnyFilter : MessageFilter
    {
        /// <summary>
        /// Match any message
        /// </summary>
        /// <param name="message">message to match against</param>
        /// <param name="destination">destination ID to match against, can be null</param>
        /// <param name="sender">sender ID to match against, can be null</param>
        /// <returns>match </returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            return true;
        }
    }

    /// <summary>
    /// Filter message based on the kind of the included FQID
    /// </summary>
    public class KindFilter : MessageFilter
    {
        private Guid _kind;
        /// <summary>
        /// Initialize filter
        /// </summary>
        /// <param name="kind">The kind to match against</param>
        public KindFilter(Guid kind)
        {
            _kind = kind;
        }

        /// <summary>
        /// Perform the match operation
        /// </summary>
        /// <param name="message">message to match against</param>
        /// <param name="destination">destination ID to match against, can be null</param>
        /// <param name="sender">sender ID to match against, can be null</param>
        /// <returns>match </returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            // Messages without a related FQID never match.
            if (message.RelatedFQID == null)
                return false;

            return (message.RelatedFQID.Kind == _kind);
        }
    }

    /// <summary>
    /// Filter message based on the message id
    /// </summary>
    public class MessageIdFilter : MessageFilter
    {
        private string _messageId;
        private bool __startWith = false;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messageId">String representing the exact message or * to perform a startswith search.</param>
        public MessageIdFilter(string messageId)
        {
            // Only a trailing "*" is a wildcard. "Foo.*" matches any id starting with "Foo.", and
            // "*" alone matches every id. A null id throws.
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
                _messageId = messageId;
        }

        /// <summary>
        /// Match to filter
        /// </summary>
        /// <param name="message">Message to match against</param>
        /// <param name="destination">destination ID to match against, can be null</param>
        /// <param name="sender">sender ID to match against, can be null</param>
        /// <returns>match </returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            if (__startWith)
                return message.MessageId.StartsWith(_messageId);
            return message.MessageId == _messageId;
        }
    }

    /// <summary>
    /// List of messages where one must match
    /// </summary>
    public class MessageIdListFilter : MessageFilter
    {
        private string[] _messageIdList;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messageIdList">String array of messageIds to match against</param>
        public MessageIdListFilter(string[] messageIdList)
        {
            _messageIdList = messageIdList;
        }

        /// <summary>
        /// Match to filter
        /// </summary>
        /// <param name="message">Message to match against</param>
        /// <param name="destination">destination ID to match against, can be null</param>
        /// <param name="sender">sender ID to match against, can be null</param>
        /// <returns>match</returns>
        public override bool Match(Message message, FQID destination, FQID sender)
        {
            // Matching is exact and case-sensitive with no wildcard support. An empty list never
            // matches, and a null list throws on the first match.
            foreach (string messageId in _messageIdList)
                if (messageId == message.MessageId)
                    return true;

            return false;
        }
    }
}
