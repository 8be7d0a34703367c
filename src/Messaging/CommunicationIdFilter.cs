/*
 * Serializable message-id filter with one optional wildcard: the constructor turns a leading '*'
 * into a suffix test and a trailing '*' into a prefix test, and Match applies that id test only
 * after the message's source endpoint and endpoint type pass.
 */
using System;
using System.Runtime.Serialization;

namespace VideoOS.Platform.Messaging
{
    [Serializable]
    [DataContract(
        Name = "CommunicationIdFilter",
        Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Messaging.Internal")]
    [KnownType(typeof(VideoOS.Platform.FQID))]
    public class CommunicationIdFilter
    {
        [DataMember]
        private string _messageId = null;
        [DataMember]
        private bool __startWith = false;
        [DataMember]
        private bool __endsWith = false;

        public override bool Equals(object obj)
        {
            CommunicationIdFilter cid = obj as CommunicationIdFilter;
            if (cid == null)
                return false;
            // GetHashCode uses only the id, which stays consistent with this equality because
            // equal filters share the same id.
            return _messageId == cid._messageId && __startWith == cid.__startWith && __endsWith == cid.__endsWith;
        }

        public override int GetHashCode()
        {
            return _messageId.GetHashCode();
        }

        public CommunicationIdFilter(string messageId)
        {
            // A leading '*' wins over a trailing one: "*abc*" becomes the suffix "abc*", and "*"
            // alone becomes an empty suffix that matches every id.
            if (messageId.Length > 0 && messageId[0] == '*')
            {
                _messageId = messageId.Substring(1);
                __endsWith = true;
            }
            else
            if (messageId.Length > 0 && messageId[messageId.Length - 1] == '*')
            {
                _messageId = messageId.Substring(0, messageId.Length - 1);
                __startWith = true;
            }
            else
                _messageId = messageId;
        }

        public bool Match(ExternalMessage message, FQID endPoint, EndPointType endPointType)
        {
            // A null endPoint accepts any source; otherwise the source Guids must match, and
            // EndPointType.Any accepts any source type.
            if (endPoint == null || (endPoint.EqualGuids(message.SourceEndPoint)))
                if (endPointType == EndPointType.Any || endPointType == message.SourceEndPointType)
                {
                    if (__startWith)
                        return message.MessageId.StartsWith(_messageId);
                    if (__endsWith)
                        return message.MessageId.EndsWith(_messageId);
                    return message.MessageId == _messageId;
                }
            return false;
        }

        /// <summary>
        /// Id-only counterpart of Match, with no endpoint or endpoint-type checks.
        /// </summary>
        public bool MatchId(string messageId)
        {
            if (__startWith)
                return messageId.StartsWith(_messageId);
            if (__endsWith)
                return messageId.EndsWith(_messageId);
            return messageId == _messageId;
        }

        public string MessageId
        {
            get { return _messageId; }
        }
    }
}
