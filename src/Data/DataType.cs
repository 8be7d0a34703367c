using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Data
{
	/// <summary>
	///  A data type to be used to specify different forms of data in a Media object
	/// </summary>
	public class DataType
	{
		/// <summary>
		/// Guid that uniquely identifies the data, such as a specific JPEG
		/// </summary>
		public Guid Id;
		/// <summary>
		/// Name describing the type of media, for instance "Recording"
		/// </summary>
		public string  Name;
		/// <summary>
		/// Provide the name in string format instead of cast
		/// </summary>
		/// <returns>The name value of the Media</returns>
		public override string ToString() { return Name; }
		/// <summary>
		/// Contains additional properties that describes the media
		/// </summary>
		public Dictionary<string, string> Properties = new Dictionary<string, string>();

		/// <summary>
		/// Guids used to define what sequence data type a DataProvider is sending
		/// </summary>
		public class SequenceTypeGuids
		{
			/// <summary>
			/// Fetched from a recording server
			/// </summary>
			public static readonly Guid RecordingSequence = new Guid("F9C62604-D0C5-4050-AE25-72DE51639B14");
			/// <summary>
			/// Fetched from a recording server indicating sequences of motion detection
			/// </summary>
			public static readonly Guid MotionSequence = new Guid("53CB5E33-2183-44bd-9491-8364D2457480");
			/// <summary>
			/// Fetched from a recording server in sequences of recordings triggered by any trigger (not motion)
			/// </summary>
			public static readonly Guid RecordingWithTriggerSequence = new Guid("0601D294-B7E5-4d93-9614-9658561AD5E4");
			/// <summary>
			/// Fetched from recording server in sequence of timeline recordings
			/// </summary>
			public static readonly Guid TimelineRecording = new Guid("78289503-CBF4-43be-9DC3-9F34A8B60E6D");
			/// <summary>
			/// Fetched from recording server in sequences of timeline motion recordingss
			/// </summary>
			public static readonly Guid TimelineMotionDetected = new Guid("F445CE14-0038-4302-994E-39D99E4C0733");
		}

		/// <summary>
		/// Guids used to define what type of JPEG DataSource is sending in MIPDataEvent
		/// </summary>
		public class JPEGTypeGuids
		{
			/// <summary>
			/// Standard JPEG from a video source, live or recorded
			/// </summary>
			public static readonly Guid JPEGDataType = new Guid("F195CCE6-55C2-4531-AE77-B88BC759740F");
		}

		/// <summary>
		/// Guids used to define what certain timeline information data types is sent with MIPDataEvent
		/// </summary>
		public class TimeLineInformationTypeGuids
		{
			/// <summary>
			/// Gets data about begin and end of data availability on the server
			/// </summary>
			public static readonly Guid RecordedDataAvailable = new Guid("78289503-CBF4-43be-9DC3-9F34A8B60E6D");
			/// <summary>
			/// Gets data about where any sort of motion or activity is detected
			/// </summary>
			public static readonly Guid ActivitiesDetected = new Guid("F445CE14-0038-4302-994E-39D99E4C0733");
		}
	}
}
