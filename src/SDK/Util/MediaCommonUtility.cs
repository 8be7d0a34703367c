using System;
using System.Globalization;
using System.Security.AccessControl;
using System.Text;

namespace VideoOS.Platform.SDK.Util
{
    /// <summary>
    /// Mechanisms to evaluate feature flags for internal use.
    /// </summary>
    public static class MediaCommonUtility
    {
        #region Definition of valued values from EnvironmentOption

        /// <summary>
        /// Default implementation if nothing is specifed in EnvironmentOptions.
        /// </summary>
        private const string DefaultImplementation = "autonvidia";

        #endregion

        /// <summary>
        /// Get the string value of the configured decoder implementation.
        /// </summary>
        /// <returns>Decoder implementation</returns>
        public static string GetDecoderImplementation()
        {
            // Starts from the default, so missing, auto or unrecognized values all return
            // autonvidia.
            string s = DefaultImplementation;

            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("HardwareDecodingMode"))
            {
                // Matching is case-insensitive, but the returned names use fixed casing, e.g.
                // ONLYINTEL returns onlyIntel.
                switch (EnvironmentManager.Instance.EnvironmentOptions["HardwareDecodingMode"].ToLower(CultureInfo.InvariantCulture))
				{
					case "auto":            // Automatically use supported hardware acceleration
						break;
					case "autonvidia":             // Automatically use supported hardware acceleration
						break;
					case "onlynvidia":
						s = "onlyNvidia";
						break;
                    case "onlyintel":
                        s = "onlyIntel";
                        break;
					// All three spellings select the software decoder.
					case "no":              // Only use software implementation IPP
					case "false":
					case "off":
                        s = "ipp";
						break;
					default:
                        EnvironmentManager.Instance.Log(false, "MediaService", "EnvironmentOption not recognized:" + EnvironmentManager.Instance.EnvironmentOptions["HardwareDecodingMode"]);
						break;
                }
            }
            return s;
        }

        /// <summary>
        /// Check if the current decoder implementation is set automatic.
        /// </summary>
        /// <param name="decoderImplementation">Current decoder implemetation</param>
        /// <returns>True if Automatic</returns>
        public static bool IsImplementationAutomatic(string decoderImplementation)
        {
            // Counts both auto and only values as automatic; ipp is the only value shown from
            // GetDecoderImplementation that returns false. A null argument throws.
            var val = decoderImplementation.StartsWith("auto");

            return val || decoderImplementation.StartsWith("only");
        }

        /// <summary>
        /// Get the integer value of the configured decoder implementation.
        /// </summary>
        /// <param name="hardwareAccelerated">Determines if the decoder should use the most performant hardware accelerated implementation (true),
        /// or the lowest performant software implementation (false).</param>
        /// <returns>Decoder implementation</returns>
        public static int GetDecoderImplementationValue(bool hardwareAccelerated)
        {
            // 3 selects the hardware accelerated decoder and 0 the software one.
            int retVal = 0;

            if (hardwareAccelerated)
                retVal = 3;

            return retVal;
        }

        /// <summary>
        /// Get the default value for Software Decoder threads.
        /// </summary>
        /// <returns>Software decoder threads</returns>
        public static string GetDecoderThreadsDefault()
        {
            // Pairs are primary,secondary thread counts; 64-bit processes give the secondary
            // stream two threads instead of one.
            string threadsDefault = "2,1";
            if (System.Environment.Is64BitProcess)
                threadsDefault = "2,2";
            return threadsDefault;
        }

        /// <summary>
        /// Converts software decoder threads setting string to threads value when decoding primary stream or when decoding secondary stream.
        /// All values are in a range 0-30, with 0 meaning a decoder uses a number of threads based on the number of processors on the machine.
        /// </summary>
        /// <param name="activeStreams">Number of active streams, used to determine if the primary stream is decoding (value > 0) or not (value 0)</param>
        /// <returns>Software decoder threads value</returns>
        public static string GetDecoderThreads(int activeStreams)
        {
            string threads = "2";

            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("SoftwareDecodingThreads"))
            {
                // Only a setting with exactly two comma-separated parts is used; anything else
                // keeps the default 2. Parts are returned unparsed and untrimmed, so "4, 2" yields
                // " 2" for active streams.
                string[] threadsString = EnvironmentManager.Instance.EnvironmentOptions["SoftwareDecodingThreads"].Split(',');
                if (threadsString.Length == 2)
                    if (activeStreams > 0)
                        threads = threadsString[1];
                    else
                        threads = threadsString[0];
            }
            return threads;
        }

        /// <summary>
        /// Check if the player implementation is configured to use the ActiveX control.
        /// </summary>
        public static bool UseActiveX()
        {
            // Only YES, in any casing, enables ActiveX; true or on do not.
            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("UseActiveX"))
                return string.Compare(EnvironmentManager.Instance.EnvironmentOptions["UseActiveX"], "YES", StringComparison.OrdinalIgnoreCase) == 0;
            return false;
        }

        /// <summary>
        /// Determines player diagnostic level from environment or 0, if not set or not an integer.
        /// </summary>
        public static int GetPlayerDiagnosticLevel()
        {
            int level = 0;

            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("PlayerDiagnosticLevel"))
                int.TryParse(EnvironmentManager.Instance.EnvironmentOptions["PlayerDiagnosticLevel"], out level);

            return level;
        }

        /// <summary>
        /// Check if the option is set to 'yes' or 'true'
        /// </summary>
        /// <param name="optionName">Name of the option to check</param>
        /// <returns>True if environment of 'yes' 'true' or 'on'</returns>
        public static bool IsOptionEnabled(string optionName)
        {
            if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey(optionName))
            {
                // Values are compared case-insensitively; anything other than yes, true or on,
                // including an empty value, counts as disabled.
                switch (EnvironmentManager.Instance.EnvironmentOptions[optionName].ToLowerInvariant())
                {
                    case "yes":
                    case "true":
                    case "on":
                        return true;
                }
            }
            return false;
        }

        public static bool IsToolkitForkEnabled()
        {
            return IsOptionEnabled("ToolkitFork");
        }
    }
}
