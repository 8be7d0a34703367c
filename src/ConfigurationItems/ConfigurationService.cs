/*
 * Provides static calls that fetch a configuration item, its children or a translation table from
 * a given server. Each call resolves that server's configuration service anew through
 * ConfigurationApiUtil. Any failure is logged and then converted before it is thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using VideoOS.ConfigurationApi.ClientService;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    public static class ConfigurationService
    {
        public static ConfigurationItem GetItem(ServerId serverId, string path)
        {
            // A null serverId raises ArgumentException, while a null or empty path raises
            // ArgumentNullException. These checks sit outside the try, so they are neither logged
            // nor passed through ExceptionHandler.
            if (serverId == null)
                throw new ArgumentException("serverId is null");
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path");

            try
            {
                ConfigurationServiceClientDecorator service = ConfigurationApiUtil.GetConfiguration(serverId).ConfigurationApiManager.GetConfigurationService(serverId);
                return service.GetItem(path);
            }
            catch (Exception e)
            {

                // Every exception type is caught here. After the message is logged, the exception
                // thrown is whatever ExceptionHandler returns for it, which is not necessarily the
                // original.
                EnvironmentManager.Instance.Log(true, "ConfigurationItemService", e.Message);
                throw ConfigurationApiUtil.ExceptionHandler(e);
            }
        }

        public static ConfigurationItem[] GetChildren(ServerId serverId, string path)
        {
            if (serverId == null)
                throw new ArgumentException("serverId is null");
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path");

            try
            {
                ConfigurationServiceClientDecorator service = ConfigurationApiUtil.GetConfiguration(serverId).ConfigurationApiManager.GetConfigurationService(serverId);
                return service.GetChildItems(path);
            }
            catch (Exception e)
            {

                EnvironmentManager.Instance.Log(true, "ConfigurationItemService", e.Message);
                throw ConfigurationApiUtil.ExceptionHandler(e);
            }
        }

        public static Dictionary<string, string> GetTranslations(ServerId serverId, string languageId)
        {
            if (serverId == null)
                throw new ArgumentException("serverId is null");
            // An empty languageId is rejected the same way as a null one, before any service is
            // contacted.
            if (string.IsNullOrEmpty(languageId))
                throw new ArgumentNullException("languageId");

            try
            {
                ConfigurationServiceClientDecorator service = ConfigurationApiUtil.GetConfiguration(serverId).ConfigurationApiManager.GetConfigurationService(serverId);
                return service.GetTranslations(languageId);
            }
            catch (Exception e)
            {

                EnvironmentManager.Instance.Log(true, "ConfigurationItemService", e.Message);
                throw ConfigurationApiUtil.ExceptionHandler(e);
            }
        }
    }
}
