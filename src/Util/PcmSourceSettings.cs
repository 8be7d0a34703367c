using System;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Represents PCM source settings.
    /// </summary>
    public class PcmSourceSettings : IPcmSourceSettings
    {
        /// <summary>
        /// Used as the sampling rate until one is set, and the value InitFromAnother copies over if
        /// the other differs.
        /// </summary>
        const uint DefaultSamplingRate = 8000;

        private readonly Action<PcmSourceSettings> _onChange;

        /// <summary>
        /// Gets or sets channels count type.
        /// </summary>
        public ChannelsType Channels
        {
            get { return _channels; }
            set
            {
                _channels = value;
                // The change callback runs on every assignment, even when the value is the same.
                OnChangeInternal();
            }
        }

        /// <summary>
        /// Gets or sets bits per sample.
        /// </summary>
        public BitsPerSampleType BitsPerSample
        {
            get { return _bitsPerSample; }
            set
            {
                _bitsPerSample = value;
                OnChangeInternal();
            }
        }

        /// <summary>
        /// Gets or sets the sampling rate.
        /// </summary>
        public uint SamplingRate
        {
            get { return _samplingRate; }
            set
            {
                _samplingRate = value;
                OnChangeInternal();
            }
        }

        private ChannelsType _channels = ChannelsType.Mono;
        private BitsPerSampleType _bitsPerSample = BitsPerSampleType.TwoBytesInt;
        private uint _samplingRate = DefaultSamplingRate;

        /// <summary>
        /// The channels count.
        /// </summary>
        public enum ChannelsType
        {
            /// <summary>
            /// Mono.
            /// </summary>
            Mono = 1,
            /// <summary>
            /// Stereo (two channels).
            /// </summary>
            Stereo = 2,
        }

        /// <summary>
        /// Represents the count of bits per sample (sample size).
        /// </summary>
        public enum BitsPerSampleType
        {
            /// <summary>
            /// 8 bits.
            /// </summary>
            OneByteInt = 8,
            /// <summary>
            /// 16 bits.
            /// </summary>
            TwoBytesInt = 16,
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PcmSourceSettings"/> class.
        /// </summary>
        /// <param name="onChange">The on change action.</param>
        public PcmSourceSettings(Action<PcmSourceSettings> onChange)
        {
            _onChange = onChange;
        }

        /// <summary>
        /// Inits this instance from another.
        /// </summary>
        /// <param name="other">The other.</param>
        public void InitFromAnother(PcmSourceSettings other)
        {
            if (other == null)
                return;
            // Only differing values are assigned, so the callback fires once per changed field and
            // not at all when both are equal.
            if (BitsPerSample != other.BitsPerSample)
                BitsPerSample = other.BitsPerSample;
            if (Channels != other.Channels)
                Channels = other.Channels;
            if (SamplingRate != other.SamplingRate)
                SamplingRate = other.SamplingRate;
        }

        private void OnChangeInternal()
        {
            if (_onChange != null)
                _onChange(this);
        }
    }
}
