using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The members shared by the exporters (AVIExporter, DBExporter, MKVExporter).
    /// </summary>
    public interface IExporter
    {
        /// <summary>Initializes the exporter. Must be called first.</summary>
        void Init();

        /// <summary>Closes the exporter and its resources.</summary>
        void Close();

        /// <summary>The cameras to export.</summary>
        List<Item> CameraList { get; set; }

        /// <summary>The audio devices to export.</summary>
        List<Item> AudioList { get; set; }

        /// <summary>The folder to export to.</summary>
        string Path { get; set; }

        /// <summary>Starts exporting the period from start to end.</summary>
        bool StartExport(DateTime start, DateTime end);

        /// <summary>The progress of the export, 0 to 100.</summary>
        int Progress { get; }

        /// <summary>Cancels the export.</summary>
        void Cancel();

        /// <summary>The last error code.</summary>
        int LastError { get; }

        /// <summary>The last error as text.</summary>
        string LastErrorString { get; }

        /// <summary>Ends the export.</summary>
        void EndExport();
    }
}
