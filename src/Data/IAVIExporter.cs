using System;
using System.Collections.Generic;
using VideoOS.Platform.Util;
using System.Drawing;


namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Abstract base class for AVI exporters.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    public abstract class IAVIExporter
	{
		/// <summary>
		/// Initialize the AVIExporter. Must be called first.
		/// </summary>
		public abstract void Init();
		/// <summary>
		/// Close the AVIExporter. Must be called to make sure all resources are closed.
		/// </summary>
		public abstract void Close();
		/// <summary>
		/// The set of cameras to export, can be one or more. 
		/// </summary>
		public abstract List<Item> CameraList { get; set; }
        /// <summary>
        /// The set of microphones to export, can be one or more. 
        /// </summary>
        public abstract List<Item> AudioList { get; set; }
		/// <summary>
		/// The name of the path to export to.
		/// </summary>
		public abstract string Path { get; set; }
		/// <summary>
		/// Base of the name of the exported AVI.
		/// </summary>
		public abstract string Filename { get; set; }
		/// <summary>
		/// Include timestamp in export.
		/// </summary>
		public abstract bool Timestamp { get; set; }
		/// <summary>
		/// Use CodecList to obtain list of codecs supported.
		/// </summary>
		/// <value>name of the video codec.</value>
		public abstract string Codec { get; set; }
		/// <summary>
		/// List of Video Compression codecs
		/// </summary>
		/// <value>List of strings with names of video codecs</value>
		public virtual string[] CodecList { get{return new string[0];}}
        /// <summary>
        /// The rate per second of frames in the output.
        /// </summary>
        public abstract int FrameRate { get; set; }
        /// <summary>
        /// The width of the output.
        /// </summary>
        public abstract int Width { get; set; }
        /// <summary>
        /// The height of the output.
        /// </summary>
        public abstract int Height { get; set; }
		/// <summary>
		/// The number of audio channels to expor - mono or stereo
		/// </summary>
		public abstract int Channels { get; set; }
		/// <summary>
		/// Samples pr second to export.
		/// </summary>
		public abstract int AudioSampleRate { get; set; }
		/// <summary>
		/// Samples depth to export.
		/// </summary>
		public abstract int AudioSampleDepth { get; set; }
        /// <summary>
        /// Normalized area in image (0,0 -> 1,1) to export
        /// </summary>
        public abstract Rectangle Window { get; set; }

		/// <summary>
		/// Should the export be written to disk at the given path
		/// </summary>
		/// <value><c>true</c> if export to disk; otherwise, <c>false</c>.</value>
        public virtual bool ExportToDisk
        {
            get;
            set;
        }
        /// <summary>
        /// Should the export be burned to disc using the media burner 
        /// </summary>
        /// <value><c>true</c> if export to media burner; otherwise, <c>false</c>.</value>
        public virtual bool ExportToMediaBurner
        {
            get;
            set;
        }
        /// <summary>
        /// Identifies which driverletter to use for exporting to media burner
        /// </summary>
        /// <value>Media burner driver letter.</value>
        public virtual char MediaBurnerDriverLetter
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the export
		/// </summary>
		/// <value>Name of export.</value>
        public virtual string ExportName
		{
			get;
			set;
		}
        /// <summary>
        /// If true, then use multiple export files if needed to get to specified MaxAVIFileSize
        /// </summary>
        public virtual bool AutoSplitExportFile { get; set; }
        /// <summary>
        /// Split video so each file is below this limit.
        /// </summary>
        public virtual int MaxAVIFileSize { get; set; }
        /// <summary>
        /// Start export with start/stop sequence. Not supported by this base class.
        /// </summary>
        /// <param name="sequences">Sequence elements</param>
        /// <returns>Returns true if export started or false otherwise</returns>
        public virtual bool StartExport(IEnumerable<SequenceAviExportElement> sequences)
        {
            // Sequence export has to be supplied by a subclass; this base always throws.
            throw new NotSupportedException();
        }
		/// <summary>
		/// Starts the export.
		/// </summary>
		/// <param name="start">The start.</param>
		/// <param name="end">The end.</param>
		/// <returns></returns>
		public abstract bool StartExport(DateTime start, DateTime end);
		/// <summary>
		/// Progress of the Exporter.
		/// Value 0-100%
		/// </summary>
		/// <value>The progress.</value>
		public abstract int Progress { get; }
		/// <summary>
		/// Cancels this export.
		/// </summary>
        public abstract void Cancel();
        /// <summary>
        /// Gets the last error detailed.
        /// </summary>
        /// <value>Last error value, or 0 for no error.</value>
		public abstract int LastError { get; }
		/// <summary>
		/// Gets the last error string.
		/// </summary>
		/// <value>Last error string, or empty string for no error.</value>
		public abstract string LastErrorString { get;}
		/// <summary>
		/// Gets the last detailed error.
		/// </summary>
		/// <value>Last detailed error, or 0 for no error.</value>
		public virtual int LastDetailedError
		{
			get{return 0;}
		}
		/// <summary>
		/// Ends this export. Must be called after the export is finished.
		/// </summary>
		public abstract void EndExport();
	}
}
