/*
 * Carries fault details for a WCF client. MessageParameter holds one indexed, named value with
 * optional localization data, and VMOExceptionDetail extends ExceptionDetail with an error id and
 * those parameters keyed by their Index.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace VideoOS.Platform.Util.Security {
	[Serializable]
	public class MessageParameter
	{
		public int Index { get; set; }
		public string Name { get; set; }
		public string Value { get; set; }
		public bool Localizable { get; set; }
		public string ResourceName { get; set; }

		/// <summary>
		/// This overload marks the value as not localizable and sets ResourceName to an empty
		/// string rather than null.
		/// </summary>
		public MessageParameter(int index, string name, string value)
		{
			Index = index;
			Name = name;
			Value = value;
			Localizable = false;
			ResourceName = string.Empty;
		}

		public MessageParameter(int index, string name, string value, bool localizable, string resourceName)
		{
			Index = index;
			Name = name;
			Value = value;
			Localizable = localizable;
			ResourceName = resourceName;
		}
	}

	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class VMOExceptionDetail : ExceptionDetail
	{
		[System.Runtime.Serialization.DataMemberAttribute]
		public string VMOErrorId;

		[System.Runtime.Serialization.DataMemberAttribute]
		public Dictionary<int, MessageParameter> MsgParams;

		/// <summary>
		/// Each parameter is stored under its Index, so two parameters with the same Index make
		/// Dictionary.Add throw ArgumentException, and a null msgParams throws as soon as the loop
		/// starts. VMOErrorId is left unset here.
		/// </summary>
		public VMOExceptionDetail(Exception ex, IEnumerable<MessageParameter> msgParams)
			: base(ex)
		{
			MsgParams = new Dictionary<int, MessageParameter>();
			foreach(MessageParameter msgParam in msgParams)
				MsgParams.Add(msgParam.Index, msgParam);
		}
	}
}
