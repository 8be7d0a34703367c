using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Time span containing data and having an interval
    /// </summary>
    public class TimelineDataArea
    {
        /// <summary>
        /// ctor
        /// </summary>
        public TimelineDataArea()
            : this(new TimeInterval(DateTime.UtcNow, DateTime.UtcNow))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineDataArea"/> class.
        /// </summary>
        /// <param name="interval">Interval time</param>
        public TimelineDataArea(TimeInterval interval)
            : base()
        {
            // Id stays null for this overload.
            Interval = interval;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineDataArea"/> class.
        /// </summary>
        /// <param name="id">The data id.</param>
        /// <param name="interval">Interval time</param>
        public TimelineDataArea(object id, TimeInterval interval)
            : this()
        {
            // Chaining to this() first builds a placeholder interval at the current time, which is
            // then overwritten.
            Id = id;
            Interval = interval;
        }

        /// <summary>
        /// Gets the data id.
        /// </summary>
        public object Id { get; private set; }

        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        public TimeInterval Interval { get; set; }
    }

    /// <summary>
    /// Class encapsulating the result data for a specific time interval
    /// from a timeline sequence source.
    /// </summary>
    public class TimelineSourceQueryResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineSourceQueryResult"/> class.
        /// </summary>
        /// <param name="interval">The time interval.</param>
        public TimelineSourceQueryResult(TimeInterval interval)
        {
            TimeInterval = interval;
            // Starts empty rather than null, so consumers can enumerate without a null check.
            Sequences = new List<TimelineDataArea>();
        }

        /// <summary>
        /// Gets the time interval.
        /// </summary>
        /// <value>The time interval.</value>
        public TimeInterval TimeInterval { get; private set; }

        /// <summary>
        /// Gets or sets the sequences.
        /// </summary>
        /// <value>The sequences.</value>
        public IEnumerable<TimelineDataArea> Sequences { get; set; }
    }

    /// <summary>
    /// Event arguments for retrived sequences
    /// </summary>
    public class TimelineSequencesEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineSequencesEventArgs"/> class.
        /// </summary>
        /// <param name="results">query results</param>
        public TimelineSequencesEventArgs(IEnumerable<TimelineSourceQueryResult> results)
        {
            Results = results;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineSequencesEventArgs"/> class.
        /// </summary>
        /// <param name="result">query result</param>
        public TimelineSequencesEventArgs(TimelineSourceQueryResult result)
        {
            // Wraps a single result so that handlers always see a sequence.
            Results = new List<TimelineSourceQueryResult>() { result };
        }

        /// <summary>
        /// Gets the sequences.
        /// </summary>
        /// <value>The sequences.</value>
        public IEnumerable<TimelineSourceQueryResult> Results { get; private set; }
    }

    /// <summary>
    /// Timeline sequence source
    /// </summary>
    public abstract class TimelineSequenceSource
    {
        /// <summary>
        /// ctor
        /// </summary>
        protected TimelineSequenceSource() { }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public abstract Guid Id { get; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public abstract string Title { get; }

        /// <summary>
        /// Gets the color of the ribbon content.
        /// </summary>
        /// <value>The color of the ribbon content.</value>
        public virtual Color RibbonContentColor
        {
            // Default ribbon colour; overrides may supply their own.
            get { return Color.SkyBlue; }
        }

        /// <summary>
        /// Gets the marker icon.
        /// </summary>
        /// <value>The marker icon.</value>
        public virtual Image MarkerIcon
        {
            // Null means no marker icon. Ribbon sources can ignore this.
            get { return null; }
        }

        /// <summary>
        /// Gets the type of the source.
        /// </summary>
        /// <value>The type of the source.</value>
        public abstract TimelineSequenceSourceType SourceType { get; }

        /// <summary>
        /// Starts retrieval of sequences.
        /// </summary>
        /// <remarks>
        /// Note if there is 500 milliseconds without novement the SDK requests more data for most 
        /// visible time interval but for performance reasons it is good to return more data than just the 
        /// visible time interval retrieved. 
        /// </remarks>
        /// <param name="intervals">Sorted list of time intervals to request data for.</param>
        public abstract void StartGetSequences(IEnumerable<TimeInterval> intervals);

        /// <summary>
        /// Event for when more sequences has been retrieved.
        /// </summary>
        public event EventHandler<TimelineSequencesEventArgs> SequencesRetrieved;

        /// <summary>
        /// Gets the preview user control.
        /// </summary>
        /// <remarks>
        /// Note that if a the UserControl at any point of the lifetime request data through respective client service (i.e. play back or device)
        /// it must be released by the same user control when it is finished displaying or otherwise have the calls FreeOwner called in a specific way.
        /// Failing to process this correctly result sooner or later in out of memory.
        /// </remarks>
        /// <param name="dataId">The data id.</param>
        /// <returns>The use control or null if no preview should be shown.</returns>
        public virtual UserControl GetPreviewUserControl(object dataId)
        {
            // The default null means no preview is shown.
            return null;
        }

        /// <summary>
        /// Raises the <see cref="SequencesRetrieved"/> event.
        /// </summary>
        /// <param name="results">cached results</param>
        protected void OnSequencesRetrieved(IEnumerable<TimelineSourceQueryResult> results)
        {
            // Raised on the caller's thread; no marshalling to the UI thread happens here.
            if (SequencesRetrieved != null)
                SequencesRetrieved(this, new TimelineSequencesEventArgs(results));
        }

        /// <summary>
        /// The time line source type
        /// </summary>
        public enum TimelineSequenceSourceType
        {
            /// <summary>
            /// The type is a Ribbon
            /// </summary>
            Ribbon,
            /// <summary>
            /// The type is a Marker
            /// </summary>
            Marker
        }
    }
}
