using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace VideoOS.Platform.Metadata
{
    /// <summary>
    /// The raw content of one metadata package, as it came from the source.
    /// </summary>
    public class MetadataContent
    {
        /// <summary>
        /// Constructs the content from the raw bytes.
        /// </summary>
        public MetadataContent(byte[] content)
        {
            Content = content;
        }

        /// <summary>
        /// The raw bytes of the metadata package.
        /// </summary>
        public byte[] Content { get; private set; }
    }

    /// <summary>
    /// A metadata stream document, serialized as XML.
    /// </summary>
    [XmlRoot("MetadataStream", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MetadataStream
    {
    }

    /// <summary>
    /// Writes metadata documents as XML in the metadata encoding.
    /// </summary>
    public class MetadataSerializer
    {
        /// <summary>
        /// The encoding of metadata text.
        /// </summary>
        public static readonly Encoding MetadataEncoding = new UTF8Encoding(false);

        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(MetadataStream));

        /// <summary>
        /// Writes the metadata stream as XML to the given stream.
        /// </summary>
        public void WriteMetadataXml(Stream stream, MetadataStream metadata)
        {
            using (var writer = new StreamWriter(stream, MetadataEncoding, 1024, true))
                _serializer.Serialize(writer, metadata);
        }
    }
}
