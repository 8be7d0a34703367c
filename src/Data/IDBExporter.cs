using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Abstract base class for the database exporter implementations used by DBExporter.
	/// </summary>
	public abstract class IDBExporter
	{
		/// <summary>
		/// Initialize the exporter. Must be called first.
		/// </summary>
		public abstract void Init();
		/// <summary>
		/// Close the exporter. Must be called to make sure all resources are closed.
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
		/// Should the exported video be compressed or not
		/// </summary>
		public abstract bool Compression { get; set; }
		/// <summary>
		/// Should the exported video be encrypted or not
		/// </summary>
		public abstract bool Encryption { get; set; }
		/// <summary>
		/// A password to be used when exporting secured DB.
		/// </summary>
		public abstract string Password { get; set; }
		/// <summary>
		/// The paths to the Viewer(s)
		/// </summary>
		public abstract string[] ViewerPaths { get; set; }
		/// <summary>
		/// The path for the exported DB
		/// </summary>
		public abstract string Path { get; set; }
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
		public abstract int Progress { get; }
		/// <summary>
		/// Cancels this export.
		/// </summary>
		public abstract void Cancel();
		/// <summary>
		/// Gets the last error.
		/// </summary>
		public abstract int LastError { get; }
		/// <summary>
		/// Gets the last error string.
		/// </summary>
		public abstract string LastErrorString { get; }
		/// <summary>
		/// Ends this export. Must be called after the export is finished.
		/// </summary>
		public abstract void EndExport();
		/// <summary>
		/// Should the exported DB be exported to disk at the given path
		/// </summary>
		public virtual bool ExportToDisk { get; set; }
		/// <summary>
		/// Should the exported DB be burned to disc using the media burner
		/// </summary>
		public virtual bool ExportToMediaBurner { get; set; }
		/// <summary>
		/// Identifies which driverletter to use for exporting to media burner
		/// </summary>
		public virtual char MediaBurnerDriverLetter { get; set; }
		/// <summary>
		/// The name of the exported DB
		/// </summary>
		public virtual string ExportName { get; set; }
		/// <summary>
		/// The encryption strength to use for export
		/// </summary>
		public virtual EncryptionStrength EncryptionStrength { get; set; }
		/// <summary>
		/// include code for exported player or not
		/// </summary>
		public virtual bool IncludePlayer { get; set; }
		/// <summary>
		/// Sign the exported media or not
		/// </summary>
		public virtual bool SignExport { get; set; }
		/// <summary>
		/// include bookmarks in export
		/// </summary>
		public virtual bool IncludeBookmarks { get; set; }
		/// <summary>
		/// The privacy mask to be included in the export.
		/// </summary>
		public virtual string PrivacyMask { get; set; }
		/// <summary>
		/// Prevents reexport of the exported db.
		/// </summary>
		public virtual bool PreventReExport { get; set; }
		/// <summary>
		/// Gets the last detailed error.
		/// </summary>
		public virtual int LastDetailedError
		{
			// The default reports no detailed error; implementations override this.
			get { return 0; }
		}
		/// <summary>
		/// Gets the last warning.
		/// </summary>
		public virtual int LastWarning
		{
			get { return 0; }
		}
	}
}
