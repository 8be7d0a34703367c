using System;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The calls of the internal command service that a GenericVideoSource uses for one type of data.
    /// A call that the data type does not offer is null.
    /// </summary>
    /// <typeparam name="TDataType">The data type read from the source</typeparam>
    public interface IInternalCommandServiceImplementer<TDataType>
    {
        /// <summary>Gets the data nearest to a time: (session, device, time).</summary>
        Func<object, FQID, DateTime, TDataType> GetNearest { get; }

        /// <summary>Gets the data at a time: (session, device, time).</summary>
        Func<object, FQID, DateTime, TDataType> GetAt { get; }

        /// <summary>Gets the data at or before a time: (session, device, time).</summary>
        Func<object, FQID, DateTime, TDataType> GetAtOrBefore { get; }

        /// <summary>Gets the data after a time: (session, device, time).</summary>
        Func<object, FQID, DateTime, TDataType> GetAfter { get; }

        /// <summary>Gets the data before a time: (session, device, time).</summary>
        Func<object, FQID, DateTime, TDataType> GetBefore { get; }

        /// <summary>Moves by a named command such as "Next" or "Previous": (session, command).</summary>
        Func<object, string, TDataType> Command { get; }

        /// <summary>Called with each data read.</summary>
        Action<TDataType> OnData { get; }

        /// <summary>Gives the source data view of a data read.</summary>
        Func<TDataType, ISourceData> Convertor { get; }
    }
}
