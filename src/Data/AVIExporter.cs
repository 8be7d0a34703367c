using System;
using System.Drawing;
using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// <see cref="VideoOS.Platform.Data.AVIExporter"/> Class AVIExporter is used to export video from recording servers into AVI clips in various formats.
    /// </summary>
    /// <example>
    /// <code>
    /// Item cameraItem = Configuration.Instance.GetItem(CameraFQID);
    /// List{Item} cameraList = new List{Item}();
    /// cameraList.Add(cameraItem);
    /// IExporter aviExporter = new AVIExporter();
    /// CameraList = cameraList; // input list of camera items
    /// AudioList = null;        // input list of audio items, better to call an item got from same device
    /// Path = "AVITestClips";   // Path for all avi clips
    /// ExportToDisk = true;     // Export to named Disk path
    /// 
    /// ExportToMediaBurner = false;    // no media burner specified - can do both
    /// Filename = "Export";            // Filename for the AVI clip, can be with .avi or not
    /// Timestamp = false;              // no Timestamp in pictures
    /// Codec = "";                     // No Codec specified
    /// FrameRate = 25;                 // FPS
    /// // if width and height (and channel, audiorate, audiodepth) not specified gets size of camera(s)
    /// 
    /// StartExport(new DateTime(2007, 11, 28, 16, 20, 00), new DateTime(2007, 11, 28, 16, 22, 00));
    /// while (Progress &lt; 100)
    ///   Sleep(100);
    /// EndExport();
    /// Close(); 
    /// </code>
    /// </example>
    public class AVIExporter : IExporter
    {
        /// <summary>
        /// Every member forwards to this exporter object made by the platform; this class keeps no
        /// state of its own.
        /// </summary>
        private IAVIExporter _aviExporter;

        public AVIExporter()
        {
            _aviExporter = InternalCommandService.Instance.CreateAVIExporter();
        }

        public virtual void Init()
        {
            _aviExporter.Init();
        }

        public virtual void Close()
        {
            _aviExporter.Close();
        }

        public virtual List<Item> CameraList
        {
            get { return _aviExporter.CameraList; }
            set { _aviExporter.CameraList = value; }
        }

        public virtual List<Item> AudioList
        {
            get { return _aviExporter.AudioList; }
            set { _aviExporter.AudioList = value; }
        }

        public virtual string Path
        {
            get { return _aviExporter.Path; }
            set { _aviExporter.Path = value; }
        }

        public virtual bool ExportToDisk
        {
            get { return _aviExporter.ExportToDisk; }
            set { _aviExporter.ExportToDisk = value; }
        }

        /// <summary>
        /// Can be set together with ExportToDisk, so one export writes to both.
        /// </summary>
        public virtual bool ExportToMediaBurner
        {
            get { return _aviExporter.ExportToMediaBurner; }
            set { _aviExporter.ExportToMediaBurner = value; }
        }

        /// <summary>
        /// Drive letter of the writable media, used when ExportToMediaBurner is set.
        /// </summary>
        public virtual char MediaBurnerDriverLetter
        {
            get { return _aviExporter.MediaBurnerDriverLetter; }
            set { _aviExporter.MediaBurnerDriverLetter = value; }
        }

        public virtual string ExportName
        {
            get { return _aviExporter.ExportName; }
            set { _aviExporter.ExportName = value; }
        }

        /// <summary>
        /// May be given with or without the .avi extension.
        /// </summary>
        public virtual string Filename
        {
            get { return _aviExporter.Filename; }
            set { _aviExporter.Filename = value; }
        }

        public virtual bool Timestamp
        {
            get { return _aviExporter.Timestamp; }
            set { _aviExporter.Timestamp = value; }
        }

        public virtual string Codec
        {
            get { return _aviExporter.Codec; }
            set { _aviExporter.Codec = value; }
        }

        public virtual string[] CodecList
        {
            get { return _aviExporter.CodecList; }
        }

        public virtual int FrameRate
        {
            get { return _aviExporter.FrameRate; }
            set { _aviExporter.FrameRate = value; }
        }

        /// <summary>
        /// When Width and Height are not set, the size of the camera or cameras is used; the same
        /// holds for Channels, AudioSampleRate and AudioSampleDepth.
        /// </summary>
        public virtual int Width
        {
            get { return _aviExporter.Width; }
            set { _aviExporter.Width = value; }
        }

        public virtual int Height
        {
            get { return _aviExporter.Height; }
            set { _aviExporter.Height = value; }
        }

        public virtual int Channels
        {
            get { return _aviExporter.Channels; }
            set { _aviExporter.Channels = value; }
        }

        public virtual int AudioSampleRate
        {
            get { return _aviExporter.AudioSampleRate; }
            set { _aviExporter.AudioSampleRate = value; }
        }

        public virtual int AudioSampleDepth
        {
            get { return _aviExporter.AudioSampleDepth; }
            set { _aviExporter.AudioSampleDepth = value; }
        }

        public virtual Rectangle Window
        {
            get { return _aviExporter.Window; }
            set { _aviExporter.Window = value; }
        }

        /// <summary>
        /// AutoSplitExportFile and MaxAVIFileSize set whether one long export is written as several
        /// AVI files and how large each may grow.
        /// </summary>
        public virtual bool AutoSplitExportFile
        {
            get { return _aviExporter.AutoSplitExportFile; }
            set { _aviExporter.AutoSplitExportFile = value; }
        }

        public virtual int MaxAVIFileSize
        {
            get { return _aviExporter.MaxAVIFileSize; }
            set { _aviExporter.MaxAVIFileSize = value; }
        }

        /// <summary>
        /// Exports the cameras and audio items set in CameraList and AudioList between start and
        /// end; check Progress until it reaches 100, then call EndExport.
        /// </summary>
        public virtual bool StartExport(DateTime start, DateTime end)
        {
            return _aviExporter.StartExport(start, end);
        }

        /// <summary>
        /// Start export.
        /// </summary>
        /// <param name="sequences">List of sequences that need to be exported. This method supports export of sequences from multiple serveres (requests are sent to different servers).</param>
        /// <returns>Returns true if export is successful.</returns>
        public virtual bool StartExport(IEnumerable<SequenceAviExportElement> sequences)
        {
            // Each element carries its own camera and time span, so one call can cover different
            // cameras and time ranges.
            return _aviExporter.StartExport(sequences);
        }

        /// <summary>
        /// Completion is reached when this gets to 100, as the class example's polling loop
        /// expects.
        /// </summary>
        public virtual int Progress
        {
            get { return _aviExporter.Progress; }
        }

        /// <summary>
        /// Stops an export already started by StartExport.
        /// </summary>
        public virtual void Cancel()
        {
            _aviExporter.Cancel();
        }

        /// <summary>
        /// LastError, LastDetailedError and LastErrorString are the places to look when StartExport
        /// returns false.
        /// </summary>
        public virtual int LastError
        {
            get { return _aviExporter.LastError; }
        }

        public virtual int LastDetailedError
        {
            get { return _aviExporter.LastDetailedError; }
        }


        public virtual string LastErrorString
        {
            get { return _aviExporter.LastErrorString; }
        }

        /// <summary>
        /// Call after Progress reaches 100 and before Close.
        /// </summary>
        public virtual void EndExport()
        {
            _aviExporter.EndExport();
        }
    }

    /// <summary>
    /// Definition of sequence to export.
    /// </summary>
    public class SequenceAviExportElement
    {
        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>
        /// The start time.
        /// </value>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>
        /// The end time.
        /// </value>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Gets or sets the camera that will be exported.
        /// </summary>
        /// <value>
        /// The camera.
        /// </value>
        public Item Camera { get; set; }

        /// <summary>
        /// An optional text that can be added as a stamp (overlay) on each frame that is exported.
        /// <para>Example of a full string for overlay:</para>
        /// <para>Detected event(Level 2)</para>
        /// <para>Rules: Motion (Level 3)</para>
        /// <para>Trigger tag: Tag 1</para>
        /// <para>Tempo: 0.25X (4x slower)</para>
        /// </summary>
        /// <value>
        /// The overlay text.
        /// </value>
        public string OverlayText { get; set; }
    }

}
