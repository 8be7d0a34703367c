namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Analytics event data.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="AnalyticsEvent", Namespace="urn:velvevo")]
	public class AnalyticsEvent : BaseEvent
	{
		/// <summary>
		/// Description for an alarm created by the analytics event
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
		public string Description { get; set; }

		/// <summary>
		/// Time that started the event
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
		public System.DateTime StartTime { get; set; }

		/// <summary>
		/// Time that ended this event
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
		public System.DateTime EndTime { get; set; }

		/// <summary>
		/// Human readable location information.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
		public string Location { get; set; }

		/// <summary>
		/// Count incremented as alarms are updated by repeated or continuous events from the vendor.  Allows the system to accumulate vendor updates into an alarm.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
		public uint Count { get; set; }

		/// <summary>
		/// List of reasons queuing the event
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
		public RuleList RuleList { get; set; }

		/// <summary>
		/// List of objects associated with this alarm data point.  Supports multiple objects.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
		public AnalyticsObjectList ObjectList { get; set; }

		/// <summary>
		/// List of related objects
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
		public ReferenceList ReferenceList { get; set; }

		/// <summary>
		/// List of snapshots associated with recent alarm/event.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
		public SnapshotList SnapshotList { get; set; }

		/// <summary>
		/// Data relating to the vendor supplying this event
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
		public Vendor Vendor { get; set; }
	}
}
