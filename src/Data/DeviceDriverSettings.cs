using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Capabilities of a camera device, used to fill in the name/value
	/// parameters sent to the server.
	/// </summary>
	public class CameraDeviceDefinition
	{
		/// <summary>
		/// Sets, so adding a codec or resolution twice yields a single list entry.
		/// </summary>
		private readonly ISet<MediaContent> _codecSet = new HashSet<MediaContent>();
		private readonly ISet<string> _resolutionSet = new HashSet<string>();
		private MediaContent _codec;

		/// <summary>
		/// Both the set of accepted video codecs and the names written to the server.
		/// </summary>
		private static readonly IDictionary<MediaContent, string> AcceptedCodecs
			= new Dictionary<MediaContent, string> { { MediaContent.Jpeg, "Jpeg" }, { MediaContent.Mpeg, "Mpeg" }, { MediaContent.H264, "H264" }, { MediaContent.H265, "H265" } };

		/// <summary>
		/// The single (default) media codec of the source camera device.
		/// </summary>
		/// <remarks>
		/// The setter throws an ArgumentOutOfRangeException if the argument
		/// is not a video codec, i.e. if it is not Jpeg, Mpeg, H264 or H265.
		/// </remarks>
		public MediaContent Codec
		{
			get => _codec;
			set
			{
				// Only the single default codec is checked here.
				if (!AcceptedCodecs.ContainsKey(value))
				{
					throw new ArgumentOutOfRangeException("value");
				}

				_codec = value;
			}
		}
		/// <summary>
		/// The set of supported codecs.
		/// </summary>
		public ISet<MediaContent> CodecSet => _codecSet;

		/// <summary>
		/// The single (default) image resolution of the source camera device.
		/// </summary>
		public string Resolution { get; set; }

		/// <summary>
		/// The set of supported resolutions.
		/// </summary>
		public ISet<string> ResolutionSet => _resolutionSet;

		/// <summary>
		/// The single (default) frame rate of the source camera device.
		/// </summary>
		public double Fps { get; set; }

		/// <summary>
		/// The range of frame rates supported by the source camera device. The values define the lower and upper bound
		/// of the range respectively.
		/// </summary>
		public Tuple<double, double> FpsRange { get; set; }

		/// <summary>
		/// The default size of a group of pictures of the source camera device. If 0, indicates that the source camera
		/// device does not use GOP compression for transferring video.
		/// </summary>
		public int Gop { get; set; }

		/// <summary>
		/// The range of supported GOP sizes by the source camera device. The values define the lower and upper bound
		/// of the range respectively.
		/// </summary>
		public Tuple<int, int> GopRange { get; set; }

		/// <summary>
		/// The default video quality of the source camera device.
		/// </summary>
		public int Quality { get; set; }

		/// <summary>
		/// The range of video qualities supported by the source camera device. The values define the lower and upper bound
		/// of the range respectively.
		/// </summary>
		public Tuple<int, int> QualityRange { get; set; }

		/// <summary>
		/// Internal method to fill in the parameter set for referencing and creation of a device by the server.
		/// </summary>
		/// <param name="parameters">A parameter dictionary</param>
		/// <exception cref="InvalidOperationException"></exception>
		internal void GenerateDeviceParameters(IDictionary<string, string> parameters)
		{
			// CodecSet can be filled directly, bypassing the setter check, so its contents are
			// validated before anything is written.
			if (CodecSet.Any(codec => !AcceptedCodecs.ContainsKey(codec)))
			{
				throw new InvalidOperationException(
					"Codec list contains at least one non-video codec");
			}

			// None means no default codec, and the key is then omitted.
			if (Codec != MediaContent.None)
			{
				parameters.Add("Codec", AcceptedCodecs[Codec]);
			}
			if (CodecSet.Any())
			{
				// Comma-joined, for example "Jpeg,H264"; the order follows HashSet enumeration,
				// which is unspecified.
				parameters.Add("CodecList",
					CodecSet.Select(codec => AcceptedCodecs[codec]).Aggregate((s1, s2) => s1 + "," + s2));
			}
			if (Resolution != null)
			{
				parameters.Add("Resolution", Resolution);
			}
			if (ResolutionSet.Any())
			{
				parameters.Add("ResolutionList", ResolutionSet.Aggregate((s1, s2) => s1 + "," + s2));
			}
			// Zero counts as unset for Fps, Gop and Quality, so a genuine zero cannot be sent.
			if (Fps != 0)
			{
				parameters.Add("Fps", Fps.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			if (FpsRange != null)
			{
				// Invariant culture keeps the decimal point, for example "7.5-30", whatever the
				// local culture is.
				parameters.Add("FpsRange", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}-{1}", FpsRange.Item1, FpsRange.Item2));
			}
			if (Gop != 0)
			{
				parameters.Add("Gop", Gop.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			if (GopRange != null)
			{
				parameters.Add("GopRange", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}-{1}", GopRange.Item1, GopRange.Item2));
			}
			if (Quality != 0)
			{
				parameters.Add("Quality", Quality.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			if (QualityRange != null)
			{
				parameters.Add("QualityRange", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}-{1}", QualityRange.Item1, QualityRange.Item2));
			}
		}
	}

    /// <summary>
    /// Base for metadata capabilities; a subclass supplies its type string and its own extra
    /// parameters.
    /// </summary>
    public abstract class MetadataDeviceCapability
    {
        /// <summary>
        /// The common display name for this capability, possibly null (meaning that it is up to the Device Driver what 
        /// to display).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The type name for this capability. This will be presented for device configuration in XProtect Smart Client.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// The type ID for this capability.
        /// </summary>
        public Guid TypeId { get; set; }

        /// <summary>
        /// The type display name for this capability. Describes the provider type.
        /// </summary>
        public string TypeDisplayName { get; set; }

        /// <summary>
        /// The type display ID for this capability.
        /// </summary>
        public Guid TypeDisplayId { get; set; }

        /// <summary>
        /// Generates the internal dictionary names and values for this device.
        /// </summary>
        /// <param name="capabilityPrefix">Device capability prefix to be set as a device driver parameter</param>
        /// <param name="parameters">Parameter dictionary to receive the additional items</param>
        internal void GenerateDeviceCapabilityParameters(string capabilityPrefix, IDictionary<string, string> parameters)
            => GenerateDeviceCapabilityParametersWithCurrent(capabilityPrefix, parameters, null);
        
        internal void GenerateDeviceCapabilityParametersWithCurrent(string capabilityPrefix,
            IDictionary<string, string> parameters, IDictionary<string, string> currentValues)
        {
            // Dictionary Add throws if any of these keys already exist, so each prefix can be used
            // only once per dictionary.
            parameters.Add($"{capabilityPrefix}.Type", CapabilityType);
            parameters.Add($"{capabilityPrefix}.Cap.Name", Name);
            parameters.Add($"{capabilityPrefix}.Type.Name", TypeName);
            parameters.Add($"{capabilityPrefix}.Type.GUID", TypeId.ToString());
            parameters.Add($"{capabilityPrefix}.Type.Disp.Name", TypeDisplayName);
            parameters.Add($"{capabilityPrefix}.Type.Disp.GUID", TypeDisplayId.ToString());
            // Subclass keys are added after the common ones under the same prefix.
            WriteSubclassParameters(capabilityPrefix, parameters);
            if (currentValues != null)
            {
                string value;
                // Current values are keyed by the capability Name, not by the prefix.
                if (currentValues.TryGetValue(Name, out value))
                {
                    // Added only when a current value exists for this capability.
                    parameters.Add($"{capabilityPrefix}.Value", value);
                }
            }
        }

        /// <summary>
        /// Generate the parameter set for the type of capability.
        /// </summary>
        /// <param name="capabilityPrefix">Device capability prefix to be set as a device driver parameter</param>
        /// <param name="parameters">Parameter dictionary to receive the additional items</param>
        internal abstract void WriteSubclassParameters(string capabilityPrefix, IDictionary<string, string> parameters);

        /// <summary>
        /// The capability type string. This will be presented with the type name for device configuration in XProtect Smart Client. E.g. 'Digital Output'.
        /// </summary>
        internal abstract string CapabilityType { get; }
    }
}
