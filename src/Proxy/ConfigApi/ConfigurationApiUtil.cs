/*
 * Static helpers for configuration API callers: choosing the Configuration that belongs to a
 * server id, joining strings with semicolons, and translating service exceptions into MIP
 * exception types that callers then throw.
 */
using System;
using System.Collections.ObjectModel;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.ConfigurationAPI.ConfigurationFaultException;

namespace VideoOS.Platform.Proxy.ConfigApi
{
	/// <summary>
	/// Contain functions for working with ConfigurationAPI
	/// </summary>
	internal class ConfigurationApiUtil
	{
		/// <summary>
		/// A server id with a user context uses that context's configuration; otherwise the
		/// process-wide instance is used.
		/// </summary>
		internal static Configuration GetConfiguration(ServerId serverId)
		{
			if (serverId.UserContext != null)
				return serverId.UserContext.Configuration;
			return Configuration.Instance;
		}

		/// <summary>
		/// Joins with ';' and no trailing separator, e.g. {"a","b","c"} gives "a;b;c"; a null or
		/// empty collection gives an empty string.
		/// </summary>
		internal static string ToSeparatorString(Collection<string> parts)
		{
			string ret = "";
			if (parts != null)
			{
				for (int i = 0; i < parts.Count; i++)
				{
					ret += parts[i];
					if (i < parts.Count - 1)
						ret += ";";
				}
			}

			return ret;
		}

		/// <summary>
		/// Converts exceptions from Configuration API to MIP Exceptions.
		/// </summary>
		/// <param name="exception">The <see cref="Exception"/> to be handled.</param>
		/// <returns>A <see cref="MIPException"/></returns>
		internal static Exception ExceptionHandler(Exception exception)
		{
			// Returns rather than throws the mapped exception; ArgumentNullException, deriving
			// from ArgumentException, also lands here.
			if (exception is ArgumentException)
				return new ArgumentMIPException(exception.Message, exception);
			else if (exception is System.ServiceModel.FaultException)
			{
				if (exception is System.ServiceModel.FaultException<ArgumentExceptionFault>)
					return new ArgumentMIPException(exception.Message, exception);
				else if (exception is System.ServiceModel.FaultException<ArgumentNullExceptionFault>)
					return new ArgumentNullMIPException(exception.Message, exception);
				else if (exception is System.ServiceModel.FaultException<LicenseExceptionFault>)
					return new LicenseMIPException(exception.Message, exception);
				else if (exception is System.ServiceModel.FaultException<NotSupportedExceptionFault>)
					return new NotSupportedMIPException(exception.Message, exception);
				else if (exception is System.ServiceModel.FaultException<PathNotFoundExceptionFault>)
					return new PathNotFoundMIPException(exception.Message, exception);
				else if (exception is System.ServiceModel.FaultException<ServerExceptionFault>)
					return new ServerFaultMIPException(exception.Message, exception);
				else if (exception is System.ServiceModel.FaultException<UnauthorizedAccessFault>)
					return new NotAuthorizedMIPException(exception.Message, exception);
			}

			// FaultException derives from CommunicationException, so a fault whose detail type is
			// not listed above ends up here, wrapped with only its message and no inner exception.
			if (exception is System.ServiceModel.CommunicationException)
				return new CommunicationMIPException(exception.Message);
			else if (exception is ValidateResultException)
				return exception;

			// Anything unmatched is returned unchanged.
			return exception;
		}
	}
}
