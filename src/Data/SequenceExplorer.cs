using System;
using System.Collections.Generic;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
#pragma warning disable 1591

	/// <summary>
	/// Event group data
	/// </summary>
	public class EventGroup
	{
        /// <summary>The name of the group</summary>
		public string Name { get; set; }
        /// <summary>The group ID</summary>
        public Guid ID { get; set; }
    }

	/// <summary>
	/// Event type data
	/// </summary>
	public class EventType
	{
        /// <summary>The system message of the event</summary>
        public string Message { get; set; }
        /// <summary>The ID of the event type</summary>
        public Guid ID { get; set; }
        /// <summary>The group this event type belongs to</summary>
        public Guid GroupID { get; set; }
        /// <summary>Kinds that can be this type of event source</summary>
        public List<Guid> SourceKinds { get; set; }
        /// <summary>The default source kind</summary>
        public Guid DefaultSourceKind { get; set; }
    }
#pragma warning restore 1591
}
