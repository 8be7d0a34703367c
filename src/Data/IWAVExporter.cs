/*
 * Declares an abstract export contract: a subclass runs an export over a start–end time range,
 * reports progress and errors, and can be cancelled or ended, while virtual settings properties
 * hold the item list, destination and audio format.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Data
{
    public abstract class IWAVExporter
    {
        abstract public bool StartExport(DateTime start, DateTime end);

        abstract public int Progress { get; }

        abstract public void Cancel();

        abstract public int LastError { get; }

        abstract public string LastErrorString { get; }

        abstract public void EndExport();

        /// <summary>
        /// Init and Close do nothing unless a subclass overrides them.
        /// </summary>
        virtual public void Init() { }

        virtual public void Close() { }

        virtual public List<Item> AudioList { get; set; }

        virtual public string Path { get; set; }

        virtual public bool ExportToDisk { get; set; }

        virtual public bool ExportToMediaBurner { get; set; }

        virtual public char MediaBurnerDriverLetter { get; set; }

        virtual public string ExportName { get; set; }

        virtual public string FileName { get; set; }

        virtual public string Codec { get; set; }

        /// <summary>
        /// Returns a new empty array on each read, never null, unless overridden.
        /// </summary>
        virtual public string[] CodecList { get { return new string[0]; } }

        virtual public int Channels { get; set; }

        virtual public int AudioSampleRate { get; set; }

        virtual public int AudioSampleDepth { get; set; }

        /// <summary>
        /// Stays 0 unless a subclass overrides it.
        /// </summary>
        virtual public int LastDetailedError { get { return 0; } }
    }

}
