using System;
using System.Drawing;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Defines an object that contains decompressed image data and may hold an allocated resource
	/// </summary>
	public abstract class BitmapData : CroppingInfo, IDisposable
	{
		/// <summary>
		/// Decoding status defaults to ipp, the CPU decoder value in the list below.
		/// </summary>
		private string _hardwareDecodingStatus = "ipp";

        /// <summary>
        /// DateTime for this data, as given by recording server
        /// </summary>
        public DateTime DateTime;

        /// <summary>
        /// Is there a next item
        /// </summary>
        public bool IsNextAvailable;

        /// <summary>
        /// If there is the 'next' date.
        /// </summary>
        public DateTime NextDateTime;

        /// <summary>
        /// Is there a previous item
        /// </summary>
        public bool IsPreviousAvailable;

        /// <summary>
        /// If there is the 'previous date.
        /// </summary>
        public DateTime PreviousDateTime;

        /// <summary>
        /// Return the bitmap format.
        /// </summary>
        public abstract BitmapFormat Format { get; }

        /// <summary>
        /// Return the color space.
        /// </summary>
        public abstract BitmapColorSpace ColorSpace { get; }

        /// <summary>
		/// Obtain the specified plane from the image
		/// </summary>
		/// <param name="plane">number of plane to get</param>
		/// <returns>plane data</returns>
		public abstract byte[] GetPlaneBytes(int plane);

        /// <summary>
        /// Gets the height of the plane.
        /// </summary>
        /// <param name="plane">The plane.</param>
        /// <returns>Plane height.</returns>
        public abstract int GetPlaneHeight(int plane);

        /// <summary>
        /// Gets the width of the plane.
        /// </summary>
        /// <param name="plane">The plane.</param>
        /// <returns>Plane width.</returns>
        public abstract int GetPlaneWidth(int plane);

        /// <summary>
        /// Gets the plane stride.
        /// </summary>
        /// <param name="plane">The plane.</param>
        /// <returns>Plane stride.</returns>
        public abstract int GetPlaneStride(int plane);

        /// <summary>
        /// Return the width to height pixel aspect ratio.
        /// </summary>
        public abstract double PixelAspectRatio { get; }

        /// <summary>
        ///	Obtain the specified plane "data" from the image as a pointer
		/// The caller is responsible for not writing beyond the source bytes.
        /// </summary>
        /// <param name="plane">The plane.</param>
        /// <returns>Intptr plane data.</returns>
        public abstract IntPtr GetPlanePointer(int plane);

        /// <summary>This string indicates if hardware decoding took place, where, and if it failed.</summary>
        /// ipp - default - CPU decoding
        /// intel - hardware accelerated on intel chipset
        /// QSVD3D9 - hardware accelerated Intel quick sink chipset
        /// QSVD3D11 - hardware accelerated newer Intel
        /// nVidia - hardware accelerated nVidia driver
        /// notIntel - hardware decoding not possible, odyssey is not on computer with intel CPU
        /// missingLibraryOrShortPath - could not find Intel hardware resources
        /// badParams - required memory for Intel hardware is missing
        /// errorInDecodeHeader - failed to get over first picture on Intel hardware
        /// errorInuseBuffer - Intel hardware returned an error during showing first picture
        /// errorThread - got error when trying to find deinterlace mode from thread
        /// CreateCudaException - got error when trying to create cuda on nvidia card
        /// HWAddonLoadFailed - library loading error
        /// dllLoadingFailed - library loading error
        /// cantUnloadTheDll - library loading error
        /// HWReadGOP - got error from checking if stream are encoded
        /// InitializeGPUFailed - loading of hardware specific method has failed
        /// CreateDeviceFailed - creation of hardware resources has failed
        /// queryCreateFailed - could not get an unique video driver feature
        /// failedInQueryDeviceID2 - failed to get driver feature
        /// invalidParametersOfSystem - error from query methods
        /// createVideoDeviceFailed - create video device has failed
        /// GetAdapterDisplayModeFailed - get hardware resources has failed
        /// HWCreateSurface -  failed to create hardware surface
        /// needMoreSurface - missing hardware resources
        /// EnumSurface - failed to create hardware surface
        /// incompatibleVideoProcessor - video driver not compatibale
        /// correctAuxDevice - failed to create rendering device
        /// GetProcAddress - address to dll-method was 0 (error)
        /// VideoProcessBltFailed - error when passing bitmap to hardware
        /// GetVideoProcess - got error from hardware resource
        /// getBuffer - failed to get decoded bitmap
        /// getBufferType - unable to lock surface
        /// IP-IDR - failed because we were probably requesting IDR-frame from reference frame
        public virtual string HardwareDecodingStatus
        {
            get { return _hardwareDecodingStatus; }
            set { _hardwareDecodingStatus = value; }
        }

        /// <summary>
        /// Get bitmap.
        /// </summary>
        /// <returns>Bitmap.</returns>
        public Bitmap GetBitmap()
        {
            int w = GetPlaneWidth(0);
            int h = GetPlaneHeight(0);
            int s = GetPlaneStride(0);
            IntPtr p = GetPlanePointer(0);
            // The Bitmap wraps the plane memory without copying, so it must not outlive this
            // object or ObjectToDispose. It always assumes 24-bit RGB in plane 0, whatever Format
            // says.
            return new Bitmap(w, h, s, System.Drawing.Imaging.PixelFormat.Format24bppRgb, p);
        }
        /// <summary>
        /// Reference to an object that corresponds to this bitmap data.
        /// Use this to keep reference to an object that for example has the resources
        /// your bitmap data is using. The bitmap data in that case points to the resource
        /// and must not be dispose before the bitmap data is disposed.
        /// </summary>
        public IDisposable ObjectToDispose { get; set; }

        internal BitmapVideoSource BitmapPlaybackSource { get; set; }

        #region IDisposable Pattern Implementation

        /// <summary>
        /// Actual clean-up
        /// </summary>
        public void Dispose(bool native)
		{
            // Dispose only releases ObjectToDispose, so repeated calls do nothing after the first.
            if (ObjectToDispose != null)
            {
                ObjectToDispose.Dispose();
                ObjectToDispose = null;
            }
        }
        /// <summary>
        /// Clean-up.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
		}

		#endregion
	}
}
