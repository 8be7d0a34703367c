using System;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Arguments for the event raised when metadata is received.
    /// </summary>
    public class MetadataSupplierEventArgs : EventArgs
    {
        /// <summary>
        /// Both fields are readonly, so the data and time stay fixed after construction.
        /// </summary>
        private readonly MetadataContent _data;
        private readonly DateTime _time;

        /// <summary>
        /// Metadata.
        /// </summary>
        public MetadataContent Data { get { return _data; } }

        /// <summary>
        /// Time for associated video data.
        /// </summary>
        public DateTime Time { get { return _time; } }

        /// <summary>
        /// Time for chronogically previous video frame. Null if not available.
        /// </summary>
        public DateTime? PreviousTime { get; private set; }

        /// <summary>
        /// Time for chronogically next video frame. Null if not available.
        /// </summary>
        public DateTime? NextTime { get; private set; }

        /// <summary>
        /// The constructor is internal, so only this assembly can create these arguments and the
        /// private setters cannot be set from outside.
        /// </summary>
        internal MetadataSupplierEventArgs(MetadataContent data, DateTime time, DateTime? previousTime, DateTime? nextTime)
        {
            _data = data;
            _time = time;
            PreviousTime = previousTime;
            NextTime = nextTime;
        }

    }

    /// <summary>
    /// Arguments for the event raised when a metadata error occurs.
    /// </summary>
    public class MetadataSupplierErrorEventArgs : EventArgs
    {
        private readonly string _errorText;

        /// <summary>
        /// Text describing the error, which happened when communicating with the metadata source.
        /// </summary>
        public string ErrorText { get { return _errorText; } }

        /// <summary>
        /// The error text is fixed when the arguments are created and never changes after that.
        /// </summary>
        internal MetadataSupplierErrorEventArgs(string errorText)
        {
            _errorText = errorText;
        }
    }

    /// <summary>
    /// Arguments for the event raised when metadata is invalidated.
    /// </summary>
    public class MetadataSupplierMetadataInvalidatedEventArgs : EventArgs
    {
        /// <summary>
        /// Timestamp of in the past that the historical metadata is invalidated after.
        /// </summary>
        public DateTime InvalidDataDateTime { get; internal set; }

        /// <summary>
        /// Metadata stored after this time should be treated as no longer valid by whoever handles
        /// the event.
        /// </summary>
        internal MetadataSupplierMetadataInvalidatedEventArgs(DateTime invalidDataDateTime)
        {
            InvalidDataDateTime = invalidDataDateTime;
        }
    }
}
