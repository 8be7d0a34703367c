using System;
using VideoOS.Platform.Util;
using System.Collections.Generic;


namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Database exporter.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    public class DBExporter : IExporter
	{
		private IDBExporter _dbExporter;
		/// <summary>
		/// Initializes a new instance of the <see cref="DBExporter"/> class.
		/// </summary>
		public DBExporter()
		{
			// The concrete exporter comes from the command service; this class only forwards to
			// it.
			_dbExporter = InternalCommandService.Instance.CreateDBExporter();
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="DBExporter"/> class.
        /// </summary>
		/// <param name="blkFormat">Block format or Recording server format</param>
		public DBExporter(bool blkFormat)
        {
            // The flag picks the export format when the concrete exporter is created.
            _dbExporter = InternalCommandService.Instance.CreateDBExporter(blkFormat);
        }
		/// <summary>
		/// Initialize the DBExporter. Must be called first.
		/// </summary>
		public virtual void Init()
		{
			_dbExporter.Init();
		}
		/// <summary>
		/// Close the DBExporter. Must be called to make sure all resources are closed.
		/// </summary>
		public virtual void Close()
		{
			_dbExporter.Close();
		}

		/// <summary>
		/// The set of cameras to export, can be one or more. 
		/// </summary>
		/// <value>Camera item.</value>
		public virtual List<Item> CameraList 
		{
			get {return _dbExporter.CameraList;}
			set {_dbExporter.CameraList = value;}
		}
        /// <summary>
        /// The set of microphones to export, can be one or more. 
        /// </summary>
        /// <value>Microphone item.</value>
        public virtual List<Item> AudioList
		{
			get {return _dbExporter.AudioList;}
			set {_dbExporter.AudioList = value;}
		}
		/// <summary>
		/// Should the exported video be compressed or not
		/// </summary>
		/// <value><c>true</c> if compression; otherwise, <c>false</c>.</value>
		public virtual bool Compression
		{
			get {return _dbExporter.Compression;}
			set {_dbExporter.Compression = value;}
		}

        /// <summary>
        /// Should the exported video be encrypted or not
        /// </summary>
        /// <value><c>true</c> if encryption; otherwise, <c>false</c>.</value>
        public virtual bool Encryption
		{
			get {return _dbExporter.Encryption;}
			set {_dbExporter.Encryption = value;}
		}
		/// <summary>
		/// A password to be used when exporting secured DB.
		/// </summary>
		/// <value>Password to use.</value>
		public virtual string Password
		{
			get {return _dbExporter.Password;}
			set {_dbExporter.Password = value;}
		}

		/// <summary>
		/// The paths to the Viewer(s)
		/// </summary>
		/// <value>viewer paths.</value>
		public virtual string[] ViewerPaths
		{
			get {return _dbExporter.ViewerPaths;}
			set {_dbExporter.ViewerPaths = value;}
		}

        /// <summary>
        /// The path for the exported DB
        /// </summary>
        /// <value>Export path.</value>
        public virtual string Path
		{
			get {return _dbExporter.Path;}
			set {_dbExporter.Path = value;}
		}

        /// <summary>
        /// Should the exported DB be exported to disk at the given path
        /// </summary>
        /// <value><c>true</c> if export to disk; otherwise, <c>false</c>.</value>
        public virtual bool ExportToDisk
        {
            get { return _dbExporter.ExportToDisk; }
            set { _dbExporter.ExportToDisk = value; }
        }
        /// <summary>
        /// Should the exported DB be burned to disc using the media burner 
        /// </summary>
        /// <value><c>true</c> if export to media burner; otherwise, <c>false</c>.</value>
        public virtual bool ExportToMediaBurner
        {
            get { return _dbExporter.ExportToMediaBurner; }
            set { _dbExporter.ExportToMediaBurner = value; }
        }
        /// <summary>
        /// Identifies which driverletter to use for exporting to media burner
        /// </summary>
        /// <value>Media burner driver letter.</value>
        public virtual char MediaBurnerDriverLetter
		{
			get {return _dbExporter.MediaBurnerDriverLetter;}
			set {_dbExporter.MediaBurnerDriverLetter = value;}
		}
		/// <summary>
		/// The name of the exported DB
		/// </summary>
		/// <value>Name of export.</value>
		public virtual string ExportName
		{
			get {return _dbExporter.ExportName;}
			set {_dbExporter.ExportName = value;}
		}

        /// <summary>
        /// The encryption strength to use for export
        /// </summary>
        /// <value>Encryption strength.</value>
        public virtual EncryptionStrength EncryptionStrength
		{
			get { return _dbExporter.EncryptionStrength; }
			set { _dbExporter.EncryptionStrength = value; }
		}
		/// <summary>
		/// include code for exported player or not
		/// </summary>
		/// <value><c>true</c> if include player; otherwise, <c>false</c>.</value>
		public virtual bool IncludePlayer
		{
			get { return _dbExporter.IncludePlayer; }
			set { _dbExporter.IncludePlayer = value; }
		}
		/// <summary>
		/// Sign the exported media or not
		/// </summary>
		/// <value><c>true</c> if sign export; otherwise, <c>false</c>.</value>
		public virtual bool SignExport
		{
			get { return _dbExporter.SignExport; }
			set { _dbExporter.SignExport = value; }
		}
		/// <summary>
		/// include bookmarks in export
		/// </summary>
		/// <value><c>true</c> if include bookmarks; otherwise, <c>false</c>.</value>
		public virtual bool IncludeBookmarks
		{
			get { return _dbExporter.IncludeBookmarks; }
			set { _dbExporter.IncludeBookmarks = value; }
		}
		/// <summary>
		/// The privacy mask to be included in the export.
		/// </summary>
		/// <value>The Privacy Mask.</value>
		public virtual string PrivacyMask
		{
			get { return _dbExporter.PrivacyMask; }
			set { _dbExporter.PrivacyMask = value; }
		}

		/// <summary>
		/// Prevents reexport of the exported db.
		/// </summary>
		/// <value><c>true</c> if [prevent re-export]; otherwise, <c>false</c>.</value>
		public virtual bool PreventReExport
		{
			get { return _dbExporter.PreventReExport; }
			set { _dbExporter.PreventReExport = value; }
		}

		/// <summary>
		/// Starts the export.
		/// </summary>
		/// <param name="start">The start.</param>
		/// <param name="end">The end.</param>
		/// <returns></returns>
		public virtual bool StartExport(DateTime start, DateTime end)
		{
			return _dbExporter.StartExport(start, end);
		}

		/// <summary>
		/// Progress of the Exporter.
		/// Value 0-100%
		/// </summary>
		/// <value>The progress.</value>
		public virtual int Progress
		{
			get {return _dbExporter.Progress;}
		}
		/// <summary>
		/// Cancels this export.
		/// </summary>
		public virtual void Cancel()
		{
			_dbExporter.Cancel();
		}

		/// <summary>
		/// Gets the last error detailed.
		/// </summary>
		/// <value>Last error value, or 0 for no error.</value>
		public virtual int LastError
		{
			get {return _dbExporter.LastError;}
		}
		/// <summary>
		/// Gets the last detailed error.
		/// </summary>
		/// <value>Last detailed error, or 0 for no error.</value>
		public virtual int LastDetailedError
		{
			get {return _dbExporter.LastDetailedError;}
		}
		/// <summary>
		/// Gets the last error string.
		/// </summary>
		/// <value>Last error string, or empty string for no error.</value>
		public virtual string LastErrorString
		{
			get {return _dbExporter.LastErrorString;}
		}
		/// <summary>
		/// Gets the last warning.
		/// </summary>
		/// <value>The last warning.</value>
		public virtual int LastWarning
		{
			get
			{
				// Only LastWarning checks for a null exporter; the other members call straight
				// through.
				if (_dbExporter != null)
				return _dbExporter.LastWarning;

				return 0;
			}
		}
		/// <summary>
		/// Ends this export. Must be called after the export is finished.
		/// </summary>
		public virtual void EndExport()
		{
			_dbExporter.EndExport();
		}
	}
}
