using System;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Platform.Data;
using VideoOS.Platform.Util;
using System.Diagnostics.CodeAnalysis;
using AlertOccurrence = VideoOS.Common.Proxy.Server.WCF.AlertOccurrence;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Provides a default implementation of the Alert EventDataSource interface.
	/// </summary>
	public class AlertDataSource : DataSource
	{
		#region Internal class members

		/// <summary>
		/// This is the half-width of the video window built around each alert. A sequence runs from
		/// three seconds before to three seconds after the alert time. For an alert at 12:00:10,
		/// that gives 12:00:07 to 12:00:13.
		/// </summary>
		TimeSpan sec3 = new TimeSpan(0, 0, 3);

		#endregion Internal class members

		#region Constructor

		/// <summary>
		/// A public constructor
		/// </summary>
		/// <param name="item"></param>
		public AlertDataSource(Item item) : base(item)
		{
			// The constructor rejects any non-Alert item, so every later use of Item.FQID can
			// treat it as an alert. Item must be non-null here, or this line throws a
			// NullReferenceException before the kind check.
			if (item.FQID.Kind != Kind.Alert)
				throw new MIPException("Only Alert Items are supported by AlertDataSource");
		}

		#endregion Constructor

		/// <summary>
		/// Provides a list of AlertData around the specified time. The GetData call is synchronous.
		/// </summary>
		/// <param name="dateTime">The time where the sequence is wanted</param>
		/// <param name="maxTimeBefore">Max Timespan in the past where data is wanted</param>
		/// <param name="maxCountBefore">Max number of alerts to return from the maxTimeBefore timespan</param>
		/// <param name="maxTimeAfter">Max Timespan after the specified time where data is wanted</param>
		/// <param name="maxCountAfter">Max number of alerts to return from the maxTimeAfter timespan</param>
		/// <returns>A list of AlertData</returns>
		public override List<object> GetData(DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter)
		{
			List<object> list = new List<object>();
            AlertOccurrence[] occurrences = InternalCommandService.Instance.AlertsGetAroundWithSpan(Item.FQID, dateTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter);
            // The array comes straight from the service, so a null result would throw here. An
            // empty array yields an empty list.
            foreach (AlertOccurrence occurrence in occurrences)
			{
				AlertData foundData = new AlertData();
				EventSource source = new EventSource() { FQID = Item.FQID, Name = Item.Name };
				EventHeader header = new EventHeader() { Class = "Alert", Timestamp = occurrence.DateTime, ID = occurrence.AlertId, Name = Item.Name, Source = source };
				// Each alert gets a fixed 6-second window centred on its time. The bounds follow
				// the occurrence DateTime's kind, with no conversion.
				EventSequence sequence = new EventSequence() { StartDateTime = occurrence.DateTime - sec3, EndDateTime = occurrence.DateTime + sec3 };
				foundData.EventHeader = header;
				foundData.EventSequence = sequence;
				list.Add(foundData);
			}
			return list;
		}

		/// <summary>
		/// Asynchronously gets AlertData around the specified time.
		/// The result is returned through resultCallback.
		/// </summary>
		/// <param name="asyncState">Any state that has been sent in the asynchronous call</param>
		/// <param name="dateTime">Time to get recorded data around</param>
		/// <param name="maxTimeBefore">Max Timespan in the past where data is wanted</param>
		/// <param name="maxCountBefore">Max number of events to return that has occured in maxTimeBefore timespan</param>
		/// <param name="maxTimeAfter">Max Timespan after the event that has occured where data is wanted</param>
		/// <param name="maxCountAfter">Max number of events to return that has occured in maxTimeAfter timespan</param>
		/// <param name="resultCallback">AsyncCallbackHandler to return the data response back</param>
		public override void GetDataAsync(object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, AsyncCallbackHandler resultCallback)
		{
			// The caller's state and callback are wrapped in AsyncState so that AsyncResultHandler
			// can convert the raw occurrences and then hand the result back with the caller's own
			// state.
			InternalCommandService.Instance.AsyncAlertsGetAroundWithSpan(Item.FQID, new AsyncState() { CallerAsyncState = asyncState, CallerCallbackHandler = resultCallback }, dateTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, new AsyncCallbackHandler(AsyncResultHandler));
		}

		private void AsyncResultHandler(object result, object state)
		{
            // The handler starts with an empty array, so the caller always receives a non-null
            // array even when the result is not an AlertOccurrence array.
            AlertData[] foundData = new AlertData[0];
            AlertOccurrence[] occurrences = result as AlertOccurrence[];
			if (occurrences != null)
			{
				foundData = new AlertData[occurrences.Length];
                for (int i = 0; i < occurrences.Length; i++)
				{
					AlertOccurrence occurrence = occurrences[i];

					EventSource source = new EventSource() { FQID = Item.FQID, Name = Item.Name };
					EventHeader header = new EventHeader() { Class = "Alert", Timestamp = occurrence.DateTime, ID = occurrence.AlertId, Name = Item.Name, Source = source };
					// This is the same 3-second window on each side as the synchronous path, so
					// both paths return identical data.
					EventSequence sequence = new EventSequence() { StartDateTime = occurrence.DateTime - sec3, EndDateTime = occurrence.DateTime + sec3 };
					foundData[i] = new AlertData();
					foundData[i].EventHeader = header;
					foundData[i].EventSequence = sequence;
				}
			}
			((AsyncState)state).CallerCallbackHandler((object)foundData, ((AsyncState)state).CallerAsyncState);
		}

		/// <summary>
		/// Commands are not supported. Returns "Not Supported"
		/// </summary>
		/// <param name="objectData"></param>
		/// <param name="command"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public override string Command(object objectData, string command, string[] args)
		{
			return "Not Supported";
		}
	}

}
