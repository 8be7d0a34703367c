using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// ExternalMessage are classes that can be passed from one VideoOS server application to another
    /// without any specific interpretation of the message contents.  Both MessageSender and MessageReceiver
    /// have to deal with their respective classes.
    /// ExternalMessages can also be sent between MessageSenders and MessageReceivers on client, management, and mobile applications.
    /// </summary>
    [Serializable]
    [KnownType(typeof(Alarm))]
    [KnownType(typeof(EventSource))]
    [KnownType(typeof(EventHeader))]
    [KnownType(typeof(EventData))]
    [KnownType(typeof(ServerId))]
    [KnownType(typeof(FolderType))]
    [DataContract(Name = "ExternalMessage", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Messaging")]
    [KnownType(typeof(FQID))]
    public sealed class ExternalMessage : IExtensibleDataObject
    {
        [DataMember]
        string _messageId = null;
        [DataMember]
        FQID _relatedFQID = null;
        [DataMember]
        string _reason = null;

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private object _deserializedData = null;

        /// <summary>
        /// Create a new ExternalMessage with a MessageId and a class.  The MessageId is typically the fully qualified class name of 'data'.
        /// </summary>
        /// <param name="messageId">Unique message id</param>
        public ExternalMessage(string messageId)
        {
            _messageId = messageId;
        }

        /// <summary>
        /// Create a new ExternalMessage with a MessageId, a RelatedFQID and a class.  The MessageId is typically the fully qualified class name of 'data'.
        /// </summary>
        /// <param name="messageId">Unique message id</param>
        /// <param name="relatedFQID">FQID to the restored related object</param>
        public ExternalMessage(string messageId, FQID relatedFQID)
        {
            _messageId = messageId;
            _relatedFQID = relatedFQID;
        }



        /// <summary>
        /// Read/Write optional extension data object from this Data Contract.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        /// <summary>
        /// Returns the unique MessageId (read-only).
        /// </summary>
        public string MessageId
        {
            get { return _messageId; }
        }

        /// <summary>
        /// Returns the associated FQID relevant for this message
        /// </summary>
        public FQID RelatedFQID
        {
            get { return _relatedFQID; }
            set { _relatedFQID = value; }
        }

        /// <summary>
        /// The main data, normally the class that was passed to the constructor.
        /// </summary>
        public object Data
        {
            get
            {
                if (_deserializedData == null)
                {
                    if (DataClass != "" && DataClassContent != null)
                    {
                        try
                        {
                            StringReader stringReader = new StringReader(DataClassContent);
                            XmlReader reader = new XmlTextReader(stringReader) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                            Type dataContractType = Type.GetType(DataClass);

                            DataContractSerializer deserializer = new DataContractSerializer(dataContractType);
                            _deserializedData = deserializer.ReadObject(reader);
                            stringReader.Close();
                            reader.Close();
                        }
                        catch (Exception e) // failed to deserialize	
                        {
                            (VideoOS.Platform.EnvironmentManager.Instance).Log(true, "ExtenalMessage.Deserialize", "Unable to deserialize class:" + DataClass + ", Exception:" + e.Message);
                        }
                    }
                }
                return _deserializedData;
            }
            set
            {
                _deserializedData = value;

                if (value != null)
                {
                    StringBuilder sb = new StringBuilder();
                    StringWriter textWriter = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture);

                    try
                    {
                        DataClass = value.GetType().AssemblyQualifiedName;

                        using (XmlTextWriter xmlWriter = new XmlTextWriter(textWriter))
                        {
                            // as soon as we have created the XmlWriter disposing falls to the caller, so disable disposing in finally clause
                            textWriter = null;
                            DataContractSerializer serializer = new DataContractSerializer(value.GetType());
                            serializer.WriteObject(xmlWriter, value);
                            DataClassContent = sb.ToString();
                        }
                    }
                    catch (Exception ex) // failed to serialize
                    {
                        EnvironmentManager.Instance.Log(true, "ExternalMessage.Serialize", "Unable to serialize class:" + DataClass + ", Exception:" + ex.Message);
                    }
                    finally
                    {
                        if (textWriter != null)
                        {
                            textWriter.Dispose();
                        }
                    }
                }
                else
                {
                    // empty string, so that it can be serialized without problems
                    DataClass = "";
                    DataClassContent = "";
                }
            }
        }

        /// <summary>
        /// Reason describing why a client was disconnected from an endpoint.
        /// This is normally read only, but also possibly to be used by LPRS.
        /// </summary>
        public string Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        /// <summary>
        /// FQID of the endpoint (not its content) that issues the message.  Only set when the recipient is not spefically knowing the sender (such as: subscribers / registered clients to the endpoint).
        /// </summary>
        [DataMember]
        public FQID SourceEndPoint { get; set; }

        /// <summary>
        /// EndPointType of the source endpoint.  Specifies to subscribers whether this is coming from a MessageSender or a MessageReceiver
        /// </summary>
        [DataMember]
        public EndPointType SourceEndPointType { get; set; }

        /// <summary>
        /// This is the 'fake' sender id hidden within the message payload; not used for any endpoint access rights.  This is only maintained for users of the message queues.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public FQID Source { get; set; }

        /// <summary>
        /// Reserved/unused
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public FQID Destination { get; set; }

        /// <summary>
        /// Internal use.  Class name of the contents of DataClassContent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DataClass { get; set; }
        
        /// <summary>
        /// Internal use.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DataClassContent { get; set; }
    }
}
