using System;
using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Live
{
    /// <summary>
    /// JPEG live content from VMS.  Implements IDisposable to release the 'Content'. Make sure you always dispose, at least once for each image you receive.
    /// </summary>
    public class LiveSourceContent : System.IDisposable
    {
        private int _width;
        private int _height;
        private string _hardwareDecodingStatus = "ipp";

        /// <summary>
        /// Begin time for the content, without any compensation for local time differences.
        /// 'Content' may be placed around this time, independent of actual local time.
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// End time for the content, without any compensation for local time difference.
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Byte contents of JPEG (IMPORTANT: Call 'Dispose' after usage if you are finished using this information)
        /// </summary>
        public byte[] Content { get; set; }

        /// <summary>
        /// Metadata in name:value pairs
        /// </summary>
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// The decoding status. "hw-success" means that hardware decoding of the first frame was successful, "hw-fail" means that it was not.
        /// If this property is empty, nothing is known about the decoding of frames in this stream.
        /// </summary>
        public virtual string HardwareDecodingStatus { get => _hardwareDecodingStatus; set => _hardwareDecodingStatus = value; }


        /// <summary>
        /// The width of the encoded JPEG
        /// </summary>
        public int Width
        {
            get
            {
                if (_width == 0)
                    JpegUtil.FindWidthHeight(Content, out _width, out _height);
                return _width;
            }
        }

        /// <summary>
        /// The height of the encoded JPEG
        /// </summary>
        public int Height
        {
            get
            {
                if (_height == 0)
                    JpegUtil.FindWidthHeight(Content, out _width, out _height);
                return _height;
            }
        }

        /// <summary>
        /// When true, the following crop properties are filled with values, indicating the region to be used.
        /// </summary>
        public bool CroppingDefined { get; set; }

        /// <summary>
        /// The X position (range [0-1]) within the JPEG
        /// </summary>
        public double CropX { get; set; }

        /// <summary>
        /// The Y position (range [0-1]) within the JPEG
        /// </summary>
        public double CropY { get; set; }

        /// <summary>
        /// The width (range [0-1]) within the JPEG
        /// </summary>
        public double CropWidth { get; set; }

        /// <summary>
        /// The height (range [0-1]) within the JPEG
        /// </summary>
        public double CropHeight { get; set; }

        /// <summary>
        /// Use this field to attach custom data, which you can handle in OnLiveSourceContent and associate with this content.
        /// </summary>
        public object CustomData { get; set; }

        internal LiveSource Source { get; set; }

        /// <summary>
        /// Dispose of any internal structures
        /// </summary>
        [Obsolete]
        public void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Dispose of any internal structures
        /// </summary>
        public virtual void Dispose()
        {
            if (Source != null)
            {
                Source.FinishedProcessingFrame();
                Source = null;
            }
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of any internal structures
        /// </summary>
        ~LiveSourceContent()
        {
            Dispose();
        }
    }

    /// <summary>
    /// Base class for sharing access to decoded bitmap content.
    /// </summary>
    public abstract class LiveSourceBitmapContent : LiveSourceContent
    {
        /// <summary>
        /// The format for the content.  Use 'PlaneCount' to determine how many planes are present.
        /// </summary>
        public abstract BitmapFormat Format { get; }

        /// <summary>
        /// The colorspace for the content.
        /// </summary>
        public abstract BitmapColorSpace ColorSpace { get; }

        /// <summary>
        /// Get a copy of bitmap bytes for the requested plane
        /// </summary>
        /// <param name="plane">Plane to retrieve, should be less than PlaneCount - number of bitmap planes in this bitmap</param>
        /// <returns>A copy of the bytes in this plane</returns>
        public abstract byte[] GetPlaneBytes(int plane);

        /// <summary>
        /// Get the height of the requested plane
        /// </summary>
        /// <param name="plane">Plane to retrieve, should be less than PlaneCount - number of bitmap planes in this bitmap</param>
        /// <returns>Height of the plane</returns>
        public abstract int GetPlaneHeight(int plane);

        /// <summary>
        /// Get the width of the requested plane
        /// </summary>
        /// <param name="plane">Plane to retrieve, should be less than PlaneCount - number of bitmap planes in this bitmap</param>
        /// <returns>Width of the plane</returns>
        public abstract int GetPlaneWidth(int plane);

        /// <summary>
        /// Get the Stride (width) of the requested plane
        /// </summary>
        /// <param name="plane">Plane to retrieve, should be less than PlaneCount - number of bitmap planes in this bitmap</param>
        /// <returns>Stride of the plane</returns>
        public abstract int GetPlaneStride(int plane);

        /// <summary>
        /// The pixel aspect ratio of the content
        /// </summary>
        public abstract double PixelAspectRatio { get; }

        /// <summary>
        /// Get direct access to the memory of the specified plane. BE CAREFUL!
        /// </summary>
        /// <param name="plane">Plane to retrieve, should be less than PlaneCount - number of bitmap planes in this bitmap</param>
        /// <returns>Integer pointer to first byte of memory</returns>
        public abstract System.IntPtr GetPlanePointer(int plane);

        /// <summary>
        /// Dispose of any internal resources
        /// </summary>
        public System.IDisposable ObjectToDispose { get; set; }

        /// <summary>
        /// Dispose of any internal structures
        /// </summary>
        public override void Dispose()
        {
            if (ObjectToDispose != null)
            {
                ObjectToDispose.Dispose();
                ObjectToDispose = null;
            }
            base.Dispose();
            System.GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Dispose of any internal structures
        /// </summary>
        ~LiveSourceBitmapContent()
        {
            Dispose();
        }
    }
}
