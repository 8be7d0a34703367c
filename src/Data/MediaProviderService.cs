/*
 * Public entry point that owns the media and metadata channel registries and the ServerService
 * that serves them. Either Init overload creates the server and passes four of this class's
 * methods as callbacks. Accept threads then call those callbacks to find the channel for a
 * request, fire session opening and closing events, and fetch media data. The HardwareDefinition
 * overload first fills default metadata parameters and builds server parameters from the hardware
 * description. Close removes every channel and drops the server, after which Init may be called
 * again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VideoOS.Platform.Data.MediaProviderInternal;

namespace VideoOS.Platform.Data
{
    public class MediaProviderService
    {
        public MediaProviderService()
        {

        }

        private ServerService _serverService;
        private HardwareDefinition _hardwareDefinition;

        public virtual void Init (int port, string password, IDictionary<string, string> parameters)
        {
            // Only one server per instance; Close resets this field, so the order must be Init,
            // Close, then Init again.
            if (_serverService != null)
                throw new InvalidOperationException("Instance is already initialized");

            _serverService = new ServerService(port, password, parameters);
            _serverService.Init(ValidateMediaRequestReceived, SessionDisconnected, GetMediaData, ValidateMetadataRequestReceived);

            // Media channels created before Init are initialized here; those created later are
            // initialized in CreateMediaProvider. Metadata channels have no Init step.
            lock (_mediaProviders)
            {
                foreach (var mediaProvider in _mediaProviders.Values)
                {
                    mediaProvider.Init();
                }
            }
        }

        public virtual void Init(int port, string password, HardwareDefinition hardwareDefinition)
        {
            _hardwareDefinition = hardwareDefinition;
            foreach (var metadataProviderChannel in _metadataProviders.Values)
            {
                MetadataDeviceDefintion metadataDeviceDefintion = null;
                // Channel numbers are 1-based indexes into MetadataDevices. Channel 2 with three
                // devices uses index 1, while channel 0 or a number above the device count leaves
                // the definition null.
                if (metadataProviderChannel.Channel > 0 && _hardwareDefinition.MetadataDevices.Count >= metadataProviderChannel.Channel)
                {
                    // Generate settings from hardwareDescription
                    metadataDeviceDefintion = _hardwareDefinition.MetadataDevices[metadataProviderChannel.Channel - 1];
                    foreach (var metadataTypeDefintion in metadataDeviceDefintion.MetadataTypes)
                    {
                        // need setting for each relevant capability
                        foreach (var capability in metadataTypeDefintion.Capabilities)
                        {
                            // Only missing names get a default, so values already in the
                            // dictionary are kept.
                            if (!metadataProviderChannel.ParameterDictionary.ContainsKey(capability.Name))
                            {
                                // if not in ParameterDictionary (already read from persistance) add a default value
                                string defaultCapabilityValue = "";
                                // DataCapability defaults are printed in invariant culture and
                                // EnumCapability uses its DefaultValue. Any other capability type
                                // gets an empty string.
                                if (capability is DataCapability)
                                    defaultCapabilityValue = (((DataCapability)capability).Default).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                if (capability is EnumCapability)
                                    defaultCapabilityValue = ((EnumCapability)capability).DefaultValue;
                                metadataProviderChannel.ParameterDictionary[capability.Name] = defaultCapabilityValue;
                            }
                        }
                    }
                }
                metadataProviderChannel.MetadataDeviceDefintion = metadataDeviceDefintion;
            }
            // Parameters are generated after defaults are filled so they include those values.
            var parameters = hardwareDefinition.GenerateParameters(this);

            Init(port, password, parameters);
        }

        public virtual void Close()
        {
            if (_serverService != null)
            {
                // Close all media providers
                while (_mediaProviders.Count > 0)
                    RemoveMediaProvider(_mediaProviders.Values.First());

                while (_metadataProviders.Count > 0)
                    RemoveMetadataProvider(_metadataProviders.Values.First());

                _serverService.Close();
                _serverService = null;
            }
        }

        private readonly Dictionary<int, MediaProviderChannel> _mediaProviders = new Dictionary<int, MediaProviderChannel>();
        private readonly Dictionary<int, MetadataProviderChannel> _metadataProviders = new Dictionary<int, MetadataProviderChannel>();
        private string _macAddress = string.Empty;

        public virtual string MacAddress
        {
            get
            {
                // The address is found on first read from the first IP-enabled adapter. If no
                // adapter was found, the field stays empty and the lookup repeats on the next
                // read.
                if (_macAddress == "")
                {
                    var choices = Utility.GetMACChoices();
                    if (choices.Length > 0)
                        _macAddress = choices[0];
                }
                return _macAddress;
            }
            set { _macAddress = value; }
        }

        public MediaProviderChannel CreateMediaProvider(int channel)
        {
            lock (_mediaProviders)
            {
                // One channel object per channel number; a duplicate throws MIPException instead
                // of replacing the existing one.
                if (_mediaProviders.ContainsKey(channel))
                    throw new MIPException(string.Format("A MediaProvider is already created for channel {0}", channel));

                MediaProviderChannel mediaProvider = new MediaProviderChannel(channel);
                _mediaProviders[channel] = mediaProvider;
                // Initialization waits for the server when it does not exist yet.
                if (_serverService != null)
                    mediaProvider.Init();
                return mediaProvider;
            }
        }

        public MetadataProviderChannel CreateMetadataProvider(int channel, int queueLength = 1)
        {
            lock (_metadataProviders)
            {
                if (_metadataProviders.ContainsKey(channel))
                    throw new MIPException(string.Format("A MetadataProvider is already created for channel {0}", channel));

                // queueLength defaults to 1 and is passed unchanged to the new channel.
                MetadataProviderChannel metadataProvider = new MetadataProviderChannel(channel, queueLength);
                _metadataProviders[channel] = metadataProvider;
                return metadataProvider;
            }
        }

        public void RemoveMediaProvider(MediaProviderChannel mediaProvider)
        {
            lock (_mediaProviders)
            {
                // Removal goes by the instance, so a different object sharing the same channel
                // number is left registered.
                if (_mediaProviders.ContainsValue(mediaProvider))
                {
                    mediaProvider.Close();
                    _mediaProviders.Remove(mediaProvider.Channel);
                }
            }
        }

        public void RemoveMetadataProvider(MetadataProviderChannel metadataProvider)
        {
            lock (_metadataProviders)
            {
                if (_metadataProviders.ContainsValue(metadataProvider))
                {
                    _metadataProviders.Remove(metadataProvider.Channel);
                }
            }
        }

        public ReadOnlyCollection<MediaProviderChannel> MediaProviders
        {
            get
            {
                // Returns a copy, so later additions and removals do not appear in it.
                return new ReadOnlyCollection<MediaProviderChannel>(_mediaProviders.Values.ToList());
            }
        }

        internal MetadataProviderChannel GetMetadataProviderChannel(int channel)
        {
            lock (_metadataProviders)
            {
                if (_metadataProviders.ContainsKey(channel))
                    return _metadataProviders[channel];
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown channel, or when the opening event throws (logged). Only
        /// "stream" fires that event, so "ptz" and "param" get the channel directly.
        /// </summary>
        internal MediaProviderChannel ValidateMediaRequestReceived(RequestHeader requestHeader)
        {
            MediaProviderChannel mediaProvider;
            lock (_mediaProviders)
            {
                if (!_mediaProviders.TryGetValue(requestHeader.Channel, out mediaProvider))
                    return null;
            }

            if (requestHeader.Command == "stream")
            {
                try
                {
                    mediaProvider.FireSessionOpeningEvent(requestHeader);
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(false, "MediaProviderService:SessionOpening", ex.Message);
                    return null;
                }
            }
            return mediaProvider;
        }

        internal MetadataProviderChannel ValidateMetadataRequestReceived(RequestHeader requestHeader)
        {
            MetadataProviderChannel metadataProvider;
            lock (_metadataProviders)
            {
                if (!_metadataProviders.TryGetValue(requestHeader.Channel, out metadataProvider))
                    return null;
            }

            if (requestHeader.Command == "stream")
            {
                try
                {
                    metadataProvider.FireSessionOpeningEvent(requestHeader);
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(false, "MetadataProviderService:SessionOpening", ex.Message);
                    return null;
                }
            }

            // A parameter set updates settings and fires the change event. When built from a
            // hardware definition, it also regenerates the server's parameters so later requests
            // see the new values.
            if (requestHeader.Command == "param")
            {
                metadataProvider.UpdateRelevantSettings(requestHeader);
                metadataProvider.FireParametersChanged(requestHeader);
                // re-generate parameters
                if (_hardwareDefinition != null)
                    _serverService.Parameters = _hardwareDefinition.GenerateParameters(this);
            }
            return metadataProvider;
        }

        internal delegate void SessionDisconnectedDelegate(RequestHeader requestHeader);

        /// <summary>
        /// Routes by the session's content type to the matching registry. Without a session nothing
        /// happens, and errors from the closed event are logged and swallowed.
        /// </summary>
        internal void SessionDisconnected(RequestHeader requestHeader)
        {
            if (requestHeader.MediaProviderSession != null)
            {
                try
                {
                    MetadataProviderChannel metadataProvider;
                    if (requestHeader.MediaProviderSession.MediaContent == MediaContent.MetaData)
                    {
                        lock (_metadataProviders)
                        {
                            if (_metadataProviders.TryGetValue(requestHeader.MediaProviderSession.Channel, out metadataProvider))
                                metadataProvider.FireSessionClosedEvent(requestHeader);
                        }
                    }
                    else
                    {
                        MediaProviderChannel mediaProvider;
                        lock (_mediaProviders)
                        {
                            if (_mediaProviders.TryGetValue(requestHeader.MediaProviderSession.Channel, out mediaProvider))
                                mediaProvider.FireSessionClosedEvent(requestHeader);
                        }
                    }
                }
                catch (Exception ex)
                {
                    EnvironmentManager.Instance.Log(false, "MediaProviderService:SessionDisconnected", ex.Message);
                }
            }
        }

        /// <summary>
        /// Errors from the data event are logged and turned into null, which the stream loop treats
        /// as no data for that pass.
        /// </summary>
        internal MediaData GetMediaData(MediaProviderChannel mediaProvider, RequestHeader requestHeader)
        {
            try
            {
                var mediaData = mediaProvider.ExecGetMediaDataEvent(requestHeader);
                return mediaData;
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.Log(false, "MediaProviderService:GetMediaData", ex.Message);
                return null;
            }
        }
    }

    public class MediaProviderSession
    {
        public int Channel { get; set; }

        public object ApplicationCustomData { get; set; }

        /// <summary>
        /// ServerService divides 1000 by this to get each stream pass's sleep in milliseconds, so
        /// it must be positive.
        /// </summary>
        public int FPS { get; set; }

        /// <summary>
        /// MetaData routes a stream to the metadata loop and its registry; any other value uses the
        /// media path.
        /// </summary>
        public MediaContent MediaContent { get; set; }

        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
        public int Quality { get; set; }
        public int GopLength { get; set; }
    }
}
