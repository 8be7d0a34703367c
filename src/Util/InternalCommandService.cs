using System;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using AlertOccurrence = VideoOS.Common.Proxy.Server.WCF.AlertOccurrence;
using SequenceEntry = VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceEntry;
using SequenceType = VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Service for the playback, export and data commands that the Data classes hand on.
    /// The default instance only throws; an environment that offers these commands assigns its own instance.
    /// </summary>
    public class InternalCommandService
    {
        private static InternalCommandService _instance = new InternalCommandService();

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static InternalCommandService Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// Creates the view and layout item of a work space plug-in.
        /// </summary>
        public virtual ViewAndLayoutItem CreateWorkSpaceViewAndLayoutItem(Guid workSpaceId)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the alerts of a device around a time.
        /// </summary>
        public virtual AlertOccurrence[] AlertsGetAroundWithSpan(FQID deviceFQID, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the alerts of a device around a time; the result is handed to resultCallback with asyncState.
        /// </summary>
        public virtual void AsyncAlertsGetAroundWithSpan(FQID deviceFQID, object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, AsyncCallbackHandler resultCallback)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Gets the sequence types of a device.
        /// </summary>
        public virtual SequenceType[] SequencesGetTypes(FQID deviceFQID)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the sequences of a device around a time.
        /// </summary>
        public virtual SequenceEntry[] SequencesGetAroundWithSpan(FQID deviceFQID, Guid sequenceType, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the sequences of a device around a time; the result is handed to resultCallback with asyncState.
        /// </summary>
        public virtual void AsyncSequencesGetAroundWithSpan(FQID deviceFQID, object asyncState, Guid sequenceType, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, AsyncCallbackHandler resultCallback)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Creates the exporter behind AVIExporter.
        /// </summary>
        public virtual IAVIExporter CreateAVIExporter()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Creates the exporter behind DBExporter.
        /// </summary>
        public virtual IDBExporter CreateDBExporter()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Creates the exporter behind DBExporter, in the chosen database format.
        /// </summary>
        public virtual IDBExporter CreateDBExporter(bool blkFormat)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Creates the exporter behind MKVExporter.
        /// </summary>
        public virtual IMKVExporter CreateMKVExporter()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Creates the exporter behind WAVExporter.
        /// </summary>
        public virtual IWAVExporter CreateWAVExporter()
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Opens a playback session that gives bitmaps. Returns the session, or null when refused.
        /// </summary>
        public virtual object ImageExporterConnect(FQID deviceFQID, int width, int height, bool keepAspectRatio, bool fillWithBlack, BitmapFormat format)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Opens a playback session that gives JPEG images. Returns the session, or null when refused.
        /// </summary>
        public virtual object ImageExporterConnect(FQID deviceFQID, int width, int height, bool keepAspectRatio, bool fillWithBlack, bool allowUpscaling)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Opens a playback session that gives raw data of mediaType. Returns the session, or null when refused.
        /// </summary>
        public virtual object ImageExporterConnect(FQID deviceFQID, string mediaType, bool requestSignatures)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Closes a playback session.
        /// </summary>
        public virtual void ImageExporterDisconnect(object sessionId)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Moves a playback session to a time.
        /// </summary>
        public virtual void ImageExporterGoTo(object sessionId, DateTime timestamp, string playbackPlayModeData)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Moves a playback session to a time. Returns true when it moved.
        /// </summary>
        public virtual bool ImageExporterGoTo2(object sessionId, DateTime timestamp, string playbackPlayModeData)
        {
            HandleNotImplemented();
            return false;
        }

        /// <summary>
        /// Gets the bitmap at a time.
        /// </summary>
        public virtual BitmapData ImageExporterBitmapGetAt(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the bitmap at or before a time.
        /// </summary>
        public virtual BitmapData ImageExporterBitmapGetAtOrBefore(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the bitmap nearest to a time.
        /// </summary>
        public virtual BitmapData ImageExporterBitmapGetNearest(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Moves by a command (Begin, End, Next, Previous, NextSequence, PreviousSequence) and gets that bitmap.
        /// </summary>
        public virtual BitmapData ImageExporterBitmapCommand(object sessionId, string command)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the JPEG image at a time.
        /// </summary>
        public virtual JPEGData ImageExporterJPEGGetAt(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the JPEG image at or before a time.
        /// </summary>
        public virtual JPEGData ImageExporterJPEGGetAtOrBefore(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the JPEG image nearest to a time.
        /// </summary>
        public virtual JPEGData ImageExporterJPEGGetNearest(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Moves by a command (Begin, End, Next, Previous, NextSequence, PreviousSequence) and gets that JPEG image.
        /// </summary>
        public virtual JPEGData ImageExporterCommand(object sessionId, string command)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the raw data at a time.
        /// </summary>
        public virtual RawVideoSourceDataList ImageExporterRawGetAt(object sessionId, FQID deviceFQID, DateTime dateTime, bool includeData = true)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the raw data at or before a time.
        /// </summary>
        public virtual RawVideoSourceDataList ImageExporterRawGetAtOrBefore(object sessionId, FQID deviceFQID, DateTime dateTime, bool includeData = true)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the raw data nearest to a time.
        /// </summary>
        public virtual RawVideoSourceDataList ImageExporterRawGetNearest(object sessionId, FQID deviceFQID, DateTime dateTime, bool includeData = true)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the raw data after a time.
        /// </summary>
        public virtual RawVideoSourceDataList ImageExporterRawGetAfter(object sessionId, FQID deviceFQID, DateTime dateTime, bool includeData = true)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the raw data before a time.
        /// </summary>
        public virtual RawVideoSourceDataList ImageExporterRawGetBefore(object sessionId, FQID deviceFQID, DateTime dateTime, bool includeData = true)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Moves by a command (Begin, End, Next, Previous, NextSequence, PreviousSequence) and gets that raw data.
        /// </summary>
        public virtual RawVideoSourceDataList ImageExporterRawCommand(object sessionId, string command, bool includeData = true)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Opens a playback session that gives PCM audio. Returns the session, or null when refused.
        /// </summary>
        public virtual object PcmAudioConnect(InternalMediaService.PcmAudioConnectParams connectParams)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the PCM audio at a time.
        /// </summary>
        public virtual PcmAudioDataList PcmAudioGetAt(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the PCM audio at or before a time.
        /// </summary>
        public virtual PcmAudioDataList PcmAudioGetAtOrBefore(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Gets the PCM audio nearest to a time.
        /// </summary>
        public virtual PcmAudioDataList PcmAudioGetNearest(object sessionId, FQID deviceFQID, DateTime dateTime)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Moves by a command and gets that PCM audio.
        /// </summary>
        public virtual PcmAudioDataList PcmAudioCommand(object sessionId, string command)
        {
            HandleNotImplemented();
            return null;
        }

        /// <summary>
        /// Sets the size of the images of a session.
        /// </summary>
        public virtual void SetWidthHeight(object sessionId, int width, int height)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Sets the size of the images of a session, and whether they may be upscaled.
        /// </summary>
        public virtual void SetWidthHeight(object sessionId, int width, int height, bool allowUpscaling)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Sets the part of the image a session gives, as fractions of the whole.
        /// </summary>
        public virtual void SetCropRectangle(object sessionId, double x, double y, double width, double height)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Sets the JPEG quality of a session.
        /// </summary>
        public virtual void SetCompression(object sessionId, int compression)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Hands custom data to a session.
        /// </summary>
        public virtual void SetCustomData(object sessionId, object customData)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Hands a renewed login token to a session.
        /// </summary>
        public virtual void SetNewToken(object sessionId, string token)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Sets whether the removable privacy masks of a session are lifted.
        /// </summary>
        public virtual void SetRemovableMasksLifted(object sessionId, bool lifted)
        {
            HandleNotImplemented();
        }

        /// <summary>
        /// Always throws: standalone hosts are told that media initialization was skipped, other hosts that
        /// the operation is unsupported.
        /// </summary>
        private static void HandleNotImplemented()
        {
            if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Standalone)
            {
                EnvironmentManager.Instance.Log(true, "TryLoad", "VideoOS.Platform.SDK.Media.Environment.Initialize() not called.", null);
                throw new MIPException("VideoOS.Platform.SDK.Media.Environment.Initialize() not called.");
            }
            throw new MIPException("Method not supported for this Environment");
        }
    }
}
