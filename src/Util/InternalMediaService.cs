using System;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Service for accessing Server CS Media methods that are not available in biz(server).dll
    /// </summary>
    public class InternalMediaService
    {
        /// <summary>
        /// The default instance only throws or does nothing. Real behaviour comes from assigning a
        /// different instance through the setter.
        /// </summary>
        private static InternalMediaService _instance = new InternalMediaService();
        /// <summary>
        /// Singleton instance
        /// </summary>
        public static InternalMediaService Instance
        {
            get { return _instance; }
            // Overloads forward through Instance rather than this. After a replacement, calls on
            // an old reference still reach the new implementation.
            set { _instance = value; }
        }

        /// <summary>
        /// Initialize needed?
        /// </summary>
        public virtual bool Initialized
        {
            get { return false; }
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="streamId"></param>
        /// <param name="media"></param>
        /// <param name="requestSignatures"></param>
        /// <returns></returns>
        public virtual object LiveVideoRawConnect(FQID deviceFQID, Guid streamId, string media, bool requestSignatures)
        {
            // Always throws, so the return below is reached only in a subclass that overrides
            // HandleNotImplemented's callers.
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="bitmapFormat"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, BitmapFormat bitmapFormat)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="keepAspectRatio"></param>
        /// <param name="fillSpace"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, Boolean keepAspectRatio, Boolean fillSpace)
        {
            // keepAspectRatio and fillSpace are dropped here. The fallback reduces to the
            // three-argument overload, which throws.
            return Instance.LiveVideoConnect(deviceFQID, width, height);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="keepAspectRatio"></param>
        /// <param name="fillSpace"></param>
        /// <param name="keyFramesOnly"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, bool keepAspectRatio, bool fillSpace, bool keyFramesOnly)
        {
            // keyFramesOnly is dropped on the way down the overload chain.
            return Instance.LiveVideoConnect(deviceFQID, width, height, keepAspectRatio, fillSpace);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="keepAspectRatio"></param>
        /// <param name="fillSpace"></param>
        /// <param name="keyFramesOnly"></param>
        /// <param name="streamId"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, bool keepAspectRatio, bool fillSpace, bool keyFramesOnly, Guid streamId)
        {
            // keyFramesOnly and streamId are both dropped, so only the replaced instance can
            // honour them.
            return Instance.LiveVideoConnect(deviceFQID, width, height, keepAspectRatio, fillSpace);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="parameters">The parameters</param>
        /// <returns>Session Id</returns>
        public virtual object LiveVideoConnect(LiveVideoConnectParams parameters)
        {
            // Reads parameters without a null check, so a null argument raises
            // NullReferenceException. Fps, AllowUpscaling and HardwareDecodingMode are not
            // forwarded.
            return Instance.LiveVideoConnect(
                parameters.DeviceFqid,
                parameters.Width,
                parameters.Height,
                parameters.KeepAspectRatio,
                parameters.FillSpace,
                parameters.KeyFramesOnly,
                parameters.StreamId);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="keepAspectRatio"></param>
        /// <param name="fillSpace"></param>
        /// <param name="bitmapFormat"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, Boolean keepAspectRatio, Boolean fillSpace, BitmapFormat bitmapFormat)
        {
            // Forwards to the four-argument BitmapFormat overload, which throws in the fallback.
            return Instance.LiveVideoConnect(deviceFQID, width, height, bitmapFormat);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="keepAspectRatio"></param>
        /// <param name="fillSpace"></param>
        /// <param name="bitmapFormat"></param>
        /// <param name="keyFramesOnly"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, bool keepAspectRatio, bool fillSpace, BitmapFormat bitmapFormat, bool keyFramesOnly)
        {
            // keyFramesOnly is dropped. The chain ends at the BitmapFormat overload.
            return Instance.LiveVideoConnect(deviceFQID, width, height, keepAspectRatio, fillSpace, bitmapFormat);
        }


        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="deviceFQID"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="keepAspectRatio"></param>
        /// <param name="fillSpace"></param>
        /// <param name="bitmapFormat"></param>
        /// <param name="keyFramesOnly"></param>
        /// <param name="streamId"></param>
        /// <returns></returns>
        public virtual object LiveVideoConnect(FQID deviceFQID, int width, int height, bool keepAspectRatio,
            bool fillSpace, BitmapFormat bitmapFormat, bool keyFramesOnly, Guid streamId)
        {
            // keyFramesOnly and streamId are dropped, as in the overload above.
            return Instance.LiveVideoConnect(deviceFQID, width, height, keepAspectRatio, fillSpace, bitmapFormat);
        }


        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="connectParameters"></param>
        /// <returns></returns>
        public virtual object LiveAudioConnect(PcmAudioConnectParams connectParameters)
        {
            // The audio connect has no forwarding overload and throws directly.
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="waitTime"></param>
        /// <returns></returns>
        public virtual object LiveGet(object sessionId, TimeSpan waitTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="waitTime"></param>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public virtual object LiveGet(object sessionId, TimeSpan waitTime, bool rawData)
        {
            // rawData is ignored in the fallback.
            return LiveGet(sessionId, waitTime);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        public virtual void LiveDisconnect(object sessionId)
        {
            // Throws even for disconnect, so cleanup code calling this on the default instance
            // must expect an exception.
            HandleNotImplemented();
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="start"></param>
        public virtual void SetLiveModeStart(object sessionId, bool start)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="token"></param>
        public virtual void SetNewToken(object sessionId, string token)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="lifted"></param>
        public virtual void SetRemovableMasksLifted(object sessionId, bool lifted)
        {
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="fps"></param>
        public virtual void SetFps(object sessionId, double fps)
        {
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public virtual void SetWidthHeight(object sessionId, int width, int height)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="allowUpscaling"></param>
        public virtual void SetWidthHeight(object sessionId, int width, int height, bool allowUpscaling)
        {
            // allowUpscaling is ignored. The call ends in the throwing three-argument overload.
            SetWidthHeight(sessionId, width, height);
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public virtual void SetCropRectangle(object sessionId, double x, double y, double width, double height)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="quality"></param>
        public virtual void SetQuality(object sessionId, int quality)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="channels"></param>
        /// <param name="samplingRate"></param>
        /// <param name="bitsPerSample"></param>
        public virtual void SetPcmParameters(object sessionId, uint channels, uint samplingRate, uint bitsPerSample)
        {
            HandleNotImplemented();
        }


        /// <summary>
        /// This should never be called - it will be replaced in environments where it is available
        /// </summary>
        /// <param name="sessionId"></param>
        public virtual void MarkSessionForNoReuse(object sessionId)
        {
        }

        /// <summary>
        /// Always throws. The message tells standalone hosts that media initialization was skipped,
        /// and tells other hosts that the operation is unsupported.
        /// </summary>
        private static void HandleNotImplemented()
        {
            if(EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Standalone)
            {
                // Logged as an error before throwing, so the cause is recorded even if the caller
                // swallows the exception.
                EnvironmentManager.Instance.Log(true, "TryLoad", "VideoOS.Platform.SDK.Media.Environment.Initialize() not called.", null);
                throw new MIPException("VideoOS.Platform.SDK.Media.Environment.Initialize() not called.");
            }
            else
            {
                throw new MIPException("Method not supported for this Environment");
            }
        }

        /// <summary>
        /// Parameters for the LiveVideoConnect method
        /// </summary>
        public class LiveVideoConnectParams
        {
            /// <summary>
            /// Initializes a new instance of the LiveVideoConnectParams class.
            /// </summary>
            public LiveVideoConnectParams()
            {
                // Defaults to "Auto" so the decoding mode is never null unless a caller sets it to
                // null.
                HardwareDecodingMode = "Auto";
            }

            /// <summary>
            /// Gets or sets the device id
            /// </summary>
            public FQID DeviceFqid { get; set; }

            /// <summary>
            /// Gets or sets the width of live images
            /// </summary>
            public int Width { get; set; }

            /// <summary>
            /// Gets or sets the height of live images
            /// </summary>
            public int Height { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether live images should keep aspect ratio
            /// </summary>
            public bool KeepAspectRatio { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether live images should fill space
            /// </summary>
            public bool FillSpace { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the live stream only contains keyframes
            /// </summary>
            public bool KeyFramesOnly { get; set; }

            /// <summary>
            /// Gets or sets a value indicating which stream to use (null Guid means Recorded stream)
            /// </summary>
            public Guid StreamId { get; set; }

            /// <summary>
            /// Gets or sets the fps rate of live video
            /// </summary>
            public double Fps { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether upscaling of live video is allowed
            /// </summary>
            public bool AllowUpscaling { get; set; }

            /// <summary>
            /// Gets or sets a value defining the video decoding to use
            /// </summary>
            public String HardwareDecodingMode { get; set; }
        }

        /// <summary>
        /// Parameters for the PcmAudioConnect method
        /// </summary>
        public class PcmAudioConnectParams
        {
            /// <summary>
            /// Initializes a new instance of the PcmAudioConnectParams class.
            /// </summary>
            public PcmAudioConnectParams()
            {
                // Defaults are mono, 8000 Hz, 16 bits per sample.
                Channels = 1;
                SampleRate = 8000;
                BitsPerSample = 16;
                // Guid.Empty selects the recorded stream, per the StreamId property description.
                StreamId = Guid.Empty;
            }

            /// <summary>
            /// The int-to-uint casts do not check the values. A negative channel count or bit depth
            /// wraps to a large unsigned value, since overflow checking is off by default.
            /// </summary>
            internal PcmAudioConnectParams(PcmSourceSettings settings)
            {
                Channels = (uint)settings.Channels;
                SampleRate = settings.SamplingRate;
                BitsPerSample = (uint)settings.BitsPerSample;
                StreamId = Guid.Empty;
            }

            /// <summary>
            /// Gets or sets the device id
            /// </summary>
            public FQID DeviceFqid { get; set; }

            /// <summary>
            /// Gets or sets a value indicating which stream to use (null Guid means Recorded stream)
            /// </summary>
            public Guid StreamId { get; set; }

            /// <summary>
            /// Gets or sets a value indicating how many audio channels
            /// </summary>
            public uint Channels { get; set; }

            /// <summary>
            /// Gets or sets a value indicating sample rate
            /// </summary>
            public uint SampleRate { get; set; }

            /// <summary>
            /// Gets or sets a value indicating bit per sample
            /// </summary>
            public uint BitsPerSample { get; set; }
        }
    }
}
