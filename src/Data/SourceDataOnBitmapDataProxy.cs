using System;

namespace VideoOS.Platform.Data
{

    /// <summary>
    /// Used to implement iSourceData
    /// </summary>
    public class SourceDataOnBitmapDataProxy : ISourceData
    {
        /// <summary>
        /// Every property reads and writes through to this BitmapData, so changes show up on the
        /// frame itself.
        /// </summary>
        private readonly BitmapData _bitmapData;


    public SourceDataOnBitmapDataProxy(BitmapData bitmapData)
    {
        _bitmapData = bitmapData;
    }

        /// <summary>
        /// gets the source BitmapData 
        /// </summary>
        protected BitmapData BitmapData
        {
            get { return _bitmapData; }
        }
        /// <summary>
        /// The DateTime property of the BitmapData
        /// </summary>
        public DateTime DateTime
        {
            get { return _bitmapData.DateTime; }
            set { _bitmapData.DateTime = value; }
        }

        /// <summary>
        /// The IsNextAvailable property of the BitmapData
        /// </summary>
        public bool IsNextAvailable
        {
            get { return _bitmapData.IsNextAvailable; }
            set { _bitmapData.IsNextAvailable = value; }
        }

        /// <summary>
        /// The NextDateTime property of the BitmapData
        /// </summary>
        public DateTime NextDateTime
        {
            get { return _bitmapData.NextDateTime; }
            set { _bitmapData.NextDateTime = value; }
        }

        /// <summary>
        /// The IsPreviousAvailable property of the BitmapData
        /// </summary>
        public bool IsPreviousAvailable
        {
            get { return _bitmapData.IsPreviousAvailable; }
            set { _bitmapData.IsPreviousAvailable = value; }
        }

        /// <summary>
        /// The PreviousDateTime property of the BitmapData
        /// </summary>
        public DateTime PreviousDateTime
        {
            get { return _bitmapData.PreviousDateTime; }
            set { _bitmapData.PreviousDateTime = value; }
        }
    }
}
