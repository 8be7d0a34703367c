namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Used to implement iVideoSourceData
    /// </summary>
    public class VideoSourceDataOnBitmapDataProxy : SourceDataOnBitmapDataProxy , IVideoSourceData
    {
        public VideoSourceDataOnBitmapDataProxy(BitmapData bitmapData)
            : base(bitmapData)
        {
            
        }

        /// <summary>The HardwareDecodingStatus of the bitmap data</summary>
        public string HardwareDecodingStatus
        {
            // Read from the shared BitmapData rather than copied, so decoder updates are seen
            // here.
            get { return BitmapData.HardwareDecodingStatus; }
            set { BitmapData.HardwareDecodingStatus = value; }
        }
        
    }
}
