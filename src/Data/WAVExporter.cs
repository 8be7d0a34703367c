using System;
using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Handle export of Microphone audio to WAV files
    /// </summary>
    public class WAVExporter
    {
        /// <summary>
        /// All members delegate to this instance; settings are held there, not in this wrapper.
        /// </summary>
        private IWAVExporter _wavExporter;

        /// <summary>
        /// Create a new WAVExporter
        /// </summary>
        public WAVExporter()
        {
            // Defaults are mono, 8000 Hz, 16-bit, matching the property notes that channels must
            // be 1 and depth must be 16.
            _wavExporter = InternalCommandService.Instance.CreateWAVExporter();
            _wavExporter.Channels = 1;
            _wavExporter.AudioSampleRate = 8000;
            _wavExporter.AudioSampleDepth = 16;
        }

        /// <summary>
        /// Initialization - Must be called before the first exporting is started.
        /// If some parameters are changed Close/Init must be called before the next export is started
        /// </summary>
        public virtual void Init()
        {
            // Takes the current settings; change settings before this call or Close and Init
            // again.
            _wavExporter.Init();
        }

        /// <summary>
        /// Cleanup export resources
        /// Call this if export parameters are changed. Next export must be initilized by calling Init.
        /// Must be called at the end
        /// </summary>
        public virtual void Close()
        {
            _wavExporter.Close();
        }

        /// <summary>
        /// Microphone item(s) that will be exported
        /// Use ItemPickerWpf.Kind.Microphone to retrive potential microphones
        /// </summary>
        public virtual List<Item> AudioList
        {
            get { return _wavExporter.AudioList; }
            set { _wavExporter.AudioList = value; }
        }

        /// <summary>
        /// Path to where the WAV file(s) will be generated
        /// Can be a local path on the exporting computer or
        /// Can be a network path ex. Network path MUST be in UNC format 
        /// (i.e. with two backslashes, not the "mapped drive\device" format used in the user interface).
        ///         192.168.1.112\Exports\
        /// </summary>
        public virtual string Path
        {
            get { return _wavExporter.Path; }
            set { _wavExporter.Path = value; }
        }

        /// <summary>
        /// Export can be written to a directory on a disk drive
        /// </summary>
        public virtual bool ExportToDisk
        {
            get { return _wavExporter.ExportToDisk; }
            set { _wavExporter.ExportToDisk = value; }
        }

        /// <summary>
        /// Export can be written to a MediaBurner
        /// Progress can be stopped with CancelProgress
        /// </summary>
        public virtual bool ExportToMediaBurner
        {
            get { return _wavExporter.ExportToMediaBurner; }
            set { _wavExporter.ExportToMediaBurner = value; }
        }

        /// <summary>
        /// If ExportOption is Writing to MediaBurner then this option will select the driver
        /// </summary>
        public virtual char MediaBurnerDriverLetter
        {
            get { return _wavExporter.MediaBurnerDriverLetter; }
            set { _wavExporter.MediaBurnerDriverLetter = value; }
        }

        /// <summary>
        /// Name of exported material
        /// </summary>
        public virtual string ExportName
        {
            get { return _wavExporter.ExportName; }
            set { _wavExporter.ExportName = value; }
        }

        /// <summary>
        /// Filename of WAV file
        /// </summary>
        public virtual string FileName
        {
            get { return _wavExporter.FileName; }
            set { _wavExporter.FileName = value; }
        }

        /// <summary>
        /// Set the audio codec that will be used kor the export (applies especially to video codecs)
        /// </summary>
        public virtual string Codec
        {
            get { return _wavExporter.Codec; }
            set { _wavExporter.Codec = value; }
        }

        /// <summary>
        /// Available codec for export format
        /// </summary>
        public virtual string[] CodecList
        {
            get { return _wavExporter.CodecList; }
        }

        /// <summary>
        /// Export channels - must be 1 for now
        /// </summary>
        public virtual int Channels
        {
            get { return _wavExporter.Channels; }
            set { _wavExporter.Channels = value; }
        }

        /// <summary>
        /// AudioSampleRate - 8000 equal telephone quality
        /// </summary>
        public virtual int AudioSampleRate
        {
            get { return _wavExporter.AudioSampleRate; }
            set { _wavExporter.AudioSampleRate = value; }
        }

        /// <summary>
        /// AudioSampleDepth - must be 16
        /// </summary>
        public virtual int AudioSampleDepth { get { return _wavExporter.AudioSampleDepth; } set { _wavExporter.AudioSampleDepth = value; } }

        /// <summary>
        /// Start export from start=inclusive to end=exclusive 
        /// The attributes in the exporter instance (retrieved with BeginGenerateExport) can be used to control the export
        /// The actual export is handled in the server and the method return immediately
        /// Progress can be retrieved with GetProgress
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public virtual bool StartExport(DateTime start, DateTime end)
        {
            // Returns at once while the server exports; poll Progress and call EndExport
            // afterwards.
            return _wavExporter.StartExport(start, end);
        }

        /// <summary>
        /// Current progress of export if it is running
        /// </summary>
        public virtual int Progress
        {
            get { return _wavExporter.Progress; }
        }

        /// <summary>
        /// If export is running on an server it can be canceled by this method
        /// </summary>
        public virtual void Cancel()
        {
            _wavExporter.Cancel();
        }

        /// <summary>
        /// Last error code
        /// </summary>
        public virtual int LastError
        {
            get { return _wavExporter.LastError; }
        }

        /// <summary>
        /// Last detailed error code
        /// </summary>
        public virtual int LastDetailedError
        {
            get { return _wavExporter.LastDetailedError; }
        }

        /// <summary>
        /// Error string for last error
        /// </summary>
        public virtual string LastErrorString
        {
            get { return _wavExporter.LastErrorString; }
        }

        /// <summary>
        /// Cleanup after Export
        /// Client can start new export after this
        /// Exporter instance and all setting for this can be reused
        /// Must be called at the end (some exporters will return empty export directory and maybe programs can be locked
        /// until this method is called)
        /// </summary>
        public virtual void EndExport()
        {
            _wavExporter.EndExport();
        }
    }
}
