using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace VideoOS.Platform.Util.ToolkitXmlProviders
{
    /// <summary>
    /// The base class for toolkit XML provider.
    /// </summary>
    public abstract class BaseToolkitXmlProvider : IToolkitXmlProvider, IToolkitXmlProviderParams
    {
        /// <summary>
        /// Gets the toolkit provider.
        /// </summary>
        /// <value>The toolkit provider.</value>
        public abstract ToolkitProviders ToolkitProvider { get; }

        /// <summary>
        /// Gets the type of the toolkit.
        /// </summary>
        /// <value>The type of the toolkit.</value>
        public abstract ToolkitTypes ToolkitType { get; }

        private IToolkitXmlProvider _next;

        /// <summary>
        /// Gets the configuration XML.
        /// </summary>
        /// <value>The configuration XML.</value>
        public string ConfigurationXml
        {
            get { return GetConfigurationXml(); }
        }

        private string GetConfigurationXml()
        {
            var sb = new StringBuilder(512); // should be enough in most cases; StringBuilder should adjust length in other cases anyway
            var textWriter = new StringWriter(sb, CultureInfo.InvariantCulture);
            try
            {
                using (XmlWriter writer = new XmlTextWriter(textWriter))
                {
                    // Once the XmlWriter owns the StringWriter, the local is cleared so finally
                    // does not close it twice; it stays set only if the XmlWriter constructor
                    // throws.
                    textWriter = null; // see finally for details
                    GetConfigurationXmlInternal(writer, new RootToolkitXmlProviderParams());
                    writer.Flush();
                    // The flush comes first so that all buffered output is in sb before it is
                    // read.
                    return sb.ToString();
                }
            }
            finally
            {
                // see http://msdn.microsoft.com/en-us/library/system.xml.xmlwriter.create%28v=vs.110%29.aspx
                // StringWriter should not be dispose by XmlWriter
                if (textWriter != null)
                    textWriter.Close();
            }
        }

        private void GetConfigurationXmlInternal(XmlWriter xw, IToolkitXmlProviderParams parentParams)
        {
            // A new toolkit element is opened only when this provider or type differs from its
            // parent's, so chained providers of the same kind share one config block.
            bool providerChanged = parentParams.ToolkitProvider != ToolkitProvider || parentParams.ToolkitType != ToolkitType;
            if (providerChanged)
            {
                xw.WriteStartElement("toolkit");
                    xw.WriteAttributeString("type", ToolkitParams.NameFromTypes(ToolkitType));
                    xw.WriteElementString("provider", ToolkitParams.NameFromProviders(ToolkitProvider));
                    xw.WriteStartElement("config");
            }
            
            WriteTransformationStart(xw);
            // Only chained providers that derive from this base class are written; other
            // IToolkitXmlProvider children add nothing to the XML.
            var thisXw = _next as BaseToolkitXmlProvider;
            if (thisXw != null)
                thisXw.GetConfigurationXmlInternal(xw, this);
            // The child's XML is nested inside this provider's transformation element.
            WriteTransformationEnd(xw);

            if (providerChanged)
            {
                    // Closes config and then toolkit, in the opposite order from how they were
                    // opened.
                    xw.WriteEndElement();
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Chains the specified child.
        /// </summary>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        public IToolkitXmlProvider Chain(IToolkitXmlProvider child)
        {
            // A new child is always added at the end of the chain, and the head is returned so
            // calls can be chained.
            if (_next == null)
                _next = child;
            else
                _next.Chain(child);
            return this;
        }

        /// <summary>
        /// Writes the transformation start.
        /// </summary>
        /// <param name="xw">The xw.</param>
        protected abstract void WriteTransformationStart(XmlWriter xw);

        /// <summary>
        /// Writes the transformation end.
        /// </summary>
        /// <param name="xw">The xw.</param>
        protected abstract void WriteTransformationEnd(XmlWriter xw);

        /// <summary>
        /// Updates the configuration.
        /// </summary>
        public abstract void UpdateConfiguration(Action<string, string> configurationUpdater);
    }

    /// <summary>
    /// The base class for media processing toolkit XML provider.
    /// </summary>
    public abstract class MediaProcessingToolkitXmlProvider : BaseToolkitXmlProvider
    {
        /// <summary>
        /// Gets the toolkit provider.
        /// </summary>
        /// <value>The toolkit provider.</value>
        public override ToolkitProviders ToolkitProvider
        {
            get { return ToolkitProviders.MediaProcessing; }
        }

        /// <summary>
        /// Gets the type of the toolkit.
        /// </summary>
        /// <value>The type of the toolkit.</value>
        public override ToolkitTypes ToolkitType
        {
            get { return ToolkitTypes.Source; }
        }
    }

    /// <summary>
    /// Represents the audio decoder configuration.
    /// </summary>
    public class AudioDecoderXmlProvider : MediaProcessingToolkitXmlProvider
    {
        private const string ChannelsName = "channels";
        private const string ChannelsKey = "channels_key";
        private const string ChannelsUpdateKey = "channels_update_key";
        private const string SamplingRateName = "sampling_rate";
        private const string SamplingRateKey = "sampling_rate_key";
        private const string SamplingRateUpdateKey = "sampling_rate_update_key";
        private const string BitsPerSampleName = "bits_per_sample";
        private const string BitsPerSampleKey = "bits_per_sample_key";
        private const string BitsPerSampleUpdateKey = "bits_per_sample_update_key";

        /// <summary>
        /// Gets the sample rate.
        /// </summary>
        /// <value>The sample rate.</value>
        public uint SamplingRate { get; set; }

        /// <summary>
        /// Gets the bits per sample.
        /// </summary>
        /// <value>The bits per sample.</value>
        public uint BitsPerSample { get; set; }

        /// <summary>
        /// Gets the channels.
        /// </summary>
        /// <value>The channels.</value>
        public uint Channels { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AudioDecoderXmlProvider"/> class.
        /// </summary>
        public AudioDecoderXmlProvider()
        {
            Channels = 0;
            SamplingRate = 0;
            BitsPerSample = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AudioDecoderXmlProvider"/> class.
        /// </summary>
        /// <param name="connectParams">The connect parameters.</param>
        public AudioDecoderXmlProvider(InternalMediaService.PcmAudioConnectParams connectParams)
        {
            Channels = connectParams.Channels;
            SamplingRate = connectParams.SampleRate;
            BitsPerSample = connectParams.BitsPerSample;
        }

        /// <summary>
        /// Writes the transformation start.
        /// </summary>
        /// <param name="xw">The xw.</param>
        protected override void WriteTransformationStart(XmlWriter xw)
        {
            xw.WriteStartElement("audio_decoder");
            xw.WriteAttributeString(ChannelsName, Channels.ToString(CultureInfo.InvariantCulture));
            // Each value goes with a key name that UpdateConfiguration later uses to change that
            // value.
            xw.WriteAttributeString(ChannelsUpdateKey, ChannelsKey);
            xw.WriteAttributeString(SamplingRateName, SamplingRate.ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString(SamplingRateUpdateKey, SamplingRateKey);
            xw.WriteAttributeString(BitsPerSampleName, BitsPerSample.ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString(BitsPerSampleUpdateKey, BitsPerSampleKey);
        }

        /// <summary>
        /// Writes the transformation end.
        /// </summary>
        /// <param name="xw">The xw.</param>
        protected override void WriteTransformationEnd(XmlWriter xw)
        {
            xw.WriteEndElement();
        }

        /// <summary>
        /// Updates the configuration.
        /// </summary>
        public override void UpdateConfiguration(Action<string, string> configurationUpdater)
        {
            // Zero means unset, and unset values are not pushed.
            if (Channels > 0)
                configurationUpdater(ChannelsKey,  Channels.ToString(CultureInfo.InvariantCulture));
            if (SamplingRate > 0)
                configurationUpdater(SamplingRateKey, SamplingRate.ToString(CultureInfo.InvariantCulture));
            // Only 8 and 16 are sent, matching the sample sizes PcmSourceSettings supports.
            if (BitsPerSample == 8 || BitsPerSample == 16)
                configurationUpdater(BitsPerSampleKey, BitsPerSample.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// The parameters for the root XML provider.
    /// </summary>
    internal class RootToolkitXmlProviderParams : IToolkitXmlProviderParams
    {
        /// <summary>
        /// Gets the toolkit provider.
        /// </summary>
        /// <value>The toolkit provider.</value>
        public ToolkitProviders ToolkitProvider
        {
            // Unknown never equals a real provider, so the first provider in a chain always opens
            // a toolkit element.
            get { return ToolkitProviders.Unknown; }
        }

        /// <summary>
        /// Gets the type of the toolkit.
        /// </summary>
        /// <value>The type of the toolkit.</value>
        public ToolkitTypes ToolkitType
        {
            get { return ToolkitTypes.Unknown; }
        }
    }

    /// <summary>
    /// The XML provider for "is source" module (internal processing element) 
    /// </summary>
    public class IsSourceXmlProvider : BaseToolkitXmlProvider
    {
        /// <summary>
        /// Gets the FQID.
        /// </summary>
        /// <value>The FQID.</value>
        public FQID Fqid { get; set; }

        /// <summary>
        /// Gets the stream identifier.
        /// </summary>
        /// <value>The stream identifier.</value>
        public Guid StreamId { get; set; }

        /// <summary>
        /// Gets the toolkit provider.
        /// </summary>
        /// <value>The toolkit provider.</value>
        public override ToolkitProviders ToolkitProvider
        {
            get
            {
                // The provider type depends on the FQID's server type, so the same object can open
                // a different toolkit element if Fqid changes.
                if (Fqid != null && Fqid.ServerId != null && Fqid.ServerId.ServerType == "ARCUS")
                    return ToolkitProviders.IsSourceArcus;
                return ToolkitProviders.IsSource;
            }
        }

        /// <summary>
        /// Gets the type of the toolkit.
        /// </summary>
        /// <value>The type of the toolkit.</value>
        public override ToolkitTypes ToolkitType
        {
            get { return ToolkitTypes.Source; }
        }

        /// <summary>
        /// Writes the transformation start.
        /// </summary>
        /// <param name="xw">The xw.</param>
        protected override void WriteTransformationStart(XmlWriter xw)
        {
            var loginSettings = Login.LoginSettingsCache.GetLoginSettings(Fqid);
            // Without cached login settings there is no token, so writing fails here instead of
            // producing an incomplete element.
            if (loginSettings == null)
                throw new CommunicationMIPException("LoginSettings not found");

            var uriBuilder = new UriBuilder(Uri.UriSchemeHttp, Fqid.ServerId.ServerHostname, Fqid.ServerId.Serverport);
            // The two server types use different element names and layouts, such as
            // "max_queue_size" versus "maximum_queue_size".
            if (Fqid.ServerId.ServerType == "ARCUS")
            {
                xw.WriteElementString("server_uri", uriBuilder.ToString());
                xw.WriteElementString("device_id", Fqid.ObjectId.ToString());
                xw.WriteStartElement("connection");
                xw.WriteStartElement("use_existing");
                xw.WriteElementString("id", loginSettings.Token);
                xw.WriteEndElement(); // use_existing
                xw.WriteEndElement(); // connection
                xw.WriteElementString("max_queue_size", "30");
            }
            else
            {
                xw.WriteElementString("media_type", ToMediaConverter.ToMedia(Fqid));
                xw.WriteElementString("server_uri", uriBuilder.ToString());
                xw.WriteStartElement("device_id");
                    if (StreamId != Guid.Empty)
                        xw.WriteAttributeString("stream_id", StreamId.ToString());
                    // The device id is written in upper case and invariant culture for this server
                    // type only.
                    xw.WriteString(Fqid.ObjectId.ToString().ToUpper(CultureInfo.InvariantCulture));
                xw.WriteEndElement();
                xw.WriteStartElement("authorization");
                    xw.WriteAttributeString("method", "token");
                    xw.WriteStartElement("token");
                        // The update key lets the token be changed later by key without rewriting
                        // the XML.
                        xw.WriteAttributeString("update_key", "token_key");
                        xw.WriteString(loginSettings.Token);
                    xw.WriteEndElement();
                xw.WriteEndElement();
                xw.WriteElementString("maximum_queue_size", "30");
            }
        }

        /// <summary>
        /// Writes the transformation end.
        /// </summary>
        /// <param name="xw">The xw.</param>
        protected override void WriteTransformationEnd(XmlWriter xw)
        {
            // nothing to do there
        }

        /// <summary>
        /// Updates the configuration. Not supported by this provider.
        /// </summary>
        public override void UpdateConfiguration(Action<string, string> configurationUpdater)
        {
            throw new NotSupportedException();
        }
    }
}
