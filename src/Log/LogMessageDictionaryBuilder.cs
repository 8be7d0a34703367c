using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Log
{
	/// <summary>
	/// Class holding the messages for one application / component / culture.
	/// </summary>
	public class LogMessageDictionary
	{
		private readonly Guid _instanceId = Guid.NewGuid();

		public LogMessageDictionary(string culture, string version, string application, string component, Dictionary<string, LogMessage> logMessages, string resourceType)
		{
			Culture = culture;
			Version = version;
			Application = application;
			Component = component;
			LogMessages = logMessages;
			ResourceType = resourceType;
		}

		public LogMessageDictionary(string culture, string version, string application, string component, string resourceType)
		{
			Culture = culture; 
			Version = version;
			Application = application;
			Component = component;
			ResourceType = resourceType; 
		}

		public Guid InstanceId => _instanceId;

		public string Culture { get; set; }

		public string Version { get; set; }

		public string Application { get; set; }

		public string Component { get; set; }

		public string ResourceType { get; set; }

		public virtual Dictionary<string, LogMessage> LogMessages { get; private set; }
	}

	/// <summary>
	/// Class defining a log message.
	/// </summary>
	public class LogMessage
	{
		/// <summary>
		/// Id (do not use .)
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Id of related object type, Kind guid
		/// </summary>
		public Guid RelatedObjectKind { get; set; } 

		/// <summary>
		/// Group
		/// </summary>
		public string Group { get; set; }

		/// <summary>
		/// Category
		/// </summary>
		public string Category { get; set; }

		/// <summary>
		/// Status
		/// </summary>
		public string Status { get; set; }

		/// <summary>
		/// Severity
		/// </summary>
		public string Severity { get; set; }
        
		/// <summary>
		/// Message (use %parameter1% and %parameter2% for parameters in message)
		/// </summary>
		public string Message { get; set; }
	}

	/// <summary>
	/// Group built in values
	/// </summary>
	public class Group
	{
		public const string System = "System";

		public const string Audit = "Audit";

		public const string Event = "Event";

		public const string Rules = "Rules";
	}
	
	/// <summary>
	/// Severity built in values
	/// </summary>
	public class Severity
	{
		public const string Error = "Error";

		public const string Warning = "Warning";

		public const string Info = "Info";

		public const string Debug = "Debug";
	}
	
	/// <summary>
	/// Status built in values
	/// </summary>
	public class Status
	{
		public const string StatusQuo = "StatusQuo";

		public const string Success = "Success";

		public const string Failure = "Failure";
	}

	/// <summary>
	/// Permission state built in values
	/// </summary>
	public class PermissionState
	{
		public const string Granted = "Granted";

		public const string Denied = "Denied";

		public const string Default = "Default";
	}
}
