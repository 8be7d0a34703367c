using System;
using System.Collections;
using System.Collections.Generic;

namespace VideoOS.Platform.Log
{
	/// <summary>
	/// Client class to writing log and audit records.
	/// See LogMessageDictionaryBuilder for how to create new log message dictionaries.
	/// </summary>
	public class LogClient
	{
		/// <summary>
		/// Flag indicating whether a log message dictionary was set or not.
		/// </summary>
		public virtual bool Initialized => false;

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static LogClient Instance { get; set; }

        static LogClient()
		{
			Instance = new LogClient();
		}

		/// <summary>
		/// Sets culture used when returning log records.
		/// </summary>
		/// <param name="culture">Culture, e.g. "en-US"</param>
		public virtual void SetCulture(string culture)
		{
		}

		/// <summary>
		/// This is an alternative way of registering log message dictionaries. Use the dictionary builder or create a new dictionary directly.
		/// </summary>
		/// <param name="logMessageDictionary">Log messages dictionary</param>
		public virtual void RegisterDictionary(LogMessageDictionary logMessageDictionary)
		{
		}

		/// <summary>
		/// Creates a new log entry.
		/// </summary>
		/// <param name="application">Application using this method.</param>
		/// <param name="component">Current component in application.</param>
		/// <param name="messageId">Message ID that points to a message in a LogMessageDictionaryBuilder</param>
		/// <param name="relatedItem">Item related to the log entry</param>
		/// <param name="parameters">Parameters for the log entry</param>
		public virtual void NewEntry(string application, string component, string messageId, Item relatedItem, Dictionary<string, string> parameters)
		{
		}

		/// <summary>
		/// Creates a new audit entry.
		/// </summary>
		/// <param name="application">Application using this method.</param>
		/// <param name="component">Current component in application.</param>
		/// <param name="messageId">Message ID that points to a message in a LogMessageDictionaryBuilder</param>
		/// <param name="relatedItem">Item related to the log entry</param>
		/// <param name="parameters">Parameters for the log entry</param>
		/// <param name="permissionState">Permission state for the audit entry.</param>
		public virtual void AuditEntry(string application, string component, string messageId, Item relatedItem, Dictionary<string, string> parameters, string permissionState)
		{
		}

        /// <summary>
        /// Returns possible log record groups.
        /// </summary>
        /// <param name="serverId">The target server.</param>
        /// <returns>ArrayList of available log groups</returns>
        public virtual ArrayList ReadGroups(ServerId serverId)
		{
			return new ArrayList();
		}

		/// <summary>
		/// Returns number of log records.
		/// </summary>
		/// <param name="serverId">The target server.</param>
		/// <param name="group">"Group" filter.</param>
		/// <param name="beginTime">Begin time.</param>
		/// <param name="endTime">End time.</param>
		/// <returns>The number of available log entries.</returns>
		public virtual long GetCount(ServerId serverId, string group, DateTime beginTime, DateTime endTime)
		{
			return 0;
		}

		/// <summary>
		/// Reads log records.
		/// </summary>
		/// <param name="serverId">The target server.</param>
		/// <param name="page">Page (1-n). The size of a page can be read from Tools.Options.NumEntriesPerPage.</param>
		/// <param name="result">Read rows are returned in this ArrayList. Each entry in 'result' is an ArrayList holding the values of the columns in 'names'.</param>
		/// <param name="names">Column names are returned in this ArrayList.</param>
		/// <param name="group">"Group" filter.</param>
		public virtual void ReadLog(ServerId serverId, int page, out ArrayList result, out ArrayList names, string group)
		{
			result = new ArrayList();
			names = new ArrayList();
		}
        
		/// <summary>
		/// Reads log records.
		/// </summary>
		/// <param name="serverId">The target server.</param>
		/// <param name="page">Page (1-n). The size of a page can be read from Tools.Options.NumEntriesPerPage.</param>
		/// <param name="result">Read rows are returned in this ArrayList. Each entry in 'result' is an ArrayList holding the values of the columns in 'names'.</param>
		/// <param name="names">Column names are returned in this ArrayList.</param>
		/// <param name="group">"Group" filter.</param>
		/// <param name="beginTime">Begin time.</param>
		/// <param name="endTime">End time.</param>
		public virtual void ReadLog(ServerId serverId, int page, out ArrayList result, out ArrayList names, string group, DateTime beginTime, DateTime endTime)
		{
			result = new ArrayList();
			names = new ArrayList();
		}

        /// <summary>
        /// Close down connection to system.
        /// </summary>
        /// <param name="serverGuid">Unique identifier of the server</param>
        public virtual void Close(Guid serverGuid)
        {
        }
    }
}
