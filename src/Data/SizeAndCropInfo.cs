using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Config;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Data
{
    /// <summary>
    ///  Handle the cropping and size of a JPEG image.
    /// </summary>
    public class SizeAndCropInfo
    {
        internal int _width = 0;
        internal int _height = 0;
        internal bool _setWidthHeight;
        /// <summary>
        /// Default JPEG compression level used until a caller sets Compression.
        /// </summary>
        internal int _compression = 87;
        internal bool _changeCompression;
        /// <summary>
        /// The crop values are fractions of the full frame (0 to 1); the defaults of 0, 0, 1, 1
        /// mean no cropping.
        /// </summary>
        internal double _cropX = 0;
        internal double _cropY = 0;
        internal double _cropWidth = 1;
        internal double _cropHeight = 1;
        /// <summary>
        /// Set when a new crop has been requested but not yet sent to the session.
        /// </summary>
        internal bool _setCrop = false;
        //Last setting
        internal double _cropXSet = 0;
        internal double _cropYSet = 0;
        internal double _cropWidthSet = 1;
        internal double _cropHeightSet = 1;

        internal bool _keepAspectRatio = false;
        internal bool _fillWithBlack = true;
        internal bool _allowUpscaling = true;

        /// <summary>
        /// While true, size, crop, compression and custom-data changes are stored but not sent
        /// until ResumeSettingsUpdate.
        /// </summary>
        internal bool _suspendSettingsUpdate;

        /// <summary>
        /// Fill out Cropping rectangle information based on last setting
        /// </summary>
        /// <paramref name="croppingInfo"/>
        /// <remarks>Only for internal use</remarks>
        public void FillCropInfo(CroppingInfo croppingInfo)
        {
            if (croppingInfo != null)
            {
                croppingInfo.CropX = _cropXSet;
                croppingInfo.CropY = _cropYSet;
                croppingInfo.CropWidth = _cropWidthSet;
                croppingInfo.CropHeight = _cropHeightSet;
                // Cropping counts as defined only when width or height is below the full frame; a
                // crop that keeps full size but moves X or Y is reported as undefined.
                croppingInfo.CroppingDefined = _cropWidthSet != 1 || _cropHeightSet != 1;
            }
        }


        /// <summary>
        /// Fill out Cropping rectangle information based on last setting
        /// </summary>
        /// <paramref name="jpegData"/>
        /// <remarks>Only for internal use</remarks>
        public void FillCropInfo(JPEGData jpegData)
        {
            // A null target is ignored rather than raising an exception.
            if (jpegData != null)
            {
                jpegData.CropX = _cropXSet;
                jpegData.CropY = _cropYSet;
                jpegData.CropWidth = _cropWidthSet;
                jpegData.CropHeight = _cropHeightSet;
                // Uses the same rule as the CroppingInfo overload, so both report the same result
                // for the same settings.
                jpegData.CroppingDefined = _cropWidthSet != 1 || _cropHeightSet != 1;
            }
        }
    }
}
