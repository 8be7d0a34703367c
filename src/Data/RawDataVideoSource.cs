using System;
using System.Collections.Generic;
using System.Linq;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Raw video data. Video is a byte[] containing a complete image.
    /// </summary>
    public class RawVideoSourceData
    {

        /// <summary>
        /// Gets or sets the video content for the actual time stamp.
        /// </summary>
        /// <value>The video.</value>
        public virtual byte[] Content { get; set; }
        /// <summary>
        /// Gets or sets the privacy mask.
        /// </summary>
        /// <value>The privacy mask.</value>
        public virtual string PrivacyMask { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this item has motion.
        /// </summary>
        /// <value><c>true</c> if this item has motion; otherwise, <c>false</c>.</value>
        public virtual bool HasMotion { get; set; }
        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        /// <value>The sequence number.</value>
        public virtual long SequenceNumber { get; set; }
        /// <summary>
        /// Gets or sets the actual time.
        /// </summary>
        /// <value>The actual time.</value>
        public System.DateTime DateTime;
        /// <summary>
        /// Gets or sets a value indicating whether there is a next image.
        /// </summary>
        /// <value><c>true</c> if this instance is next available; otherwise, <c>false</c>.</value>
        public bool IsNextAvailable;

        /// <summary>
        /// Gets or sets the time when the next image is present.
        /// </summary>
        /// <value>The next time.</value>
        public System.DateTime NextDateTime;
        /// <summary>
        /// Gets or sets a value indicating whether there is a previous image.
        /// </summary>
        /// <value><c>true</c> if this instance is previous available; otherwise, <c>false</c>.</value>
        public bool IsPreviousAvailable;
        /// <summary>
        /// Gets or sets the previous date time.
        /// </summary>
        /// <value>The previous date time.</value>
        public System.DateTime PreviousDateTime;
    }

    /// <summary>
    /// SourceDataOnRawDataProxy gets the data from an RawVideoSourceData object
    /// </summary>
    public class SourceDataOnRawDataProxy: ISourceData
    {
        /// <summary>
        /// Raw video source data.
        /// </summary>
        readonly RawVideoSourceData _rawData = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="T:VideoOS.Platform.Data.SourceDataOnRawDataProxy"/> class.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        public SourceDataOnRawDataProxy(RawVideoSourceData rawData)
        {
            // No null check is made here. Every property below reads through this reference, so a
            // null argument only fails later, on first access.
            _rawData = rawData;
        }

        /// <summary>
        /// Gets the raw video source data.
        /// </summary>
        /// <value>The raw video source data.</value>
        protected RawVideoSourceData RawVideoSourceData => _rawData;

        /// <summary>
        /// Gets or sets the actual time.
        /// </summary>
        /// <value>The actual time.</value>
        public System.DateTime DateTime
        {
            // The proxy holds no copy of the data. Every getter and setter works on the wrapped
            // object, so changes show in both.
            get => _rawData.DateTime;
            set => _rawData.DateTime = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether there is a next image.
        /// </summary>
        /// <value><c>true</c> if this instance is next available; otherwise, <c>false</c>.</value>
        public bool IsNextAvailable
        {
            get => _rawData.IsNextAvailable;
            set => _rawData.IsNextAvailable = value;
        }

        /// <summary>
        /// Gets or sets the time of the next image.
        /// </summary>
        /// <value>The next time.</value>
        public System.DateTime NextDateTime
        {
            get => _rawData.NextDateTime;
            set => _rawData.NextDateTime = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether there is a previous image.
        /// </summary>
        /// <value><c>true</c> if this instance is previous available; otherwise, <c>false</c>.</value>
        public bool IsPreviousAvailable
        {
            get => _rawData.IsPreviousAvailable;
            set => _rawData.IsPreviousAvailable = value;
        }

        /// <summary>
        /// Gets or sets the time of the previous image.
        /// </summary>
        /// <value>The previous time.</value>
        public System.DateTime PreviousDateTime
        {
            get => _rawData.PreviousDateTime;
            set => _rawData.PreviousDateTime = value;
        }
    }

    /// <summary>
    /// A collection of RawVideoSourceData objects, that can be disposed.
    /// </summary>
    public class RawVideoSourceDataList : System.IDisposable
    {
        /// <summary>
        ///  List of RawVideoSourceData objects - one data object per pipe, in case the user has more than one video control button checked.
        /// </summary>
        public List<RawVideoSourceData> List;
        /// <summary>
        /// Gets or sets the signature (as in electronic signature).
        /// </summary>
        /// <value>The signature.</value>
        public virtual byte[] Signature { get; set; }
        /// <summary>
        /// Gets or sets the object to dispose.
        /// If set disposing RawVideoSourceDataList, the property is disposed.
        /// </summary>
        /// <value>The object to dispose.</value>
        public IDisposable ObjectToDispose { get; set; }
        /// <summary>
        /// Disposes the object referenced by ObjectToDispose
        /// </summary>
        /// <param name="native">if set to <c>true</c> [native].</param>
        public void Dispose(bool native)
        {
            // Setting the field to null after disposing makes a second Dispose call do nothing.
            if (ObjectToDispose != null)
            {
                // Only ObjectToDispose is released. List and Signature stay untouched, and the
                // native flag is ignored.
                ObjectToDispose.Dispose();
                ObjectToDispose = null;
            }
        }
        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Performs an implicit conversion from <see cref="RawVideoSourceDataList"/> to <see cref="RawVideoSourceData"/>.
        /// </summary>
        /// <param name="dataList">The data list.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator RawVideoSourceData(RawVideoSourceDataList dataList)
        {
            // Null is returned for a null wrapper, a null List or an empty List. Otherwise the
            // result is the last entry, so with three pipes the third one is returned.
            if (dataList != null && dataList.List != null && dataList.List.Any())
                return dataList.List.Last();
            return null;
        }
        /// <summary>
        /// Converts to a RawVideoSourceData object.
        /// </summary>
        /// <returns>The converted RawVideoSourceData object.</returns>
        public RawVideoSourceData ToRawVideoSourceData()
        {
            // Uses the implicit conversion, so it returns the last list entry or null.
            return this;
        }

    }
}
