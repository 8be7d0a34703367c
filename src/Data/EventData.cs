using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Data object holding a event
	/// </summary>
	[DataContract(Name = "EventData", Namespace = "urn:calbevia-systems")]
	public class EventData : BaseEvent
	{
		/// <summary>
		/// Sequence
		/// </summary>
		[DataMember]
		public EventSequence EventSequence { get; set; }
	}

	/// <summary>
	/// Data object holding a alert that might include recorded video and images
	/// </summary>
	public class AlertData : EventData
	{

	}

	/// <summary>
	/// Data object holding EventSequence
	/// </summary>
	[DataContract(Name = "EventSequence", Namespace = "urn:calbevia-systems")]
	public class EventSequence : IExtensibleDataObject
	{
		/// <summary>
		/// Start of sequence in UTC
		/// </summary>
		[DataMember]
		public DateTime StartDateTime { get; set; }

		/// <summary>
		/// End of sequence in UTC
		/// </summary>
		[DataMember]
		public DateTime EndDateTime { get; set; }

		/// <summary>
		/// A few snapshots in the sequence
		/// </summary>
		public System.Drawing.Image[] SnapshotImages { get; set; }

		/// <summary>
		/// A few snapshots in the sequence only when in a distributed configuration that will transmit EventData as payload
		/// </summary>
		[DataMember]
		public byte[][] SnapshotJPEGs { get; set; }

		/// <summary>
		/// Part of Extensible EventData Model
		/// </summary>
		public ExtensionDataObject ExtensionData { get; set; }
	}
}
