using System;
using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// All channels will be exported to the same file.
    /// Auido is mapped 1:1 (the number of channels must be the same)
    /// If the number of cameras and audio channels are equal, each camera will be mapped to an audio channel
    /// If the number of cameras and audio channels are NOT equal, the method will fail.
    /// 
    /// To export to any channels other than 0, fill in NULL in the positions equal to the channel to be left out:
    /// Export channels 0, 1: Camera0, Camera1, null, null
    /// Export channels 0, 2: Camera0, null, Camera2, null
    /// 
    /// To include full video with some audio channels, use null for audio:
    /// Export video channels 0, 1 and audio channels 1, 2: Camera0, Camera1 Audio1, Audio2
    /// 
    /// To map camera and audio, set the list count appropriately
    /// 
    /// </summary>
    public class MKVExporter : IExporter
    {
        private IMKVExporter _mkvExporter;

        /// <summary>
        /// Creates an instance of the MKVExporter class.
        /// </summary>
        public MKVExporter()
        {
            // All members delegate to the instance created here, so every behaviour depends on the
            // command service implementation.
            _mkvExporter = InternalCommandService.Instance.CreateMKVExporter();
        }

        /// <summary>
        /// Initialize the export object.
        /// </summary>
        public virtual void Init()
        {
            _mkvExporter.Init();
        }

        /// <summary>
        /// Cleanup the export object after exporting is done or failed.
        /// </summary>
        public virtual void Close()
        {
            _mkvExporter.Close();
        }

        /// <summary>
        /// A list of cameras to be exported.
        /// </summary>
        public virtual List<Item> CameraList
        {
            get
            {
                return _mkvExporter.CameraList;
            }
            set
            {
                _mkvExporter.CameraList = value;
            }
        }

        /// <summary>
        /// A list of audio channels to be exported.
        /// </summary>
        public virtual List<Item> AudioList
        {
            get
            {
                return _mkvExporter.AudioList;
            }
            set
            {
                _mkvExporter.AudioList = value;
            }
        }

        /// <summary>
        /// The path where the export file will be saved.
        /// </summary>
        public virtual string Path
        {
            get
            {
                return _mkvExporter.Path;
            }
            set
            {
                _mkvExporter.Path = value;
            }
        }

        /// <summary>
        /// The name of the export file.
        /// </summary>
        public virtual string Filename
        {
            get
            {
                return _mkvExporter.Filename;
            }
            set
            {
                _mkvExporter.Filename = value;
            }
        }

        /// <summary>
        /// Start the export.
        /// </summary>
        /// <param name="start">Start time of the first frame.</param>
        /// <param name="end">End time of the last frame.</param>
        /// <returns>False to cancel export, true to continue.</returns>
        public virtual bool StartExport(DateTime start, DateTime end)
        {
            return _mkvExporter.StartExport(start, end);
        }

        /// <summary>
        /// Report export progress.
        /// </summary>
        public virtual int Progress
        {
            get
            {
                return _mkvExporter.Progress;
            }
        }

        /// <summary>
        /// Cancel an ongoing export.
        /// </summary>
        public virtual void Cancel()
        {
            _mkvExporter.Cancel();
        }

        /// <summary>
        /// If an error is returned while exporting, this method should contain a call to return the error code.
        /// </summary>
        public virtual int LastError
        {
            get
            {
                return _mkvExporter.LastError;
            }
        }

        /// <summary>
        /// When no error is returned but the file does not open, this method returns a detailed error.
        /// Currently not implemented.
        /// </summary>
        public virtual int LastDetailedError
        {
            // Always 0, whatever the delegate reports.
            get { return 0; }
        }

        /// <summary>
        /// Get a string version of the error.
        /// </summary>
        public virtual string LastErrorString
        {
            get
            {
                return _mkvExporter.LastErrorString;
            }
        }

        /// <summary>
        /// This method must be called when all exporting is done. It cannot be called from
        /// the FinalResult method.
        /// The reason is that the recording sessions are not cleaned up fast enough.
        /// </summary>
        public virtual void EndExport()
        {
            // Must be called after all exporting is finished, so that recording sessions get
            // cleaned up.
            _mkvExporter.EndExport();
        }
    }

    /// <summary>
    /// Implemented by the command service; MKVExporter exposes only part of these members.
    /// </summary>
    public abstract class IMKVExporter
    {
        public abstract void Init();
        public abstract void Close();
        public abstract List<Item> CameraList { get; set; }
        public abstract List<Item> AudioList { get; set; }
        public abstract string Path { get; set; }
        public abstract string Filename { get; set; }
        public abstract bool StartExport(DateTime start, DateTime end);
        public abstract int Progress { get; }
        public abstract void Cancel();
        public abstract int LastError { get; }
        public abstract string LastErrorString { get; }
        public abstract void EndExport();
        public virtual bool ExportToDisk { get; set; }
        public virtual bool ExportToMediaBurner { get; set; }
        public virtual char MediaBurnerDriverLetter { get; set; }
        public virtual string ExportName { get; set; }
    }
}
