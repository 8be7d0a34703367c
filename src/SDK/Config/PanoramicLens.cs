using System;
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Miscellaneous configuration values for Panoramic Lens generation.
    /// Only available for Panoramic Lens Generation+ cameras.
    /// </summary>
    public sealed class PanoramicLens
    {
        private IPanoramicLensInfo _panoramicLensInfo;

        /// <summary>
        /// Enabling may improve quality of panoramic images.
        /// <para>Only available for Panoramic Lens Generation+ cameras.</para>
        /// </summary>
        public bool PanoramicLensEnabled
        {
            get
            {
                // With no lens info, every property reports its disabled or Undefined default
                // instead of throwing.
                if (_panoramicLensInfo == null) return false;
                return _panoramicLensInfo.PanoramicLensEnabled;
            }
        }


        /// <summary>
        /// Allows clients to decide how to present stream to user on client
        /// The default value is 'unknown'
        /// <para>Not available for standard cameras.</para>
        /// </summary>
        public PanoramicLensType PanoramicLensType
        {
            get
            {
                if (_panoramicLensInfo == null) return PanoramicLensType.Undefined;

                // Matching is exact and case-sensitive; any other string, including a differently
                // cased one, maps to Undefined.
                switch (_panoramicLensInfo.PanoramicLensType)
                {
                    case "immervision":
                        return PanoramicLensType.ImmerVision;
                    default:
                        return PanoramicLensType.Undefined;
                }
            }
        }

        /// <summary>
        /// Indicates the placement of the camera.
        /// <para>Only available for Panoramic Lens Generation+ cameras.</para>
        /// <para>Only available for camera type PanoramicLens.</para>
        /// </summary>
        public CameraMountType CameraMount
        {
            get
            {
                if (_panoramicLensInfo == null) return CameraMountType.Undefined;

                // Only the lower-case "ceiling", "wall" and "ground" are recognised; anything else
                // is Undefined.
                switch (_panoramicLensInfo.CameraMount)
                {
                    case "ceiling":
                        return CameraMountType.Ceiling;
                    case "wall":
                        return CameraMountType.Wall;
                    case "ground":
                        return CameraMountType.Ground;
                    default:
                        return CameraMountType.Undefined;
                }
            }
        }

        /// <summary>
        /// Information about camera type if PanoramicLenscameras is ImmerVision.
        /// <para>Only available for Panoramic Lens Generation+ cameras.</para>
        /// <para>Only available for PanoramicLensType type ImmerVision>.</para>
        /// </summary>
        public ImmerVision ImmerVision
        {
            get
            {
                if (_panoramicLensInfo == null || _panoramicLensInfo.ImmerVision == null) return null;

                // A new wrapper is made on each read, so two reads return different instances.
                return new ImmerVision(_panoramicLensInfo.ImmerVision);
            }
        }

        internal PanoramicLens(IPanoramicLensInfo panoramicLensInfo)
        {
            _panoramicLensInfo = panoramicLensInfo;
        }
    }

    /// <summary>
    /// Information about camera type if PanoramicLenscameras is ImmerVision.
    /// </summary>
    public sealed class ImmerVision
    {
        private IImmerVisionInfo _immerVisionInfo;

        
        /// <summary>
        /// Lens profile RPL.
        /// </summary>
        public String LensProfileRpl
        {
            // These getters throw if constructed with null info; PanoramicLens only constructs
            // this when the info is non-null.
            get { return _immerVisionInfo.LensProfileRpl; }
        }
        /// <summary>
        /// Name of profile (descript name of calibration).
        /// </summary>
        public String LensProfileName
        {
            get { return _immerVisionInfo.LensProfileName; }
        }
        /// <summary>
        /// Encoded lens calibration data.
        /// </summary>
        public String LensProfileData
        {
            get { return _immerVisionInfo.LensProfileData; }
        }

        internal ImmerVision(IImmerVisionInfo immerVisionInfo)
        {
            _immerVisionInfo = immerVisionInfo;
        }
    }
}
