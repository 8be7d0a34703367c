/*
 * Hands out one ConfigurationServiceClientDecorator per server Id, creating it on first request
 * and caching it under a lock; Close shuts every cached client and empties the cache, so later
 * requests build new ones.
 */
using System;
using System.Collections.Generic;
using VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.Proxy.ConfigApi
{
	internal class ConfigurationApiManager
	{
		private Dictionary<Guid, ConfigurationServiceClientDecorator> _configurationServices = new Dictionary<Guid, ConfigurationServiceClientDecorator>();

		internal ConfigurationServiceClientDecorator GetConfigurationService(ServerId serverId)
		{
			lock (_configurationServices)
			{
				if (serverId == null)
					throw new ArgumentNullException(nameof(serverId));

				if (serverId.ServerType == "XPCORS")
					throw new ArgumentException("ServerId from recording server is not valid, provide a Management Server's serverId");

				// Keyed on serverId.Id alone, so ServerId objects sharing an Id reuse the first
				// client, whatever user context they carry.
				if (!_configurationServices.ContainsKey(serverId.Id))
				{
					Login.LoginSettings loginSettings;
					if (serverId.UserContext != null)
						loginSettings = serverId.UserContext.GetLoginSettings(serverId);
					else
						loginSettings = Login.LoginSettingsCache.GetLoginSettings(serverId);
					// When no login settings are found nothing is cached, so each later call for
					// that server retries the lookup and throws again.
					if (loginSettings == null)
						throw new ArgumentException("LoginSettings not found for serverId", nameof(serverId));
					_configurationServices[serverId.Id] = new ConfigurationServiceClientDecorator(loginSettings);
				}
				return _configurationServices[serverId.Id];
			}
		}

		internal void Close()
		{
			lock (_configurationServices)
			{
				foreach (var cs in _configurationServices.Values)
				{
					cs.CloseConnection();
				}
				_configurationServices.Clear();
			}
		}
	}
}
