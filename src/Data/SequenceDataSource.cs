using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Util;
using SequenceEntry = VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceEntry;
using SequenceType = VideoOS.Platform.SDK.Proxy.RecorderServices.SequenceType;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Class for accessing sequences for a specific Item.
    /// Use VideoOS.Platform.Data.DataSourceFactory to create a specific data source
    /// To use DataSourceFactory you must login to the XProtect services first.
    /// </summary>
    public class SequenceDataSource : DataSource
    {
        /// <summary>
        /// Only these four device kinds have recorded sequences that this source can query. Any
        /// other kind is rejected in the constructor.
        /// </summary>
        private static readonly ISet<Guid> SupportedKinds = new HashSet<Guid>
            {
                Kind.Camera,
                Kind.Metadata,
                Kind.Microphone,
                Kind.Speaker
            };

        /// <summary>
        /// Constructor that initializes the SequenceDataSource with a specific item
        /// </summary>
        /// <param name="item"></param>
        /// <exception cref="ImplementationMIPException"></exception>
        public SequenceDataSource(Item item)
            : base(item)
        {
            // Null is rejected here with MIPException. An unsupported kind gets
            // ImplementationMIPException instead, so callers can tell the two apart.
            if (item == null)
                throw new MIPException("SequenceDataSource: item parameter cannot be null");
            if (!SupportedKinds.Contains(item.FQID.Kind))
                throw new ImplementationMIPException("Item kind not supported by SequenceDataSource");
        }

        /// <summary>
        /// Get the supported sequence types of the Item. The DataSource has to be initialized to communicate with the server.
        /// </summary>
        /// <returns>Returns array of supported sequence types of the Item.</returns>
        public override List<DataType> GetTypes()
        {
            // Server-side sequence types are mapped one to one onto the generic DataType, keeping
            // both id and name.
            SequenceType[] list = InternalCommandService.Instance.SequencesGetTypes(Item.FQID);
            return list.Select(sequenceType => new DataType { Id = sequenceType.Id, Name = sequenceType.Name }).ToList();
        }

        /// <summary>
        /// Gets data for the specified time frame. The DataSource has to be initialized to communicate with the server.
        /// This method is a wrapper for GetData(DateTime dateTime, TimeSpan maxTimeBefore, int maxCount, TimeSpan maxTimeAfter, int maxCount, Guid sequenceTypeGuid)
        /// settings sequenceTypeGuid to the Recording Sequences.
        /// </summary>
        /// <param name="dateTime">Center timestamp</param>
        /// <param name="maxTimeBefore">Amount of time before dateTime to return data for. Use 0 for only datatype at dateTime</param>
        /// <param name="maxCountBefore">Maximum count of samples to return before dateTime</param>
        /// <param name="maxTimeAfter">Amount of time after dateTime to return data for</param>
        /// <param name="maxCountAfter">Maximum count of samples to return after dateTime</param>
        /// <returns>List of SequenceData entries</returns>
        public override List<object> GetData(DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            // The overload without a type always asks for recording sequences.
            return GetData(dateTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, DataType.SequenceTypeGuids.RecordingSequence);
        }

        /// <summary>
        /// Gets data for the specified time frame. The DataSource has to be initialized to communicate with the server.
        /// </summary>
        /// <param name="dateTime">Center timestamp</param>
        /// <param name="maxTimeBefore">Amount of time before dateTime to return sequence data for</param>
        /// <param name="maxCountBefore">Maximum count of sequences to return before dateTime</param>
        /// <param name="maxTimeAfter">Amount of time after dateTime to return sequence data for</param>
        /// <param name="maxCountAfter">Maximum count of sequences to return after dateTime</param>
        /// <param name="sequenceTypeGuid">Select sequence type</param>
        /// <returns>List of SequenceData entries</returns>
        public override List<object> GetData(DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid sequenceTypeGuid)
        {
            // The item, type and the before/after limits are all passed to the server in a single
            // request. Limits are applied there, not on the client.
            SequenceEntry[] seqs =
                InternalCommandService.Instance.SequencesGetAroundWithSpan(Item.FQID,
                    sequenceTypeGuid, dateTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter);
            return ConvertSequenceEntriesToSequenceData(seqs).Cast<object>().ToList();
        }

        /// <summary>
        /// Asynchronously gets Sequences for given time frame.
        /// The DataSource has to be initialized to communicate with the server.
        /// This begin method expects that GetData is invoked on a separate server pipe via ServerPipes property.
        /// This method is a wrapper for GetDataAsync(object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, AsyncCallbackHandler resultCallbackHandler)
        /// settings sequenceTypeGuid to the Recording Sequences.
        /// </summary>
        /// <param name="asyncState">State object that is needed by the client for context. This state object will also be a part of the resultCallbackHandler for context of the request.</param>
        /// <param name="dateTime">Approximately the center timestamp</param>
        /// <param name="maxTimeBefore">Amount of time before dateTime to return data for</param>
        /// <param name="maxCountBefore">Maximum count of samples to return before dateTime</param>
        /// <param name="maxTimeAfter">Amount of time after dateTime to return data for</param>
        /// <param name="maxCountAfter">Maximum count of samples to return after dateTime</param>
        /// <param name="resultCallbackHandler">Function that will accept SequenceData and state as input, which is called when the server response comes in.</param>
        public override void GetDataAsync(object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, AsyncCallbackHandler resultCallbackHandler)
        {
            // The caller's state and callback are wrapped, so AsyncResultHandler can convert the
            // raw result before passing the caller's own state back.
            InternalCommandService.Instance.AsyncSequencesGetAroundWithSpan(Item.FQID,
                new AsyncState { CallerAsyncState = asyncState, CallerCallbackHandler = resultCallbackHandler },
                DataType.SequenceTypeGuids.RecordingSequence, dateTime,
                maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, AsyncResultHandler);
        }

        /// <summary>
        /// Asynchronously gets Sequences for given time frame.
        /// The DataSource has to be initialized to communicate with the server.
        /// This begin method expects that GetData is invoked on a separate server pipe via ServerPipes property.
        /// </summary>
        /// <param name="asyncState">State object that is needed by the client for context. This state object will also be a part of the resultCallbackHandler for context of the request.</param>
        /// <param name="dateTime">Approximately the center timestamp</param>
        /// <param name="maxTimeBefore">Amount of time before dateTime to return data for</param>
        /// <param name="maxCountBefore">Maximum count of samples to return before dateTime</param>
        /// <param name="maxTimeAfter">Amount of time after dateTime to return data for</param>
        /// <param name="maxCountAfter">Maximum count of samples to return after dateTime</param>
        /// <param name="typeOfData">Select sequence type</param>
        /// <param name="resultCallbackHandler">Function that will accept SequenceData and state as input, which is called when the server response comes in.</param>
        public override void GetDataAsync(object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid typeOfData, AsyncCallbackHandler resultCallbackHandler)
        {
            InternalCommandService.Instance.AsyncSequencesGetAroundWithSpan(Item.FQID,
                new AsyncState { CallerAsyncState = asyncState, CallerCallbackHandler = resultCallbackHandler },
                typeOfData, dateTime,
                maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, AsyncResultHandler);
        }

        /// <remarks>Invoked from Command Worker Thread</remarks>
        private void AsyncResultHandler(object result, object state)
        {
            // A result that is not a SequenceEntry array, for example a failure object or null, is
            // dropped silently, and the caller's callback is never invoked.
            SequenceEntry[] seqs = result as SequenceEntry[];
            if (seqs == null)
                return;
            // The callback runs on the command worker thread. UI code in the handler must marshal
            // back to its own thread.
            var sequenceData = ConvertSequenceEntriesToSequenceData(seqs).ToArray();
            ((AsyncState)state).CallerCallbackHandler(sequenceData, ((AsyncState)state).CallerAsyncState);
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="objectData"></param>
        /// <param name="command"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override string Command(object objectData, string command, string[] args)
        {
            // Commands are not supported for sequences. This fixed string is returned for any
            // input.
            return "Not Supported";
        }

        /// <summary>
        /// Each entry becomes a SequenceData whose event header takes its timestamp from the
        /// trigger time, while start and end come from the begin and end times.
        /// </summary>
        private IEnumerable<SequenceData> ConvertSequenceEntriesToSequenceData(IEnumerable<SequenceEntry> seqs)
        {
            // The conversion is lazy. Callers materialize it with ToList or ToArray, so each call
            // converts the entries exactly once.
            return seqs.
                Select(se => new { se, eventSource = new EventSource { FQID = Item.FQID, Name = Item.Name } }).
                Select(a => new { a, eventHeader = new EventHeader { Class = "Sequence", Timestamp = a.se.TimeTrigged, ID = Guid.NewGuid(), Name = Item.Name, Source = a.eventSource } }).
                Select(a => new { a, eventSequence = new EventSequence { StartDateTime = a.a.se.TimeBegin, EndDateTime = a.a.se.TimeEnd } }).
                Select(a => new SequenceData { EventHeader = a.a.eventHeader, EventSequence = a.eventSequence });
        }
    }

    /// <summary>
    /// Class with attributes for each sequence.
    /// </summary>
    public class SequenceData : EventData
    {
    }
}
